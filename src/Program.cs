/*
 * Starts the Windows Forms application on an STA thread with visual styles turned on, and runs
 * FormMain as the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace VelviTra
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}

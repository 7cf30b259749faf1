using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using VelviTra.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VelviTra.Tests
{
    /// <summary>
    /// Drives the program's forms by their own controls and handlers, as a user's clicks do.
    /// </summary>
    static class Ui
    {
        const BindingFlags ANY = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>Opens the main window on the given port, as Program.Main does.</summary>
        public static FormMain Start(string port)
        {
            // The form's await continuations come back to the UI thread, as under Application.Run.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Settings.Default.PortName = port;
            var form = new FormMain();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, ANY).GetValue(owner);
        }

        public static void Set(object owner, string field, object value)
        {
            owner.GetType().GetField(field, ANY).SetValue(owner, value);
        }

        /// <summary>Calls a handler that PerformClick does not reach (CheckBox, ComboBox).</summary>
        public static void Raise(object owner, string handler)
        {
            owner.GetType().GetMethod(handler, ANY).Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Clicks a button and waits until the status box leaves 実行中.</summary>
        public static string Click(FormMain form, object owner, string button)
        {
            Get<Button>(owner, button).PerformClick();
            TextBox status = Get<TextBox>(form, "textBoxStatus");
            for (int i = 0; i < 600 && status.Text == "実行中"; i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Application.DoEvents();
            return status.Text;
        }
    }
}

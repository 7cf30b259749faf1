/*
 * Firmware-update panel: the user picks a .fu2 module (or a .mot file, whose buttons start
 * hidden), and the parsed UpdateData is kept in m_data while the chosen path is stored in the
 * settings. SetPort must be called before any write, because it builds the UpdateSession that
 * buttonWrite_Click runs. A write marks the parent FormMain busy, clears progress, awaits the
 * session and reports its result as status text, then always releases the busy state.
 * UpdateControlState enables the write button only when a port is open, nothing is running and
 * data has been loaded.
 */
using System;
using System.Windows.Forms;

using System.IO;

namespace VelviTra
{
    public partial class UserControlUpdate : UserControl
    {
        #region フィールド

        /// <summary>
        /// 通信ポート
        /// </summary>
        PELDEVEXCommPort m_port;

        /// <summary>
        /// 書き込みセッション
        /// </summary>
        UpdateSession m_session;

        /// <summary>
        /// FWファイル格納先設定
        /// </summary>
        string m_path;

        /// <summary>
        /// 書き込みデータ
        /// </summary>
        UpdateData m_data;

        #endregion

        #region プロパティ
        /// <summary>
        /// 書き込み結果表示コントロール
        /// </summary>
        FormMain m_form => (FormMain)ParentForm;
        #endregion

        #region コンストラクタ
        //-------------------------------------------------------------
        /// <summary>
        /// インスタンスを初期化します.
        /// </summary>
        //-------------------------------------------------------------
        public UserControlUpdate()
        {
            // Only builds the controls; no port or session exists until SetPort is called.
            InitializeComponent();
        }
        #endregion

        #region イベントハンドラ
        //-------------------------------------------------------------
        /// <summary>
        /// ユーザーコントロールのロードイベントを処理します.
        /// </summary>
        /// <param name="sender">イベントの送信元です.</param>
        /// <param name="e">イベントデータです.</param>
        //-------------------------------------------------------------
        private void UserControlUpdate_Load(object sender, EventArgs e)
        {
            // Picks up the last opened update file path from the application settings.
            m_path = Properties.Settings.Default.UpdateFilePath;
            // The mot import and fu2 export buttons start hidden, so only the fu2 open path is
            // reachable from the UI.
            buttonOpenMot.Visible = false;
            buttonSaveFu2.Visible = false;
        }

        //-------------------------------------------------------------
        /// <summary>
        /// [開く...]ボタンの Click イベントを処理します.
        /// </summary>
        /// <param name="sender">イベントの送信元です.</param>
        /// <param name="e">イベントデータです.</param>
        //-------------------------------------------------------------
        private void buttonOpen_Click(object sender, EventArgs e)
        {
            // Any failure while opening or parsing the file is shown to the user in a message box,
            // and m_data keeps its previous value.
            try
            {
                openFileDialogFu2.FileName = Path.GetFileName(Properties.Settings.Default.UpdateFilePath);
                // The initial folder is set only when a previous path exists, so the first run
                // falls back to the dialog's default folder.
                if( !string.IsNullOrEmpty( Properties.Settings.Default.UpdateFilePath ))
                {
                    openFileDialogFu2.InitialDirectory = Path.GetDirectoryName( Properties.Settings.Default.UpdateFilePath );
                }

                if (openFileDialogFu2.ShowDialog() == DialogResult.OK)
                {
                    // The path is remembered first, so the next open dialog and
                    // buttonSaveFu2_Click both start from it.
                    Properties.Settings.Default.UpdateFilePath = openFileDialogFu2.FileName;
                    textBoxFile.Text = Path.GetFileName(openFileDialogFu2.FileName);
                    textBoxPath.Text = Path.GetDirectoryName(openFileDialogFu2.FileName);
                    // Parses the module from the stream the dialog opens; if parsing throws, the
                    // labels already show the new name but m_data is unchanged.
                    m_data = UpdateData.Load(openFileDialogFu2.OpenFile());
                    // Passes false to the parent form, the same value used after a write finishes,
                    // so the controls are refreshed now that data is loaded.
                    m_form.UpdateControlState(false);
                }
            }
            catch(Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        //-------------------------------------------------------------
        /// <summary>
        /// [motファイルを開く...]ボタンの Click イベントを処理します.
        /// </summary>
        /// <param name="sender">イベントの送信元です.</param>
        /// <param name="e">イベントデータです.</param>
        //-------------------------------------------------------------
        private void buttonOpenMot_Click(object sender, EventArgs e)
        {
            try
            {
                openFileDialogMot.FileName = Path.GetFileName(Properties.Settings.Default.UpdateFilePath);
                if (!string.IsNullOrEmpty(Properties.Settings.Default.UpdateFilePath))
                {
                    openFileDialogMot.InitialDirectory = Path.GetDirectoryName(Properties.Settings.Default.UpdateFilePath);
                }

                if (openFileDialogMot.ShowDialog() == DialogResult.OK)
                {
                    Properties.Settings.Default.UpdateFilePath = openFileDialogMot.FileName;
                    textBoxFile.Text = Path.GetFileName(openFileDialogMot.FileName);
                    textBoxPath.Text = Path.GetDirectoryName(openFileDialogMot.FileName);
                    // A mot file is converted into the same UpdateData type, so it can be written
                    // or saved as fu2 just like a loaded module.
                    m_data = MotFile.Read(openFileDialogMot.OpenFile());
                    m_form.UpdateControlState(false);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        //-------------------------------------------------------------
        /// <summary>
        /// [fu2ファイルで保存...]ボタンの Click イベントを処理します.
        /// </summary>
        /// <param name="sender">イベントの送信元です.</param>
        /// <param name="e">イベントデータです.</param>
        //-------------------------------------------------------------
        private void buttonSaveFu2_Click(object sender, EventArgs e)
        {
            // With no data loaded, m_data.Save throws, and the catch below reports that as a
            // message.
            try
            {
                // 保存先ファイル名を作る
                string save = Path.ChangeExtension(Properties.Settings.Default.UpdateFilePath, "fu2");

                // The name comes from the last opened path with its extension swapped, for example
                // C:\fw\app.mot becomes C:\fw\app.fu2; if a .fu2 was opened, FileMode.Create
                // overwrites that same file.
                using (FileStream stream = new FileStream(save, FileMode.Create, FileAccess.Write))
                {
                    m_data.Save(stream);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        //-------------------------------------------------------------
        /// <summary>
        /// [実行...]ボタンの Click イベントを処理します.
        /// </summary>
        /// <param name="sender">イベントの送信元です.</param>
        /// <param name="e">イベントデータです.</param>
        //-------------------------------------------------------------
        private async void buttonWrite_Click(object sender, EventArgs e)
        {
            // Errors thrown by Execute surface here because the call is awaited; as an async void
            // handler, nothing else would observe them.
            try
            {
                // コントロールの状態を更新
                m_form.UpdateControlState(true);

                // プログレスとステータスをクリア
                m_form.ShowProgress(0);
                // Progress is reset to 0 before the run; it is set to 100 only on success.
                m_form.ShowStatus("実行中", StatusColor.Execute);

                // 書き込み処理を実行
                string message = await m_session.Execute(m_data);

                //--------------------------------
                // エラー処理
                //--------------------------------
                // データ取得実行エラー
                if (message != null)
                {
                    // Execute returns null on success and an error text otherwise; that text is
                    // shown in brackets.
                    m_form.ShowStatus($"エラー：[{message}]", StatusColor.Error);
                }
                else
                {
                    m_form.ShowStatus("正常", StatusColor.Success);
                    m_form.ShowProgress(100);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
            finally
            {
                // Runs on success, on an error message and on an exception, so the parent form
                // never stays in the busy state.
                m_form.UpdateControlState(false);
            }
        }
        #endregion

        #region 公開メソッド
        //-------------------------------------------------------------
        /// <summary>
        /// 通信ポートをセットします.
        /// </summary>
        /// <param name="port">通信ポート</param>
        //-------------------------------------------------------------
        public void SetPort(PELDEVEXCommPort port)
        {
            // Must be called while this control sits on a FormMain, because m_form casts
            // ParentForm and the new session is given that form.
            m_port = port;
            // Replaces any earlier session, so each port change gets a fresh UpdateSession bound
            // to the new port.
            m_session = new UpdateSession(m_port , m_form);
        }

        //-------------------------------------------------------------
        /// <summary>
        /// コントロール状態を更新します.
        /// </summary>
        /// <param name="opened">ポートオープン済みかどうか</param>
        /// <param name="busy">通信中かどうか</param>
        //-------------------------------------------------------------
        public void UpdateControlState(bool opened, bool busy)
        {
            // All three conditions are needed: for example, an open and idle port with m_data
            // still null leaves writing disabled.
            buttonWrite.Enabled = (opened && !busy && (m_data != null));
            // Saving depends only on loaded data, not on the port state.
            buttonSaveFu2.Enabled = m_data != null;
        }
        #endregion
    }
}

/*
 * Main window: restores the serial settings, grade and last tab from Settings, opens the saved
 * port on load, and hands that port to the configuration and update pages. The connect toggle and
 * the setup dialog feed m_portConfig, and PortOpen opens the port from it. UpdateControlState
 * works out which controls are usable from whether the port is open and whether work is running,
 * then pushes the same state to both pages. ShowProgress is the IProgress side used by sessions
 * running on worker threads, and Settings changes are saved to disk only when the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using static VelviTra.Globals;
using VelviTra.Properties;

namespace VelviTra
{
    public partial class FormMain : Form, IProgress
    {
        /// <summary>
        /// One port object lives as long as the form and is shared by both pages, which receive it
        /// in PortOpen.
        /// </summary>
        private PELDEVEXCommPort m_port = new PELDEVEXCommPort();
        private PELDEVEXCommPort.COMM_PORT_CONFIGURATION m_portConfig = new PELDEVEXCommPort.COMM_PORT_CONFIGURATION();

        /// <summary>
        /// コンストラクター
        /// </summary>
        public FormMain()
        {
            // Enum.ToObject does not check the stored number, so an undefined grade value is kept
            // as it is.
            InitializeComponent();
            //グレード設定
            Global.Grade = (GRADE) Enum.ToObject( typeof( GRADE ), Settings.Default.Grade );
        }

        /// <summary>
        /// フォーム読み込み時
        /// </summary>
        private void FormMain_Load( object sender, EventArgs e )
        {
            try
            {
                // 既定の接続先が構成できていたら、各インスタンスに設定
                m_portConfig.PortName   = Settings.Default.PortName;
                m_portConfig.BaudRate   = Settings.Default.BaudRate;
                // Enum.Parse throws on text it does not recognise; the catch below then shows the
                // message, and filling the port list, restoring the tab and opening the port are
                // all skipped.
                m_portConfig.Parity     = (Parity) Enum.Parse( typeof( Parity ), Settings.Default.Parity );
                m_portConfig.DataBits   = Settings.Default.DataBits;
                m_portConfig.StopBits   = (StopBits) Enum.Parse( typeof( StopBits ), Settings.Default.StopBits );
                    
                // 利用可能なCOMポートを追加
                foreach( String portName in SerialPort.GetPortNames() )
                {
                    comboBoxPorts.Items.Add( portName );
                }
                // Setting Text selects the matching item; when the saved port is not in the list,
                // the index stays -1 and the first available port is picked instead.
                comboBoxPorts.Text = m_portConfig.PortName;
                if( comboBoxPorts.SelectedIndex < 0 && comboBoxPorts.Items.Count > 0 )
                {
                    comboBoxPorts.SelectedIndex = 0;
                }

                // 前回タブ復帰
                tabControl.SelectedIndex = Settings.Default.TabIndex;

                // COM ポートをオープン
                PortOpen();
            }
            catch( Exception ex )
            {
                MessageBox.Show( ex.Message );
            }
        }

        /// <summary>
        /// フォームクローズ時
        /// </summary>
        private void FormMain_FormClosing( object sender, FormClosingEventArgs e )
        {
            // 前回起動時のグレードを保存
            Settings.Default.Grade      = (Int32) Global.Grade;

            // 前回起動時のタブページを保存
            Settings.Default.TabIndex   = tabControl.SelectedIndex;
            // PortName and the comm settings assigned elsewhere in Settings reach disk only
            // through this Save.
            Settings.Default.Save();
        }

        public void UpdateControlState( Boolean busy )
        {
            // 接続中 ?
            bool connect = ( m_port != null && m_port.IsOpened() );

            // 接続状態を表示
            checkBoxConnect.Checked     = connect;

            // ポート選択と通信設定はオープンできていない時だけ使用可能
            comboBoxPorts.Enabled       = !connect;
            buttonSetup.Enabled         = !connect;

            // Busy locks only connect, exit and the tabs; the port selector and setup button
            // follow the connection state alone.
            checkBoxConnect.Enabled     = !busy;
            buttonExit.Enabled          = !busy;
            tabControl.Enabled          = !busy;

            // 各ページの状態も更新を依頼
            userControlConfiguration.UpdateControlState( connect, busy );
            userControlUpdate.UpdateControlState( connect, busy );
        }

        /// <summary>
        /// 終了ボタン
        /// </summary>
        private void buttonExit_Click( object sender, EventArgs e )
        {
            Close();
        }

        /// <summary>
        /// 接続トグルボタン
        /// </summary>
        private void checkBoxConnect_Click( object sender, EventArgs e )
        {
            try
            {
                // AutoCheck is off in the designer, so Checked still shows the state from before
                // the click: checked means connected, and this click closes the port.
                if( checkBoxConnect.Checked )
                {
                    // ポートクローズ
                    m_port.Close();
                    UpdateControlState( false );
                }
                else
                {
                    // 接続先ポートをオープン
                    m_portConfig.PortName = comboBoxPorts.Text;
                    // The port name is read from the combo box only here, so a selection the user
                    // made is used on this open.
                    PortOpen();
                }
            }
            catch( Exception ex )
            {
                MessageBox.Show( ex.Message );
            }
        }

        /// <summary>
        /// ポートオープン
        /// </summary>
        private void PortOpen()
        {
            // On failure the exception goes up to the caller, which shows it; Settings.PortName
            // and the pages' port are updated only after a successful open.
            try
            {
                // ポートオープン
                m_port.Open( m_portConfig );

                // 既定の最終使用ポートの名前を更新
                Settings.Default.PortName = m_portConfig.PortName;

                // 各タブ用のコンポーネント側へポートを設定
                userControlConfiguration.SetPort( m_port );
                userControlUpdate.SetPort( m_port );
            }
            finally
            {
                // Runs even when opening fails, so the toggle and selectors always match the real
                // port state.
                UpdateControlState( false );
            }
        }

        /// <summary>
        /// 通信設定
        /// </summary>
        private void buttonSetup_Click( object sender, EventArgs e )
        {
            try
            {
                // After OK, the m_portConfig values are copied into Settings; PortName is not
                // copied here but when a port opens. Setup is enabled only while disconnected, so
                // the new values take effect at the next PortOpen.
                using ( FormCommSetup f = new FormCommSetup( m_portConfig ) )
                {
                    if ( f.ShowDialog() == DialogResult.OK )
                    {
                        //設定情報をセーブ
                        Settings.Default.BaudRate   = m_portConfig.BaudRate;
                        Settings.Default.Parity     = m_portConfig.Parity.ToString();
                        Settings.Default.DataBits   = m_portConfig.DataBits;
                        Settings.Default.StopBits   = m_portConfig.StopBits.ToString();
                    }
                }
            }
            catch( Exception ex )
            {
                MessageBox.Show( ex.Message );
            }
        }

        public void ShowProgress( Int32 value )
        {
            // Sessions call this from thread-pool tasks; Invoke moves the update to the UI thread
            // and blocks the worker until the bar is set. The bar keeps its default 0–100 range,
            // which covers the values the sessions report.
            if ( InvokeRequired == true  )
            {
                Invoke( (MethodInvoker)delegate { ShowProgress( value ); } );
            }
            else
            {
                progressBarProgress.Value = value;
            }
        }

        /// <summary>
        /// This touches controls directly, so it has to be called on the UI thread.
        /// </summary>
        public void ShowStatus( String message, Color color )
        {
            textBoxStatus.Text      = message;
            textBoxStatus.BackColor = color;
        }
    }
}

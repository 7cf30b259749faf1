/*
 * Shows a serial port configuration in four drop-down lists and writes the selections back into it
 * only when OK is pressed. The constructor selects each entry by the ToString text of the current
 * value, which is why the lists hold enum names such as Even and Two. The OK handler turns those
 * names back with Enum.Parse.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace VelviTra
{
    /// <summary>
    /// 通信設定ダイアログ。ＯＫで閉じたときだけ、渡された設定へ選択値を書き戻す。
    /// </summary>
    public partial class FormCommSetup : Form
    {
        private PELDEVEXCommPort.COMM_PORT_CONFIGURATION m_portConfig;

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="cfg">編集する通信設定</param>
        public FormCommSetup( PELDEVEXCommPort.COMM_PORT_CONFIGURATION cfg )
        {
            InitializeComponent();
            m_portConfig = cfg;

            // 現在の設定を表示
            comboBoxBaudRate.SelectedItem   = m_portConfig.BaudRate.ToString();
            comboBoxParity.SelectedItem     = m_portConfig.Parity.ToString();
            comboBoxDataBits.SelectedItem   = m_portConfig.DataBits.ToString();
            comboBoxStopBits.SelectedItem   = m_portConfig.StopBits.ToString();
        }

        /// <summary>
        /// ＯＫボタン
        /// </summary>
        private void buttonOK_Click( object sender, EventArgs e )
        {
            m_portConfig.BaudRate   = Int32.Parse( (String) comboBoxBaudRate.SelectedItem );
            m_portConfig.Parity     = (Parity) Enum.Parse( typeof( Parity ), (String) comboBoxParity.SelectedItem );
            m_portConfig.DataBits   = Int32.Parse( (String) comboBoxDataBits.SelectedItem );
            m_portConfig.StopBits   = (StopBits) Enum.Parse( typeof( StopBits ), (String) comboBoxStopBits.SelectedItem );
            // Setting DialogResult closes the modal dialog as OK; Cancel closes through its own
            // DialogResult and never runs this handler.
            DialogResult = DialogResult.OK;
        }
    }
}

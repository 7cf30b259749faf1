/*
 * Provides the settings panel that reads configuration from the device into ConfigurationData and
 * writes it back. SetControlValues copies m_data into the controls and GetControlValues copies the
 * controls back, each mapping list positions to ConfigurationData codes. The read and write
 * buttons run a ConfigurationSession asynchronously and report state, progress and status through
 * the parent FormMain. The grade held in Globals sets the ID code in m_data and decides whether
 * the 230400 rate is offered. SetPort creates the session, so it has to run before either button
 * is used.
 */
using System;
using System.Windows.Forms;

namespace VelviTra
{
    /// <summary>
    /// 設定画面。
    /// </summary>
    public partial class UserControlConfiguration : UserControl
    {
        /// <summary>
        /// ParentForm is cast on each access, so this is null until the control sits on a form.
        /// </summary>
        private FormMain m_form { get { return (FormMain)ParentForm; } }
        private PELDEVEXCommPort m_port;
        private ConfigurationSession m_session;
        private ConfigurationData m_data = new ConfigurationData();

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public UserControlConfiguration()
        {
            InitializeComponent();
            // The value box stays hidden, but SetControlValues and GetControlValues still write
            // m_data.Value into it as four hex digits.
            textBoxValue.Visible = false;
        }

        /// <summary>
        /// 使用するＣＯＭ（通信ポート）を設定する。
        /// </summary>
        /// <param name="port">ポート情報</param>
        public void SetPort(PELDEVEXCommPort port)
        {
            m_port = port;
            // m_form is read here, so the control should already be on its FormMain when this
            // runs.
            m_session = new ConfigurationSession(m_port, m_form);
        }


        /// <summary>
        /// 状態に従い、表示を更新する。
        /// </summary>
        /// <param name="opened">ポートがオープンしていれば真。</param>
        /// <param name="busy">処理中であれば真。</param>
        public void UpdateControlState(bool opened, bool busy)
        {
            // The grade can change only while the port is closed; the buttons need an open port
            // and no operation in progress.
            comboBoxGrade.Enabled = opened == false;
            buttonSet.Enabled = opened && busy == false;
            buttonGet.Enabled = opened && busy == false;
        }

        /// <summary>
        /// A value that matches no case leaves that list's current selection as it was.
        /// </summary>
        private void SetControlValues()
        {
            switch (m_data.Edition)
            {
                // The list shows the script edition first, though its code is the higher one.
                case ConfigurationData.SCRIPT_EDITION: comboBoxEdition.SelectedIndex = 0; break;
                case ConfigurationData.COMMAND_EDITION: comboBoxEdition.SelectedIndex = 1; break;
            }
            switch (m_data.BitRate)
            {
                // The list holds the rates in the order of their codes.
                case ConfigurationData.RATE_300: comboBoxBitRate.SelectedIndex = 0; break;
                case ConfigurationData.RATE_1200: comboBoxBitRate.SelectedIndex = 1; break;
                case ConfigurationData.RATE_2400: comboBoxBitRate.SelectedIndex = 2; break;
                case ConfigurationData.RATE_4800: comboBoxBitRate.SelectedIndex = 3; break;
                case ConfigurationData.RATE_9600: comboBoxBitRate.SelectedIndex = 4; break;
                case ConfigurationData.RATE_19200: comboBoxBitRate.SelectedIndex = 5; break;
                case ConfigurationData.RATE_38400: comboBoxBitRate.SelectedIndex = 6; break;
                case ConfigurationData.RATE_57600: comboBoxBitRate.SelectedIndex = 7; break;
                case ConfigurationData.RATE_115200: comboBoxBitRate.SelectedIndex = 8; break;
                // 230400 is selected only when the list has a tenth entry, which OnChangedBy
                // removes for the basic grade; without it the previous selection stays.
                case ConfigurationData.RATE_230400: if (comboBoxBitRate.Items.Count > 9) comboBoxBitRate.SelectedIndex = 9; break;
            }
            switch (m_data.DataBits)
            {
                // Data bits and stop bits are single flag bits; the list shows 7 data bits first.
                case ConfigurationData.DATABITS_7: comboBoxDataBits.SelectedIndex = 0; break;
                case ConfigurationData.DATABITS_8: comboBoxDataBits.SelectedIndex = 1; break;
            }
            switch (m_data.StopBits)
            {
                case ConfigurationData.STOPBITS_1: comboBoxStopBits.SelectedIndex = 0; break;
                case ConfigurationData.STOPBITS_2: comboBoxStopBits.SelectedIndex = 1; break;
            }
            checkBoxRtsFlowControl.Checked = m_data.RtsFlowControl;
            checkBoxCommErrorAutoClear.Checked = m_data.CommErrorAutoClear;
            textBoxValue.Text = string.Format("{0:X04}", m_data.Value);
        }

        /// <summary>
        /// A list with nothing selected (index -1) matches no case and leaves its field in m_data
        /// unchanged.
        /// </summary>
        private void GetControlValues()
        {
            switch (comboBoxEdition.SelectedIndex)
            {
                case 0: m_data.Edition = ConfigurationData.SCRIPT_EDITION; break;
                case 1: m_data.Edition = ConfigurationData.COMMAND_EDITION; break;
            }
            switch (comboBoxBitRate.SelectedIndex)
            {
                case 0: m_data.BitRate = ConfigurationData.RATE_300; break;
                case 1: m_data.BitRate = ConfigurationData.RATE_1200; break;
                case 2: m_data.BitRate = ConfigurationData.RATE_2400; break;
                case 3: m_data.BitRate = ConfigurationData.RATE_4800; break;
                case 4: m_data.BitRate = ConfigurationData.RATE_9600; break;
                case 5: m_data.BitRate = ConfigurationData.RATE_19200; break;
                case 6: m_data.BitRate = ConfigurationData.RATE_38400; break;
                case 7: m_data.BitRate = ConfigurationData.RATE_57600; break;
                case 8: m_data.BitRate = ConfigurationData.RATE_115200; break;
                case 9: m_data.BitRate = ConfigurationData.RATE_230400; break;
            }
            switch (comboBoxDataBits.SelectedIndex)
            {
                case 0: m_data.DataBits = ConfigurationData.DATABITS_7; break;
                case 1: m_data.DataBits = ConfigurationData.DATABITS_8; break;
            }
            switch (comboBoxStopBits.SelectedIndex)
            {
                case 0: m_data.StopBits = ConfigurationData.STOPBITS_1; break;
                case 1: m_data.StopBits = ConfigurationData.STOPBITS_2; break;
            }
            m_data.RtsFlowControl = checkBoxRtsFlowControl.Checked;
            m_data.CommErrorAutoClear = checkBoxCommErrorAutoClear.Checked;
            textBoxValue.Text = string.Format("{0:X04}", m_data.Value);
        }

        /// <summary>
        /// Sets the ID code for the grade first, then adjusts the rate list: the basic grade
        /// removes the tenth entry, and the advanced grade puts 230400 back at index 9.
        /// </summary>
        private void OnChangedBy(GRADE grade)
        {
            m_data.SetIdCode(grade);

            switch (grade)
            {
                case GRADE.BASIC:
                    if (comboBoxBitRate.Items.Count > 9)
                    {
                        // When 230400 was selected, the selection first moves to 115200, so a rate
                        // is still selected after the removal.
                        if (comboBoxBitRate.SelectedIndex == 9)
                        {
                            comboBoxBitRate.SelectedIndex--;
                        }
                        comboBoxBitRate.Items.RemoveAt(9);
                    }
                    break;

                case GRADE.ADVANCED:
                    // This check stops a second 230400 entry from being added when the list
                    // already has ten.
                    if (comboBoxBitRate.Items.Count <= 9)
                    {
                        comboBoxBitRate.Items.Insert(9, "230400");
                    }
                    break;
            }
        }

        private void UserControlConfiguration_Load(object sender, EventArgs e)
        {
            // This runs before SetControlValues so the rate list already has the right length when
            // the stored rate is selected.
            OnChangedBy(Globals.Global.Grade);
            switch (Globals.Global.Grade)
            {
                case GRADE.BASIC:
                    comboBoxGrade.SelectedIndex = 0;
                    break;

                case GRADE.ADVANCED:
                    comboBoxGrade.SelectedIndex = 1;
                    break;
            }
            SetControlValues();
        }

        /// <summary>
        /// SelectionChangeCommitted fires only on user changes, so setting SelectedIndex in the
        /// Load handler does not run this.
        /// </summary>
        private void comboBoxGrade_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                switch (comboBoxGrade.SelectedIndex)
                {
                    case 0:
                        Globals.Global.Grade = GRADE.BASIC;
                        break;

                    case 1:
                        Globals.Global.Grade = GRADE.ADVANCED;
                        break;
                }
                OnChangedBy(Globals.Global.Grade);
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message);
            }
        }

        /// <summary>
        /// Controls are disabled while the read runs. On success the result in m_data is copied
        /// into the controls, and the finally block enables them again even after an exception has
        /// been shown.
        /// </summary>
        private async void buttonGet_Click(object sender, EventArgs e)
        {
            try
            {
                m_form.UpdateControlState(true);
                m_form.ShowProgress(0);
                m_form.ShowStatus("実行中", StatusColor.Execute);
                // A null result means success; any other string is shown as the error text.
                var message = await m_session.Get(m_data);
                if (message == null)
                {
                    m_form.ShowStatus("正常", StatusColor.Success);
                    m_form.ShowProgress(100);
                    SetControlValues();
                }
                else
                {
                    m_form.ShowStatus(string.Format("エラー：[{0}]", message), StatusColor.Error);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message);
            }
            finally
            {
                m_form.UpdateControlState(false);
            }
        }

        private async void buttonSet_Click(object sender, EventArgs e)
        {
            try
            {
                // The controls are copied into m_data before they are disabled and before the
                // session reads m_data.
                GetControlValues();
                m_form.UpdateControlState(true);
                m_form.ShowProgress(0);
                m_form.ShowStatus("実行中", StatusColor.Execute);
                var message = await m_session.Set(m_data);
                if (message == null)
                {
                    m_form.ShowStatus("正常", StatusColor.Success);
                    m_form.ShowProgress(100);
                }
                else
                {
                    m_form.ShowStatus(string.Format("エラー：[{0}]", message), StatusColor.Error);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message);
            }
            finally
            {
                m_form.UpdateControlState(false);
            }
        }
    }
}

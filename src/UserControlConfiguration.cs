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
        /// Valid only once the control is placed on a FormMain; before that ParentForm is null.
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
            textBoxValue.Visible = false;
        }

        /// <summary>
        /// 使用するＣＯＭ（通信ポート）を設定する。
        /// </summary>
        /// <param name="port">ポート情報</param>
        public void SetPort(PELDEVEXCommPort port)
        {
            m_port = port;
            // SetPort must be called after the control is parented, since the session is built
            // with m_form.
            m_session = new ConfigurationSession(m_port, m_form);
        }


        /// <summary>
        /// 状態に従い、表示を更新する。
        /// </summary>
        /// <param name="opened">ポートがオープンしていれば真。</param>
        /// <param name="busy">処理中であれば真。</param>
        public void UpdateControlState(bool opened, bool busy)
        {
            // The grade can only change while the port is closed, because it reshapes the bit-rate
            // list.
            comboBoxGrade.Enabled = opened == false;
            buttonSet.Enabled = opened && busy == false;
            buttonGet.Enabled = opened && busy == false;
        }

        /// <summary>
        /// Maps the raw register fields onto combo indices. Values with no case leave the previous
        /// selection unchanged.
        /// </summary>
        private void SetControlValues()
        {
            switch (m_data.Edition)
            {
                // Edition is stored inverted relative to the list order: index 0 is value 2, index
                // 1 is value 1.
                case 2: comboBoxEdition.SelectedIndex = 0; break;
                case 1: comboBoxEdition.SelectedIndex = 1; break;
            }
            switch (m_data.BitRate)
            {
                // Bit-rate codes step by 256, so index n holds n * 256; for example index 4 is
                // 1024.
                case 0: comboBoxBitRate.SelectedIndex = 0; break;
                case 256: comboBoxBitRate.SelectedIndex = 1; break;
                case 512: comboBoxBitRate.SelectedIndex = 2; break;
                case 768: comboBoxBitRate.SelectedIndex = 3; break;
                case 1024: comboBoxBitRate.SelectedIndex = 4; break;
                case 1280: comboBoxBitRate.SelectedIndex = 5; break;
                case 1536: comboBoxBitRate.SelectedIndex = 6; break;
                case 1792: comboBoxBitRate.SelectedIndex = 7; break;
                case 2048: comboBoxBitRate.SelectedIndex = 8; break;
                // Index 9 exists only for the advanced grade; OnChangedBy removes it for basic.
                case 2304: if (comboBoxBitRate.Items.Count > 9) comboBoxBitRate.SelectedIndex = 9; break;
            }
            switch (m_data.DataBits)
            {
                // Data bits and stop bits are single flag bits: 32768 selects index 0, 16384
                // selects stop-bit index 1.
                case 32768: comboBoxDataBits.SelectedIndex = 0; break;
                case 0: comboBoxDataBits.SelectedIndex = 1; break;
            }
            switch (m_data.StopBits)
            {
                case 0: comboBoxStopBits.SelectedIndex = 0; break;
                case 16384: comboBoxStopBits.SelectedIndex = 1; break;
            }
            checkBoxRtsFlowControl.Checked = m_data.RtsFlowControl;
            checkBoxCommErrorAutoClear.Checked = m_data.CommErrorAutoClear;
            textBoxValue.Text = string.Format("{0:X04}", m_data.Value);
        }

        /// <summary>
        /// Inverse of SetControlValues. An index of -1 (nothing selected) leaves the field
        /// unchanged.
        /// </summary>
        private void GetControlValues()
        {
            switch (comboBoxEdition.SelectedIndex)
            {
                case 0: m_data.Edition = 2; break;
                case 1: m_data.Edition = 1; break;
            }
            switch (comboBoxBitRate.SelectedIndex)
            {
                case 0: m_data.BitRate = 0; break;
                case 1: m_data.BitRate = 256; break;
                case 2: m_data.BitRate = 512; break;
                case 3: m_data.BitRate = 768; break;
                case 4: m_data.BitRate = 1024; break;
                case 5: m_data.BitRate = 1280; break;
                case 6: m_data.BitRate = 1536; break;
                case 7: m_data.BitRate = 1792; break;
                case 8: m_data.BitRate = 2048; break;
                case 9: m_data.BitRate = 2304; break;
            }
            switch (comboBoxDataBits.SelectedIndex)
            {
                case 0: m_data.DataBits = 32768; break;
                case 1: m_data.DataBits = 0; break;
            }
            switch (comboBoxStopBits.SelectedIndex)
            {
                case 0: m_data.StopBits = 0; break;
                case 1: m_data.StopBits = 16384; break;
            }
            m_data.RtsFlowControl = checkBoxRtsFlowControl.Checked;
            m_data.CommErrorAutoClear = checkBoxCommErrorAutoClear.Checked;
            // Refreshes the hidden hex view of the combined value after the fields change.
            textBoxValue.Text = string.Format("{0:X04}", m_data.Value);
        }

        /// <summary>
        /// Keeps the ID code and the bit-rate list consistent with the selected grade.
        /// </summary>
        private void OnChangedBy(GRADE grade)
        {
            m_data.SetIdCode(grade);

            switch (grade)
            {
                case GRADE.BASIC:
                    if (comboBoxBitRate.Items.Count > 9)
                    {
                        // Moves the selection off the entry before removing it, so the combo is
                        // not left with a removed item selected.
                        if (comboBoxBitRate.SelectedIndex == 9)
                        {
                            comboBoxBitRate.SelectedIndex--;
                        }
                        comboBoxBitRate.Items.RemoveAt(9);
                    }
                    break;

                case GRADE.ADVANCED:
                    // Restores the top rate at index 9 only if it is absent, so repeated calls
                    // never add a duplicate.
                    if (comboBoxBitRate.Items.Count <= 9)
                    {
                        comboBoxBitRate.Items.Insert(9, "230400");
                    }
                    break;
            }
        }

        private void UserControlConfiguration_Load(object sender, EventArgs e)
        {
            // The list is adjusted first so that SetControlValues can select index 9 when the
            // grade allows it.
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
        /// SelectionChangeCommitted fires only on user action, so setting SelectedIndex in code
        /// does not re-enter here.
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

        private async void buttonGet_Click(object sender, EventArgs e)
        {
            try
            {
                // Disables the buttons during the await so a second request cannot start on the
                // same port.
                m_form.UpdateControlState(true);
                m_form.ShowProgress(0);
                m_form.ShowStatus("実行中", StatusColor.Execute);
                // A null result means success; otherwise the result is the error text shown in the
                // status bar.
                var error_name = await m_session.Get(m_data);
                if (error_name == null)
                {
                    m_form.ShowStatus("正常", StatusColor.Success);
                    m_form.ShowProgress(100);
                    // The screen is refreshed only on success, so a failed read leaves the
                    // previous values visible.
                    SetControlValues();
                }
                else
                {
                    m_form.ShowStatus(string.Format("エラー：[{0}]", error_name), StatusColor.Error);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message);
            }
            finally
            {
                // Runs on every path, so the controls are always re-enabled.
                m_form.UpdateControlState(false);
            }
        }

        private async void buttonSet_Click(object sender, EventArgs e)
        {
            try
            {
                // Control values are read before the await, on the UI thread.
                GetControlValues();
                m_form.UpdateControlState(true);
                m_form.ShowProgress(0);
                m_form.ShowStatus("実行中", StatusColor.Execute);
                var error_name = await m_session.Set(m_data);
                if (error_name == null)
                {
                    m_form.ShowStatus("正常", StatusColor.Success);
                    m_form.ShowProgress(100);
                }
                else
                {
                    m_form.ShowStatus(string.Format("エラー：[{0}]", error_name), StatusColor.Error);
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

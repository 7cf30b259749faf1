using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using VelviTra.Properties;
using Xunit;

namespace VelviTra.Tests
{
    /// <summary>
    /// One test for each thing a user does, each through FormMain as Program.Main starts it and
    /// against the logger stand-in on a pseudo-terminal.
    /// </summary>
    public class FormMainTests
    {
        /// <summary>
        /// xUnit creates the class once per test, so these assignments run before each test.
        /// </summary>
        public FormMainTests()
        {
            // Each test starts from the default settings, on the 機能設定 tab (Mono's Reset keeps the saved ones).
            Settings.Default.Grade = 0;
            Settings.Default.TabIndex = 0;
            Settings.Default.BaudRate = 9600;
            Settings.Default.Parity = "None";
            Settings.Default.DataBits = 8;
            Settings.Default.StopBits = "One";
        }

        static UserControlConfiguration Configuration(FormMain form) => Ui.Get<UserControlConfiguration>(form, "userControlConfiguration");

        /// <summary>接続 with the port typed into 通信ポート, as the user does: it lists only /dev's ports.</summary>
        static void Connect(FormMain form, Logger logger)
        {
            Ui.Get<ComboBox>(form, "comboBoxPorts").Text = logger.Port;
            // The click handler toggles the connection, so successive calls alternate between
            // closing and opening the port.
            Ui.Raise(form, "checkBoxConnect_Click");
        }

        /// <summary>
        /// Sets the index and then raises the commit handler directly, because setting
        /// SelectedIndex from code does not raise SelectionChangeCommitted.
        /// </summary>
        static void ChooseGrade(FormMain form, int index)
        {
            var config = Configuration(form);
            Ui.Get<ComboBox>(config, "comboBoxGrade").SelectedIndex = index;
            Ui.Raise(config, "comboBoxGrade_SelectionChangeCommitted");
        }

        [Fact]
        public void StartRestoresTheSettingsAndOpensTheSavedPort()
        {
            using (var logger = new Logger())
            {
                // These saved values differ from the defaults, so the asserts show they came from
                // Settings; DataBits keeps the constructor's 8, which the configuration check
                // expects.
                Settings.Default.Grade = (int)GRADE.ADVANCED;
                Settings.Default.TabIndex = 1;
                Settings.Default.BaudRate = 57600;
                Settings.Default.Parity = "Even";
                Settings.Default.StopBits = "Two";
                using (var form = Ui.Start(logger.Port))
                {
                    Assert.Equal(GRADE.ADVANCED, Globals.Global.Grade);
                    Assert.Equal(1, Ui.Get<TabControl>(form, "tabControl").SelectedIndex);
                    var cfg = Ui.Get<PELDEVEXCommPort.COMM_PORT_CONFIGURATION>(form, "m_portConfig");
                    Assert.Equal(new object[] { logger.Port, 57600, Parity.Even, 8, StopBits.Two },
                                 new object[] { cfg.PortName, cfg.BaudRate, cfg.Parity, cfg.DataBits, cfg.StopBits });
                    Assert.True(Ui.Get<CheckBox>(form, "checkBoxConnect").Checked);
                }
            }
        }

        [Fact]
        public void ConnectTogglesThePortAndTheButtons()
        {
            using (var logger = new Logger())
            using (var form = Ui.Start(logger.Port))
            {
                var connect = Ui.Get<CheckBox>(form, "checkBoxConnect");
                var get = Ui.Get<Button>(Configuration(form), "buttonGet");
                Assert.True(connect.Checked && get.Enabled);

                // Closing the port disables both the read and the write buttons, and reopening it
                // enables the read button again.
                Connect(form, logger);
                Assert.False(connect.Checked || get.Enabled || Ui.Get<Button>(Configuration(form), "buttonSet").Enabled);

                Connect(form, logger);
                Assert.True(connect.Checked && get.Enabled);
            }
        }

        [Fact]
        public void CommSetupStoresOnOkAndNothingOnCancel()
        {
            using (var logger = new Logger())
            {
                using (var form = Ui.Start(logger.Port))
                {
                    Connect(form, logger);
                    string shown = null;
                    // The dialog is modal: a timer of its message loop plays the user inside it.
                    void Answer(string button)
                    {
                        // ShowDialog blocks the test inside the dialog's message loop, so this
                        // timer does the user's part from that loop every 100 ms. It returns on
                        // ticks before the dialog is open, and it stops itself once it acts, so it
                        // acts only once.
                        var timer = new Timer { Interval = 100 };
                        timer.Tick += (s, e) =>
                        {
                            var dialog = Application.OpenForms.OfType<FormCommSetup>().FirstOrDefault();
                            if (dialog == null) return;
                            timer.Stop();
                            // Records what the dialog showed before anything changes, to check
                            // that it was filled from the current settings.
                            shown = Ui.Get<ComboBox>(dialog, "comboBoxBaudRate").Text + " " + Ui.Get<ComboBox>(dialog, "comboBoxParity").Text;
                            Ui.Get<ComboBox>(dialog, "comboBoxBaudRate").SelectedItem = "38400";
                            Ui.Get<ComboBox>(dialog, "comboBoxParity").SelectedItem = "Odd";
                            Ui.Get<ComboBox>(dialog, "comboBoxDataBits").SelectedItem = "7";
                            Ui.Get<ComboBox>(dialog, "comboBoxStopBits").SelectedItem = "Two";
                            Ui.Get<Button>(dialog, button).PerformClick();
                        };
                        timer.Start();
                        // PerformClick returns only after the modal dialog has closed, so the
                        // timer can be disposed here.
                        Ui.Get<Button>(form, "buttonSetup").PerformClick();
                        timer.Dispose();
                    }

                    Answer("buttonCancel");
                    // Cancel leaves the constructor's defaults, 9600 and None, both in the
                    // dialog's first view and in Settings.
                    Assert.Equal("9600 None", shown);
                    Assert.Equal(new object[] { 9600, "None" }, new object[] { Settings.Default.BaudRate, Settings.Default.Parity });

                    Answer("buttonOK");
                    // After OK, all four choices reach Settings, with parity and stop bits stored
                    // as their enum names.
                    Assert.Equal(new object[] { 38400, "Odd", 7, "Two" },
                                 new object[] { Settings.Default.BaudRate, Settings.Default.Parity, Settings.Default.DataBits, Settings.Default.StopBits });
                }
            }
        }

        [Fact]
        public void ReadShowsTheLoggersSettings()
        {
            using (var logger = new Logger("--word C881"))
            {
                using (var form = Ui.Start(logger.Port))
                {
                    var config = Configuration(form);
                    Assert.Equal("正常", Ui.Click(form, config, "buttonGet"));
                    Assert.Equal(StatusColor.Success, Ui.Get<TextBox>(form, "textBoxStatus").BackColor);
                    Assert.Equal(new object[] { "コマンド版", "115200", "7", "2", true, false },
                                 new object[] { Ui.Get<ComboBox>(config, "comboBoxEdition").Text, Ui.Get<ComboBox>(config, "comboBoxBitRate").Text,
                                                Ui.Get<ComboBox>(config, "comboBoxDataBits").Text, Ui.Get<ComboBox>(config, "comboBoxStopBits").Text,
                                                Ui.Get<CheckBox>(config, "checkBoxRtsFlowControl").Checked, Ui.Get<CheckBox>(config, "checkBoxCommErrorAutoClear").Checked });
                }
            }
        }

        [Fact]
        public void WriteStoresTheScreensSettingsInTheLogger()
        {
            using (var logger = new Logger())
            {
                using (var form = Ui.Start(logger.Port))
                {
                    var config = Configuration(form);
                    var rate = Ui.Get<ComboBox>(config, "comboBoxBitRate");
                    // These screen values are encoded into the word that the write sends as s0
                    // followed by the hex digits checked below.
                    rate.SelectedIndex = 5;
                    Ui.Get<ComboBox>(config, "comboBoxStopBits").SelectedIndex = 1;
                    Ui.Get<CheckBox>(config, "checkBoxRtsFlowControl").Checked = true;
                    Assert.Equal("正常", Ui.Click(form, config, "buttonSet"));
                    Assert.Contains("f:s04592\nf:write\n", logger.Output.Replace("\r", ""));

                    rate.SelectedIndex = 0;
                    Assert.Equal("正常", Ui.Click(form, config, "buttonGet"));
                    Assert.Equal("19200", rate.Text);
                }
            }
        }

        [Fact]
        public void TheModelSetsTheIdCodeAndTheRates()
        {
            using (var logger = new Logger("--model A"))
            {
                using (var form = Ui.Start(logger.Port))
                {
                    var config = Configuration(form);
                    // Items stays the same collection object, so the later checks see the changes
                    // that the grade choices make.
                    var rates = Ui.Get<ComboBox>(config, "comboBoxBitRate").Items;
                    Connect(form, logger);

                    // Each grade change happens between two Connect calls, so the port is closed
                    // while the grade changes.
                    ChooseGrade(form, 1);
                    Assert.Contains("230400", rates.Cast<string>());
                    Connect(form, logger);
                    Assert.Equal("正常", Ui.Click(form, config, "buttonGet"));
                    Assert.Contains("f:code" + IDCODE.DT_MC04A, logger.Output);

                    Connect(form, logger);
                    ChooseGrade(form, 0);
                    Assert.DoesNotContain("230400", rates.Cast<string>());
                    Connect(form, logger);
                    Assert.Equal("エラー：[開始時(2):ロガーがエラーを返しました:FFFF]", Ui.Click(form, config, "buttonGet"));
                    Assert.Equal(StatusColor.Error, Ui.Get<TextBox>(form, "textBoxStatus").BackColor);
                }
            }
        }

        [Fact]
        public void UpdateSendsTheImageByteForByte()
        {
            using (var logger = new Logger())
            {
                var image = Images.Make(IDCODE.DT_MC04X, 0xFFFC0000);
                string path = Path.Combine(Path.GetTempPath(), "velvitra-test.fu2");
                using (var file = File.Create(path)) image.Save(file);

                Settings.Default.TabIndex = 1;
                using (var form = Ui.Start(logger.Port))
                {
                    // As buttonOpen_Click does once the file dialog returns.
                    var update = Ui.Get<UserControlUpdate>(form, "userControlUpdate");
                    // Reads the saved file through UpdateData.Load, so the write sends what a
                    // user's file would give.
                    using (var file = File.OpenRead(path)) Ui.Set(update, "m_data", UpdateData.Load(file));
                    form.UpdateControlState(false);

                    Assert.Equal("正常", Ui.Click(form, update, "buttonWrite"));
                    Assert.Equal(100, Ui.Get<ProgressBar>(form, "progressBarProgress").Value);
                    Assert.Equal(image.Data, File.ReadAllBytes(logger.ImagePath));
                    // A stream may hand out fewer bytes a read than asked for.
                    Assert.Equal(image.Data, UpdateData.Load(new ShortReads(File.ReadAllBytes(path))).Data);
                }
                File.Delete(path);
            }
        }

        [Fact]
        public void ExitSavesWhatTheNextStartRestores()
        {
            using (var logger = new Logger())
            {
                // Not in a using block, because the exit button closes the form; DoEvents then
                // lets the pending close run.
                var form = Ui.Start(logger.Port);
                Connect(form, logger);
                ChooseGrade(form, 1);
                Ui.Get<TabControl>(form, "tabControl").SelectedIndex = 1;
                Ui.Get<Button>(form, "buttonExit").PerformClick();
                Application.DoEvents();

                // Resetting the global grade and reloading Settings from the saved store mean the
                // second start can only take its values from what exit saved, not from memory.
                Globals.Global.Grade = GRADE.BASIC;
                Settings.Default.Reload();
                Assert.Equal(logger.Port, Settings.Default.PortName);
                using (form = Ui.Start(Settings.Default.PortName))
                {
                    Assert.Equal(GRADE.ADVANCED, Globals.Global.Grade);
                    Assert.Equal(1, Ui.Get<TabControl>(form, "tabControl").SelectedIndex);
                    // The saved port is opened again on start, so the connect box is checked.
                    Assert.True(Ui.Get<CheckBox>(form, "checkBoxConnect").Checked);
                }
            }
        }
    }
}

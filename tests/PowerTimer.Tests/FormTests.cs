/*
 * Drives FormPowerTimerGUI with no user: the tests call its private handlers and worker methods by
 * reflection, read its controls and fields, and wait on conditions while WaitFor pumps the message
 * queue so that work posted to the UI thread runs. Tests that need hardware open a DeviceFixture
 * first, so /dev/ttyUSB0 answers, and then connect through ConnectedForm. Dialogs the form raises
 * are answered by AnswerDialogs, which is set up before the call that opens them. Failure paths
 * end with the form disposed, so those tests wait for IsDisposed instead of closing it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PowerTimerPCSoftwareApplication;
using Xunit;
using static PowerTimer.Tests.TestSupport;

namespace PowerTimer.Tests
{
    /// <summary>
    /// The PC application through the form's own handlers and worker threads.
    /// </summary>
    public class FormTests
    {
        static DataGridView Grid(FormPowerTimerGUI form)
        {
            return Get<DataGridView>(form, "ConfigurationDataGridView");
        }

        static string Status(FormPowerTimerGUI form)
        {
            return Get<ToolStripStatusLabel>(form, "toolStripLabelDeviceStatusResult").Text;
        }

        static void ClickCell(FormPowerTimerGUI form, int intColumn, int intRow)
        {
            Call(form, "ConfigurationDataGridView_CellContentClick", form, new DataGridViewCellEventArgs(intColumn, intRow));
        }

        /// <summary>
        /// The connection as the first activation starts it: Timer2, thread 1, then the UI thread shows the data.
        /// </summary>
        static FormPowerTimerGUI ConnectedForm()
        {
            // Passing true lets the first activation start Timer2. The day label is filled only
            // once the downloaded data has reached the UI thread, so waiting on it waits for the
            // whole download.
            FormPowerTimerGUI form = LoadedForm(true);
            WaitFor(() => Get<Label>(form, "lblDayResult").Text != "");
            return form;
        }

        /// <summary>
        /// A connected form whose device is then unplugged: its serial port stays open on a hung-up line.
        /// </summary>
        static FormPowerTimerGUI UnpluggedForm()
        {
            DeviceFixture device = new DeviceFixture();
            FormPowerTimerGUI form = ConnectedForm();
            // Waiting for this status lets the update and firmware-check thread finish before the
            // fixture is killed, so only later calls meet the dead line.
            WaitFor(() => Status(form) == "POWER TIMER DEVICE FIRMWARE IS UP TO DATE");
            device.Dispose();
            return form;
        }

        [Fact]
        public void Start_BuildsTheWeekGridAndShowsTheNetworkState()
        {
            FormPowerTimerGUI form = new FormPowerTimerGUI();
            // Set before Show, so the first activation does not start the connection and the grid
            // stays as it was built.
            Set(form, "FORM1_CREATE_FLAG", 1);
            form.Show();

            DataGridView grid = Grid(form);
            // Seven day rows by 24 one-hour columns, Sunday first; every cell starts red, and the
            // grid stays disabled until a device connects.
            Assert.Equal(7, grid.Rows.Count);
            Assert.Equal(24, grid.Columns.Count);
            Assert.Equal("Sunday", grid.Rows[0].HeaderCell.Value);
            Assert.Equal("Saturday", grid.Rows[6].HeaderCell.Value);
            Assert.All(grid.Rows.Cast<DataGridViewRow>(), row => Assert.All(row.Cells.Cast<DataGridViewCell>(), cell => Assert.Equal(Color.Red, cell.Style.BackColor)));
            Assert.False(grid.Enabled);
            Assert.Equal(857, form.Width);
            Assert.False(Get<GroupBox>(form, "gbAdjustTime").Visible);
            /* no DeviceConfiguration.ini beside the test host: five empty settings */
            Assert.Equal(new string[5], Get<string[]>(form, "striniProperties"));
            // The label is set asynchronously, so the test polls for the text that matches the
            // machine's current network state.
            WaitFor(() => Get<ToolStripStatusLabel>(form, "toolStripStatusLabelNetworkStatusFeedback").Text == (NetworkStatus.IsAvailable ? "NETWORK AVAILABLE" : "NETWORK NOT AVAILABLE"));
        }

        [Fact]
        public void DeviceConfigurationIni_GivesItsValuesInFileOrder()
        {
            string[] strValues = new iniFileConfiguration().GetDeviceiniFileProperties(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DeviceConfiguration.ini"));

            // The values are used by position elsewhere: index 0 is the FTP address, 1 the manual,
            // 2 the bootloader, 3 the firmware version and 4 the PC application version.
            Assert.Equal(new[] { "ftp://127.0.0.1:2121/", "PowerTimerUsersManual.pdf", "PowerTimerBootloader.exe", "V1.0.2", "1.0.0" }, strValues);
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, strValues[1])));
            // Application.StartupPath is the test host's folder, which has no ini, so the search
            // returns null.
            Assert.Null(new iniFileConfiguration().SearchDeviceiniFile());
        }

        [Fact]
        public void EditSchedule_ToggleHintAndQuickSelect()
        {
            FormPowerTimerGUI form = LoadedForm();
            DataGridView grid = Grid(form);

            // Each click flips a cell between green and red, so two clicks restore it.
            ClickCell(form, 3, 0);
            Assert.Equal(Color.Green, grid[3, 0].Style.BackColor);
            ClickCell(form, 3, 0);
            Assert.Equal(Color.Red, grid[3, 0].Style.BackColor);
            // Column -1 is the row header; the handler must take this click without throwing.
            ClickCell(form, -1, 0);

            // Column 13 on row 2 gives Tuesday, since row 0 is Sunday, and the hour range 13:00 to
            // 14:00.
            Call(form, "ConfigurationDataGridView_CellMouseMove", form, new DataGridViewCellMouseEventArgs(13, 2, 0, 0, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0)));
            Assert.Equal("Tuesday 13:00 PM - 14:00 PM", Get<Label>(form, "lblTimeDisplayFeedback").Text);

            CheckedListBox checkedListBox1 = Get<CheckedListBox>(form, "checkedListBox1");
            Call(form, "btnQuickSelect_Click", form, EventArgs.Empty);
            Assert.True(form.Width > checkedListBox1.Right);
            Assert.Equal(24, checkedListBox1.Items.Count);
            // SelectedIndex is set first, as a user's click would set it before the check changes.
            checkedListBox1.SelectedIndex = 5;
            checkedListBox1.SetItemChecked(5, true);
            // Checking hour 5 turns column 5 green in all seven rows and leaves other columns,
            // such as [4,3], red; unchecking it turns the column back.
            Assert.All(grid.Rows.Cast<DataGridViewRow>(), row => Assert.Equal(Color.Green, row.Cells[5].Style.BackColor));
            Assert.Equal(Color.Red, grid[4, 3].Style.BackColor);
            checkedListBox1.SetItemChecked(5, false);
            Assert.All(grid.Rows.Cast<DataGridViewRow>(), row => Assert.Equal(Color.Red, row.Cells[5].Style.BackColor));
        }

        [Fact]
        public void Connect_DownloadsClockFirmwareSettingAndScheduleThenChecksFirmware()
        {
            using (DeviceFixture device = new DeviceFixture())
            {
                using (FormPowerTimerGUI form = ConnectedForm())
                {
                    DataGridView grid = Grid(form);

                    Assert.Contains("REQ", device.DeviceOutput());
                    // Day and date are expected to equal today's, with the date shown as
                    // yyyy/MM/dd.
                    Assert.Equal(DateTime.Now.DayOfWeek.ToString(), Get<Label>(form, "lblDayResult").Text);
                    Assert.Equal(DateTime.Now.ToString("yyyy'/'MM'/'dd"), Get<Label>(form, "lblDateResult").Text);
                    Assert.Equal("Current Setting = 1", Get<Label>(form, "lblProgramResult").Text);
                    Assert.Equal("Hourly", Get<Label>(form, "lblModeResult").Text);
                    Assert.Equal("V1.0.2", Get<ToolStripStatusLabel>(form, "toolStripStatusLabelDeviceFWVersionDisplay").Text);
                    // The downloaded schedule marks Monday 8:00 and Friday 16:00 green, while
                    // Monday 17:00 and Sunday 8:00 stay red; after connecting, the grid and Send
                    // are enabled and Timer1 runs the clock.
                    Assert.Equal(Color.Green, grid[8, 1].Style.BackColor);
                    Assert.Equal(Color.Green, grid[16, 5].Style.BackColor);
                    Assert.Equal(Color.Red, grid[17, 1].Style.BackColor);
                    Assert.Equal(Color.Red, grid[8, 0].Style.BackColor);
                    Assert.True(grid.Enabled && Get<Button>(form, "btnSend").Enabled && Get<System.Windows.Forms.Timer>(form, "Timer1").Enabled);
                    /* no update server here: the update thread goes on to the firmware check */
                    WaitFor(() => Status(form) == "POWER TIMER DEVICE FIRMWARE IS UP TO DATE");

                    /* a reply that comes in two data-received events is put together in order */
                    Get<System.IO.Ports.SerialPort>(form, "serialPortPowerTimer").Write("REQ\r");
                    // The handler is given null event args, and the reply is checked only after
                    // both calls have added their parts.
                    Call(form, "serialPortPowerTimer_DataReceived", form, null);
                    Call(form, "serialPortPowerTimer_DataReceived", form, null);
                    Assert.Equal("Passed", Call(form, "VerifyPowerTimerPacket"));
                }
            }
        }

        [Fact]
        public void Connect_NoDevice_ReportsTheLostConnectionAndCloses()
        {
            FormPowerTimerGUI form = LoadedForm(true);
            // Set up before waiting, because the dialog opens while WaitFor pumps messages.
            List<string> strDialogs = AnswerDialogs("OK");

            // With no fixture, nothing answers on the port; the form reports the loss in a dialog
            // and disposes itself.
            WaitFor(() => form.IsDisposed);
            Assert.Contains("Device connection lost. The application will now close.", strDialogs[0]);
        }

        [Fact]
        public void Send_StoresTheGridOnTheDevice()
        {
            using (DeviceFixture device = new DeviceFixture())
            {
                using (FormPowerTimerGUI form = ConnectedForm())
                {
                    // Turns Sunday 3:00 on and Monday 8:00 off, because Monday 8:00 came from the
                    // device green.
                    ClickCell(form, 3, 0);
                    ClickCell(form, 8, 1);

                    Call(form, "btnSend_Click", form, EventArgs.Empty);
                    // Send is disabled while the transfer runs and enabled again when it ends, so
                    // waiting for it waits for the send.
                    Assert.False(Get<Button>(form, "btnSend").Enabled);
                    WaitFor(() => Get<Button>(form, "btnSend").Enabled);
                    string strOutput = device.DeviceOutput();
                    // Searching from the store message onward checks only what the device logged
                    // after this send.
                    strOutput = strOutput.Substring(strOutput.IndexOf("SND: schedule stored"));
                    // Each string is one day's 24 hours, with '1' for a green cell. Sunday has
                    // only hour 3, Monday has lost hour 8 and keeps 9 to 16, and Tuesday keeps 8
                    // to 16 as downloaded.
                    Assert.Contains("Sun 000100000000000000000000", strOutput);
                    Assert.Contains("Mon 000000000111111110000000", strOutput);
                    Assert.Contains("Tue 000000001111111110000000", strOutput);
                }
            }
        }

        [Fact]
        public void Send_NoReply_ReportsTheLostConnectionAndCloses()
        {
            FormPowerTimerGUI form = LoadedForm();
            // No device is linked at this name, so the exchange fails.
            Get<System.IO.Ports.SerialPort>(form, "serialPortPowerTimer").PortName = "/dev/ttyUSB9";
            List<string> strDialogs = AnswerDialogs("OK");

            // The call runs on the test thread, so the error field is already set when it returns;
            // the window closes later, while WaitFor pumps messages.
            Call(form, "SendPowerTimerData");
            Assert.Equal("Failed", Get<string>(form, "strDeviceErrorMessage"));
            WaitFor(() => form.IsDisposed);
            // The dialog text is the caught exception's message followed by the lost-connection
            // text.
            Assert.Contains(Get<string>(form, "strExceptionMessage") + " Device connection lost.", strDialogs[0]);
        }

        [Fact]
        public void Reset_ClearsTheDeviceScheduleAndTurnsTheGridOff()
        {
            using (DeviceFixture device = new DeviceFixture())
            {
                using (FormPowerTimerGUI form = ConnectedForm())
                {

                    // The test waits on the device first; the grid and status checks follow once
                    // the device has logged the cleared schedule.
                    Call(form, "btnReset_Click", form, EventArgs.Empty);
                    WaitFor(() => device.DeviceOutput().Contains("RST: schedule cleared"));
                    Assert.All(Grid(form).Rows.Cast<DataGridViewRow>(), row => Assert.All(row.Cells.Cast<DataGridViewCell>(), cell => Assert.Equal(Color.Red, cell.Style.BackColor)));
                    Assert.Equal("TIMETABLE CONFIGURATION SETTINGS RESET", Status(form));
                    // A day of 24 zeros in the device's dump shows that the stored schedule was
                    // emptied.
                    Assert.Contains("Mon 000000000000000000000000", device.DeviceOutput());
                }
            }

            /* with the device unplugged the lost connection is reported and the window closes */
            FormPowerTimerGUI formUnplugged = UnpluggedForm();
            // A reset on the hung-up line leads to the lost-connection dialog, which is answered
            // here, and then the window closes.
            AnswerDialogs("OK");
            Call(formUnplugged, "btnReset_Click", formUnplugged, EventArgs.Empty);
            WaitFor(() => formUnplugged.IsDisposed);
        }

        [Fact]
        public void AdjustTime_SetSendsTheChosenTime_CancelRestoresIt()
        {
            using (DeviceFixture device = new DeviceFixture())
            {
                using (FormPowerTimerGUI form = ConnectedForm())
                {
                    GroupBox gbAdjustTime = Get<GroupBox>(form, "gbAdjustTime");

                    Call(form, "btnAdjustTime_Click", form, EventArgs.Empty);
                    Assert.True(gbAdjustTime.Visible);
                    // The hour is given as "9" with no leading zero; the time sent to the device
                    // has it padded to 09.
                    Get<ComboBox>(form, "comboBoxHour").Text = "9";
                    Get<ComboBox>(form, "comboBoxMinute").Text = "30";
                    Get<ComboBox>(form, "comboBoxDay").Text = "Wednesday";
                    Get<ComboBox>(form, "comboBoxDate").Text = "16";
                    Get<ComboBox>(form, "comboBoxMonth").Text = "December";
                    Get<ComboBox>(form, "comboBoxYear").Text = "2026";
                    Call(form, "btnSetTime_Click", form, EventArgs.Empty);

                    Assert.False(gbAdjustTime.Visible);
                    // The command holds hour 09, minute 30, seconds 00, weekday 04 (Wednesday),
                    // date 16, month 12 and year 2026, the same layout as the clock the device
                    // reports.
                    WaitFor(() => device.DeviceOutput().Contains("TIM 0930000416122026: clock set to 09300"));
                    Assert.Equal("Wednesday", Get<Label>(form, "lblDayResult").Text);
                    Assert.Equal("2026/12/16", Get<Label>(form, "lblDateResult").Text);

                    Call(form, "btnAdjustTime_Click", form, EventArgs.Empty);
                    Get<ComboBox>(form, "comboBoxHour").Text = "11";
                    // Cancel hides the group without sending, so the stored hour stays at the
                    // earlier 09 rather than 11.
                    Call(form, "btnCancelTime_Click", form, EventArgs.Empty);
                    Assert.False(gbAdjustTime.Visible);
                    Assert.Equal("09", Get<string>(form, "strHour"));
                }
            }

            /* with the device unplugged the lost connection is reported and the window closes */
            FormPowerTimerGUI formUnplugged = UnpluggedForm();
            AnswerDialogs("OK");
            Call(formUnplugged, "btnAdjustTime_Click", formUnplugged, EventArgs.Empty);
            // Setting the time on the unplugged device raises the lost-connection dialog, and the
            // window closes.
            Call(formUnplugged, "btnSetTime_Click", formUnplugged, EventArgs.Empty);
            WaitFor(() => formUnplugged.IsDisposed);
        }

        [Fact]
        public void About_ShowsBothVersionsFromTheIni()
        {
            FormPowerTimerGUI form = LoadedForm();
            List<string> strDialogs = AnswerDialogs("OK");

            Call(form, "aboutToolStripMenuItem_Click", form, EventArgs.Empty);
            // Both versions come from the ini read by LoadedForm, index 3 for the firmware and
            // index 4 for the application.
            Assert.Contains("Device firmware version: V1.0.2", strDialogs[0]);
            Assert.Contains("PC application version: 1.0.0", strDialogs[0]);
        }

        [Fact]
        public void UsersManual_WhenItCannotOpen_ShowsTheErrorWithThePath()
        {
            FormPowerTimerGUI form = LoadedForm();
            List<string> strDialogs = AnswerDialogs("OK");

            Call(form, "usersManualToolStripMenuItem_Click", form, EventArgs.Empty);
            // The error names the manual's relative path from ini index 1, as it stands.
            Assert.Contains("Ensure that the following file directory exists: PowerTimerUsersManual.pdf", strDialogs[0]);
        }

        [Fact]
        public void FirmwareCheck_OlderDeviceFirmware_StartsTheBootloaderAndCloses()
        {
            FormPowerTimerGUI form = LoadedForm();
            // V1.0.1 is older than the ini's V1.0.2, so the check offers the update. The answers
            // are Yes to the offer and OK to the instruction, and the bootloader starts before the
            // window closes.
            Set(form, "strVersionNumber", "V1.0.1");
            List<string> strDialogs = AnswerDialogs("Yes", "OK");

            Call(form, "BootloadFirmwareVersionCheck");
            WaitFor(() => form.IsDisposed);
            Assert.Contains("New firmware version V1.0.2 update is vailable.", strDialogs[0]);
            Assert.Contains("Click ''OK'' to update the device firmware.", strDialogs[1]);

            /* a bootloader that cannot be started is reported, and the window still closes */
            form = LoadedForm();
            // Get returns the form's own array, so changing entry 2 points the bootloader start at
            // a file that does not exist.
            Get<string[]>(form, "striniProperties")[2] = "MissingBootloader.exe";
            Set(form, "strVersionNumber", "V1.0.1");
            // A third answer is needed for the error dialog that follows the failed start.
            strDialogs = AnswerDialogs("Yes", "OK", "OK");
            Call(form, "BootloadFirmwareVersionCheck");
            WaitFor(() => form.IsDisposed);
            Assert.Contains("Ensure that the following file directory exists", strDialogs[2]);
        }

        [Fact]
        public void FirmwareCheck_WithoutTheIni_ReportsItRemovedAndCloses()
        {
            FormPowerTimerGUI form = LoadedForm();
            // Five nulls are what the form holds when no ini was found.
            Set(form, "striniProperties", new string[5]);
            List<string> strDialogs = AnswerDialogs("OK");

            Call(form, "BootloadFirmwareVersionCheck");
            WaitFor(() => form.IsDisposed);
            Assert.Contains("The ''DeviceConfiguration.ini'' file is removed", strDialogs[0]);
        }

        [Fact]
        public void PCApplicationUpdate_DownloadsAndInstallsANewerVersionOrGoesOnToTheFirmwareCheck()
        {
            string strRun = Path.Combine(Path.GetTempPath(), "powertimer-ftp-test");
            // The ftp folder is the anonymous root the server serves, and the empty folder is its
            // chroot directory; the version file in the root reads 1.1.0.
            Directory.CreateDirectory(strRun + "/ftp");
            Directory.CreateDirectory(strRun + "/empty");
            File.Copy(Path.Combine(strRoot, "stubs/ftp/PowerTimerSetup.msi"), strRun + "/ftp/PowerTimerSetup.msi", true);
            File.WriteAllText(strRun + "/ftp/PCAppVersion.txt", "1.1.0\n");
            Process vsftpd = Start("vsftpd", Path.Combine(strRoot, "stubs/vsftpd.conf") + " -oanon_root=" + strRun + "/ftp -osecure_chroot_dir=" + strRun + "/empty", new StringBuilder());
            try
            {
                // Half a second lets vsftpd start listening before the form contacts the ini's FTP
                // address.
                System.Threading.Thread.Sleep(500);
                FormPowerTimerGUI form = LoadedForm();
                Set(form, "strVersionNumber", "V1.0.2");
                // This matches the server's version, so nothing is downloaded and the thread goes
                // on to the firmware check, which passes because the device version equals the
                // ini's.
                Set(form, "strCurrentPCAppVersionResult", "1.1.0");
                Call(form, "FTP_PCApplicationUpdate");
                WaitFor(() => Status(form) == "POWER TIMER DEVICE FIRMWARE IS UP TO DATE");

                // Removing any earlier download makes the size check below depend on this run
                // alone.
                File.Delete(Path.Combine(Path.GetTempPath(), "PowerTimerSetup.msi"));
                // A fresh form takes 1.0.0 from the ini, which is older than 1.1.0, so the
                // installer is downloaded to the temp folder and the window closes.
                form = LoadedForm();
                Call(form, "FTP_PCApplicationUpdate");
                WaitFor(() => form.IsDisposed);
                long lSize = new FileInfo(strRun + "/ftp/PowerTimerSetup.msi").Length;
                Assert.Equal(lSize, new FileInfo(Path.Combine(Path.GetTempPath(), "PowerTimerSetup.msi")).Length);
                Assert.Equal("DOWNLOADING UPDATES (" + lSize + " / " + lSize + " BYTES)", Status(form));
            }
            finally
            {
                // Runs even when an assert fails, so the server and its folder do not outlive the
                // test.
                vsftpd.Kill();
                Directory.Delete(strRun, true);
            }
        }

        [Fact]
        public void Exit_ClosesTheWindow()
        {
            FormPowerTimerGUI form = LoadedForm();
            form.Show();
            Call(form, "exitToolStripMenuItem_Click", form, EventArgs.Empty);
            WaitFor(() => form.IsDisposed);
        }
    }
}

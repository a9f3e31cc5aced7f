/*
 * Runs the serial and FTP work of the Power Timer form on worker threads and handles several form
 * events. ConnectDeviceCOMPort probes each serial port with the request command and leaves the
 * port open on the first verified reply. SendPowerTimerData and btnSetTime_Click then reuse that
 * open port, opening it again only if it is closed. FTP_PCApplicationUpdate compares the server's
 * version file with the running version; on a difference it downloads and installs the setup
 * package while MonitorFTPDownload reports the file's growing size, and otherwise it hands over to
 * BootloadFirmwareVersionCheck through ChooseThreads(3). Shared fields such as byteReceiveBuffer,
 * strDeviceErrorMessage and strExceptionMessage carry results between threads and handler methods,
 * and the grid handler colours a whole column as a list item is checked or unchecked.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace PowerTimerPCSoftwareApplication
{
    public partial class FormPowerTimerGUI : Form
    {
        #region constants
        /* serial protocol commands of the Power Timer device, each command ends with charSendCmdEnd */
        private readonly char[] charSendCmdRequest = { 'R', 'E', 'Q', '\r' };
        /// <summary>
        /// Like the request command, RST carries its own carriage return, so it can be written as
        /// one block with no payload.
        /// </summary>
        private readonly char[] charSendCmdReset = { 'R', 'S', 'T', '\r' };
        /// <summary>
        /// TIM and SND have no terminator of their own because a payload follows them;
        /// btnSetTime_Click and SendPowerTimerData append charSendCmdEnd after that payload.
        /// </summary>
        private readonly char[] charSendCmdTime = { 'T', 'I', 'M' };
        private readonly char[] charSendCmdData = { 'S', 'N', 'D' };
        /// <summary>
        /// Also cast to a byte and used as the last byte of the binary SND packet.
        /// </summary>
        private const char charSendCmdEnd = '\r';

        /* reply sizes: 9 frames of 36 bytes after a request, the 8 program frames after sending data */
        private const int intRequestReplyLength = 324;
        /// <summary>
        /// 324 is 9 x 36 and 288 is 8 x 36. ReceivePowerTimerData blocks until exactly this many
        /// bytes have arrived, so a device that sends fewer leaves the read waiting until the
        /// port's read timeout throws.
        /// </summary>
        private const int intSendReplyLength = 288;

        /* the grid holds 7 days x 24 hours */
        private const int intNrOfTimetableBytes = 168;
        #endregion

        #region global variables
        /* DeviceConfiguration.ini */
        private string striniFilePath;
        /// <summary>
        /// Entries read from the ini file. Index 0 is used as the FTP folder prefix and index 3 as
        /// the latest firmware version, so the array needs at least four entries before threads 3
        /// and 4 run.
        /// </summary>
        private string[] striniProperties;
        /// <summary>
        /// Compared for exact string equality with the trimmed text of PCAppVersion.txt. Any
        /// difference at all starts the download, not only a higher version number.
        /// </summary>
        private string strCurrentPCAppVersionResult;
        private string strPCAppVersionNumber;
        private string[] strarrayErrorCodes = new string[10];
        private int intErrorCount;

        /* device data */
        private byte[] byteStatusArray = new byte[254];
        /// <summary>
        /// 400 bytes leave room for the longest reply, the 324-byte answer to a request. Each
        /// ReceivePowerTimerData call clears the buffer first, so any bytes past a shorter reply
        /// read as zero.
        /// </summary>
        private byte[] byteReceiveBuffer = new byte[400];
        private int intReceiveBufferOffset = 0;
        private byte[] Error_report = new byte[2000];
        private byte[] Version = new byte[100];
        /// <summary>
        /// Trimmed before it is compared with ini entry 3 in BootloadFirmwareVersionCheck, so
        /// spaces around the device version do not cause an update prompt.
        /// </summary>
        private string strVersionNumber = "";
        /// <summary>
        /// btnSetTime_Click sets these to two-digit text, so hour 9 becomes 09. strYear is kept as
        /// typed, and strDayName keeps the full day name for display.
        /// </summary>
        private string strHour, strMinute, strSeconds, strDay, strDate, strMonth, strYear, strDayName;
        /// <summary>
        /// Copies kept so that btnCancelTime_Click can put the earlier values back into the fields
        /// above.
        /// </summary>
        private string strTempHour, strTempMinute, strTempSeconds, strTempDay, strTempDate, strTempMonth, strTempYear;
        private byte byteProgramStatus;
        private byte byteProgramMode;
        private string strCurrentSetting;
        private string strMode;
        /// <summary>
        /// Shared failure flag. The literal Failed marks an error, and the flag is set to empty
        /// before each send, so readers compare it against that exact text.
        /// </summary>
        private string strDeviceErrorMessage = "";
        /// <summary>
        /// Holds the message of the latest failure. ConnectDeviceCOMPort overwrites it for each
        /// port that throws, so after a full scan it holds the message from the last such port.
        /// </summary>
        private string strExceptionMessage = "";
        private string strLatestBootloadVersion;
        private int FORM1_CREATE_FLAG = 0;

        /* PC application update */
        private long lFTPAppUpdateFileSize;
        /// <summary>
        /// Thread 4 sets both fields before it starts thread 5. Thread 5 polls the file at this
        /// path and stops once its length reaches this size.
        /// </summary>
        private string strFTPAppUpdateFilePath;

        /// <summary>
        /// The order matters because btnSetTime_Click sends the index plus one: Sunday is sent as
        /// 01 and Saturday as 07.
        /// </summary>
        private readonly string[] strDayArray = { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };
        /// <summary>
        /// Again the index plus one is sent, so January goes out as 01 and December as 12.
        /// </summary>
        private readonly string[] strMonthArray = { "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December" };

        /* program setting messages 1 to 6 */
        private readonly string strProgram1 = "Program setting 1 is active on the device.";
        private readonly string strProgram2 = "Program setting 2 is active on the device.";
        private readonly string strProgram3 = "Program setting 3 is active on the device.";
        private readonly string strProgram4 = "Program setting 4 is active on the device.";
        private readonly string strProgram5 = "Program setting 5 is active on the device.";
        private readonly string strProgram6 = "Program setting 6 is active on the device.";

        /* worker threads started by ChooseThreads() */
        private Thread ConnectDeviceCOMPortThread;
        private Thread SendPowerTimerDataThread;
        private Thread BootloadFirmwareVersionCheckThread;
        /// <summary>
        /// Thread 5 polls IsAlive on this thread, so it stops polling once the download thread has
        /// ended.
        /// </summary>
        private Thread FTP_PCApplicationUpdateThread;
        /// <summary>
        /// Thread 4 joins this thread after its copy finishes, so ChooseThreads(5) must assign it
        /// before that Join runs.
        /// </summary>
        private Thread MonitorFTPDownloadThread;
        #endregion

        #region process control
        /// <summary>
        /// Thread 1. Sends the request command on every serial port until one returns a verified
        /// reply, then hands the sorted data to the UI thread. No device on any port sets
        /// strDeviceErrorMessage to "Failed".
        /// </summary>
        private void ConnectDeviceCOMPort()
        {
            // GetPortNames lists the ports present right now. With no ports the loop is skipped,
            // and the method goes straight to reporting Failed.
            string[] strPortNames = SerialPort.GetPortNames();
            // Stays 0 unless a verified reply is sorted, so the failure report below always passes
            // 0.
            int intError = 0;

            for (int intCountCOMPort = 0; intCountCOMPort < strPortNames.Length; intCountCOMPort++)
            {
                // Progress counts from 1, so with COM1 and COM3 present the reports read 1 of 2
                // and then 2 of 2.
                DeviceConnectProgressHandler(intCountCOMPort + 1, strPortNames.Length, "SEARCHING FOR THE DEVICE ON " + strPortNames[intCountCOMPort]);
                try
                {
                    // The port must be closed when PortName is set. The close at the end of each
                    // iteration makes sure of this before the next name is tried.
                    serialPortPowerTimer.PortName = strPortNames[intCountCOMPort];
                    // Open throws for a port that is missing or in use; the catch below then moves
                    // on to the next port.
                    serialPortPowerTimer.Open();
                    // REQ already ends with the carriage return, so the whole four-character array
                    // is written.
                    serialPortPowerTimer.Write(charSendCmdRequest, 0, charSendCmdRequest.Length);
                    // Blocks until 324 bytes have arrived. A port with no device behind it times
                    // out here and lands in the catch.
                    ReceivePowerTimerData(intRequestReplyLength);

                    // Verification and sorting both read byteReceiveBuffer as the read above
                    // filled it, so they must come directly after it.
                    if (VerifyPowerTimerPacket() == "Passed")
                    {
                        // On success the port stays open, because the return skips the Close
                        // below. Later sends from this form use that open port.
                        intError = SortPowerTimerReceivedData();
                        ConnectDeviceCOMPortHandler(strPortNames[intCountCOMPort], byteReceiveBuffer, false, intError);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    /* no Power Timer device on this port: try the next one */
                    strExceptionMessage = ex.Message;
                }

                // Reached both after an exception and after a reply that fails verification, so
                // the port is closed in either case before the next name is tried.
                if (serialPortPowerTimer.IsOpen)
                {
                    serialPortPowerTimer.Close();
                }
            }
            // Reached only when no port passed verification. The buffer then holds whatever the
            // last attempt read.
            strDeviceErrorMessage = "Failed";
            ConnectDeviceCOMPortHandler("", byteReceiveBuffer, true, intError);
        }

        /// <summary>
        /// Thread 2. Sends the first 168 entries of byteStatusArray and verifies the program frames
        /// that the device returns.
        /// </summary>
        private void SendPowerTimerData()
        {
            // The packet is 3 + 168 + 1 = 172 bytes: SND in bytes 0 to 2, the timetable in bytes 3
            // to 170 and the carriage return in byte 171.
            byte[] byteSendPacket = new byte[charSendCmdData.Length + intNrOfTimetableBytes + 1];

            // Cleared first, so a Failed left by an earlier operation is not reported for this
            // send.
            strDeviceErrorMessage = "";
            try
            {
                // The port is normally still open from ConnectDeviceCOMPort; it is opened here
                // only if it has been closed.
                if (!serialPortPowerTimer.IsOpen)
                {
                    serialPortPowerTimer.Open();
                }
                // ASCII turns S, N and D into one byte each, which fills bytes 0 to 2.
                Encoding.ASCII.GetBytes(charSendCmdData, 0, charSendCmdData.Length, byteSendPacket, 0);
                // Only the first 168 of the 254 status bytes are copied; the rest of
                // byteStatusArray is not sent.
                Array.Copy(byteStatusArray, 0, byteSendPacket, charSendCmdData.Length, intNrOfTimetableBytes);
                // The packet is written as raw bytes rather than as a string, so timetable values
                // above 127 pass through without any text encoding.
                byteSendPacket[byteSendPacket.Length - 1] = (byte)charSendCmdEnd;
                serialPortPowerTimer.Write(byteSendPacket, 0, byteSendPacket.Length);
                // The device answers with 288 bytes. A shorter answer leaves this read waiting
                // until the port's read timeout throws, and the catch turns that into Failed.
                ReceivePowerTimerData(intSendReplyLength);

                // A reply that arrives but fails verification gets its own message, distinct from
                // the exception text.
                if (VerifyPowerTimerPacket() != "Passed")
                {
                    strDeviceErrorMessage = "Failed";
                    strExceptionMessage = "The device did not confirm the timetable configuration data.";
                }
            }
            catch (Exception ex)
            {
                strDeviceErrorMessage = "Failed";
                strExceptionMessage = ex.Message;
            }
            // Runs after both success and failure, so the handler has to read
            // strDeviceErrorMessage to tell which one happened.
            SendPowerTimerDataHandler();
        }

        /// <summary>
        /// Clears byteReceiveBuffer and reads the device reply into it until intNrOfBytesToRead
        /// bytes are there. The read timeout of the port raises TimeoutException.
        /// </summary>
        private void ReceivePowerTimerData(int intNrOfBytesToRead)
        {
            // intNrOfBytesToRead must not exceed the 400-byte buffer, or Read throws for the
            // offset and count it is given.
            int intNrOfBytesRead = 0;

            // Clearing the whole buffer matters: a 288-byte reply after a 324-byte one would
            // otherwise leave 36 old bytes at the end. The shared offset is reset together with
            // the buffer.
            Array.Clear(byteReceiveBuffer, 0, byteReceiveBuffer.Length);
            intReceiveBufferOffset = 0;
            while (intNrOfBytesRead < intNrOfBytesToRead)
            {
                // SerialPort.Read may return fewer bytes than asked for, so each call asks only
                // for what is still missing, at the current offset. With 324 wanted and 100 read,
                // the next call reads up to 224 bytes into position 100.
                intNrOfBytesRead += serialPortPowerTimer.Read(byteReceiveBuffer, intNrOfBytesRead, intNrOfBytesToRead - intNrOfBytesRead);
            }
        }

        /// <summary>
        /// Thread 3. Compares the device firmware with the firmware version of this release.
        /// </summary>
        private void BootloadFirmwareVersionCheck()
        {
            // Index 3 of the ini properties holds the firmware version of this release. With fewer
            // than four entries this line throws IndexOutOfRangeException.
            strLatestBootloadVersion = striniProperties[3];

            // This is a plain, case-sensitive string comparison, not a version order. Any
            // difference leads to the update prompt, including a device that reports a newer
            // version.
            if (strLatestBootloadVersion != strVersionNumber.Trim())
            {
                BootloadFirmwareVersionCheckHandler("New firmware updates are vailable. Would you like to update the device firmware (Recommended)?");
            }
            else
            {
                BootloadFirmwareVersionCheckHandler("The device firmware is up to date.");
            }
        }

        /// <summary>
        /// Thread 4. Reads the latest PC application version from the FTP update folder. A newer
        /// version is downloaded (thread 5 shows the progress) and installed, and the form closes.
        /// Otherwise the firmware check (thread 3) follows.
        /// </summary>
        private void FTP_PCApplicationUpdate()
        {
            // The address is used as a prefix and the file names are appended to it directly, so
            // it has to end with a path separator.
            string strFTPAddress = striniProperties[0];
            string strLatestPCAppVersion;
            FtpWebRequest ftpRequest;

            // With no network or no address the update step is skipped and thread 3 starts at
            // once.
            if (!NetworkStatus.IsAvailable || string.IsNullOrEmpty(strFTPAddress))
            {
                ChooseThreads(3);
                return;
            }
            try
            {
                // Downloads the small text file that holds the latest version; its trimmed content
                // is compared below.
                ftpRequest = (FtpWebRequest)WebRequest.Create(strFTPAddress + "PCAppVersion.txt");
                ftpRequest.Method = WebRequestMethods.Ftp.DownloadFile;
                using (StreamReader ftpReader = new StreamReader(ftpRequest.GetResponse().GetResponseStream()))
                {
                    // Trim drops line endings or spaces around the version text before the
                    // comparison.
                    strLatestPCAppVersion = ftpReader.ReadToEnd().Trim();
                }
                // Exact equality means there is no update, so thread 3 runs and this thread ends.
                if (strLatestPCAppVersion == strCurrentPCAppVersionResult)
                {
                    ChooseThreads(3);
                    return;
                }

                ftpRequest = (FtpWebRequest)WebRequest.Create(strFTPAddress + "PowerTimerSetup.msi");
                // The size is fetched before the download so that thread 5 has a target to compare
                // the growing file against.
                ftpRequest.Method = WebRequestMethods.Ftp.GetFileSize;
                using (WebResponse ftpResponse = ftpRequest.GetResponse())
                {
                    // ContentLength carries the size that the GetFileSize request returned.
                    lFTPAppUpdateFileSize = ftpResponse.ContentLength;
                }

                // The package goes to the temp folder under a fixed name. FileMode.Create below
                // truncates any earlier download with the same name.
                strFTPAppUpdateFilePath = Path.Combine(Path.GetTempPath(), "PowerTimerSetup.msi");
                ftpRequest = (FtpWebRequest)WebRequest.Create(strFTPAddress + "PowerTimerSetup.msi");
                ftpRequest.Method = WebRequestMethods.Ftp.DownloadFile;
                using (Stream ftpStream = ftpRequest.GetResponse().GetResponseStream())
                using (FileStream fileStream = new FileStream(strFTPAppUpdateFilePath, FileMode.Create))
                {
                    // Thread 5 starts only after the FileStream has created the file, so its first
                    // FileInfo length read finds the file.
                    ChooseThreads(5);
                    // CopyTo blocks this thread until the whole package is written. The using
                    // blocks then close both streams, so the file is complete on disk.
                    ftpStream.CopyTo(fileStream);
                }
                // Waiting here lets the monitor send its last size report before the installer
                // starts.
                MonitorFTPDownloadThread.Join();

                // MsiExec /i installs the package and /qb shows a basic progress window. The
                // quotes keep a temp path that contains spaces as one argument.
                Process.Start("MsiExec.exe", "/i \"" + strFTPAppUpdateFilePath + "\" /qb");
                // Called once the installer process has started, without waiting for it to finish.
                FTP_PCApplicationUpdateHandler();
            }
            catch (WebException)
            {
                // WebException, which FtpWebRequest raises for FTP and connection errors in any of
                // the three requests, falls back to the firmware check as if no update existed.
                ChooseThreads(3);
            }
        }

        /// <summary>
        /// Thread 5. Reports the size of the downloading update file until it is complete.
        /// </summary>
        private void MonitorFTPDownload()
        {
            long lFTPAppUpdateFileMonitorSize;

            // The do-while gives at least one report even if the file is already complete. The
            // loop ends when the length reaches lFTPAppUpdateFileSize or thread 4 is no longer
            // alive. With 5,000,000 bytes expected, reports go out about every 100 ms until a read
            // returns 5,000,000.
            do
            {
                Thread.Sleep(100);
                // A new FileInfo is made on each pass, so Length gives the file's current size as
                // thread 4 writes it. The file must already exist, or FileNotFoundException is
                // thrown.
                lFTPAppUpdateFileMonitorSize = new FileInfo(strFTPAppUpdateFilePath).Length;
                MonitorFTPDownloadHandler(lFTPAppUpdateFileMonitorSize);
            }
            while (lFTPAppUpdateFileMonitorSize < lFTPAppUpdateFileSize && FTP_PCApplicationUpdateThread.IsAlive);
        }

        #region class constructors
        public FormPowerTimerGUI()
        {
            // InitializeComponent creates the designer controls, including serialPortPowerTimer
            // and the grid, so it must run before any other member uses them.
            InitializeComponent();
        }
        #endregion

        #region event handlers 
        /// <summary>
        /// Widens the form so that the quick select list right of the grid shows.
        /// </summary>
        private void btnQuickSelect_Click(object sender, EventArgs e)
        {
            // 1010 pixels is the width at which the quick select list becomes visible.
            this.Width = 1010;
        }

        /// <summary>
        /// Sends the chosen time to the device and shows it. The port is opened on demand as in
        /// btnReset_Click, and a failed write shows its message and closes the form.
        /// </summary>
        private void btnSetTime_Click(object sender, EventArgs e)
        {
            // Convert.ToInt16 with the 00 format turns combo text 9 into 09. Text that is not a
            // number throws FormatException here, before the try block is reached.
            strHour = Convert.ToInt16(comboBoxHour.Text).ToString("00");
            strMinute = Convert.ToInt16(comboBoxMinute.Text).ToString("00");
            // Seconds cannot be chosen in the panel and are always sent as 00.
            strSeconds = "00";
            strDayName = comboBoxDay.Text;
            // IndexOf returns -1 for a name that is not in strDayArray, so such a day is sent as
            // 00.
            strDay = (Array.IndexOf(strDayArray, strDayName) + 1).ToString("00");
            strDate = Convert.ToInt16(comboBoxDate.Text).ToString("00");
            // The same rule applies to months: an unknown month name is sent as 00.
            strMonth = (Array.IndexOf(strMonthArray, comboBoxMonth.Text) + 1).ToString("00");
            strYear = comboBoxYear.Text;

            strDeviceErrorMessage = "";
            try
            {
                if (!serialPortPowerTimer.IsOpen)
                {
                    serialPortPowerTimer.Open();
                }
                // The command is TIM, then hour, minute, seconds, weekday number, date and month
                // as two digits each, then the year text and a carriage return. Hour 9, minute 5,
                // Monday, date 3 and March give TIM090500020303 followed by the year.
                serialPortPowerTimer.Write(new string(charSendCmdTime) + strHour + strMinute + strSeconds + strDay + strDate + strMonth + strYear + charSendCmdEnd);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is TimeoutException)
            {
                // Only these three exception types are caught. The Failed flag holds off the close
                // until the labels below have been updated.
                strDeviceErrorMessage = "Failed";
                MessageBox.Show(ex.Message + " Device connection lost. The application will now close.", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The labels show the values just chosen even when the write failed; the form then
            // closes below.
            lblTimeResult.Text = strHour + ":" + strMinute + ":" + strSeconds;
            lblDateResult.Text = strYear + "/" + strMonth + "/" + strDate;
            lblDayResult.Text = strDayName;
            gbAdjustTime.Visible = false;

            // Close runs only after a failed write, once the message box has been dismissed.
            if (strDeviceErrorMessage == "Failed")
            {
                Close();
            }
        }

        /// <summary>
        /// Puts back the time values saved by btnAdjustTime_Click and hides the panel.
        /// </summary>
        private void btnCancelTime_Click(object sender, EventArgs e)
        {
            // Only the fields are restored. Nothing is sent to the device, and the result labels
            // are left as they are.
            strHour = strTempHour;
            strMinute = strTempMinute;
            strSeconds = strTempSeconds;
            strDay = strTempDay;
            strDate = strTempDate;
            strMonth = strTempMonth;
            strYear = strTempYear;
            gbAdjustTime.Visible = false;
        }

        /// <summary>
        /// Shows the current network availability in the status bar, on the UI thread.
        /// </summary>
        private void ReportAvailability()
        {
            // 100 and 0 are the progress values passed along with the two messages.
            if (NetworkStatus.IsAvailable)
            {
                NetworkAvailabilityHandler(100, "NETWORK AVAILABLE");
            }
            else
            {
                NetworkAvailabilityHandler(0, "NETWORK NOT AVAILABLE");
            }
        }

        /// <summary>
        /// Reads the availability again on each change event instead of using the event arguments.
        /// </summary>
        private void DoAvailabilityChanged(object sender, EventArgs e)
        {
            ReportAvailability();
        }

        // Network Availability Handler
        protected void NetworkAvailabilityHandler(int intProgressValue, string strNetworkAvailable)
        {
            // BeginInvoke posts the call to the UI thread and returns at once, so this method can
            // be called from worker threads. The form's handle must already exist, or BeginInvoke
            // throws InvalidOperationException.
            NAHandler NetworkAvailabilityDelegate = new NAHandler(NAvailibilityHandler);
            // The array order must match the NAHandler parameters: the int first, then the text.
            object[] Parms = new object[] { intProgressValue, strNetworkAvailable };
            BeginInvoke(NetworkAvailabilityDelegate, Parms);
        }

        /// <summary>
        /// NAvailibilityHandler must match this signature for the BeginInvoke call above to work.
        /// </summary>
        public delegate void NAHandler(int intProgressValue, string strNetworkAvailable);
        #endregion

        #region configuration data grid view
        /// <summary>
        /// Colours one grid column green when its list item becomes checked and red otherwise, with
        /// item index N mapping to column N for N from 0 to 23, across every row. The column comes
        /// from checkedListBox1.SelectedIndex, not from e.Index. When the selected index is -1 or
        /// above 23, no branch matches and nothing changes.
        /// </summary>
        private void checkedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            Int32 row, column;
            // row counts up together with trav and is set back to 0 after each loop, so every
            // branch walks the rows from 0.
            row = 0;
            column = 0;

            // ItemCheck fires before the state changes, so e.NewValue is the state about to be
            // applied. CheckState.ToString gives Checked, Unchecked or Indeterminate, and the last
            // two both fall into the red branch.
            if ((e.NewValue).ToString() == "Checked")
            {
                if (checkedListBox1.SelectedIndex == 0)
                {
                    // One pass per grid row; row and trav stay equal the whole time.
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 0;
                        // Every cell in the column must be a DataGridViewButtonCell, or this cast
                        // throws InvalidCastException.
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        // SelectionBackColor is set as well, so a selected cell keeps the colour
                        // instead of the default highlight.
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Green;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Green;
                        // CellBorderStyle belongs to the whole grid, so checking any item gives
                        // every cell raised borders and unchecking gives every cell sunken ones.
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
                        row++;
                    }
                    row = 0;
                }
                // The remaining branches repeat the same loop with column set to the selected
                // index. At most one branch can match, because SelectedIndex has a single value.
                if (checkedListBox1.SelectedIndex == 1)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 1;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Green;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Green;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 2)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 2;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Green;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Green;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 3)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 3;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Green;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Green;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 4)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 4;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Green;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Green;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 5)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 5;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Green;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Green;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 6)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 6;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Green;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Green;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 7)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 7;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Green;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Green;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 8)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 8;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Green;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Green;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 9)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 9;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Green;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Green;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 10)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 10;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Green;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Green;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 11)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 11;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Green;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Green;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 12)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 12;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Green;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Green;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 13)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 13;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Green;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Green;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 14)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 14;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Green;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Green;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 15)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 15;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Green;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Green;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 16)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 16;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Green;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Green;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 17)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 17;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Green;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Green;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 18)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 18;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Green;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Green;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 19)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 19;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Green;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Green;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 20)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 20;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Green;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Green;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 21)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 21;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Green;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Green;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 22)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 22;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Green;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Green;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 23)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 23;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Green;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Green;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
                        row++;
                    }
                    row = 0;
                }
            }
            else
            {
                // Same column mapping as the checked branch, but the colour is red for any state
                // other than Checked.
                if (checkedListBox1.SelectedIndex == 0)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 0;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Red;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Red;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 1)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 1;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Red;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Red;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 2)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 2;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Red;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Red;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 3)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 3;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Red;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Red;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 4)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 4;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Red;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Red;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 5)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 5;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Red;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Red;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 6)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 6;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Red;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Red;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 7)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 7;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Red;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Red;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 8)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 8;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Red;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Red;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 9)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 9;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Red;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Red;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 10)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 10;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Red;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Red;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 11)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 11;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Red;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Red;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 12)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 12;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Red;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Red;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 13)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 13;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Red;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Red;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 14)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 14;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Red;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Red;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 15)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 15;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Red;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Red;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 16)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 16;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Red;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Red;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 17)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 17;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Red;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Red;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 18)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 18;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Red;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Red;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 19)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 19;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Red;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Red;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 20)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 20;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Red;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Red;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 21)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 21;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Red;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Red;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 22)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 22;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Red;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Red;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
                        row++;
                    }
                    row = 0;
                }
                if (checkedListBox1.SelectedIndex == 23)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        // Column 23 is the last one reached, so the grid needs at least 24 columns
                        // when item 23 is selected, or the indexer throws
                        // ArgumentOutOfRangeException.
                        column = 23;
                        DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Red;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Red;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
                        row++;
                    }
                    row = 0;
                }
            }
        }
        #endregion

        #endregion
    }
}

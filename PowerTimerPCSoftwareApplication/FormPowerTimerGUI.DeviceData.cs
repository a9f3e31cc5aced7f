/*
 * Decodes framed replies from the power timer device and shows the results on the form.
 * VerifyPowerTimerPacket checks the start/end byte framing in byteReceiveBuffer.
 * SortPowerTimerReceivedData then copies each frame's payload into shared form fields: time and
 * date strings, firmware version, program status and mode, and the 254-entry byteStatusArray.
 * UpdateDataGridViewStatus and CDCOMPortHandler only read those fields, so they show whatever the
 * last sort stored. Worker threads started through ChooseThreads report back through the protected
 * *Handler methods, which wrap a UI method in a delegate and queue it with BeginInvoke so it runs
 * on the form's thread.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;

namespace PowerTimerPCSoftwareApplication
{
    public partial class FormPowerTimerGUI : Form
    {
        /// <summary>
        /// Checks the framing of the first intRequestReplyLength bytes of byteReceiveBuffer and
        /// returns the text "Passed" or "Failed". Byte 0x82 opens a frame and 0x83 closes one. Byte
        /// 1 picks the rule set: 0x85 means the reply to the default-programs settings request, and
        /// any other value means a status reply.
        /// </summary>
        public string VerifyPowerTimerPacket()
        {
            // Define local variables
            UInt32 i = 0;
            // dataF is reset to 1 on each start byte and bumped after every byte. When an end byte
            // is checked, dataF is therefore one more than its distance from the last start. So
            // dataF == 36 means the end byte sits 35 bytes after the start, with 34 payload bytes
            // between them. isDataF records that such a full-length frame was seen, and ixF counts
            // them.
            byte stx = 0, etx = 0, dataF = 0, ixF = 0, isDataF = 0;
            // Index just after the most recent start byte, which is the type byte of the last
            // frame in the buffer. Only the status branch reads it.
            UInt32 stxLocation = 0;

            // Assumes the reply starts with a start byte at index 0, so index 1 is the first
            // frame's type byte.
            if (byteReceiveBuffer[1] == 0x85) // Default programs settings request
            {
                // Trace: a start byte at index 0 sets dataF to 1, and the bump at the end of the
                // loop makes it 2 at index 1. At index 35 the check sees 36, so an end byte there
                // counts as a full-length frame.
                for (i = 0; i < intRequestReplyLength; ++i)
                {
                    // Find number of STX
                    if (byteReceiveBuffer[i] == 0x82)
                    {
                        stx++;
                        dataF = 1;
                    }

                    // Find number of ETX
                    if (byteReceiveBuffer[i] == 0x83)
                    {
                        etx++;
                        if (dataF == 36) // At first occurrence
                        {
                            isDataF = 1;
                            // Counts every full-length frame, not only the first, so the settings
                            // branch can require an exact number of them.
                            ixF++;
                        }
                    }
                    dataF++;
                }

                // Passes only when exactly nine full-length frames were found, matching the nine
                // frame types SortPowerTimerReceivedData decodes, and the counts of start and end
                // bytes are equal and non-zero. Only the counts are compared; the order in which
                // start and end bytes pair up is not checked.
                if (isDataF > 0 && ixF == 9 && stx == etx && stx > 0 && etx > 0)
                {
                    return "Passed";
                }
                else
                {
                    return "Failed";
                }
            }
            else // Status request
            {
                // Same counting as the settings branch, but without ixF; stxLocation is updated on
                // every start byte, so it ends on the last one.
                for (i = 0; i < intRequestReplyLength; ++i)
                {
                    // Find number of STX
                    if (byteReceiveBuffer[i] == 0x82)
                    {
                        stx++;
                        dataF = 1;
                        stxLocation = i + 1;
                    }

                    // Find number of ETX
                    if (byteReceiveBuffer[i] == 0x83)
                    {
                        etx++;
                        if (dataF == 36) // At first occurrence
                        {
                            isDataF = 1;
                        }
                    }
                    dataF++;
                }

                // A status reply passes with any number of balanced frames, as long as one frame
                // is full length and the last frame's type byte lies in 0x91-0x98. stx > 0 is
                // tested before the indexed read, so with no start byte the default stxLocation of
                // 0 is never used to read the buffer.
                if (isDataF > 0 && stx == etx && stx > 0 && byteReceiveBuffer[stxLocation] >= 0x91 && byteReceiveBuffer[stxLocation] <= 0x98)
                {
                    return "Passed";
                }
                else
                {
                    return "Failed";
                }
            }
        }

        /// <summary>
        /// Scans the first 325 bytes of byteReceiveBuffer, copies each frame's payload into
        /// strArray, and decodes it by its type byte in the same iteration. Returns 1 as soon as a
        /// program 8 frame (0x98) has been stored, otherwise 0. Replies without 0x85 at index 1
        /// return 0 and change no form fields.
        /// </summary>
        public int SortPowerTimerReceivedData()
        {
            // Define local variables
            byte[] strArray = new byte[200];
            // Scratch buffer for one ASCII number: the two-digit fields use bytes 0-1 and the year
            // uses bytes 0-3.
            byte[] CharArray = new byte[5];
            UInt32 i = 0, ii = 0, a = 0;

            // Reset counter arrays
            for (i = 0; i < CharArray.Length; ++i)
            {
                CharArray[i] = 0;
            }
            for (i = 0; i < strArray.Length; ++i)
            {
                strArray[i] = 0;
            }

            // Default programs settings request
            if (byteReceiveBuffer[1] == 0x85)
            {
                // Only start bytes at indexes 0-324 are found; the copy itself may read further
                // into the buffer.
                for (i = 0; i < 325; ++i)
                {
                    // Get STX/ETX location
                    if (byteReceiveBuffer[i] == 0x82)
                    {
                        a = i;
                        // Copies at most 50 bytes after the start byte into strArray and stops
                        // just before the end byte 0x83. Each pass saves the byte at a into
                        // Error_report at the same index and zeroes it in byteReceiveBuffer. This
                        // clears the start byte and every copied payload byte except the last one.
                        for (ii = 0; ii < 50; ++ii)
                        {
                            // Find ETX
                            if (byteReceiveBuffer[a + 1] == 0x83)
                            {
                                break;
                            }
                            strArray[ii] = byteReceiveBuffer[a + 1];
                            Error_report[a] = byteReceiveBuffer[a];
                            byteReceiveBuffer[a] = 0;
                            a++;
                        }
                    }

                    // Time and firmware version
                    if (strArray[0] == 0x85)
                    {
                        // Sort hours
                        for (ii = 0; ii < 2; ++ii)
                        {
                            // strArray[0] is the type byte, so the ASCII fields start at index 1:
                            // hour 1-2, minute 3-4, seconds 5-6, weekday 7-8, date 9-10, month
                            // 11-12, year 13-16 and firmware version 17-26.
                            CharArray[ii] = strArray[ii + 1];
                        }
                        // Decoding ASCII digit bytes as UTF-8 gives the same characters, e.g. the
                        // bytes for 0 and 9 give "09".
                        strHour = Encoding.UTF8.GetString(CharArray, 0, 2);
                        // The Int16 conversions only test that each field is numeric; apart from
                        // the weekday, the parsed number is discarded. Text such as "1a" throws
                        // FormatException out of this method. In that case the strings already
                        // assigned keep their new values and the later fields keep their old ones.
                        int intParseToTest = Convert.ToInt16(strHour);

                        // Sort minutes
                        for (ii = 0; ii < 2; ++ii)
                        {
                            CharArray[ii] = strArray[ii + 3];
                        }
                        strMinute = Encoding.UTF8.GetString(CharArray, 0, 2);
                        intParseToTest = Convert.ToInt16(strMinute);

                        // Sort seconds
                        for (ii = 0; ii < 2; ++ii)
                        {
                            CharArray[ii] = strArray[ii + 5];
                        }
                        strSeconds = Encoding.UTF8.GetString(CharArray, 0, 2);
                        intParseToTest = Convert.ToInt16(strSeconds);

                        // Sort weekday
                        for (ii = 0; ii < 2; ++ii)
                        {
                            CharArray[ii] = strArray[ii + 7];
                        }
                        strDay = Encoding.UTF8.GetString(CharArray, 0, 2);
                        intParseToTest = Convert.ToInt16(strDay);

                        // Sort date
                        for (ii = 0; ii < 2; ++ii)
                        {
                            CharArray[ii] = strArray[ii + 9];
                        }
                        strDate = Encoding.UTF8.GetString(CharArray, 0, 2);
                        intParseToTest = Convert.ToInt16(strDate);

                        // Sort month
                        for (ii = 0; ii < 2; ++ii)
                        {
                            CharArray[ii] = strArray[ii + 11];
                        }
                        strMonth = Encoding.UTF8.GetString(CharArray, 0, 2);
                        intParseToTest = Convert.ToInt16(strMonth);

                        // Sort year
                        for (ii = 0; ii < 4; ++ii)
                        {
                            CharArray[ii] = strArray[ii + 13];
                        }
                        strYear = Encoding.UTF8.GetString(CharArray, 0, 4);
                        // The year uses all four scratch bytes, so four ASCII digits such as the
                        // bytes for 1, 9, 9, 9 become the string "1999".
                        intParseToTest = Convert.ToInt16(strYear);

                        // Sort firmware version
                        for (ii = 0; ii < 10; ++ii)
                        {
                            // All ten version bytes are kept in Version, but only the first six
                            // become strVersionNumber. For example, six bytes spelling "V1.2.3"
                            // followed by four more bytes yield "V1.2.3".
                            Version[ii] = strArray[ii + 17];
                        }
                        strVersionNumber = Encoding.UTF8.GetString(Version, 0, 6);

                        // Display the weekday name
                        intParseToTest = Convert.ToInt16(strDay);
                        // Weekday numbering starts at 1 for Sunday and runs to 7 for Saturday; any
                        // other value gives a single space.
                        switch (intParseToTest)
                        {
                            case 1:
                                strDayName = "Sunday";
                                break;
                            case 2:
                                strDayName = "Monday";
                                break;
                            case 3:
                                strDayName = "Tuesday";
                                break;
                            case 4:
                                strDayName = "Wednesday";
                                break;
                            case 5:
                                strDayName = "Thursday";
                                break;
                            case 6:
                                strDayName = "Friday";
                                break;
                            case 7:
                                strDayName = "Saturday";
                                break;
                            default:
                                strDayName = " ";
                                break;
                        }

                        // Reset STX data
                        for (ii = 0; ii < 200; ++ii)
                        {
                            // strArray keeps its contents between scan positions. Clearing it,
                            // type byte included, stops this block from running again on the next
                            // index.
                            strArray[ii] = 0;
                        }
                    }

                    // Default program 1
                    if (strArray[0] == 0x91)
                    {
                        // Get program setting
                        byteProgramStatus = strArray[1];
                        // The setting is the raw byte written in decimal, e.g. 3 gives "Current
                        // Setting = 3". CDCOMPortHandler picks its status message from the same
                        // byte.
                        strCurrentSetting = "Current Setting = " + byteProgramStatus;

                        // Get mode
                        byteProgramMode = strArray[2];

                        // Mode 0 is shown as hourly and every other value as time based.
                        // CDCOMPortHandler refreshes the grid only for mode 0.
                        if (byteProgramMode == 0)
                        {
                            strMode = "Hourly";
                        }
                        else
                        {
                            strMode = "Time Based";
                        }

                        // Sort program status
                        for (ii = 0; ii < 30; ++ii)
                        {
                            // The program 1 frame carries status, mode and 30 status bytes,
                            // filling byteStatusArray[0..29]. Only strArray[0..29] is cleared
                            // here; that range includes the type byte, which is what stops the
                            // block from repeating.
                            byteStatusArray[ii] = strArray[ii + 3];
                            strArray[ii] = 0;
                        }
                    }

                    // Default program 2
                    if (strArray[0] == 0x92)
                    {
                        // Sort program status
                        for (ii = 0; ii < 32; ++ii)
                        {
                            // Frames 2-8 carry 32 status bytes each, with no header, at offset 30
                            // + 32 × (n − 2) for program n. That gives 30, 62, 94, 126, 158, 190
                            // and 222, so the array ends at index 253. Byte 0 is the type, so
                            // status is read from indexes 1-32 while indexes 0-31 are cleared.
                            byteStatusArray[ii + 30] = strArray[ii + 1];
                            strArray[ii] = 0;
                        }
                    }

                    // Default program 3
                    if (strArray[0] == 0x93)
                    {
                        // Sort program status
                        for (ii = 0; ii < 32; ++ii)
                        {
                            byteStatusArray[ii + 62] = strArray[ii + 1];
                            strArray[ii] = 0;
                        }
                    }

                    // Default program 4
                    if (strArray[0] == 0x94)
                    {
                        // Sort program status
                        for (ii = 0; ii < 32; ++ii)
                        {
                            byteStatusArray[ii + 94] = strArray[ii + 1];
                            strArray[ii] = 0;
                        }
                    }

                    // Default program 5
                    if (strArray[0] == 0x95)
                    {
                        // Sort program status
                        for (ii = 0; ii < 32; ++ii)
                        {
                            byteStatusArray[ii + 126] = strArray[ii + 1];
                            strArray[ii] = 0;
                        }
                    }

                    // Default program 6
                    if (strArray[0] == 0x96)
                    {
                        // Sort program status
                        for (ii = 0; ii < 32; ++ii)
                        {
                            byteStatusArray[ii + 158] = strArray[ii + 1];
                            strArray[ii] = 0;
                        }
                    }

                    // Default program 7
                    if (strArray[0] == 0x97)
                    {
                        // Sort program status
                        for (ii = 0; ii < 32; ++ii)
                        {
                            byteStatusArray[ii + 190] = strArray[ii + 1];
                            strArray[ii] = 0;
                        }
                    }

                    // Default program 8
                    if (strArray[0] == 0x98)
                    {
                        // Sort program status
                        for (ii = 0; ii < 32; ++ii)
                        {
                            byteStatusArray[ii + 222] = strArray[ii + 1];
                            strArray[ii] = 0;
                        }

                        // Program 8 is the last type decoded. Returning here ends the scan, so
                        // anything after this frame in the buffer is ignored; 1 tells the caller a
                        // program 8 frame was stored.
                        return 1;
                    }
                }
            }
            // Reached when byte 1 is not 0x85, or when no program 8 frame starts in the first 325
            // bytes. Frames decoded earlier in this scan have still updated their fields.
            return 0;
        }

        /// <summary>
        /// Colours the button cells of ConfigurationDataGridView rows 0-6 from byteStatusArray: 1
        /// means green (on) and any other value red (off). j keeps counting across rows, so row r,
        /// column c reads byteStatusArray[r × Columns.Count + c]; with 24 columns, row 1 column 0
        /// reads index 24. Every cell must be a DataGridViewButtonCell or the cast throws
        /// InvalidCastException, and the grid needs at least seven rows.
        /// </summary>
        public void UpdateDataGridViewStatus()
        {
            /* 
             * Update configuration data on GUI:
            */

            // Define local variables
            int columnCount = 0;
            int rowCount = 0;
            int j = 0;

            // Display program 1 status
            for (int i = 0; i < ConfigurationDataGridView.Columns.Count; ++i)
            {
                DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[rowCount].Cells[columnCount];

                // Only the exact value 1 counts as on; 0, 2 or any other byte is painted as off.
                if (byteStatusArray[j] == 1) // ON
                {
                    cell.FlatStyle = FlatStyle.Flat;
                    cell.Style.BackColor = Color.Green;
                    ConfigurationDataGridView[columnCount, rowCount].Style.BackColor = Color.Green;
                    // The selection colour is set only for on cells, so a selected off cell shows
                    // the grid's selection colour, not red.
                    ConfigurationDataGridView[columnCount, rowCount].Style.SelectionBackColor = Color.Green;
                }
                else // OFF
                {
                    cell.FlatStyle = FlatStyle.Flat;
                    cell.Style.BackColor = Color.Red;
                    ConfigurationDataGridView[columnCount, rowCount].Style.BackColor = Color.Red;
                }
                ++columnCount;
                ++j;
            }

            // Display program 2 status
            columnCount = 0;
            // Each later block repeats the column loop on the next row, while j carries on from
            // where the previous row stopped.
            rowCount = 1;

            for (int i = 0; i < ConfigurationDataGridView.Columns.Count; ++i)
            {
                DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[rowCount].Cells[columnCount];

                if (byteStatusArray[j] == 1) // ON
                {
                    cell.FlatStyle = FlatStyle.Flat;
                    cell.Style.BackColor = Color.Green;
                    ConfigurationDataGridView[columnCount, rowCount].Style.BackColor = Color.Green;
                    ConfigurationDataGridView[columnCount, rowCount].Style.SelectionBackColor = Color.Green;
                }
                else // OFF
                {
                    cell.FlatStyle = FlatStyle.Flat;
                    cell.Style.BackColor = Color.Red;
                    ConfigurationDataGridView[columnCount, rowCount].Style.BackColor = Color.Red;
                }
                ++columnCount;
                ++j;
            }

            // Display program 3 status
            columnCount = 0;
            rowCount = 2;

            for (int i = 0; i < ConfigurationDataGridView.Columns.Count; ++i)
            {
                DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[rowCount].Cells[columnCount];

                if (byteStatusArray[j] == 1) // ON
                {
                    cell.FlatStyle = FlatStyle.Flat;
                    cell.Style.BackColor = Color.Green;
                    ConfigurationDataGridView[columnCount, rowCount].Style.BackColor = Color.Green;
                    ConfigurationDataGridView[columnCount, rowCount].Style.SelectionBackColor = Color.Green;
                }
                else // OFF
                {
                    cell.FlatStyle = FlatStyle.Flat;
                    cell.Style.BackColor = Color.Red;
                    ConfigurationDataGridView[columnCount, rowCount].Style.BackColor = Color.Red;
                }
                ++columnCount;
                ++j;
            }

            // Display program 4 status
            columnCount = 0;
            rowCount = 3;

            for (int i = 0; i < ConfigurationDataGridView.Columns.Count; ++i)
            {
                DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[rowCount].Cells[columnCount];

                if (byteStatusArray[j] == 1) // ON
                {
                    cell.FlatStyle = FlatStyle.Flat;
                    cell.Style.BackColor = Color.Green;
                    ConfigurationDataGridView[columnCount, rowCount].Style.BackColor = Color.Green;
                    ConfigurationDataGridView[columnCount, rowCount].Style.SelectionBackColor = Color.Green;
                }
                else // OFF
                {
                    cell.FlatStyle = FlatStyle.Flat;
                    cell.Style.BackColor = Color.Red;
                    ConfigurationDataGridView[columnCount, rowCount].Style.BackColor = Color.Red;
                }
                ++columnCount;
                ++j;
            }

            // Display program 5 status
            columnCount = 0;
            rowCount = 4;

            for (int i = 0; i < ConfigurationDataGridView.Columns.Count; ++i)
            {
                DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[rowCount].Cells[columnCount];

                if (byteStatusArray[j] == 1) // ON
                {
                    cell.FlatStyle = FlatStyle.Flat;
                    cell.Style.BackColor = Color.Green;
                    ConfigurationDataGridView[columnCount, rowCount].Style.BackColor = Color.Green;
                    ConfigurationDataGridView[columnCount, rowCount].Style.SelectionBackColor = Color.Green;
                }
                else // OFF
                {
                    cell.FlatStyle = FlatStyle.Flat;
                    cell.Style.BackColor = Color.Red;
                    ConfigurationDataGridView[columnCount, rowCount].Style.BackColor = Color.Red;
                }
                ++columnCount;
                ++j;
            };

            // Display program 6 status
            columnCount = 0;
            rowCount = 5;

            for (int i = 0; i < ConfigurationDataGridView.Columns.Count; ++i)
            {
                DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[rowCount].Cells[columnCount];

                if (byteStatusArray[j] == 1) // ON
                {
                    cell.FlatStyle = FlatStyle.Flat;
                    cell.Style.BackColor = Color.Green;
                    ConfigurationDataGridView[columnCount, rowCount].Style.BackColor = Color.Green;
                    ConfigurationDataGridView[columnCount, rowCount].Style.SelectionBackColor = Color.Green;
                }
                else // OFF
                {
                    cell.FlatStyle = FlatStyle.Flat;
                    cell.Style.BackColor = Color.Red;
                    ConfigurationDataGridView[columnCount, rowCount].Style.BackColor = Color.Red;
                }
                ++columnCount;
                ++j;
            }

            // Display program 7 status
            columnCount = 0;
            rowCount = 6;

            for (int i = 0; i < ConfigurationDataGridView.Columns.Count; ++i)
            {
                DataGridViewButtonCell cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[rowCount].Cells[columnCount];

                if (byteStatusArray[j] == 1) // ON
                {
                    cell.FlatStyle = FlatStyle.Flat;
                    cell.Style.BackColor = Color.Green;
                    ConfigurationDataGridView[columnCount, rowCount].Style.BackColor = Color.Green;
                    ConfigurationDataGridView[columnCount, rowCount].Style.SelectionBackColor = Color.Green;
                }
                else // OFF
                {
                    cell.FlatStyle = FlatStyle.Flat;
                    cell.Style.BackColor = Color.Red;
                    ConfigurationDataGridView[columnCount, rowCount].Style.BackColor = Color.Red;
                }
                ++columnCount;
                ++j;
            }
        }

        // Handlers
        // Connect to Device Handler
        protected void ConnectDeviceCOMPortHandler(string strPortNameValue, byte[] byteReceiveBufferValue, bool bDeviceNotConnected, int intError)
        {
            // Runs on a worker thread. It wraps CDCOMPortHandler in a delegate and queues it with
            // BeginInvoke, which returns at once, so the worker carries on while the UI thread
            // updates the controls. Parms must list the arguments in the delegate's parameter
            // order. BeginInvoke throws InvalidOperationException if the form's handle does not
            // exist yet.
            CDCPortHandler ConnectDeviceCOMPortDelegate = new CDCPortHandler(CDCOMPortHandler);
            object[] Parms = new object[] { strPortNameValue, byteReceiveBufferValue, bDeviceNotConnected, intError };
            BeginInvoke(ConnectDeviceCOMPortDelegate, Parms);
        }

        // Bootload Handler
        protected void BootloadFirmwareVersionCheckHandler(string strFirmwareFeedbackMessage)
        {
            // Same queuing pattern: the firmware check result is handed to
            // BLFirmwareVersionCheckHandler on the UI thread.
            BLVFCheckHandler BootloadFirmwareVersionCheckDelegate = new BLVFCheckHandler(BLFirmwareVersionCheckHandler);
            object[] Parms = new object[] { strFirmwareFeedbackMessage };
            BeginInvoke(BootloadFirmwareVersionCheckDelegate, Parms);
        }

        // Connect to Device Progress Handler
        protected void DeviceConnectProgressHandler(int intCountCOMPort, int intNrofPorts, string strFeedbackMessage)
        {
            // Queues CDeviceProgressHandler with the port counter, port total and message, in that
            // order.
            CDPHandler DeviceConnectProgressDelegate = new CDPHandler(CDeviceProgressHandler);
            object[] Parms = new object[] { intCountCOMPort, intNrofPorts, strFeedbackMessage };
            BeginInvoke(DeviceConnectProgressDelegate, Parms);
        }

        // Send Power Timer Data Handler
        protected void SendPowerTimerDataHandler()
        {
            SPTDHandler SendPowerTimerDataPortDelegate = new SPTDHandler(SPowerTimerDataPortHandler);
            // An empty argument array matches the parameterless SPTDHandler delegate.
            object[] Parms = new object[] { };
            BeginInvoke(SendPowerTimerDataPortDelegate, Parms);
        }

        // FTP Application Download Handler
        protected void FTP_PCApplicationUpdateHandler()
        {
            // Queues FTP_PCAUpdateHandler, whose only effect is to close the form on the UI
            // thread.
            FTP_PCAUHandler FTP_PCApplicationDelegate = new FTP_PCAUHandler(FTP_PCAUpdateHandler);
            object[] Parms = new object[] { };
            BeginInvoke(FTP_PCApplicationDelegate, Parms);
        }

        // Monitor FTP Download Handler
        protected void MonitorFTPDownloadHandler(long lFTPAppUpdateFileMonitorSize)
        {
            MFTPDHandler MonitorFTPDownloadDelegate = new MFTPDHandler(MFTPDownloadHandler);
            // The byte count is boxed into the array and passed to MFTPDownloadHandler when the
            // queued call runs.
            object[] Parms = new object[] { lFTPAppUpdateFileMonitorSize };
            BeginInvoke(MonitorFTPDownloadDelegate, Parms);
        }

        // Connect to Device Update
        public void CDCOMPortHandler(string strPortNameValue, byte[] byteReceiveBufferValue, bool bDeviceNotConnected, int intError)
        {
            // The exact text "Failed" in strDeviceErrorMessage is treated as a lost connection:
            // the message is shown and the form closes, skipping every update below.
            if (strDeviceErrorMessage == "Failed")
            {
                MessageBox.Show(strExceptionMessage + " Device connection lost. The application will now close.", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
            else
            {
                // Display device FW version
                toolStripStatusLabelDeviceFWVersionDisplay.Text = strVersionNumber;

                // Get date/time from buffer
                lblTimeResult.Text = strHour + ":" +
                                    strMinute + ":" +
                                    strSeconds;
                // The date is shown year first, as year/month/date, and the time above as
                // hour:minute:seconds, e.g. "09:05:30". All values are the strings parsed from the
                // 0x85 frame.
                lblDateResult.Text = strYear + "/" +
                                    strMonth + "/" +
                                    strDate;
                lblDayResult.Text = strDayName;

                lblProgramResult.Text = strCurrentSetting;
                lblModeResult.Text = strMode;

                // Timer1 is started on every call that gets past the failure check, whatever
                // intError holds.
                Timer1.Enabled = true;

                // The grid is refreshed only when the mode byte is 0 (hourly) and intError is
                // positive. In time-based mode the grid keeps its previous colours.
                if (byteProgramMode == 0)
                {
                    // Update data on configuration table
                    if (intError > 0)
                    {
                        // Update Data Grid View Config
                        UpdateDataGridViewStatus();
                    }
                }

                // Display data on GUI
                if (intError > 0)
                {
                    // A positive intError is the only case that enables the controls. With zero or
                    // less, the labels are still filled, but the buttons and grid keep their
                    // current state.
                    btnSend.Enabled = true;
                    btnReset.Enabled = true;
                    btnAdjustTime.Enabled = true;
                    btnQuickSelect.Enabled = true;
                    ConfigurationDataGridView.Enabled = true;
                    toolStripLabelDeviceStatusResult.Text = "DATA DOWNLOADED AND DISPLAYED";

                    // Status values 1-6 each pick one of six messages. Any other value, such as 0,
                    // 7 or 8, leaves lblProgramStatusMessage unchanged.
                    if (byteProgramStatus == 1)
                    {
                        lblProgramStatusMessage.Text = strProgram1;
                    }

                    if (byteProgramStatus == 2)
                    {
                        lblProgramStatusMessage.Text = strProgram2;
                    }

                    if (byteProgramStatus == 3)
                    {
                        lblProgramStatusMessage.Text = strProgram3;
                    }

                    if (byteProgramStatus == 4)
                    {
                        lblProgramStatusMessage.Text = strProgram4;
                    }

                    if (byteProgramStatus == 5)
                    {
                        lblProgramStatusMessage.Text = strProgram5;
                    }

                    if (byteProgramStatus == 6)
                    {
                        lblProgramStatusMessage.Text = strProgram6;
                    }

                    toolStripProgressBarStatus.Value = 100;
                    // After the data is shown, ChooseThreads starts worker 4, which runs
                    // FTP_PCApplicationUpdate on its own thread.
                    ChooseThreads(4);
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread with the result of the firmware check. The bootloader path is
        /// taken from striniProperties[2], and a null entry closes the form.
        /// </summary>
        public void BLFirmwareVersionCheckHandler(string strFirmwareFeedbackMessage)
        {
            string bootloadIni = striniProperties[2];
            Process bootloader = new System.Diagnostics.Process();

            //Check if bootload path is set
            if (bootloadIni == null)
            {
                MessageBox.Show("The ''DeviceConfiguration.ini'' file is removed from the directory: C:\\Program Files\\Midaro\\Power Timer. The application will now close.", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
            else
            {
                //Check for off-line FW updates
                if (strFirmwareFeedbackMessage == "New firmware updates are vailable. Would you like to update the device firmware (Recommended)?")
                {
                    // Reached only when the feedback text matches exactly, case-sensitive. Every
                    // other message, including null, ends in the up-to-date status.
                    if (MessageBox.Show("New firmware version " + strLatestBootloadVersion + " update is vailable. Would you like to update the device firmware (Recommended)?", "Question Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // Disable timer
                        Timer2.Enabled = false;

                        // Timer2 is turned off before this second prompt and stays off on either
                        // answer.
                        if (MessageBox.Show("Please make sure you have read the user manual before you proceed. \r\nClick ''OK'' to update the device firmware.", "Warning Message", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                        {
                            // The form closes after the launch attempt whether or not Start
                            // succeeded, because the catch only shows a message.
                            toolStripLabelDeviceStatusResult.Text = "RUNNING EXTERNAL BOOTLOAD APPLICATION";

                            // Run bootload application
                            bootloader.StartInfo.FileName = bootloadIni;

                            try
                            {
                                // Starts the path as a separate process. A missing or not
                                // executable file raises Win32Exception, an empty path
                                // InvalidOperationException; both show the error message.
                                bootloader.Start();
                            }
                            catch (System.Exception x) when (x is System.InvalidOperationException || x is System.ComponentModel.Win32Exception)
                            {
                                MessageBox.Show(x.Message + ". Ensure that the following file directory exists: C:\\Program Files\\Midaro\\Power Timer\\DeviceConfiguration.ini", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                            // Close power timer software application
                            Close();
                            toolStripLabelDeviceStatusResult.Text = "DEVICE FIRMWARE UPDATE / BOOTLOADING PERFORMED SUCCESSFULLY";
                        }
                        else
                        {
                            toolStripLabelDeviceStatusResult.Text = "DEVICE FIRMWARE UPDATE / BOOTLOADING CANCELED";
                        }
                    }
                    else
                    {
                        toolStripLabelDeviceStatusResult.Text = "POWER TIMER DEVICE FIRMWARE UPDATE CANCELED";
                    }
                }
                else
                {
                    toolStripLabelDeviceStatusResult.Text = "POWER TIMER DEVICE FIRMWARE IS UP TO DATE";
                }
            }
        }

        public void SPowerTimerDataPortHandler()
        {
            // Same exact "Failed" check as CDCOMPortHandler. Otherwise it re-enables the same five
            // controls that CDCOMPortHandler enables.
            if (strDeviceErrorMessage == "Failed")
            {
                MessageBox.Show(strExceptionMessage + " Device connection lost. The application will now close.", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
            else
            {
                btnSend.Enabled = true;
                btnReset.Enabled = true;
                btnAdjustTime.Enabled = true;
                btnQuickSelect.Enabled = true;
                ConfigurationDataGridView.Enabled = true;
            }
        }

        /// <summary>
        /// The body is empty, so progress reports queued by DeviceConnectProgressHandler change
        /// nothing on screen.
        /// </summary>
        public void CDeviceProgressHandler(int intCountCOMPort, int intNrofPorts, string strFeedbackMessage)
        {

        }

        /// <summary>
        /// Only the two exact status strings change the status bar; any other text leaves it
        /// untouched. Maximum is set to 100 before Value, so intProgressValue must lie between the
        /// bar's Minimum and 100, or the setter throws ArgumentOutOfRangeException.
        /// </summary>
        public void NAvailibilityHandler(int intProgressValue, string strNetworkAvailable)
        {
            if (strNetworkAvailable == "NETWORK AVAILABLE")
            {
                toolStripStatusLabelNetworkStatus.ForeColor = Color.DarkSeaGreen;
                toolStripStatusLabelNetworkStatusFeedback.ForeColor = Color.DarkSeaGreen;
                toolStripStatusLabelNetworkStatusFeedback.Text = strNetworkAvailable;
                toolStripProgressBarNetworkStatus.Maximum = 100;
                toolStripProgressBarNetworkStatus.Value = intProgressValue;
            }

            if (strNetworkAvailable == "NETWORK NOT AVAILABLE")
            {
                toolStripStatusLabelNetworkStatus.ForeColor = Color.Red;
                toolStripStatusLabelNetworkStatusFeedback.ForeColor = Color.Red;
                toolStripStatusLabelNetworkStatusFeedback.Text = strNetworkAvailable;
                toolStripProgressBarNetworkStatus.Maximum = 100;
                toolStripProgressBarNetworkStatus.Value = intProgressValue;
            }
        }

        /// <summary>
        /// Queued by FTP_PCApplicationUpdateHandler; closing the form is all it does.
        /// </summary>
        public void FTP_PCAUpdateHandler()
        {
            // CLOSE POWER TIMER APPLICATION
            Close();
        }

        /// <summary>
        /// Example: 2048 bytes so far of a 10240-byte file shows "DOWNLOADING UPDATES (2048 / 10240
        /// BYTES)". lFTPAppUpdateFileSize is a form field, read when the queued call runs, not when
        /// it was queued.
        /// </summary>
        public void MFTPDownloadHandler(long lFTPAppUpdateFileMonitorSize)
        {
            toolStripLabelDeviceStatusResult.ForeColor = Color.White;
            toolStripLabelDeviceStatusResult.Text = "DOWNLOADING UPDATES (" + lFTPAppUpdateFileMonitorSize + " / " + lFTPAppUpdateFileSize + " BYTES)";
        }

        /// <summary>
        /// Starts one of five workers chosen by number, 1 to 5; any other number does nothing. Each
        /// call creates a new Thread and overwrites the stored field. Calling the same number again
        /// before the first worker ends leaves both running, with only the newer one referenced.
        /// </summary>
        public void ChooseThreads(int intThreadNumber)
        {
            switch (intThreadNumber)
            {
                case 1:
                    ConnectDeviceCOMPortThread = new System.Threading.Thread(ConnectDeviceCOMPort);
                    ConnectDeviceCOMPortThread.Start();
                    break;
                case 2:
                    SendPowerTimerDataThread = new System.Threading.Thread(SendPowerTimerData);
                    SendPowerTimerDataThread.Start();
                    break;
                case 3:
                    BootloadFirmwareVersionCheckThread = new System.Threading.Thread(BootloadFirmwareVersionCheck);
                    BootloadFirmwareVersionCheckThread.Start();
                    break;
                case 4:
                    FTP_PCApplicationUpdateThread = new System.Threading.Thread(FTP_PCApplicationUpdate);
                    FTP_PCApplicationUpdateThread.Start();
                    break;
                case 5:
                    MonitorFTPDownloadThread = new System.Threading.Thread(MonitorFTPDownload);
                    MonitorFTPDownloadThread.Start();
                    break;
            }
        }



        // Delegates
        public delegate void CDCPortHandler(string strPortNameValue, byte[] byteReceiveBufferValue, bool bDeviceNotConnected, int intError);
        /// <summary>
        /// Each delegate type gives BeginInvoke a typed target for one UI method, and its signature
        /// must match that method. The object[] passed with it must supply the arguments in the
        /// same order and with the same types, or the queued call throws when it runs.
        /// </summary>
        public delegate void BLVFCheckHandler(string strFirmwareFeedbackMessage);
        public delegate void SPTDHandler();
        public delegate void CDPHandler(int intCountCOMPort, int intNrofPorts, string strFeedbackMessage);
        public delegate void FTP_PCAUHandler();
        public delegate void MFTPDHandler(long lFTPAppUpdateFileMonitorSize);
    }
}

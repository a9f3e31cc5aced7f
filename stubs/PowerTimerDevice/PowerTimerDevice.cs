/*------------------------------------------------------------------------------------------*/
/* Stand-in for the Power Timer device (USB CDC serial). It answers the serial protocol of   */
/* the PC software application (REQ, RST, TIM, SND) on one end of a pseudo-terminal pair     */
/* made by socat, keeps its clock, firmware version, program setting, mode and 254 status    */
/* bytes while it runs, and prints each command it gets and its weekly schedule.             */
/*------------------------------------------------------------------------------------------*/
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PowerTimerDevice
{
    /// <summary>
    /// Answers serial commands from the port file given by --port, using static fields for the
    /// clock offset, weekday offset, firmware text, setting, mode and status bytes, which persist
    /// between commands. Main reads one byte at a time and ends a command at a carriage return, or
    /// for SND after 3 name bytes, 168 status bytes and a carriage return. HandleCommand then
    /// dispatches on the first three characters. REQ replies with a clock-and-firmware frame plus
    /// program frames. RST zeroes the status bytes. TIM moves the clock. SND stores the 168 bytes
    /// and replies with program frames only. Each command ends with the schedule printed to the
    /// console.
    /// </summary>
    class PowerTimerDevice
    {
        static string strFirmwareVersion = "V1.0.2";
        static byte byteProgramSetting = 1;
        static byte byteProgramMode = 0;
        static byte[] byteStatusArray = new byte[254];
        static TimeSpan tsClockOffset = TimeSpan.Zero;
        static int intWeekdayOffset = 0;

        /// <summary>
        /// Options: --port PATH (required), --firmware VERSION, --mode N, --setting N.
        /// </summary>
        static void Main(string[] args)
        {
            string strPortPath = null;
            List<byte> byteCommand = new List<byte>();
            int intByte;

            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port":
                        strPortPath = args[i + 1];
                        break;
                    case "--firmware":
                        strFirmwareVersion = args[i + 1];
                        break;
                    case "--mode":
                        byteProgramMode = Convert.ToByte(args[i + 1]);
                        break;
                    case "--setting":
                        byteProgramSetting = Convert.ToByte(args[i + 1]);
                        break;
                }
            }

            /* first schedule: Monday to Friday, 08h to 17h on */
            for (int intDay = 1; intDay <= 5; intDay++)
            {
                for (int intHour = 8; intHour < 17; intHour++)
                {
                    byteStatusArray[intDay * 24 + intHour] = 1;
                }
            }

            using (FileStream portStream = new FileStream(strPortPath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
            {
                PrintState("READY ON " + strPortPath + ", FIRMWARE " + strFirmwareVersion);
                while ((intByte = portStream.ReadByte()) != -1)
                {
                    byteCommand.Add((byte)intByte);
                    bool bData = byteCommand.Count >= 3 && Encoding.ASCII.GetString(byteCommand.ToArray(), 0, 3) == "SND";

                    /* SND carries 168 status bytes before its carriage return, every other command ends at the first one */
                    if ((bData && byteCommand.Count == 3 + 168 + 1) || (!bData && intByte == '\r'))
                    {
                        HandleCommand(portStream, byteCommand.ToArray());
                        byteCommand.Clear();
                    }
                }
            }
        }

        static void HandleCommand(Stream portStream, byte[] byteCommand)
        {
            string strCommand = Encoding.ASCII.GetString(byteCommand).TrimEnd('\r');
            string strName = strCommand.Length >= 3 ? strCommand.Substring(0, 3) : strCommand;

            switch (strName)
            {
                case "REQ":
                    SendFrames(portStream, true);
                    PrintState("REQ: sent clock " + ClockText() + ", firmware, setting, mode and schedule");
                    break;
                case "RST":
                    Array.Clear(byteStatusArray, 0, byteStatusArray.Length);
                    PrintState("RST: schedule cleared");
                    break;
                case "TIM":
                    string strTime = strCommand.Substring(3);
                    DateTime dtChosen = new DateTime(int.Parse(strTime.Substring(12, 4)), int.Parse(strTime.Substring(10, 2)), int.Parse(strTime.Substring(8, 2)),
                                                     int.Parse(strTime.Substring(0, 2)), int.Parse(strTime.Substring(2, 2)), int.Parse(strTime.Substring(4, 2)));
                    tsClockOffset = dtChosen - DateTime.Now;
                    intWeekdayOffset = int.Parse(strTime.Substring(6, 2)) - 1 - (int)dtChosen.DayOfWeek;
                    PrintState("TIM " + strTime + ": clock set to " + ClockText());
                    break;
                case "SND":
                    Array.Copy(byteCommand, 3, byteStatusArray, 0, 168);
                    SendFrames(portStream, false);
                    PrintState("SND: schedule stored");
                    break;
                default:
                    PrintState("UNKNOWN COMMAND: " + strCommand);
                    break;
            }
        }

        /// <summary>
        /// Writes the clock and firmware frame (0x85) when asked, then the 8 program frames 0x91 to 0x98.
        /// </summary>
        static void SendFrames(Stream portStream, bool bWithClock)
        {
            MemoryStream reply = new MemoryStream();

            if (bWithClock)
            {
                byte[] byteClock = Encoding.ASCII.GetBytes(ClockText() + strFirmwareVersion.PadRight(10).Substring(0, 10));
                WriteFrame(reply, 0x85, byteClock);
            }
            byte[] byteProgram1 = new byte[32];
            byteProgram1[0] = byteProgramSetting;
            byteProgram1[1] = byteProgramMode;
            Array.Copy(byteStatusArray, 0, byteProgram1, 2, 30);
            WriteFrame(reply, 0x91, byteProgram1);
            for (int intFrame = 0; intFrame < 7; intFrame++)
            {
                byte[] byteProgram = new byte[32];
                Array.Copy(byteStatusArray, 30 + intFrame * 32, byteProgram, 0, 32);
                WriteFrame(reply, (byte)(0x92 + intFrame), byteProgram);
            }
            portStream.Write(reply.ToArray(), 0, (int)reply.Length);
            portStream.Flush();
        }

        /// <summary>
        /// A frame is 36 bytes: STX 0x82, the command byte, 33 data bytes (zero padded), ETX 0x83.
        /// </summary>
        static void WriteFrame(Stream reply, byte byteCommand, byte[] byteData)
        {
            byte[] byteFrame = new byte[36];

            byteFrame[0] = 0x82;
            byteFrame[1] = byteCommand;
            Array.Copy(byteData, 0, byteFrame, 2, byteData.Length);
            byteFrame[35] = 0x83;
            reply.Write(byteFrame, 0, byteFrame.Length);
        }

        /// <summary>
        /// HHMMSSWWDDMMYYYY, weekday 01 = Sunday to 07 = Saturday.
        /// </summary>
        static string ClockText()
        {
            DateTime dtNow = DateTime.Now + tsClockOffset;
            int intWeekday = (((int)dtNow.DayOfWeek + intWeekdayOffset) % 7 + 7) % 7 + 1;

            return dtNow.ToString("HHmmss") + intWeekday.ToString("00") + dtNow.ToString("ddMMyyyy");
        }

        static void PrintState(string strMessage)
        {
            string[] strDays = { "Sun", "Mon", "Tue", "Wed", "Thu", "Fri", "Sat" };

            Console.WriteLine(strMessage);
            for (int intDay = 0; intDay < 7; intDay++)
            {
                StringBuilder sbHours = new StringBuilder(strDays[intDay] + " ");
                for (int intHour = 0; intHour < 24; intHour++)
                {
                    sbHours.Append(byteStatusArray[intDay * 24 + intHour]);
                }
                Console.WriteLine(sbHours.ToString());
            }
        }
    }
}

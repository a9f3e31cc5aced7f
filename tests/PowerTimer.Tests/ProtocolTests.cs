/*
 * Checks the frame rules behind the connect and send jobs by filling the form's receive buffer
 * directly, calling VerifyPowerTimerPacket and SortPowerTimerReceivedData, and reading the fields
 * they set through reflection. The last test ticks Timer1 once. xUnit creates a new class instance
 * per test, so each test gets a fresh form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PowerTimerPCSoftwareApplication;
using Xunit;
using static PowerTimer.Tests.TestSupport;

namespace PowerTimer.Tests
{
    /// <summary>
    /// The rules the connect and send jobs rest on: checking and sorting the device's frames, and
    /// the clock that Timer1 runs.
    /// </summary>
    public class ProtocolTests
    {
        readonly FormPowerTimerGUI form = new FormPowerTimerGUI();

        /// <summary>
        /// A frame is 36 bytes: 0x82, the command, up to 33 data bytes from index 2, and 0x83 at
        /// index 35; shorter data leaves zeros.
        /// </summary>
        static byte[] Frame(byte byteCommand, byte[] byteData)
        {
            byte[] byteFrame = new byte[36];
            byteFrame[0] = 0x82;
            byteFrame[1] = byteCommand;
            Array.Copy(byteData, 0, byteFrame, 2, byteData.Length);
            byteFrame[35] = 0x83;
            return byteFrame;
        }

        /// <summary>
        /// The request reply: clock and firmware frame, then program frames 0x91 to 0x98 holding status.
        /// </summary>
        static List<byte> RequestReply(string strClock, byte byteMode, byte[] byteStatus)
        {
            List<byte> reply = new List<byte>(Frame(0x85, Encoding.ASCII.GetBytes(strClock + "V1.0.2    ")));
            byte[] byteProgram1 = new byte[32];
            // The first program frame holds the setting number in byte 0, the mode in byte 1, then
            // 30 status bytes. The seven frames after it hold 32 each, so 30 + 7 × 32 = 254 status
            // bytes, over nine frames of 324 bytes in all.
            byteProgram1[0] = 3;
            byteProgram1[1] = byteMode;
            Array.Copy(byteStatus, 0, byteProgram1, 2, 30);
            reply.AddRange(Frame(0x91, byteProgram1));
            for (int intFrame = 0; intFrame < 7; intFrame++)
            {
                byte[] byteProgram = new byte[32];
                Array.Copy(byteStatus, 30 + intFrame * 32, byteProgram, 0, 32);
                reply.AddRange(Frame((byte)(0x92 + intFrame), byteProgram));
            }
            return reply;
        }

        void Receive(IList<byte> reply)
        {
            byte[] byteReceiveBuffer = Get<byte[]>(form, "byteReceiveBuffer");
            // Clearing first stops bytes from a longer earlier reply trailing after a shorter one.
            Array.Clear(byteReceiveBuffer, 0, byteReceiveBuffer.Length);
            for (int i = 0; i < reply.Count; i++)
            {
                byteReceiveBuffer[i] = reply[i];
            }
        }

        [Fact]
        public void Verify_RequestReplyNeedsNineWholeFrames()
        {
            List<byte> reply = RequestReply("0930000416122026", 0, new byte[254]);
            Receive(reply);
            Assert.Equal("Passed", form.VerifyPowerTimerPacket());

            // 288 bytes are the first eight frames only, so the missing last frame makes the check
            // fail.
            Receive(reply.GetRange(0, 288));
            Assert.Equal("Failed", form.VerifyPowerTimerPacket());

            // Dropping byte 40, inside the second frame, shifts every later byte by one, so the
            // frame ends no longer line up.
            reply.RemoveAt(40);
            Receive(reply);
            Assert.Equal("Failed", form.VerifyPowerTimerPacket());
        }

        [Fact]
        public void Verify_SendReplyNeedsProgramFrames()
        {
            // Skipping the first 36 bytes leaves the eight program frames that answer a send.
            List<byte> reply = RequestReply("0930000416122026", 0, new byte[254]).GetRange(36, 288);
            Receive(reply);
            Assert.Equal("Passed", form.VerifyPowerTimerPacket());

            // Index 253 is 7 × 36 + 1, the command byte of the last frame, changed here from 0x98.
            reply[253] = 0x99;
            Receive(reply);
            Assert.Equal("Failed", form.VerifyPowerTimerPacket());

            Receive(new byte[0]);
            Assert.Equal("Failed", form.VerifyPowerTimerPacket());
        }

        [Fact]
        public void Sort_RequestReply_TakesClockFirmwareSettingModeAndAllStatusBytes()
        {
            byte[] byteStatus = new byte[254];
            // The indices sit at the status frame edges: 0 and 29 open and close the first frame's
            // 30 bytes, 30 and 61 do the same for the next, 62 starts the third and 253 is the
            // last byte, so a wrong offset would show.
            foreach (int intIndex in new[] { 0, 29, 30, 61, 62, 200, 253 })
            {
                byteStatus[intIndex] = 1;
            }
            Receive(RequestReply("0930050416122026", 0, byteStatus));

            Assert.Equal(1, form.SortPowerTimerReceivedData());
            Assert.Equal(new[] { "09", "30", "05", "04", "16", "12", "2026", "Wednesday", "V1.0.2" },
                         new[] { "strHour", "strMinute", "strSeconds", "strDay", "strDate", "strMonth", "strYear", "strDayName", "strVersionNumber" }.Select(s => Get<string>(form, s)));
            Assert.Equal("Current Setting = 3", Get<string>(form, "strCurrentSetting"));
            Assert.Equal("Hourly", Get<string>(form, "strMode"));
            Assert.Equal(byteStatus, Get<byte[]>(form, "byteStatusArray"));
        }

        [Fact]
        public void Sort_TimeBasedModeAndWeekdayOutOfRange()
        {
            // Weekday 09 is out of range and gives a single space, and mode 2 reads as Time Based.
            Receive(RequestReply("0930050916122026", 2, new byte[254]));

            Assert.Equal(1, form.SortPowerTimerReceivedData());
            Assert.Equal("Time Based", Get<string>(form, "strMode"));
            Assert.Equal(" ", Get<string>(form, "strDayName"));
        }

        [Fact]
        public void Sort_SendReplyIsNotSortedAndABadClockThrows()
        {
            Receive(RequestReply("0930051416122026", 0, new byte[254]).GetRange(36, 288));
            Assert.Equal(0, form.SortPowerTimerReceivedData());

            Receive(RequestReply("0930xx1416122026", 0, new byte[254]));
            // The non-digit minutes reach a number parse, which throws FormatException.
            Assert.Throws<FormatException>(() => form.SortPowerTimerReceivedData());
        }

        [Fact]
        public void Clock_TicksAndRollsOverAtMidnight()
        {
            foreach (string[] strField in new[] { new[] { "strHour", "23" }, new[] { "strMinute", "59" }, new[] { "strSeconds", "59" }, new[] { "strYear", "2026" }, new[] { "strMonth", "12" }, new[] { "strDay", "02" } })
            {
                Set(form, strField[0], strField[1]);
            }
            // One tick from 23:59:59 rolls over to midnight. Hour and seconds come back as "0"
            // with no padding, and the label shows the time in the long time pattern.
            Call(form, "Timer1_Tick", form, EventArgs.Empty);

            Assert.Equal(new DateTime(2026, 12, 2, 0, 0, 0).ToString("T"), Get<Label>(form, "lblTimeResult").Text);
            Assert.Equal("0", Get<string>(form, "strHour"));
            Assert.Equal("0", Get<string>(form, "strSeconds"));
        }
    }
}

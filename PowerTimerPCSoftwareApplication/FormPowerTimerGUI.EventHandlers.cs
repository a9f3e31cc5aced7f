/*
 * Handles user and device events for the power timer window. Moving the mouse over the weekly
 * schedule grid labels the hovered cell with its weekday and hour, and moving over the bare form
 * clears that label. The adjust-time button fills the date and time combo boxes from the shared
 * clock strings, which Timer1_Tick advances by one second per tick and shows in lblTimeResult.
 * Serial data is appended into byteReceiveBuffer at intReceiveBufferOffset on the port's event
 * thread. When the form is activated with FORM1_CREATE_FLAG at 0, Timer2 starts and four action
 * buttons are disabled, and Timer2 then calls ChooseThreads(1) once.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using System.Security.Principal;
namespace PowerTimerPCSoftwareApplication
{
    public partial class FormPowerTimerGUI : Form
    {
        /// <summary>
        /// Maps the hovered cell to a one-hour slot of the week. RowIndex 0 to 6 selects Sunday
        /// through Saturday, and ColumnIndex n selects the hour from n to n+1. Each test stands
        /// alone, but no two share a row and column pair, so at most one assignment runs per event.
        /// Header cells report an index of -1, and cells outside the 7 by 24 range match no test,
        /// so the label keeps whatever it showed before. For example, ColumnIndex 13 with RowIndex
        /// 2 shows the Tuesday 13:00 to 14:00 slot.
        /// </summary>
        private void ConfigurationDataGridView_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            int ColumnIndex = e.ColumnIndex;
            int RowIndex = e.RowIndex;

            if (ColumnIndex == 0 && RowIndex == 0)
            {
                lblTimeDisplayFeedback.Text = "Sunday 00:00 AM - 01:00 AM";
            }
            if (ColumnIndex == 1 && RowIndex == 0)
            {
                lblTimeDisplayFeedback.Text = "Sunday 01:00 AM - 02:00 AM";
            }
            if (ColumnIndex == 2 && RowIndex == 0)
            {
                lblTimeDisplayFeedback.Text = "Sunday 02:00 AM - 03:00 AM";
            }
            if (ColumnIndex == 3 && RowIndex == 0)
            {
                lblTimeDisplayFeedback.Text = "Sunday 03:00 AM - 04:00 AM";
            }
            if (ColumnIndex == 4 && RowIndex == 0)
            {
                lblTimeDisplayFeedback.Text = "Sunday 04:00 AM - 05:00 AM";
            }
            if (ColumnIndex == 5 && RowIndex == 0)
            {
                lblTimeDisplayFeedback.Text = "Sunday 05:00 AM - 06:00 AM";
            }
            if (ColumnIndex == 6 && RowIndex == 0)
            {
                lblTimeDisplayFeedback.Text = "Sunday 06:00 AM - 07:00 AM";
            }
            if (ColumnIndex == 7 && RowIndex == 0)
            {
                lblTimeDisplayFeedback.Text = "Sunday 07:00 AM - 08:00 AM";
            }
            if (ColumnIndex == 8 && RowIndex == 0)
            {
                lblTimeDisplayFeedback.Text = "Sunday 08:00 AM - 09:00 AM";
            }
            if (ColumnIndex == 9 && RowIndex == 0)
            {
                lblTimeDisplayFeedback.Text = "Sunday 09:00 AM - 10:00 AM";
            }
            if (ColumnIndex == 10 && RowIndex == 0)
            {
                lblTimeDisplayFeedback.Text = "Sunday 10:00 AM - 11:00 AM";
            }
            if (ColumnIndex == 11 && RowIndex == 0)
            {
                // Column 11 is the slot that ends at noon, so its start is written with AM and its
                // end with PM.
                lblTimeDisplayFeedback.Text = "Sunday 11:00 AM - 12:00 PM";
            }
            if (ColumnIndex == 12 && RowIndex == 0)
            {
                lblTimeDisplayFeedback.Text = "Sunday 12:00 PM - 13:00 PM";
            }
            if (ColumnIndex == 13 && RowIndex == 0)
            {
                lblTimeDisplayFeedback.Text = "Sunday 13:00 PM - 14:00 PM";
            }
            if (ColumnIndex == 14 && RowIndex == 0)
            {
                lblTimeDisplayFeedback.Text = "Sunday 14:00 PM - 15:00 PM";
            }
            if (ColumnIndex == 15 && RowIndex == 0)
            {
                lblTimeDisplayFeedback.Text = "Sunday 15:00 PM - 16:00 PM";
            }
            if (ColumnIndex == 16 && RowIndex == 0)
            {
                lblTimeDisplayFeedback.Text = "Sunday 16:00 PM - 17:00 PM";
            }
            if (ColumnIndex == 17 && RowIndex == 0)
            {
                lblTimeDisplayFeedback.Text = "Sunday 17:00 PM - 18:00 PM";
            }
            if (ColumnIndex == 18 && RowIndex == 0)
            {
                lblTimeDisplayFeedback.Text = "Sunday 18:00 PM - 19:00 PM";
            }
            if (ColumnIndex == 19 && RowIndex == 0)
            {
                lblTimeDisplayFeedback.Text = "Sunday 19:00 PM - 20:00 PM";
            }
            if (ColumnIndex == 20 && RowIndex == 0)
            {
                lblTimeDisplayFeedback.Text = "Sunday 20:00 PM - 21:00 PM";
            }
            if (ColumnIndex == 21 && RowIndex == 0)
            {
                lblTimeDisplayFeedback.Text = "Sunday 21:00 PM - 22:00 PM";
            }
            if (ColumnIndex == 22 && RowIndex == 0)
            {
                lblTimeDisplayFeedback.Text = "Sunday 22:00 PM - 23:00 PM";
            }
            if (ColumnIndex == 23 && RowIndex == 0)
            {
                // Column 23 is the last slot of the day, and its end is written as 24:00 rather
                // than as the start of the next weekday.
                lblTimeDisplayFeedback.Text = "Sunday 23:00 PM - 24:00 PM";
            }
            // Row 1 is Monday. From here, the same 24 column tests repeat for each remaining row,
            // and only the weekday word changes.
            if (ColumnIndex == 0 && RowIndex == 1)
            {
                lblTimeDisplayFeedback.Text = "Monday 00:00 AM - 01:00 AM";
            }
            if (ColumnIndex == 1 && RowIndex == 1)
            {
                lblTimeDisplayFeedback.Text = "Monday 01:00 AM - 02:00 AM";
            }
            if (ColumnIndex == 2 & RowIndex == 1)
            {
                lblTimeDisplayFeedback.Text = "Monday 02:00 AM - 03:00 AM";
            }
            if (ColumnIndex == 3 && RowIndex == 1)
            {
                lblTimeDisplayFeedback.Text = "Monday 03:00 AM - 04:00 AM";
            }
            if (ColumnIndex == 4 && RowIndex == 1)
            {
                lblTimeDisplayFeedback.Text = "Monday 04:00 AM - 05:00 AM";
            }
            if (ColumnIndex == 5 && RowIndex == 1)
            {
                lblTimeDisplayFeedback.Text = "Monday 05:00 AM - 06:00 AM";
            }
            if (ColumnIndex == 6 && RowIndex == 1)
            {
                lblTimeDisplayFeedback.Text = "Monday 06:00 AM - 07:00 AM";
            }
            if (ColumnIndex == 7 && RowIndex == 1)
            {
                lblTimeDisplayFeedback.Text = "Monday 07:00 AM - 08:00 AM";
            }
            if (ColumnIndex == 8 && RowIndex == 1)
            {
                lblTimeDisplayFeedback.Text = "Monday 08:00 AM - 09:00 AM";
            }

            if (ColumnIndex == 9 && RowIndex == 1)
            {
                lblTimeDisplayFeedback.Text = "Monday 09:00 AM - 10:00 AM";
            }

            if (ColumnIndex == 10 && RowIndex == 1)
            {
                lblTimeDisplayFeedback.Text = "Monday 10:00 AM - 11:00 AM";
            }
            if (ColumnIndex == 11 && RowIndex == 1)
            {
                lblTimeDisplayFeedback.Text = "Monday 11:00 AM - 12:00 PM";
            }
            if (ColumnIndex == 12 && RowIndex == 1)
            {
                lblTimeDisplayFeedback.Text = "Monday 12:00 PM - 13:00 PM";
            }
            if (ColumnIndex == 13 && RowIndex == 1)
            {
                lblTimeDisplayFeedback.Text = "Monday 13:00 PM - 14:00 PM";
            }
            if (ColumnIndex == 14 && RowIndex == 1)
            {
                lblTimeDisplayFeedback.Text = "Monday 14:00 PM - 15:00 PM";
            }
            if (ColumnIndex == 15 && RowIndex == 1)
            {
                lblTimeDisplayFeedback.Text = "Monday 15:00 PM - 16:00 PM";
            }
            if (ColumnIndex == 16 && RowIndex == 1)
            {
                lblTimeDisplayFeedback.Text = "Monday 16:00 PM - 17:00 PM";
            }
            if (ColumnIndex == 17 && RowIndex == 1)
            {
                lblTimeDisplayFeedback.Text = "Monday 17:00 PM - 18:00 PM";
            }
            if (ColumnIndex == 18 && RowIndex == 1)
            {
                lblTimeDisplayFeedback.Text = "Monday 18:00 PM - 19:00 PM";
            }
            if (ColumnIndex == 19 && RowIndex == 1)
            {
                lblTimeDisplayFeedback.Text = "Monday 19:00 PM - 20:00 PM";
            }
            if (ColumnIndex == 20 && RowIndex == 1)
            {
                lblTimeDisplayFeedback.Text = "Monday 20:00 PM - 21:00 PM";
            }
            if (ColumnIndex == 21 && RowIndex == 1)
            {
                lblTimeDisplayFeedback.Text = "Monday 21:00 PM - 22:00 PM";
            }
            if (ColumnIndex == 22 && RowIndex == 1)
            {
                lblTimeDisplayFeedback.Text = "Monday 22:00 PM - 23:00 PM";
            }
            if (ColumnIndex == 23 && RowIndex == 1)
            {
                lblTimeDisplayFeedback.Text = "Monday 23:00 PM - 24:00 PM";
            }
            // Row 2 holds Tuesday's hours, and column n still covers hour n to n+1.
            if (ColumnIndex == 0 && RowIndex == 2)
            {
                lblTimeDisplayFeedback.Text = "Tuesday 00:00 AM - 01:00 AM";
            }
            if (ColumnIndex == 1 && RowIndex == 2)
            {
                lblTimeDisplayFeedback.Text = "Tuesday 01:00 AM - 02:00 AM";
            }
            if (ColumnIndex == 2 && RowIndex == 2)
            {
                lblTimeDisplayFeedback.Text = "Tuesday 02:00 AM - 03:00 AM";
            }
            if (ColumnIndex == 3 && RowIndex == 2)
            {
                lblTimeDisplayFeedback.Text = "Tuesday 03:00 AM - 04:00 AM";
            }
            if (ColumnIndex == 4 && RowIndex == 2)
            {
                lblTimeDisplayFeedback.Text = "Tuesday 04:00 AM - 05:00 AM";
            }
            if (ColumnIndex == 5 && RowIndex == 2)
            {
                lblTimeDisplayFeedback.Text = "Tuesday 05:00 AM - 06:00 AM";
            }
            if (ColumnIndex == 6 && RowIndex == 2)
            {
                lblTimeDisplayFeedback.Text = "Tuesday 06:00 AM - 07:00 AM";
            }
            if (ColumnIndex == 7 && RowIndex == 2)
            {
                lblTimeDisplayFeedback.Text = "Tuesday 07:00 AM - 08:00 AM";
            }
            if (ColumnIndex == 8 && RowIndex == 2)
            {
                lblTimeDisplayFeedback.Text = "Tuesday 08:00 AM - 09:00 AM";
            }
            if (ColumnIndex == 9 && RowIndex == 2)
            {
                lblTimeDisplayFeedback.Text = "Tuesday 09:00 AM - 10:00 AM";
            }
            if (ColumnIndex == 10 && RowIndex == 2)
            {
                lblTimeDisplayFeedback.Text = "Tuesday 10:00 AM - 11:00 AM";
            }
            if (ColumnIndex == 11 && RowIndex == 2)
            {
                lblTimeDisplayFeedback.Text = "Tuesday 11:00 AM - 12:00 PM";
            }
            if (ColumnIndex == 12 && RowIndex == 2)
            {
                lblTimeDisplayFeedback.Text = "Tuesday 12:00 PM - 13:00 PM";
            }
            if (ColumnIndex == 13 && RowIndex == 2)
            {
                lblTimeDisplayFeedback.Text = "Tuesday 13:00 PM - 14:00 PM";
            }
            if (ColumnIndex == 14 && RowIndex == 2)
            {
                lblTimeDisplayFeedback.Text = "Tuesday 14:00 PM - 15:00 PM";
            }
            if (ColumnIndex == 15 && RowIndex == 2)
            {
                lblTimeDisplayFeedback.Text = "Tuesday 15:00 PM - 16:00 PM";
            }
            if (ColumnIndex == 16 && RowIndex == 2)
            {
                lblTimeDisplayFeedback.Text = "Tuesday 16:00 PM - 17:00 PM";
            }
            if (ColumnIndex == 17 && RowIndex == 2)
            {
                lblTimeDisplayFeedback.Text = "Tuesday 17:00 PM - 18:00 PM";
            }
            if (ColumnIndex == 18 && RowIndex == 2)
            {
                lblTimeDisplayFeedback.Text = "Tuesday 18:00 PM - 19:00 PM";
            }
            if (ColumnIndex == 19 && RowIndex == 2)
            {
                lblTimeDisplayFeedback.Text = "Tuesday 19:00 PM - 20:00 PM";
            }
            if (ColumnIndex == 20 && RowIndex == 2)
            {
                lblTimeDisplayFeedback.Text = "Tuesday 20:00 PM - 21:00 PM";
            }
            if (ColumnIndex == 21 && RowIndex == 2)
            {
                lblTimeDisplayFeedback.Text = "Tuesday 21:00 PM - 22:00 PM";
            }
            if (ColumnIndex == 22 && RowIndex == 2)
            {
                lblTimeDisplayFeedback.Text = "Tuesday 22:00 PM - 23:00 PM";
            }
            if (ColumnIndex == 23 && RowIndex == 2)
            {
                lblTimeDisplayFeedback.Text = "Tuesday 23:00 PM - 24:00 PM";
            }

            // Row 3 holds Wednesday's hours.
            if (ColumnIndex == 0 && RowIndex == 3)
            {
                lblTimeDisplayFeedback.Text = "Wednesday 00:00 AM - 01:00 AM";
            }
            if (ColumnIndex == 1 && RowIndex == 3)
            {
                lblTimeDisplayFeedback.Text = "Wednesday 01:00 AM - 02:00 AM";
            }
            if (ColumnIndex == 2 && RowIndex == 3)
            {
                lblTimeDisplayFeedback.Text = "Wednesday 02:00 AM - 03:00 AM";
            }
            if (ColumnIndex == 3 && RowIndex == 3)
            {
                lblTimeDisplayFeedback.Text = "Wednesday 03:00 AM - 04:00 AM";
            }
            if (ColumnIndex == 4 && RowIndex == 3)
            {
                lblTimeDisplayFeedback.Text = "Wednesday 04:00 AM - 05:00 AM";
            }
            if (ColumnIndex == 5 && RowIndex == 3)
            {
                lblTimeDisplayFeedback.Text = "Wednesday 05:00 AM - 06:00 AM";
            }
            if (ColumnIndex == 6 && RowIndex == 3)
            {
                lblTimeDisplayFeedback.Text = "Wednesday 06:00 AM - 07:00 AM";
            }
            if (ColumnIndex == 7 && RowIndex == 3)
            {
                lblTimeDisplayFeedback.Text = "Wednesday 07:00 AM - 08:00 AM";
            }
            if (ColumnIndex == 8 && RowIndex == 3)
            {
                lblTimeDisplayFeedback.Text = "Wednesday 08:00 AM - 09:00 AM";
            }
            if (ColumnIndex == 9 && RowIndex == 3)
            {
                lblTimeDisplayFeedback.Text = "Wednesday 09:00 AM - 10:00 AM";
            }
            if (ColumnIndex == 10 && RowIndex == 3)
            {
                lblTimeDisplayFeedback.Text = "Wednesday 10:00 AM - 11:00 AM";
            }
            if (ColumnIndex == 11 && RowIndex == 3)
            {
                lblTimeDisplayFeedback.Text = "Wednesday 11:00 AM - 12:00 PM";
            }
            if (ColumnIndex == 12 && RowIndex == 3)
            {
                lblTimeDisplayFeedback.Text = "Wednesday 12:00 PM - 13:00 PM";
            }
            if (ColumnIndex == 13 && RowIndex == 3)
            {
                lblTimeDisplayFeedback.Text = "Wednesday 13:00 PM - 14:00 PM";
            }
            if (ColumnIndex == 14 && RowIndex == 3)
            {
                lblTimeDisplayFeedback.Text = "Wednesday 14:00 PM - 15:00 PM";
            }
            if (ColumnIndex == 15 && RowIndex == 3)
            {
                lblTimeDisplayFeedback.Text = "Wednesday 15:00 PM - 16:00 PM";
            }
            if (ColumnIndex == 16 && RowIndex == 3)
            {
                lblTimeDisplayFeedback.Text = "Wednesday 16:00 PM - 17:00 PM";
            }
            if (ColumnIndex == 17 && RowIndex == 3)
            {
                lblTimeDisplayFeedback.Text = "Wednesday 17:00 PM - 18:00 PM";
            }
            if (ColumnIndex == 18 && RowIndex == 3)
            {
                lblTimeDisplayFeedback.Text = "Wednesday 18:00 PM - 19:00 PM";
            }
            if (ColumnIndex == 19 && RowIndex == 3)
            {
                lblTimeDisplayFeedback.Text = "Wednesday 19:00 PM - 20:00 PM";
            }
            if (ColumnIndex == 20 && RowIndex == 3)
            {
                lblTimeDisplayFeedback.Text = "Wednesday 20:00 PM - 21:00 PM";
            }
            if (ColumnIndex == 21 && RowIndex == 3)
            {
                lblTimeDisplayFeedback.Text = "Wednesday 21:00 PM - 22:00 PM";
            }
            if (ColumnIndex == 22 && RowIndex == 3)
            {
                lblTimeDisplayFeedback.Text = "Wednesday 22:00 PM - 23:00 PM";
            }
            if (ColumnIndex == 23 && RowIndex == 3)
            {
                lblTimeDisplayFeedback.Text = "Wednesday 23:00 PM - 24:00 PM";
            }

            // Row 4 holds Thursday's hours.
            if (ColumnIndex == 0 && RowIndex == 4)
            {
                lblTimeDisplayFeedback.Text = "Thursday 00:00 AM - 01:00 AM";
            }
            if (ColumnIndex == 1 && RowIndex == 4)
            {
                lblTimeDisplayFeedback.Text = "Thursday 01:00 AM - 02:00 AM";
            }
            if (ColumnIndex == 2 && RowIndex == 4)
            {
                lblTimeDisplayFeedback.Text = "Thursday 02:00 AM - 03:00 AM";
            }
            if (ColumnIndex == 3 && RowIndex == 4)
            {
                lblTimeDisplayFeedback.Text = "Thursday 03:00 AM - 04:00 AM";
            }
            if (ColumnIndex == 4 && RowIndex == 4)
            {
                lblTimeDisplayFeedback.Text = "Thursday 04:00 AM - 05:00 AM";
            }
            if (ColumnIndex == 5 && RowIndex == 4)
            {
                lblTimeDisplayFeedback.Text = "Thursday 05:00 AM - 06:00 AM";
            }
            if (ColumnIndex == 6 && RowIndex == 4)
            {
                lblTimeDisplayFeedback.Text = "Thursday 06:00 AM - 07:00 AM";
            }
            if (ColumnIndex == 7 && RowIndex == 4)
            {
                lblTimeDisplayFeedback.Text = "Thursday 07:00 AM - 08:00 AM";
            }
            if (ColumnIndex == 8 && RowIndex == 4)
            {
                lblTimeDisplayFeedback.Text = "Thursday 08:00 AM - 09:00 AM";
            }

            if (ColumnIndex == 9 && RowIndex == 4)
            {
                lblTimeDisplayFeedback.Text = "Thursday 09:00 AM - 10:00 AM";
            }
            if (ColumnIndex == 10 && RowIndex == 4)
            {
                lblTimeDisplayFeedback.Text = "Thursday 10:00 AM - 11:00 AM";
            }
            if (ColumnIndex == 11 && RowIndex == 4)
            {
                lblTimeDisplayFeedback.Text = "Thursday 11:00 AM - 12:00 PM";
            }
            if (ColumnIndex == 12 && RowIndex == 4)
            {
                lblTimeDisplayFeedback.Text = "Thursday 12:00 PM - 13:00 PM";
            }
            if (ColumnIndex == 13 && RowIndex == 4)
            {
                lblTimeDisplayFeedback.Text = "Thursday 13:00 PM - 14:00 PM";
            }
            if (ColumnIndex == 14 && RowIndex == 4)
            {
                lblTimeDisplayFeedback.Text = "Thursday 14:00 PM - 15:00 PM";
            }
            if (ColumnIndex == 15 && RowIndex == 4)
            {
                lblTimeDisplayFeedback.Text = "Thursday 15:00 PM - 16:00 PM";
            }
            if (ColumnIndex == 16 && RowIndex == 4)
            {
                lblTimeDisplayFeedback.Text = "Thursday 16:00 PM - 17:00 PM";
            }
            if (ColumnIndex == 17 && RowIndex == 4)
            {
                lblTimeDisplayFeedback.Text = "Thursday 17:00 PM - 18:00 PM";
            }
            if (ColumnIndex == 18 && RowIndex == 4)
            {
                lblTimeDisplayFeedback.Text = "Thursday 18:00 PM - 19:00 PM";
            }
            if (ColumnIndex == 19 && RowIndex == 4)
            {
                lblTimeDisplayFeedback.Text = "Thursday 19:00 PM - 20:00 PM";
            }
            if (ColumnIndex == 20 && RowIndex == 4)
            {
                lblTimeDisplayFeedback.Text = "Thursday 20:00 PM - 21:00 PM";
            }
            if (ColumnIndex == 21 && RowIndex == 4)
            {
                lblTimeDisplayFeedback.Text = "Thursday 21:00 PM - 22:00 PM";
            }
            if (ColumnIndex == 22 && RowIndex == 4)
            {
                lblTimeDisplayFeedback.Text = "Thursday 22:00 PM - 23:00 PM";
            }
            if (ColumnIndex == 23 && RowIndex == 4)
            {
                lblTimeDisplayFeedback.Text = "Thursday 23:00 PM - 24:00 PM";
            }
            // Row 5 holds Friday's hours.
            if (ColumnIndex == 0 && RowIndex == 5)
            {
                lblTimeDisplayFeedback.Text = "Friday 00:00 AM - 01:00 AM";
            }
            if (ColumnIndex == 1 && RowIndex == 5)
            {
                lblTimeDisplayFeedback.Text = "Friday 01:00 AM - 02:00 AM";
            }
            if (ColumnIndex == 2 && RowIndex == 5)
            {
                lblTimeDisplayFeedback.Text = "Friday 02:00 AM - 03:00 AM";
            }
            if (ColumnIndex == 3 && RowIndex == 5)
            {
                lblTimeDisplayFeedback.Text = "Friday 03:00 AM - 04:00 AM";
            }
            if (ColumnIndex == 4 && RowIndex == 5)
            {
                lblTimeDisplayFeedback.Text = "Friday 04:00 AM - 05:00 AM";
            }
            if (ColumnIndex == 5 && RowIndex == 5)
            {
                lblTimeDisplayFeedback.Text = "Friday 05:00 AM - 06:00 AM";
            }
            if (ColumnIndex == 6 && RowIndex == 5)
            {
                lblTimeDisplayFeedback.Text = "Friday 06:00 AM - 07:00 AM";
            }
            if (ColumnIndex == 7 && RowIndex == 5)
            {
                lblTimeDisplayFeedback.Text = "Friday 07:00 AM - 08:00 AM";
            }
            if (ColumnIndex == 8 && RowIndex == 5)
            {
                lblTimeDisplayFeedback.Text = "Friday 08:00 AM - 09:00 AM";
            }

            if (ColumnIndex == 9 && RowIndex == 5)
            {
                lblTimeDisplayFeedback.Text = "Friday 09:00 AM - 10:00 AM";
            }
            if (ColumnIndex == 10 && RowIndex == 5)
            {
                lblTimeDisplayFeedback.Text = "Friday 10:00 AM - 11:00 AM";
            }
            if (ColumnIndex == 11 && RowIndex == 5)
            {
                lblTimeDisplayFeedback.Text = "Friday 11:00 AM - 12:00 PM";
            }
            if (ColumnIndex == 12 && RowIndex == 5)
            {
                lblTimeDisplayFeedback.Text = "Friday 12:00 PM - 13:00 PM";
            }

            if (ColumnIndex == 13 && RowIndex == 5)
            {
                lblTimeDisplayFeedback.Text = "Friday 13:00 PM - 14:00 PM";
            }
            if (ColumnIndex == 14 && RowIndex == 5)
            {
                lblTimeDisplayFeedback.Text = "Friday 14:00 PM - 15:00 PM";
            }
            if (ColumnIndex == 15 && RowIndex == 5)
            {
                lblTimeDisplayFeedback.Text = "Friday 15:00 PM - 16:00 PM";
            }
            if (ColumnIndex == 16 && RowIndex == 5)
            {
                lblTimeDisplayFeedback.Text = "Friday 16:00 PM - 17:00 PM";
            }
            if (ColumnIndex == 17 && RowIndex == 5)
            {
                lblTimeDisplayFeedback.Text = "Friday 17:00 PM - 18:00 PM";
            }
            if (ColumnIndex == 18 && RowIndex == 5)
            {
                lblTimeDisplayFeedback.Text = "Friday 18:00 PM - 19:00 PM";
            }
            if (ColumnIndex == 19 && RowIndex == 5)
            {
                lblTimeDisplayFeedback.Text = "Friday 19:00 PM - 20:00 PM";
            }
            if (ColumnIndex == 20 && RowIndex == 5)
            {
                lblTimeDisplayFeedback.Text = "Friday 20:00 PM - 21:00 PM";
            }
            if (ColumnIndex == 21 && RowIndex == 5)
            {
                lblTimeDisplayFeedback.Text = "Friday 21:00 PM - 22:00 PM";
            }
            if (ColumnIndex == 22 && RowIndex == 5)
            {
                lblTimeDisplayFeedback.Text = "Friday 22:00 PM - 23:00 PM";
            }
            if (ColumnIndex == 23 && RowIndex == 5)
            {
                lblTimeDisplayFeedback.Text = "Friday 23:00 PM - 24:00 PM";
            }
            // Row 6 holds Saturday's hours, the last row these tests recognise. A higher row index
            // leaves the label unchanged.
            if (ColumnIndex == 0 && RowIndex == 6)
            {
                lblTimeDisplayFeedback.Text = "Saturday 00:00 AM - 01:00 AM";
            }
            if (ColumnIndex == 1 && RowIndex == 6)
            {
                lblTimeDisplayFeedback.Text = "Saturday 01:00 AM - 02:00 AM";
            }
            if (ColumnIndex == 2 && RowIndex == 6)
            {
                lblTimeDisplayFeedback.Text = "Saturday 02:00 AM - 03:00 AM";
            }
            if (ColumnIndex == 3 && RowIndex == 6)
            {
                lblTimeDisplayFeedback.Text = "Saturday 03:00 AM - 04:00 AM";
            }
            if (ColumnIndex == 4 && RowIndex == 6)
            {
                lblTimeDisplayFeedback.Text = "Saturday 04:00 AM - 05:00 AM";
            }
            if (ColumnIndex == 5 && RowIndex == 6)
            {
                lblTimeDisplayFeedback.Text = "Saturday 05:00 AM - 06:00 AM";
            }
            if (ColumnIndex == 6 && RowIndex == 6)
            {
                lblTimeDisplayFeedback.Text = "Saturday 06:00 AM - 07:00 AM";
            }
            if (ColumnIndex == 7 && RowIndex == 6)
            {
                lblTimeDisplayFeedback.Text = "Saturday 07:00 AM - 08:00 AM";
            }
            if (ColumnIndex == 8 && RowIndex == 6)
            {
                lblTimeDisplayFeedback.Text = "Saturday 08:00 AM - 09:00 AM";
            }

            if (ColumnIndex == 9 && RowIndex == 6)
            {
                lblTimeDisplayFeedback.Text = "Saturday 09:00 AM - 10:00 AM";
            }
            if (ColumnIndex == 10 && RowIndex == 6)
            {
                lblTimeDisplayFeedback.Text = "Saturday 10:00 AM - 11:00 AM";
            }
            if (ColumnIndex == 11 && RowIndex == 6)
            {
                lblTimeDisplayFeedback.Text = "Saturday 11:00 AM - 12:00 PM";
            }
            if (ColumnIndex == 12 && RowIndex == 6)
            {
                lblTimeDisplayFeedback.Text = "Saturday 12:00 PM - 13:00 PM";
            }
            if (ColumnIndex == 13 && RowIndex == 6)
            {
                lblTimeDisplayFeedback.Text = "Saturday 13:00 PM - 14:00 PM";
            }
            if (ColumnIndex == 14 && RowIndex == 6)
            {
                lblTimeDisplayFeedback.Text = "Saturday 14:00 PM - 15:00 PM";
            }
            if (ColumnIndex == 15 && RowIndex == 6)
            {
                lblTimeDisplayFeedback.Text = "Saturday 15:00 PM - 16:00 PM";
            }
            if (ColumnIndex == 16 && RowIndex == 6)
            {
                lblTimeDisplayFeedback.Text = "Saturday 16:00 PM - 17:00 PM";
            }
            if (ColumnIndex == 17 && RowIndex == 6)
            {
                lblTimeDisplayFeedback.Text = "Saturday 17:00 PM - 18:00 PM";
            }
            if (ColumnIndex == 18 && RowIndex == 6)
            {
                lblTimeDisplayFeedback.Text = "Saturday 18:00 PM - 19:00 PM";
            }
            if (ColumnIndex == 19 && RowIndex == 6)
            {
                lblTimeDisplayFeedback.Text = "Saturday 19:00 PM - 20:00 PM";
            }
            if (ColumnIndex == 20 && RowIndex == 6)
            {
                lblTimeDisplayFeedback.Text = "Saturday 20:00 PM - 21:00 PM";
            }
            if (ColumnIndex == 21 && RowIndex == 6)
            {
                lblTimeDisplayFeedback.Text = "Saturday 21:00 PM - 22:00 PM";
            }
            if (ColumnIndex == 22 && RowIndex == 6)
            {
                lblTimeDisplayFeedback.Text = "Saturday 22:00 PM - 23:00 PM";
            }
            if (ColumnIndex == 23 && RowIndex == 6)
            {
                lblTimeDisplayFeedback.Text = "Saturday 23:00 PM - 24:00 PM";
            }
        }


        /// <summary>
        /// This fires only while the pointer is over the form's own surface, not over child
        /// controls such as the grid. Leaving the grid for the bare form therefore clears the slot
        /// text that ConfigurationDataGridView_CellMouseMove set.
        /// </summary>
        private void FormPowerTimerGUI_MouseMove(object sender, MouseEventArgs e)
        {
            lblTimeDisplayFeedback.Text = "";
        }

        /// <summary>
        /// Opens the about box with two version strings read from striniProperties. The values are
        /// first stored in the strVersionNumber and strPCAppVersionNumber fields, replacing what
        /// they held, and then passed to the dialog's constructor.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // striniProperties must have at least five entries. Index 3 and index 4 feed the two
            // version strings passed to the about box, and index 1 is the manual path.
            strVersionNumber = striniProperties[3];
            strPCAppVersionNumber = striniProperties[4];


            // ShowDialog blocks until the box closes. A form shown modally is hidden rather than
            // disposed when it closes, so Dispose releases it once the call returns.
            fclsFormAbout formAbout = new fclsFormAbout(strVersionNumber,strPCAppVersionNumber);
            formAbout.ShowDialog();
            formAbout.Dispose();

        }

        /// <summary>
        /// Prepares the adjust-time panel. It makes the group box visible, copies the current clock
        /// strings, rebuilds the six combo box lists and presets each box to the current value.
        /// These are the same fields Timer1_Tick advances every second, so the presets reflect the
        /// clock at the moment of the click.
        /// </summary>
        private void btnAdjustTime_Click(object sender, EventArgs e)
        {
            gbAdjustTime.Visible = true;            

            // The strTemp copies are taken before the year is widened below. As a result,
            // strTempYear keeps the year as it was, for example with two digits, even when strYear
            // then changes.
            strTempHour = strHour;
            strTempMinute = strMinute;
            strTempSeconds = strSeconds;
            strTempDay = strDay;
            strTempDate = strDate;
            strTempMonth = strMonth;
            strTempYear = strYear;

            // A year that is not four characters long gets the prefix 20, so 09 becomes 2009 and
            // matches the four-digit entries in comboBoxYear. This step writes strYear itself,
            // which Timer1_Tick parses on later ticks.
            if (strYear.Length != 4)
                strYear = "20" + strYear;

            // Clearing first keeps a second click from appending another copy of every entry to
            // each list.
            comboBoxDate.Items.Clear();
            comboBoxMonth.Items.Clear();
            comboBoxYear.Items.Clear();
            comboBoxMinute.Items.Clear();
            comboBoxDay.Items.Clear();
            comboBoxHour.Items.Clear();
            
            uint counter = 1;
            // Day-of-month entries 1 to 31 are added as uint values. The list always has 31
            // entries, whatever the month.
            for (counter = 1; counter <= 31; counter++)
            {
                comboBoxDate.Items.Add(counter);

            }
            counter = 0;
            for (counter = 0; counter <= 11; counter++)
            {
                // This reads indexes 0 to 11 of strMonthArray, so that array must hold at least
                // twelve names or an IndexOutOfRangeException is thrown here.
                comboBoxMonth.Items.Add(strMonthArray[counter]);

            }
            counter = 2008;
            // Adds the years 2008 to 2049 inclusive, 42 entries in all.
            for (counter = 2008; counter <= 2049; counter++)
            {
                comboBoxYear.Items.Add(counter);

            }
            counter = 0;
            for (counter = 0; counter <= 23; counter++)
            {
                // Hours 0 to 23, and the minutes 0 to 59 below, are added as numbers, so their
                // item text has no leading zero.
                comboBoxHour.Items.Add(counter);

            }
            counter = 0;
            for (counter = 0; counter <= 59; counter++)
            {
                comboBoxMinute.Items.Add(counter);

            }
            counter = 0;
            for (counter = 0; counter <= 6; counter++)
            {
                // This reads indexes 0 to 6 of strDayArray, which must hold at least seven
                // entries.
                comboBoxDay.Items.Add(strDayArray[counter]);

            }
            // The hour and minute boxes receive the strings exactly as stored, without parsing.
            comboBoxHour.Text = strHour;
            comboBoxMinute.Text = strMinute;
            // The weekday box is preset from strDayName, not from strDay, which Timer1_Tick uses as
            // the day of the month.
            comboBoxDay.Text = strDayName;
            // Convert.ToInt16 drops leading zeros, so a date string of 05 becomes 5 and matches
            // the item text of the uint entries. A non-numeric string throws FormatException out
            // of this handler.
            int date = Convert.ToInt16(strDate);
            int month = Convert.ToInt16(strMonth);
            comboBoxDate.Text = date.ToString();
            // The month box first gets the number as text. The switch below replaces it with the
            // month name, and a month outside 1 to 12 leaves the number in place.
            comboBoxMonth.Text = month.ToString();
           
            // At this point strYear is four characters long because of the prefix step above, for
            // example 2009.
            comboBoxYear.Text = strYear;

            // For example, a strMonth of 03 parses to 3, and the box then shows March.
            switch (month)
            {              
                case 1:
                    comboBoxMonth.Text = "January";
                    break;
                case 2:
                    comboBoxMonth.Text = "February";
                    break;
                case 3:
                    comboBoxMonth.Text = "March";
                    break;
                case 4:
                    comboBoxMonth.Text = "April";
                    break;
                case 5:
                    comboBoxMonth.Text = "May";
                    break;
                case 6:
                    comboBoxMonth.Text = "June";
                    break;
                case 7:
                    comboBoxMonth.Text = "July";
                    break;
                case 8:
                    comboBoxMonth.Text = "August";
                    break;
                case 9:
                    comboBoxMonth.Text = "September";
                    break;
                case 10:
                    comboBoxMonth.Text = "October";
                    break;
                case 11:
                    comboBoxMonth.Text = "November";
                    break;
                case 12:
                    comboBoxMonth.Text = "December";
                    break;
            }
        }

        /// <summary>
        /// Opens the user's manual at the path held in striniProperties[1] and reports a launch
        /// failure in an error box.
        /// </summary>
        private void usersManualToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // striniProperties must have at least two entries. Index 1 is read again on every
            // click, so a change to the array takes effect the next time the menu item is used.
            string strUsersManualPDFPath = striniProperties[1];

            try
            {
                // If the file is missing or the system cannot open it, Process.Start raises
                // Win32Exception, which the catch turns into an error box.
                System.Diagnostics.Process.Start(strUsersManualPDFPath);
            }
            catch (System.ComponentModel.Win32Exception w)
            {
                // The message appends the configured path so the user can see which location was
                // tried.
                MessageBox.Show(w.Message + ". Ensure that the following file directory exists: " + strUsersManualPDFPath, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // This occurs whenever data is ready on the UART<-- serialPortPowerTimer
        private void serialPortPowerTimer_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // receive sizes
            // The upper bound on bytes copied per event. Read never copies past the end of
            // byteReceiveBuffer.
            int nrOfBytesToRead = 164;

            // This runs on the thread the SerialPort raises DataReceived on, not the UI thread, so
            // the sleeps here do not freeze the window. For example, with intReceiveBufferOffset
            // at 100 and a 200-byte buffer, at most min(164, 100) = 100 bytes are copied, and the
            // offset then grows by the count Read actually returns.
            try
            {
                // Waiting 200 ms before reading lets more of the device's reply reach the port's
                // input buffer, so one Read call tends to collect more of it.
                Thread.Sleep(200);

                // Each event appends at intReceiveBufferOffset, so a reply split across two events
                // accumulates. ReceivePowerTimerData starts the next reply at offset 0 again.
                intReceiveBufferOffset += serialPortPowerTimer.Read(byteReceiveBuffer, intReceiveBufferOffset, Math.Min(nrOfBytesToRead, byteReceiveBuffer.Length - intReceiveBufferOffset));
                // The 500 ms pause holds this event thread after the read. Together with the 200
                // ms wait, each event takes at least 700 ms.
                Thread.Sleep(500);
            }
            catch
            {


            }
        }

        /// <summary>
        /// Advances the software clock held in strSeconds, strMinute and strHour by one second per
        /// tick and shows it in lblTimeResult. Only those three strings are written back. strYear,
        /// strMonth and strDay are parsed only to build the DateTime and keep their values.
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToInt16 turns a null string into 0 and throws FormatException for a
                // non-numeric one. FormatException is the one exception type the catch below
                // handles.
                int seconds = Convert.ToInt16(strSeconds);
                int minute = Convert.ToInt16(strMinute);
                int hours = Convert.ToInt16(strHour);
                int year = Convert.ToInt16(strYear);
                int month = Convert.ToInt16(strMonth);
                int day = Convert.ToInt16(strDay);

                // Carries ripple upward. For example, 23:59:59 gives seconds 60, which resets to 0
                // and raises minute to 60, which resets to 0 and raises hours to 24, which wraps
                // to 0, giving 00:00:00.
                seconds++;
                if (seconds >= 60)
                {
                    seconds = 0;
                    minute++;

                    if (minute >= 60)
                    {
                        minute = 0;
                        hours++;

                        if (hours >= 24)
                            hours = 0;

                    }

                }
                // The DateTime is built only for formatting. Its constructor checks every part and
                // throws ArgumentOutOfRangeException if one is out of range, so year, month and
                // day must form a real calendar date.
                DateTime t = new DateTime(year, month, day, hours, minute, seconds);
                
                // The T format is the current culture's long time pattern, so the text follows the
                // user's regional settings, for example 13:05:09 or 1:05:09 PM.
                lblTimeResult.Text = t.ToString("T");
                // Convert.ToString writes the values without padding, so 5 seconds is stored as 5,
                // not 05. Convert.ToInt16 reads both forms alike on the next tick.
                strSeconds = Convert.ToString(seconds);
                strMinute = Convert.ToString(minute);
                strHour = Convert.ToString(hours);
            }
            catch (FormatException f)
            {

                // The parse error's message is shown in the status strip and reused in the box
                // below.
                toolStripLabelDeviceStatusResult.Text = f.Message;

                // The timer is stopped before the message box because a Windows Forms timer keeps
                // ticking while a modal box pumps messages. Left running, it would raise further
                // error boxes on top of this one.
                Timer1.Enabled = false;

                MessageBox.Show(toolStripLabelDeviceStatusResult.Text + " Device connection lost. The application will now close.", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Closing the form after the user acknowledges the box ends the session once the
                // clock strings can no longer be parsed.
                this.Close();
            }

        }

        /// <summary>
        /// A one-shot handler: it calls ChooseThreads(1) and then disables Timer2, so it runs once
        /// each time the timer is enabled.
        /// </summary>
        private void Timer2_Tick(object sender, EventArgs e)
        {
            ChooseThreads(1);
            Timer2.Enabled = false;
        }

        /// <summary>
        /// This runs on every activation of the window, not only the first, so the two arrays are
        /// zeroed each time the form regains focus.
        /// </summary>
        private void FormPowerTimerGUI_Activated(object sender, EventArgs e)
        {

            uint i = 0;
            // Clears the first 2000 entries of Error_report and the first 100 of Version, so each
            // array needs at least that many elements.
            for (i = 0; i < 2000; i++)
                Error_report[i] = 0;

            i = 0;
            for (i = 0; i < 100; i++)
                Version[i] = 0;

            // FORM1_CREATE_FLAG guards one-time setup. The timer starts and the four action
            // buttons are disabled, and setting the flag to 1 stops later activations from
            // repeating this.
            if (FORM1_CREATE_FLAG == 0)
            {
                // Enabling Timer2 here defers ChooseThreads(1) to the timer's first tick, so it
                // runs after this Activated handler has returned rather than inside it.
                Timer2.Enabled = true;

                btnSend.Enabled = false;
                btnReset.Enabled = false;
                btnAdjustTime.Enabled = false;
                btnQuickSelect.Enabled = false;

                FORM1_CREATE_FLAG = 1;
            }
        }

        private void serialPortPowerTimer_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            
        }

        private void serialPortPowerTimer_PinChanged(object sender, SerialPinChangedEventArgs e)
        {
        }
    }
}

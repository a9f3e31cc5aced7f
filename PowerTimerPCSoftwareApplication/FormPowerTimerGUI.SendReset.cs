/*
 * Turns the on/off grid into data for the timer device, and clears the device schedule and the
 * grid on reset. The grid has seven rows of button cells, and each cell's background color holds
 * its state: green means on, any other color means off. The send handler walks the rows in order,
 * writes one 0 or 1 per cell into byteStatusArray, locks the controls and passes the work to
 * ChooseThreads(2). The reset handler writes charSendCmdReset over serialPortPowerTimer, then
 * zeroes byteStatusArray and paints every cell red. It uses strDeviceErrorMessage to decide
 * whether to clear the grid and whether to close the form.
 */
#region References
using System;
using System.Configuration.Install;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
#endregion

namespace PowerTimerPCSoftwareApplication
{
	public partial class FormPowerTimerGUI : Form
	{
		#region Methods

		/// <summary>
		/// Reads rows 0 through 6, each from its first column to its last, into byteStatusArray.
		/// The grid must have at least seven rows, and the array must hold at least 7 ×
		/// Columns.Count entries, or indexing throws. Each cell at index i of row r goes to array
		/// index r × Columns.Count + i. For example, with 24 columns, row 2, column 5 lands at
		/// index 53.
		/// </summary>
		private void btnSend_Click(System.Object sender, System.EventArgs e)
		{
			int intArrayColumnCounter = 0;
			int intArrayRowCounter = 0;
			// The array index is never reset between rows, so each row's values follow straight
			// after the previous row's.
			int intArraySubRowCounter = 0;

			// A disabled grid takes no clicks, so the colors read below stay fixed for this pass.
			// Nothing in this method enables the grid again.
			this.ConfigurationDataGridView.Enabled = false;

			for (int intCurrentColumnReadData = 0; intCurrentColumnReadData <= this.ConfigurationDataGridView.Columns.Count - 1; intCurrentColumnReadData++)
			{
				// The cast throws InvalidCastException if any cell in these rows is not a
				// DataGridViewButtonCell.
				DataGridViewButtonCell currentColumnCellsForRowReadData = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[intArrayRowCounter].Cells[intArrayColumnCounter];
				// Only a background equal to Color.Green counts as on. Red, an unset color or any
				// other value stores 0.
				if (currentColumnCellsForRowReadData.Style.BackColor == Color.Green)
				{
					this.byteStatusArray[intArraySubRowCounter] = 1;
					intArraySubRowCounter++;
				}
				else
				{
					this.byteStatusArray[intArraySubRowCounter] = 0;
					intArraySubRowCounter++;
				}
				intArrayColumnCounter++;
			}

			// The column index goes back to 0 for the next row, but intArraySubRowCounter carries
			// on from where row 0 ended.
			intArrayColumnCounter = 0;
			intArrayRowCounter = 1;
			for (int intCurrentColumnReadData = 0; intCurrentColumnReadData <= this.ConfigurationDataGridView.Columns.Count - 1; intCurrentColumnReadData++)
			{
				DataGridViewButtonCell currentColumnCellsForRowReadData = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[intArrayRowCounter].Cells[intArrayColumnCounter];
				if (currentColumnCellsForRowReadData.Style.BackColor == Color.Green)
				{
					this.byteStatusArray[intArraySubRowCounter] = 1;
					intArraySubRowCounter++;
				}
				else
				{
					this.byteStatusArray[intArraySubRowCounter] = 0;
					intArraySubRowCounter++;
				}
				intArrayColumnCounter++;
			}

			intArrayColumnCounter = 0;
			intArrayRowCounter = 2;
			for (int intCurrentColumnReadData = 0; intCurrentColumnReadData <= this.ConfigurationDataGridView.Columns.Count - 1; intCurrentColumnReadData++)
			{
				DataGridViewButtonCell currentColumnCellsForRowReadData = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[intArrayRowCounter].Cells[intArrayColumnCounter];
				if (currentColumnCellsForRowReadData.Style.BackColor == Color.Green)
				{
					this.byteStatusArray[intArraySubRowCounter] = 1;
					intArraySubRowCounter++;
				}
				else
				{
					this.byteStatusArray[intArraySubRowCounter] = 0;
					intArraySubRowCounter++;
				}
				intArrayColumnCounter++;
			}

			intArrayColumnCounter = 0;
			intArrayRowCounter = 3;
			for (int intCurrentColumnReadData = 0; intCurrentColumnReadData <= this.ConfigurationDataGridView.Columns.Count - 1; intCurrentColumnReadData++)
			{
				DataGridViewButtonCell currentColumnCellsForRowReadData = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[intArrayRowCounter].Cells[intArrayColumnCounter];
				if (currentColumnCellsForRowReadData.Style.BackColor == Color.Green)
				{
					this.byteStatusArray[intArraySubRowCounter] = 1;
					intArraySubRowCounter++;
				}
				else
				{
					this.byteStatusArray[intArraySubRowCounter] = 0;
					intArraySubRowCounter++;
				}
				intArrayColumnCounter++;
			}

			intArrayColumnCounter = 0;
			intArrayRowCounter = 4;
			for (int intCurrentColumnReadData = 0; intCurrentColumnReadData <= this.ConfigurationDataGridView.Columns.Count - 1; intCurrentColumnReadData++)
			{
				DataGridViewButtonCell currentColumnCellsForRowReadData = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[intArrayRowCounter].Cells[intArrayColumnCounter];
				if (currentColumnCellsForRowReadData.Style.BackColor == Color.Green)
				{
					this.byteStatusArray[intArraySubRowCounter] = 1;
					intArraySubRowCounter++;
				}
				else
				{
					this.byteStatusArray[intArraySubRowCounter] = 0;
					intArraySubRowCounter++;
				}
				intArrayColumnCounter++;
			}

			intArrayColumnCounter = 0;
			intArrayRowCounter = 5;
			for (int intCurrentColumnReadData = 0; intCurrentColumnReadData <= this.ConfigurationDataGridView.Columns.Count - 1; intCurrentColumnReadData++)
			{
				DataGridViewButtonCell currentColumnCellsForRowReadData = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[intArrayRowCounter].Cells[intArrayColumnCounter];
				if (currentColumnCellsForRowReadData.Style.BackColor == Color.Green)
				{
					this.byteStatusArray[intArraySubRowCounter] = 1;
					intArraySubRowCounter++;
				}
				else
				{
					this.byteStatusArray[intArraySubRowCounter] = 0;
					intArraySubRowCounter++;
				}
				intArrayColumnCounter++;
			}

			intArrayColumnCounter = 0;
			// Row 6 is the last row read. After it, intArraySubRowCounter equals 7 ×
			// Columns.Count.
			intArrayRowCounter = 6;
			for (int intCurrentColumnReadData = 0; intCurrentColumnReadData <= this.ConfigurationDataGridView.Columns.Count - 1; intCurrentColumnReadData++)
			{
				DataGridViewButtonCell currentColumnCellsForRowReadData = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[intArrayRowCounter].Cells[intArrayColumnCounter];
				if (currentColumnCellsForRowReadData.Style.BackColor == Color.Green)
				{
					this.byteStatusArray[intArraySubRowCounter] = 1;
					intArraySubRowCounter++;
				}
				else
				{
					this.byteStatusArray[intArraySubRowCounter] = 0;
					intArraySubRowCounter++;
				}
				intArrayColumnCounter++;
			}

			// The progress bar restarts at 0, and the four action buttons stay disabled while
			// ChooseThreads(2) runs. This method does not enable them again.
			this.toolStripProgressBarStatus.Value = 0;
			this.btnSend.Enabled = false;
			this.btnReset.Enabled = false;
			this.btnAdjustTime.Enabled = false;
			this.btnQuickSelect.Enabled = false;
			/* Thread(2) timetable configuration data sending activated */
			ChooseThreads(2);
		}

		
		/// <summary>
		/// Tells the device to clear its schedule, then blanks byteStatusArray and paints every
		/// grid cell red (off). The local state is cleared only when opening the port and the first
		/// write to it raised no exception.
		/// </summary>
		private void btnReset_Click(System.Object sender, System.EventArgs e)
		{
			// intArrayCounter stays 0 and is only the offset for Write, so the whole of
			// charSendCmdReset is sent from its first character.
			int intArrayCounter = 0;
			int intArrayRowCounter = 0;
			int intArrayColumnCounter = 0;
			int intArraySubRowCounter = 0;
			this.toolStripProgressBarStatus.Value = 0;

			// Clearing the flag first means a failure from an earlier click cannot block the reset
			// or close the form this time.
			this.strDeviceErrorMessage = "";

			// If the port is already open, it is reused without being opened again.
			try
			{
				/* Try to establish communication channel between PC and Arduino device */
				if (!this.serialPortPowerTimer.IsOpen)
				{
					/* Channel not yet established, so open the channel */
					this.serialPortPowerTimer.Open();
				}
				/* send data to the device */
				this.serialPortPowerTimer.Write(this.charSendCmdReset, intArrayCounter, this.charSendCmdReset.Length);
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is TimeoutException)
			{
				// Setting "Failed" is the only way the code below learns of the failure. Only
				// IOException, UnauthorizedAccessException and TimeoutException are caught here;
				// any other exception leaves the handler before the flag check.
				this.strDeviceErrorMessage = "Failed";
				MessageBox.Show((ex.Message + " Device connection lost. The application will now close."), "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// Both the array and the grid are cleared only after a successful first write.
			if (this.strDeviceErrorMessage != "Failed")
			{
				// Every entry of byteStatusArray is zeroed, even ones past the 7 × Columns.Count
				// that the send handler fills.
				for (intArraySubRowCounter = 0; intArraySubRowCounter <= this.byteStatusArray.Length - 1; intArraySubRowCounter++)
				{
					this.byteStatusArray[intArraySubRowCounter] = 0;
				}
				for (int intCurrentColumnReadData = 0; intCurrentColumnReadData <= this.ConfigurationDataGridView.Columns.Count - 1; intCurrentColumnReadData++)
				{
					DataGridViewButtonCell currentCellReadData = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[intArrayRowCounter].Cells[intArrayColumnCounter];
					// Setting SelectionBackColor as well keeps a selected cell red too. Because
					// btnSend_Click reads only BackColor, each of these cells becomes 0 on the
					// next send.
					ConfigurationDataGridView[intArrayColumnCounter, intArrayRowCounter].Style.BackColor = Color.Red;
					ConfigurationDataGridView[intArrayColumnCounter, intArrayRowCounter].Style.SelectionBackColor = Color.Red;
					ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
					intArrayColumnCounter++;
				}

				intArrayColumnCounter = 0;
				// Each following row resets the column index to 0 and paints that row the same
				// way, through row 6.
				intArrayRowCounter = 1;
				for (int intCurrentColumnReadData = 0; intCurrentColumnReadData <= this.ConfigurationDataGridView.Columns.Count - 1; intCurrentColumnReadData++)
				{
					DataGridViewButtonCell currentColumnCellsForRowReadData = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[intArrayRowCounter].Cells[intArrayColumnCounter];
					ConfigurationDataGridView[intArrayColumnCounter, intArrayRowCounter].Style.BackColor = Color.Red;
					ConfigurationDataGridView[intArrayColumnCounter, intArrayRowCounter].Style.SelectionBackColor = Color.Red;
					ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
					intArrayColumnCounter++;
				}

				intArrayColumnCounter = 0;
				intArrayRowCounter = 2;
				for (int intCurrentColumnReadData = 0; intCurrentColumnReadData <= this.ConfigurationDataGridView.Columns.Count - 1; intCurrentColumnReadData++)
				{
					DataGridViewButtonCell currentCellReadData = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[intArrayRowCounter].Cells[intArrayColumnCounter];
					ConfigurationDataGridView[intArrayColumnCounter, intArrayRowCounter].Style.BackColor = Color.Red;
					ConfigurationDataGridView[intArrayColumnCounter, intArrayRowCounter].Style.SelectionBackColor = Color.Red;
					ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
					intArrayColumnCounter++;
				}

				intArrayColumnCounter = 0;
				intArrayRowCounter = 3;
				for (int intCurrentColumnReadData = 0; intCurrentColumnReadData <= this.ConfigurationDataGridView.Columns.Count - 1; intCurrentColumnReadData++)
				{
					DataGridViewButtonCell currentColumnCellsForRowReadData = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[intArrayRowCounter].Cells[intArrayColumnCounter];
					ConfigurationDataGridView[intArrayColumnCounter, intArrayRowCounter].Style.BackColor = Color.Red;
					ConfigurationDataGridView[intArrayColumnCounter, intArrayRowCounter].Style.SelectionBackColor = Color.Red;
					ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
					intArrayColumnCounter++;
				}

				intArrayColumnCounter = 0;
				intArrayRowCounter = 4;
				for (int intCurrentColumnReadData = 0; intCurrentColumnReadData <= this.ConfigurationDataGridView.Columns.Count - 1; intCurrentColumnReadData++)
				{
					DataGridViewButtonCell currentCellReadData = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[intArrayRowCounter].Cells[intArrayColumnCounter];
					ConfigurationDataGridView[intArrayColumnCounter, intArrayRowCounter].Style.BackColor = Color.Red;
					ConfigurationDataGridView[intArrayColumnCounter, intArrayRowCounter].Style.SelectionBackColor = Color.Red;
					ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
					intArrayColumnCounter++;
				}

				intArrayColumnCounter = 0;
				intArrayRowCounter = 5;
				for (int intCurrentColumnReadData = 0; intCurrentColumnReadData <= this.ConfigurationDataGridView.Columns.Count - 1; intCurrentColumnReadData++)
				{
					DataGridViewButtonCell currentCellReadData = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[intArrayRowCounter].Cells[intArrayColumnCounter];
					ConfigurationDataGridView[intArrayColumnCounter, intArrayRowCounter].Style.BackColor = Color.Red;
					ConfigurationDataGridView[intArrayColumnCounter, intArrayRowCounter].Style.SelectionBackColor = Color.Red;
					ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
					intArrayColumnCounter++;
				}

				intArrayColumnCounter = 0;
				intArrayRowCounter = 6;
				for (int intCurrentColumnReadData = 0; intCurrentColumnReadData <= this.ConfigurationDataGridView.Columns.Count - 1; intCurrentColumnReadData++)
				{
					DataGridViewButtonCell currentColumnCellsForRowReadData = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[intArrayRowCounter].Cells[intArrayColumnCounter];
					ConfigurationDataGridView[intArrayColumnCounter, intArrayRowCounter].Style.BackColor = Color.Red;
					ConfigurationDataGridView[intArrayColumnCounter, intArrayRowCounter].Style.SelectionBackColor = Color.Red;
					ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
					intArrayColumnCounter++;
				}

				// The progress bar and status label change only on this path, after the grid is
				// repainted.
				this.toolStripProgressBarStatus.Value = 100;
				this.toolStripLabelDeviceStatusResult.Text = "TIMETABLE CONFIGURATION SETTINGS RESET";

				// The reset command is written a second time, after the local state has been
				// cleared.
				try
				{
					/* Try to establish communication channel between PC and Arduino device */
					if (!this.serialPortPowerTimer.IsOpen)
					{
						/* Channel not yet established, so open the channel */
						this.serialPortPowerTimer.Open();
					}
					/* send data to the device */
					this.serialPortPowerTimer.Write(this.charSendCmdReset, intArrayCounter, this.charSendCmdReset.Length);
				}
				catch (IOException ex)
				{
					// This catch leaves strDeviceErrorMessage as it was, so the check below does
					// not close the form after this error. Exception types other than IOException
					// are not caught here.
					MessageBox.Show((ex.Message + " Device connection lost. The application will now close."), "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			// Reached only when opening the port or the first write failed, after the message
			// above.
			if (this.strDeviceErrorMessage == "Failed")
			{
				// Closing the form follows the error message shown in the first catch block.
				this.Close();
			}
		}
		
		#endregion
	}
}

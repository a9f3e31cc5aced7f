using System;
using System.Drawing;
using System.Windows.Forms;

namespace PowerTimerPCSoftwareApplication
{
    public partial class FormPowerTimerGUI : Form
    {
        #region constants

        #endregion

        #region global variables

        #endregion

        #region process control

        #region class constructors

        #endregion

        #region event handlers 

        #endregion

        #region engine drop-down

        #endregion

        #region configuration data grid view
        /// <summary>
        /// Runs before the list commits the new check state, so e.NewValue is the state about to
        /// apply and the list's own checked items still show the old one. The column to recolour is
        /// chosen by checkedListBox1.SelectedIndex, and item N always maps to grid column N. For
        /// example, a selected index of 7 recolours column 7 in every row. Any index outside 0 to
        /// 23, including -1 when nothing is selected, matches no branch and leaves the grid
        /// untouched.
        /// </summary>
        private void checkedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // row walks down the grid in step with the loop counter trav. It is put back to 0
            // after every block, so any block that runs starts at the top row.
            Int32 row, column;
            row = 0;
            column = 0;

            // NewValue is a CheckState, and this compares its enum name, which is case-sensitive.
            // Only Checked takes the green, raised path. Both Unchecked and Indeterminate fall
            // through to the red, sunken path in the else branch.
            if ((e.NewValue).ToString() == "Checked")
            {
                // The blocks below are independent ifs with no else. SelectedIndex does not change
                // inside this handler, so at most one of them matches.
                if (checkedListBox1.SelectedIndex == 0)
                {
                    // Rows.Count is read on every pass. It includes the new-row placeholder when
                    // the grid shows one, so that row is coloured as well. With zero rows the loop
                    // body never runs, so neither the colours nor the grid's border style change.
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 0;
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        // The cast throws InvalidCastException unless every cell in the target
                        // column is a DataGridViewButtonCell. Reading Rows[row].Cells[column]
                        // throws ArgumentOutOfRangeException if the grid has fewer than column + 1
                        // columns. Either exception stops the colouring partway down the column.
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        // The grid indexer takes the column first and the row second, the reverse
                        // of Rows[row].Cells[column] above. Swapping them would colour a row
                        // instead of a column, or fail once row passes the column count.
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Green;
                        // SelectionBackColor is set along with BackColor so a selected cell in
                        // this column still shows green instead of the selection highlight.
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Green;
                        // CellBorderStyle belongs to the whole grid, not to this column. The last
                        // check or uncheck decides the border look of every cell, including
                        // columns coloured earlier. Setting it again on each row leaves the same
                        // value.
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
                        // After the loop, row equals Rows.Count. It must be reset before any later
                        // block indexes rows again.
                        row++;
                    }
                    // Resets the row counter so the state matches the start of the handler.
                    row = 0;
                }
                // Item 1 recolours column 1. This is the same steps as the column 0 block.
                if (checkedListBox1.SelectedIndex == 1)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 1;
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Green;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Green;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
                        row++;
                    }
                    row = 0;
                }
                // Item 2 recolours column 2. Each block after this follows the same pattern, with
                // the item index equal to the column index.
                if (checkedListBox1.SelectedIndex == 2)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 2;
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Green;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Green;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
                        row++;
                    }
                    row = 0;
                }
                // Item 7 recolours column 7.
                if (checkedListBox1.SelectedIndex == 7)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 7;
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Green;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Green;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
                        row++;
                    }
                    row = 0;
                }
                // Item 12 recolours column 12, halfway through the 24 slots.
                if (checkedListBox1.SelectedIndex == 12)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 12;
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Green;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Green;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
                        row++;
                    }
                    row = 0;
                }
                // Item 23 is the last hourly slot and needs a grid with at least 24 columns,
                // indexed 0 to 23. No branch handles an index above 23.
                if (checkedListBox1.SelectedIndex == 23)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 23;
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Green;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Green;
                        // This is the last grid-wide border assignment on the checked path. After
                        // checking any slot, every cell's border is raised until a later uncheck
                        // sinks them all.
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
                        row++;
                    }
                    row = 0;
                }
            }
            else
            {
                // This branch handles Unchecked and Indeterminate. It follows the same column
                // mapping as the checked branch but uses red and sunken borders. A column goes
                // back to red only when its own item is unchecked while selected.
                if (checkedListBox1.SelectedIndex == 0)
                {
                    // As on the checked path, an empty grid leaves both the colours and the border
                    // style as they were.
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 0;
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        // The same precondition applies here: every cell in the column must be a
                        // DataGridViewButtonCell, or the cast throws before this row is coloured.
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        // Column first, row second, matching the checked branch so both paths
                        // colour the same cells.
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Red;
                        // Keeps the red visible when a cell in this column is selected.
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Red;
                        // Sunken applies to the whole grid. Unchecking one slot also sinks the
                        // borders of columns that are still green.
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
                        // Keeps row in step with trav, so row reaches Rows.Count when the loop
                        // ends.
                        row++;
                    }
                    // Resets the row counter for any later block, as on the checked path.
                    row = 0;
                }
                // Item 1 turns column 1 red.
                if (checkedListBox1.SelectedIndex == 1)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 1;
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Red;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Red;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
                        row++;
                    }
                    row = 0;
                }
                // Item 2 turns column 2 red. The blocks below repeat this with the item index
                // equal to the column index.
                if (checkedListBox1.SelectedIndex == 2)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 2;
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Red;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Red;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
                        row++;
                    }
                    row = 0;
                }
                // Item 12 turns column 12 red.
                if (checkedListBox1.SelectedIndex == 12)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 12;
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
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
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Red;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Red;
                        ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
                        row++;
                    }
                    row = 0;
                }
                // Item 23 turns the last column red and needs at least 24 columns. No branch
                // handles an index above 23.
                if (checkedListBox1.SelectedIndex == 23)
                {
                    for (Int32 trav = 0; trav < ConfigurationDataGridView.Rows.Count; trav++)
                    {
                        column = 23;
                        DataGridViewButtonCell cell = new DataGridViewButtonCell();
                        cell = (DataGridViewButtonCell)ConfigurationDataGridView.Rows[row].Cells[column];
                        ConfigurationDataGridView[column, row].Style.BackColor = Color.Red;
                        ConfigurationDataGridView[column, row].Style.SelectionBackColor = Color.Red;
                        // This is the last grid-wide border assignment on the unchecked path.
                        // After unchecking any slot, every cell's border is sunken until a later
                        // check raises them all.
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

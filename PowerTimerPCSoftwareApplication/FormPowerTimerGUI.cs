using System;
using System.Drawing;
using System.Windows.Forms;

namespace PowerTimerPCSoftwareApplication
{
    /*------------------------------------------------------*/
    /* Summary   :  Main       : FormPowerTimerGUI Class                         */
    /* Inherits  :  System     : Form                                        */
    /*------------------------------------------------------*/
    public partial class FormPowerTimerGUI : Form
    {
        /*------------------------------------------------------------*/
        /* Summary   :  Method : SetupConfigurationDataGridView        */
        /* Parameters                                                 */ 
        /*           :  None                                          */ 
        /* Returns  :   None                                          */
        /*------------------------------------------------------------*/
        public void SetupConfigurationDataGridView()
        {
             // Builds the weekly grid with rows 0 to 6 for Sunday to Saturday. Every slot starts
             // red, and the grid is left disabled. The header and row code indexes rows 0 to 6
             // directly, so it expects the grid to hold no rows before this call.
             int Column;
             int Row;
             
           /* row headers of the dataGridView are the days of the week */
           this.ConfigurationDataGridView.Rows.Add(7);
           this.ConfigurationDataGridView.Rows[0].HeaderCell.Value = "Sunday";
           this.ConfigurationDataGridView.Rows[1].HeaderCell.Value = "Monday";
           this.ConfigurationDataGridView.Rows[2].HeaderCell.Value = "Tuesday";
           this.ConfigurationDataGridView.Rows[3].HeaderCell.Value = "Wednesday";
           this.ConfigurationDataGridView.Rows[4].HeaderCell.Value = "Thursday";
           this.ConfigurationDataGridView.Rows[5].HeaderCell.Value = "Friday";
           this.ConfigurationDataGridView.Rows[6].HeaderCell.Value = "Saturday";

           /* set the datagridview rows to red color backcolor */
           ConfigurationDataGridView.Rows[0].DefaultCellStyle.BackColor = Color.Red;
           ConfigurationDataGridView.Rows[1].DefaultCellStyle.BackColor = Color.Red;
           ConfigurationDataGridView.Rows[2].DefaultCellStyle.BackColor = Color.Red;
           ConfigurationDataGridView.Rows[3].DefaultCellStyle.BackColor = Color.Red;
           ConfigurationDataGridView.Rows[4].DefaultCellStyle.BackColor = Color.Red;
           ConfigurationDataGridView.Rows[5].DefaultCellStyle.BackColor = Color.Red;
           ConfigurationDataGridView.Rows[6].DefaultCellStyle.BackColor = Color.Red;

           /* disable datagridview rows and columns resizing capabilities*/
           this.ConfigurationDataGridView.AllowUserToResizeColumns = false;
           this.ConfigurationDataGridView.AllowUserToResizeRows = false;

           /* set the button cell's color to red on first row of the dataGridView */
           Column = 0;
           Row = 0;

           for (int ColumnCount = 0; ColumnCount < ConfigurationDataGridView.Columns.Count; ColumnCount++)
           {
               // The cast requires every column of the grid to be a button column. Any other
               // column type throws InvalidCastException here.
               DataGridViewButtonCell SetButtonColor = (DataGridViewButtonCell)((ConfigurationDataGridView.Rows[Row]).Cells[Column]);
               SetButtonColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
               // BackColor is the colour that CellContentClick later reads to decide the toggle,
               // so every slot must start at exactly Color.Red.
               ConfigurationDataGridView[Column, Row].Style.BackColor = Color.Red;
               // Giving the selection colour the same value as the back colour stops the selected
               // slot from showing the default highlight and hiding its red or green state.
               ConfigurationDataGridView[Column, Row].Style.SelectionBackColor = Color.Red;
               // This property applies to the whole grid, so setting it on each iteration leaves
               // the same result as setting it once.
               ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
               Column++;
           }
           /* Set the button cell's color to red on second row of the dataGridView */
           Column = 0;
           Row = 1;

           for (int ColumnCount = 0; ColumnCount < ConfigurationDataGridView.Columns.Count; ColumnCount++)
           {
               DataGridViewButtonCell SetButtonColor = (DataGridViewButtonCell)((ConfigurationDataGridView.Rows[Row]).Cells[Column]);
               SetButtonColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
               ConfigurationDataGridView[Column, Row].Style.BackColor = Color.Red;
               ConfigurationDataGridView[Column, Row].Style.SelectionBackColor = Color.Red;
               ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
               Column++;
           }
           /* Set the button cell's color to red on third row of the dataGridView */
           Column = 0;
           Row = 2;

           for (int ColumnCount = 0; ColumnCount < ConfigurationDataGridView.Columns.Count; ColumnCount++)
           {
               DataGridViewButtonCell SetButtonColor = (DataGridViewButtonCell)((ConfigurationDataGridView.Rows[Row]).Cells[Column]);
               SetButtonColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
               ConfigurationDataGridView[Column, Row].Style.BackColor = Color.Red;
               ConfigurationDataGridView[Column, Row].Style.SelectionBackColor = Color.Red;
               ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
               Column++;
           }
           /* Set the button cell's color to red on fourth row of the dataGridView */
           Column = 0;
           Row = 3;

           for (int ColumnCount = 0; ColumnCount < ConfigurationDataGridView.Columns.Count; ColumnCount++)
           {
               DataGridViewButtonCell SetButtonColor = (DataGridViewButtonCell)((ConfigurationDataGridView.Rows[Row]).Cells[Column]);
               SetButtonColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
               ConfigurationDataGridView[Column, Row].Style.BackColor = Color.Red;
               ConfigurationDataGridView[Column, Row].Style.SelectionBackColor = Color.Red;
               ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
               Column++;
           }
           /* Set the button cell's color to red on fifth row of the dataGridView */
           Column = 0;
           Row = 4;

           for (int ColumnCount = 0; ColumnCount < ConfigurationDataGridView.Columns.Count; ColumnCount++)
           {
               DataGridViewButtonCell SetButtonColor = (DataGridViewButtonCell)((ConfigurationDataGridView.Rows[Row]).Cells[Column]);
               SetButtonColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
               ConfigurationDataGridView[Column, Row].Style.BackColor = Color.Red;
               ConfigurationDataGridView[Column, Row].Style.SelectionBackColor = Color.Red;
               ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
               Column++;
           }
           /* Set the button cell's color to red on sixth row of the dataGridView */
           Column = 0;
           Row = 5;

           for (int ColumnCount = 0; ColumnCount < ConfigurationDataGridView.Columns.Count; ColumnCount++)
           {
               DataGridViewButtonCell SetButtonColor = (DataGridViewButtonCell)((ConfigurationDataGridView.Rows[Row]).Cells[Column]);
               SetButtonColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
               ConfigurationDataGridView[Column, Row].Style.BackColor = Color.Red;
               ConfigurationDataGridView[Column, Row].Style.SelectionBackColor = Color.Red;
               ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
               Column++;
           }
           /* Set the button cell's color to red on seventh row of the dataGridView */
           Column = 0;
           Row = 6;

           for (int ColumnCount = 0; ColumnCount < ConfigurationDataGridView.Columns.Count; ColumnCount++)
           {
               DataGridViewButtonCell SetButtonColor = (DataGridViewButtonCell)((ConfigurationDataGridView.Rows[Row]).Cells[Column]);
               SetButtonColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat; ;
               ConfigurationDataGridView[Column, Row].Style.BackColor = Color.Red;
               ConfigurationDataGridView[Column, Row].Style.SelectionBackColor = Color.Red;
               ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
               Column++;
           }
           /* set datagridview within this GUI disabled for preventing user to use it in the write mode settings */
           ConfigurationDataGridView.Enabled = false;

           /* eliminate 'blur' effect when the value of the cells are selected or set the BackColor color for any cell */
           ConfigurationDataGridView.DefaultCellStyle.SelectionBackColor = Color.Red;

           /* MS recommandation for cell's display setting */
           ConfigurationDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;

           /* Set the font for the headerrow to avoid the cut texts */
           ConfigurationDataGridView.ColumnHeadersDefaultCellStyle.Font = new Font(ConfigurationDataGridView.Font, System.Drawing.FontStyle.Regular);
           // The new style object replaces the whole column header style, so its 6-point font
           // overrides the font assigned on the line above.
           DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();

           dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular);
           this.ConfigurationDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;

           /* Set the font for the rowheader to avoid the cut texts */
           ConfigurationDataGridView.RowHeadersDefaultCellStyle.Font = new Font(ConfigurationDataGridView.Font, System.Drawing.FontStyle.Regular);
        }

        /*------------------------------------------------------------*/
        /* Summary   :   Event Handler: FormPowerTimerGUI_Load()        */
        /* Parameters                                                 */
        /*           :  sender        : object                        */
        /*           :  e             : EventArgs                     */
        /* Returns   :  none                                          */
        /*------------------------------------------------------------*/
        private void FormPowerTimerGUI_Load(object sender, EventArgs e)
        {
            /* initialize new object of the iniFileConfiguation Class within the namespace */
            iniFileConfiguration iniConfiguration = new iniFileConfiguration();

            // The path must be found before the properties can be read, because the read below
            // takes it as input.
            striniFilePath = iniConfiguration.SearchDeviceiniFile();
            striniProperties = iniConfiguration.GetDeviceiniFileProperties(striniFilePath);
            // Reads element 4 of the returned array, so the array must hold at least five entries,
            // or this throws IndexOutOfRangeException.
            strCurrentPCAppVersionResult = striniProperties[4];

            /* set every array index to an empty string */
            for (int ArrayIndex = 0; ArrayIndex < strarrayErrorCodes.Length; ArrayIndex++)
            {
                strarrayErrorCodes[ArrayIndex] = "";
            }
            intErrorCount = 0;

            /* call the SetupConfigurationDataGridView() method */
            SetupConfigurationDataGridView();

            /* set default width of the form and other necessary grids not to be seen until user selects the desired actions */
            this.gbAdjustTime.Visible = false;
            this.lblProgramStatus.Visible = false;
            this.lblProgramStatusMessage.Visible = false;
            // Fixed width of 857 pixels, which hides the areas that are only shown once the user
            // picks an action.
            this.Width = 857;

            // Reports the current network availability once. Then it subscribes, so later changes
            // are reported through DoAvailabilityChanged.
            ReportAvailability();
            NetworkStatus.AvailabilityChanged += new NetworkStatusChangedHandler(DoAvailabilityChanged);   
        }
        private void FormPowerTimerGUI_Shown(object sender, EventArgs e)
        {

        }
       /*------------------------------------------------------------*/
       /* Summary   :   Event Handler: exitToolStripMenuItem_Click()   */
       /* Parameters                                                 */
       /*           :  sender        : object                        */
       /*           :  e             : EventArgs                     */
       /* Returns   :  none                                          */
       /*------------------------------------------------------------*/
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /*----------------------------------------------------------------------------------*/
        /* Summary    :  Even Handler: ConfigurationDataGridView_CellContentClick()         */ 
        /* Parameters                                                                       */  
        /*            :  sender         : object                                            */ 
        /*            e                 : DataGridViewCellEventArgs                         */ 
        /*  Returns    :  none                                                              */
        /*-----------------------------------------------------------------------------------*/
        private void ConfigurationDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column and row are copied first so the colour updates below address the same cell
            // that the cast reads.
            int ColumnNumber = e.ColumnIndex;
            int RowNumber = e.RowIndex;

            /* check for the selected cell's validity i.e whether clicked on a valid cell or not */
            if (e.RowIndex != -1)
            {
                /* a ColumnIndex of -1 means the row header was clicked, not a cell */

                if (e.ColumnIndex == -1)
                {
                    return;
                }
            }
            else
            {
                return;
            }

            /* toggle the clicked button cell between red and green */
            // Same cast as in setup, so the clicked column must be a button column.
            DataGridViewButtonCell ObtainButtonColor = (DataGridViewButtonCell)((ConfigurationDataGridView.Rows[e.RowIndex]).Cells[e.ColumnIndex]);

            // Only an exact red counts as "off". Any other back colour, not just green, falls to
            // the else branch and becomes red.
            if ((ObtainButtonColor.Style.BackColor) == Color.Red)
            {
                ObtainButtonColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                // The colour is written both through the cell object and through the grid indexer.
                // Both address the same cell, so the next click reads green here.
                ObtainButtonColor.Style.BackColor = Color.Green;
                ConfigurationDataGridView[ColumnNumber, RowNumber].Style.BackColor = Color.Green;
                // The selection colour is kept equal to the new back colour so the just-clicked,
                // selected slot shows its new state at once.
                ConfigurationDataGridView[ColumnNumber, RowNumber].Style.SelectionBackColor = Color.Green;
            }
            else
            {
                ObtainButtonColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                ObtainButtonColor.Style.BackColor = Color.Red;
                // Setting the back colour to red again restores the value the red check above
                // tests for, so the slot toggles on the next click.
                ConfigurationDataGridView[ColumnNumber, RowNumber].Style.BackColor = Color.Red;
                ConfigurationDataGridView[ColumnNumber, RowNumber].Style.SelectionBackColor = Color.Red;
            }
        }
    }
}

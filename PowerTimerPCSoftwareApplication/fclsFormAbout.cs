using System.Drawing;
using System.Windows.Forms;

namespace PowerTimerPCSoftwareApplication
{
    /*------------------------------------------------------*/
    /* Summary   :  Main       : fclsFormAbout Class         */
    /* Inherits  :  System     : Form                        */
    /*------------------------------------------------------*/
    public class fclsFormAbout : Form
    {
        private Label lblProductName;
        private Label lblFirmwareVersion;
        private Label lblPCAppVersion;
        private Button btnOK;

        /*------------------------------------------------------------*/
        /* Summary   :  Constructor : fclsFormAbout                   */
        /* Parameters                                                 */
        /*           :  strFirmwareVersion : string                   */
        /*           :  strPCAppVersion    : string                   */
        /*------------------------------------------------------------*/
        public fclsFormAbout(string strFirmwareVersion, string strPCAppVersion)
        {
            // The layout uses fixed pixel positions inside the 310 x 140 client area. Labels run
            // from x 15 to 295.
            this.lblProductName = new Label();
            this.lblFirmwareVersion = new Label();
            this.lblPCAppVersion = new Label();
            this.btnOK = new Button();

            this.lblProductName.Location = new Point(15, 15);
            this.lblProductName.Size = new Size(280, 20);
            // The bold font is built from the form's font as it is at this point, so a later
            // change to this.Font does not reach this label.
            this.lblProductName.Font = new Font(this.Font, FontStyle.Bold);
            this.lblProductName.Text = "Power Timer PC Software Application";

            this.lblFirmwareVersion.Location = new Point(15, 45);
            this.lblFirmwareVersion.Size = new Size(280, 20);
            // Version strings are shown as given. A null only leaves the prefix, since string
            // concatenation treats null as empty.
            this.lblFirmwareVersion.Text = "Device firmware version: " + strFirmwareVersion;

            this.lblPCAppVersion.Location = new Point(15, 70);
            this.lblPCAppVersion.Size = new Size(280, 20);
            this.lblPCAppVersion.Text = "PC application version: " + strPCAppVersion;

            // x 110 with width 90 puts the button's centre at 155, half of the 310-pixel client
            // width.
            this.btnOK.Location = new Point(110, 100);
            this.btnOK.Size = new Size(90, 26);
            this.btnOK.Text = "OK";
            // With ShowDialog, pressing the button closes the form with OK. AcceptButton makes
            // Enter do the same.
            this.btnOK.DialogResult = DialogResult.OK;

            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(310, 140);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.lblFirmwareVersion);
            this.Controls.Add(this.lblPCAppVersion);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            // CenterParent takes effect when the form is shown with an owner.
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About Power Timer";
        }
    }
}

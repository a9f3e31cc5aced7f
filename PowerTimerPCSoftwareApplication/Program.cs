using System;
using System.Windows.Forms;

namespace PowerTimerPCSoftwareApplication
{
    /*------------------------------------------------------*/
    /* Summary   :  Main       : Program Class               */
    /*------------------------------------------------------*/
    static class Program
    {
        /// <summary>
        /// The main entry point of the PC software application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormPowerTimerGUI());
        }
    }
}

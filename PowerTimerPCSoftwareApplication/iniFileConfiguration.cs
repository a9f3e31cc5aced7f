using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace PowerTimerPCSoftwareApplication
{
    /*------------------------------------------------------*/
    /* Summary   :  Main       : iniFileConfiguration Class  */
    /*------------------------------------------------------*/
    public class iniFileConfiguration
    {
        /*------------------------------------------------------------*/
        /* Summary   :  Method : SearchDeviceiniFile                  */
        /* Parameters                                                 */
        /*           :  None                                          */
        /* Returns   :  path of DeviceConfiguration.ini beside the    */
        /*              exe, or null when the file is not there       */
        /*------------------------------------------------------------*/
        public string SearchDeviceiniFile()
        {
            string strDeviceiniFilePath = Path.Combine(Application.StartupPath, "DeviceConfiguration.ini");

            if (File.Exists(strDeviceiniFilePath))
            {
                return strDeviceiniFilePath;
            }
            return null;
        }

        /*------------------------------------------------------------*/
        /* Summary   :  Method : GetDeviceiniFileProperties           */
        /* Parameters                                                 */
        /*           :  striniFilePath : string                       */
        /* Returns   :  the values of the key=value lines in file     */
        /*              order, or 5 nulls when the path is null       */
        /*------------------------------------------------------------*/
        public string[] GetDeviceiniFileProperties(string striniFilePath)
        {
            List<string> strProperties = new List<string>();

            if (striniFilePath == null)
            {
                return new string[5];
            }
            foreach (string strLine in File.ReadAllLines(striniFilePath))
            {
                int intSeparator = strLine.IndexOf('=');

                if (intSeparator >= 0)
                {
                    strProperties.Add(strLine.Substring(intSeparator + 1).Trim());
                }
            }
            return strProperties.ToArray();
        }
    }
}

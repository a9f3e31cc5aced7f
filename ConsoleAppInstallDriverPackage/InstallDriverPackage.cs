using System;
using System.Diagnostics;
using System.Threading;

namespace ConsoleAppInstallDriverPackage
{
    class InstallDriverPackage
    {
        /// <summary>
        /// Arguments are ignored; the driver folder is fixed relative to the Program Files install
        /// path.
        /// </summary>
        static void Main(string[] args)
        {
            try
            {
                //======================================================================
                // PRODUCT DESCRIPTION INFORMATION
                //======================================================================

                Console.ForegroundColor = ConsoleColor.White;
                Console.WriteLine("PRODUCT NAME          : Power Timer\r");
                Console.WriteLine("SOFTWARE APPLICATION  : USB Driver Package Pre-Installer\r");
                Console.WriteLine("SUPPORTED OS PLATFORMS: 32-Bit and 64-Bit Driver Support\r\n");
                // The four-second pause leaves the product details on screen before the paths and
                // results are written.
                Thread.Sleep(4000);

                //======================================================================
                // RETRIEVE THE DIRECTORY INSTALLATION PATHS
                //======================================================================

                String InstallPathPF32 = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\Power Timer";
                // ProgramFilesX86 is used for the 64-bit branch because the application is
                // installed into "Program Files (x86)"; on a 32-bit Windows this folder value is
                // the same as ProgramFiles.
                String InstallPathPF64 = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + @"\Power Timer";
                Console.WriteLine("PROGRAM FILES DIRECTORY: " + InstallPathPF32);
                Console.WriteLine("PROGRAM FILES (X86) DIRECTORY: " + InstallPathPF64);

                //======================================================================
                // PRE-INSTALLS THE DEVICE INTERFACE USB DRIVERS INTO THE DRIVERSTORE.
                // BECAUSE PTDELAYSW1 WILL BE INSTALLED INTO THE "Program Files (x86)"
                // DIRECTORY, THE OPERATING SYSTEM MUST BE DETECTED FIRST TO ENSURE
                // CORRECT INSTALLATION FOR INSTALLING 32-BIT AND/OR 64-BIT DRIVERS.
                //======================================================================

                // Is64BitOperatingSystem reports the OS, not this process, so a 32-bit build
                // running under WOW64 still selects the 64-bit drivers.
                bool Is64BitOS = System.Environment.Is64BitOperatingSystem;

                if (Is64BitOS)
                {
                    //------------------------------------------------------------------
                    // SET THE 64-BIT DRIVER INSTALLATION PATH
                    //------------------------------------------------------------------

                    String DPInstPath = InstallPathPF64 + @"\DeviceUSBDrivers\Driver64\DPInst.exe";
                    // This prints True in this branch and False in the other.
                    Console.WriteLine("64-BIT OPERATING SYSTEM: " + Is64BitOS);
                    Console.WriteLine("64-BIT DRIVER PACKAGE INSTALLATION:\r\n" + DPInstPath + "\r\n");

                    //------------------------------------------------------------------
                    // LAUNCH & PERFORM THE 64-BIT DPInst.exe APPLICATION
                    //------------------------------------------------------------------

                    Process.Start(DPInstPath);
                    Console.ForegroundColor = ConsoleColor.DarkGreen;
                    Console.WriteLine("64-Bit DPInst.exe application launched...\r");
                    Console.WriteLine("64-BIT OPERATING SYSTEM PLATFORM CONFIGURATION PERFORMED WITH NO ERRORS.\r\n");
                    Console.ForegroundColor = ConsoleColor.White;
                    Console.WriteLine("Closing ConsoleAppInstallDriverPackage.exe...\r\n");
                }
                else
                {
                    //------------------------------------------------------------------
                    // ELSE SET THE 32-BIT DRIVER INSTALLATION PATH
                    //------------------------------------------------------------------
                    String DPInstPath = InstallPathPF32 + @"\DeviceUSBDrivers\Driver32\DPInst.exe";
                    Console.WriteLine("64-BIT OPERATING SYSTEM: " + Is64BitOS);
                    Console.WriteLine("32-BIT DRIVER PACKAGE INSTALLATION:\r\n" + DPInstPath + "\r\n");

                    //------------------------------------------------------------------
                    // LAUNCH & PERFORM THE 32-BIT DPInst.exe APPLICATION
                    //------------------------------------------------------------------

                    Process.Start(DPInstPath);
                    Console.ForegroundColor = ConsoleColor.DarkGreen;
                    Console.WriteLine("32-Bit DPInst.exe application launched...\r");
                    Console.WriteLine("32-BIT OPERATING SYSTEM PLATFORM CONFIGURATION PERFORMED WITH NO ERRORS.\r\n");
                    Console.ForegroundColor = ConsoleColor.White;
                    Console.WriteLine("Closing ConsoleAppInstallDriverPackage.exe...\r\n");
                }
            }
            catch (Exception e)
            {
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine("DEVICE USB DRIVER PRE-INSTALLATION ERROR:\r");
                // Only the message is shown, without the exception type or stack trace.
                Console.WriteLine(e.Message + ".\r\n");
                Console.ForegroundColor = ConsoleColor.White;
                Console.WriteLine("<ENTER>: Close Application\r\n");
                Console.ReadLine();
            }
        }
    }
}

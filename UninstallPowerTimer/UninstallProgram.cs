/*
 * Runs Windows Installer to uninstall one package with basic progress UI, waits for it to finish,
 * and shows any launch error until Enter is pressed.
 */
using System;
using System.Diagnostics;

namespace UninstallPowerTimer
{
    class UninstallProgram
    {
        static void Main(string[] args)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = "MsiExec.exe";
            // /x removes the package with this product code; /qb shows basic progress without
            // prompts.
            startInfo.Arguments = "/x{944E698A-F848-4508-B1A6-549D502E4CED} /qb";
            startInfo.RedirectStandardOutput = false;
            startInfo.UseShellExecute = false;
            try
            {
                using (Process process = Process.Start(startInfo))
                {
                    process.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.ReadLine();
            }
        }
    }
}

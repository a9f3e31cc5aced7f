/*
 * Starts the two console programs as child processes, either through start.sh with bash or
 * directly under mono, and checks their collected console output. RunToEnd waits for a program to
 * exit, while RunUntilEnter first proves the program is blocked on its Enter prompt, then answers
 * it and waits. Tests that start a program directly give it a PATH limited to the system bin
 * directories, so the programs it would launch are not found and its error branch is taken.
 */
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;

namespace PowerTimer.Tests
{
    /// <summary>
    /// The uninstaller and the driver pre-installer, started as the README starts them.
    /// </summary>
    public class ConsoleProgramTests
    {
        const string strNoStandIns = "/usr/local/bin:/usr/bin:/bin";

        /// <summary>
        /// The 30 s bounded wait fails the test on a hang. The second, unbounded WaitForExit then
        /// waits for the redirected output readers to finish, so the returned text holds every
        /// line.
        /// </summary>
        static string RunToEnd(Process process, StringBuilder sbOutput)
        {
            Assert.True(process.WaitForExit(30000));
            process.WaitForExit();
            return sbOutput.ToString();
        }

        /// <summary>
        /// The program must still be waiting for Enter, then end once it has it.
        /// </summary>
        static string RunUntilEnter(Process process, StringBuilder sbOutput)
        {
            // Six seconds gives the program time to print and reach its prompt; if it had already
            // exited, it never waited for Enter and the assert fails.
            Thread.Sleep(6000);
            Assert.False(process.HasExited);
            process.StandardInput.WriteLine();
            return RunToEnd(process, sbOutput);
        }

        [Fact]
        public void Uninstall_RemovesTheProductThroughTheWindowsInstaller()
        {
            StringBuilder sbOutput = new StringBuilder();
            string strOutput = RunToEnd(TestSupport.Start("bash", "start.sh uninstall", sbOutput), sbOutput);

            Assert.Contains("MsiExec.exe stand-in: /x{944E698A-F848-4508-B1A6-549D502E4CED} /qb", strOutput);
        }

        [Fact]
        public void Uninstall_WithoutTheWindowsInstaller_PrintsWhyAndWaitsForEnter()
        {
            StringBuilder sbOutput = new StringBuilder();
            // The error must name MsiExec.exe, and no line from a launched program may appear.
            string strOutput = RunUntilEnter(TestSupport.Start("mono", TestSupport.Exe("UninstallPowerTimer", "UninstallPowerTimer"), sbOutput, strNoStandIns), sbOutput);

            Assert.Contains("MsiExec.exe", strOutput);
            Assert.DoesNotContain("stand-in", strOutput);
        }

        [Fact]
        public void DriverPreInstall_StartsThe64BitDriverInstaller()
        {
            StringBuilder sbOutput = new StringBuilder();
            string strOutput = RunToEnd(TestSupport.Start("bash", "start.sh driver", sbOutput), sbOutput);

            Assert.Contains("PRODUCT NAME          : Power Timer", strOutput);
            Assert.Contains("64-BIT OPERATING SYSTEM: True", strOutput);
            Assert.Contains("64-Bit DPInst.exe application launched...", strOutput);
            // The driver installer is a separate process whose line can arrive after its starter
            // exits, so this reads the live builder a second later instead of strOutput.
            Thread.Sleep(1000);
            Assert.Contains("DPInst.exe stand-in: installing the drivers in /Power Timer/DeviceUSBDrivers/Driver64", sbOutput.ToString());
        }

        [Fact]
        public void DriverPreInstall_WithoutTheDriverInstaller_PrintsTheErrorAndWaitsForEnter()
        {
            // Removes any /Power Timer tree left by an earlier test, so the program runs without
            // it.
            if (Directory.Exists("/Power Timer"))
            {
                Directory.Delete("/Power Timer", true);
            }
            StringBuilder sbOutput = new StringBuilder();
            string strOutput = RunUntilEnter(TestSupport.Start("mono", TestSupport.Exe("ConsoleAppInstallDriverPackage", "ConsoleAppInstallDriverPackage"), sbOutput, strNoStandIns), sbOutput);

            Assert.Contains("DEVICE USB DRIVER PRE-INSTALLATION ERROR:", strOutput);
            Assert.Contains("<ENTER>: Close Application", strOutput);
            Assert.DoesNotContain("launched", strOutput);
        }
    }
}

/*
 * Starts child processes with their output captured, reaches the form's private fields and methods
 * by reflection, and pumps the WinForms message queue while a test waits. It also answers dialogs
 * by pressing named buttons and links a pseudo-terminal to /dev/ttyUSB0 for the device program.
 * The tests run one at a time because they share the display and that serial path. Form updates,
 * timer ticks and dialog answers happen while a test waits in WaitFor, which calls
 * Application.DoEvents.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PowerTimerPCSoftwareApplication;
using Xunit;

// One X display and serial device for all tests: run them one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PowerTimer.Tests
{
    /// <summary>
    /// Runs programs, reaches the form's private members and pumps its message queue.
    /// </summary>
    static class TestSupport
    {
        public static readonly string strRoot = FindRoot();

        static string FindRoot()
        {
            string strDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up one folder at a time from the test binaries until PowerTimer.sln is found.
            // Trimming the slash first makes GetDirectoryName drop the last folder instead of only
            // the separator.
            while (!File.Exists(Path.Combine(strDirectory, "PowerTimer.sln")))
            {
                strDirectory = Path.GetDirectoryName(strDirectory.TrimEnd('/'));
            }
            return strDirectory;
        }

        /// <summary>
        /// Starts a program with its output (stdout and stderr) collected into sbOutput.
        /// </summary>
        public static Process Start(string strFileName, string strArguments, StringBuilder sbOutput, string strPath = null)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo(strFileName, strArguments);
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardInput = true;
            startInfo.RedirectStandardOutput = true;
            startInfo.RedirectStandardError = true;
            // Children start in the repository root, so start.sh and relative paths resolve there.
            startInfo.WorkingDirectory = strRoot;
            startInfo.EnvironmentVariables["MONO_IOMAP"] = "all";
            if (strPath != null)
            {
                startInfo.EnvironmentVariables["PATH"] = strPath;
            }
            Process process = new Process();
            process.StartInfo = startInfo;
            // Output and error lines arrive on different threads, so appends lock the builder, and
            // DeviceOutput takes the same lock to read. The null line marks the end of a stream
            // and is skipped.
            DataReceivedEventHandler collect = (sender, e) => { if (e.Data != null) lock (sbOutput) sbOutput.AppendLine(e.Data); };
            process.OutputDataReceived += collect;
            process.ErrorDataReceived += collect;
            process.Start();
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            return process;
        }

        public static string Exe(string strFolder, string strName)
        {
            return Path.Combine(strRoot, strFolder, "bin", "Debug", "net48", strName + ".exe");
        }

        public static void WaitFor(Func<bool> condition, int intSeconds = 20)
        {
            DateTime dtEnd = DateTime.Now.AddSeconds(intSeconds);
            // Checks the condition, fails once the deadline has passed, and otherwise pumps
            // messages and sleeps 20 ms; with the default 20 s that is about a thousand checks.
            while (!condition())
            {
                Assert.True(DateTime.Now < dtEnd, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static object Call(object target, string strMethod, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(strMethod, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the method's own exception so tests see its type, such as
                // FormatException, instead of the reflection wrapper.
                throw ex.InnerException;
            }
        }

        public static T Get<T>(object target, string strField)
        {
            // Only non-public instance fields are looked up. The value is returned as it is, so a
            // returned array is the form's own.
            return (T)target.GetType().GetField(strField, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        public static void Set(object target, string strField, object value)
        {
            target.GetType().GetField(strField, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }

        /// <summary>
        /// The form shown as the program shows it, its settings taken from the DeviceConfiguration.ini
        /// that ships with it (the test host's own folder has none). Unless bConnect, the first
        /// activation does not start the connection (Timer2).
        /// </summary>
        public static FormPowerTimerGUI LoadedForm(bool bConnect = false)
        {
            FormPowerTimerGUI form = new FormPowerTimerGUI();
            // The flag must be set before Show, because the first activation reads it.
            Set(form, "FORM1_CREATE_FLAG", bConnect ? 0 : 1);
            form.Show();
            string[] striniProperties = new iniFileConfiguration().GetDeviceiniFileProperties(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DeviceConfiguration.ini"));
            // Replaces the five empty settings the form read from the test host's folder with the
            // shipped ini's values; index 4 also becomes the current application version.
            Set(form, "striniProperties", striniProperties);
            Set(form, "strCurrentPCAppVersionResult", striniProperties[4]);
            return form;
        }

        /// <summary>
        /// Answers the dialogs that the UI thread opens, in order: for each, the text of the
        /// button to press. The texts of the dialogs are collected in the returned list.
        /// </summary>
        public static List<string> AnswerDialogs(params string[] strAnswers)
        {
            List<string> strDialogs = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            // A WinForms timer ticks on the UI thread only while messages are pumped, either by
            // WaitFor or by a modal dialog's own loop.
            timer.Interval = 200;
            timer.Tick += (sender, e) =>
            {
                foreach (Form dialog in Application.OpenForms)
                {
                    // Skips the main form, hidden forms, and any dialog beyond the given answers.
                    if (dialog is FormPowerTimerGUI || !dialog.Visible || strDialogs.Count >= strAnswers.Length)
                    {
                        continue;
                    }
                    StringBuilder sbText = new StringBuilder(dialog.Text);
                    // Private string fields declared on the dialog's own type are appended, so
                    // text the dialog keeps in them is collected too.
                    foreach (FieldInfo field in dialog.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (field.FieldType == typeof(string))
                        {
                            sbText.Append("|" + field.GetValue(dialog));
                        }
                    }
                    Button buttonAnswer = null;
                    foreach (Control control in dialog.Controls)
                    {
                        sbText.Append("|" + control.Text);
                        if (control is Button && control.Text == strAnswers[strDialogs.Count])
                        {
                            buttonAnswer = (Button)control;
                        }
                    }
                    strDialogs.Add(sbText.ToString());
                    // The timer stops after the last answer, and each tick answers at most one
                    // dialog.
                    if (strDialogs.Count == strAnswers.Length)
                    {
                        timer.Stop();
                    }
                    buttonAnswer.PerformClick();
                    return;
                }
            };
            timer.Start();
            return strDialogs;
        }
    }

    /// <summary>
    /// The device stand-in on a pseudo-terminal linked as /dev/ttyUSB0, as start.sh makes it.
    /// </summary>
    public class DeviceFixture : IDisposable
    {
        /// <summary>
        /// Named by process id, so test runs in different processes do not share a folder.
        /// </summary>
        readonly string strRun = Path.Combine(Path.GetTempPath(), "powertimer-test-" + Process.GetCurrentProcess().Id);
        readonly Process socat;
        readonly Process device;
        public readonly StringBuilder sbDeviceOutput = new StringBuilder();

        public DeviceFixture()
        {
            Directory.CreateDirectory(strRun);
            // socat links one end of a raw pty pair with echo off as /dev/ttyUSB0 for the form,
            // and the other end under strRun for the device program.
            socat = TestSupport.Start("socat", "pty,raw,echo=0,link=/dev/ttyUSB0 pty,raw,echo=0,link=" + strRun + "/device", new StringBuilder());
            TestSupport.WaitFor(() => File.Exists(strRun + "/device"));
            device = TestSupport.Start("mono", TestSupport.Exe("stubs/PowerTimerDevice", "PowerTimerDevice") + " --port " + strRun + "/device", sbDeviceOutput);
            // Waits until the device program prints READY, so no form opens the port before the
            // device is listening.
            TestSupport.WaitFor(() => DeviceOutput().Contains("READY"));
        }

        public string DeviceOutput()
        {
            lock (sbDeviceOutput)
            {
                return sbDeviceOutput.ToString();
            }
        }

        public void Dispose()
        {
            device.Kill();
            socat.Kill();
            // socat is waited on before its run folder, which holds its link, is deleted.
            socat.WaitForExit();
            Directory.Delete(strRun, true);
        }
    }
}

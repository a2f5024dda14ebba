using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TALNENIX.Management;
using TALNENIX.Management.Properties;
using Xunit;

namespace TALNENIX.Tests
{
    public class HelpMenuTests : IDisposable
    {
        const string NewVersionAvailable = "A new update is available, do you want to download and install this new update?";
        const string NoNewVersionAvailable = "No new version available, you already have the latest version installed.";
        const string NoLicensePresent = "No valid license present, please update your license key to be able to use the studio.";

        readonly List<Process> standIns = new List<Process>();
        readonly List<string> messages = new List<string>();

        public HelpMenuTests()
        {
            TestHome.Create();
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        public void Dispose()
        {
            foreach (Process standIn in standIns)
            {
                standIn.Kill();
                standIn.WaitForExit();
            }
        }

        /// <summary>
        /// Starts a stand-in (built next to the tests) on a free loopback port and gives its address
        /// </summary>
        string StartStandIn(string name, string arguments)
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + ".exe");
            Process standIn = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} {2}", exe, port, arguments)) { UseShellExecute = false, RedirectStandardOutput = true });
            standIns.Add(standIn);
            standIn.StandardOutput.ReadLine();
            return "http://127.0.0.1:" + port + "/";
        }

        /// <summary>
        /// Runs the action and then the message loop until it is done, answering the dialogs that open:
        /// a message box is recorded and answered No, the licence key form gets a key
        /// </summary>
        void AnswerDialogs(Action action, Func<bool> done)
        {
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (form is LicenseKeyForm)
                        {
                            form.Controls.OfType<TextBox>().Single().Text = "ABCD-EFGH-1234";
                            form.DialogResult = DialogResult.OK;
                        }
                        else if (form.GetType().Name == "MessageBoxForm")
                        {
                            messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                            form.DialogResult = DialogResult.No;
                        }
                    }
                };
                timer.Start();
                action();
                DateTime end = DateTime.Now.AddSeconds(20);
                while (!done() && DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }
        }

        [Fact]
        public void CheckUpdatesOffersTheNewerVersionOfTheUpdateService()
        {
            Settings.Default.UpdateServiceUrl = StartStandIn("updateserver", "1.3.0") + "CodeGenius.asmx";

            AnswerDialogs(() => CheckUpdatesForm.CheckUpdates(null, "1.2.9+abc"), () => messages.Count > 0);

            Assert.Equal(new[] { NewVersionAvailable }, messages);
        }

        [Fact]
        public void CheckUpdatesSaysSoWhenThereIsNoNewerVersion()
        {
            Settings.Default.UpdateServiceUrl = StartStandIn("updateserver", "1.3.0") + "CodeGenius.asmx";

            AnswerDialogs(() => CheckUpdatesForm.CheckUpdates(null, "1.3.0"), () => messages.Count > 0);
            AnswerDialogs(() => CheckUpdatesForm.AutoCheckUpdates("1.3.0"), () => true);

            Assert.Equal(new[] { NoNewVersionAvailable }, messages);
        }

        [Fact]
        public void RefusedLicenceLeavesTheProItemsLocked()
        {
            Settings.Default.LicenseServiceUrl = StartStandIn("licenseserver", "") + "License";
            Exception refused = null;
            bool pro = true;

            AnswerDialogs(() => refused = Record.Exception(() => LicenseManager.Instance.ConfirmLicense()), () => true);
            AnswerDialogs(() => pro = LicenseManager.Instance.CheckLicense(null), () => true);

            Assert.Equal(NoLicensePresent, refused.Message);
            Assert.False(AppHelper.IsPro);
            Assert.False(pro);
            Assert.Equal(new[] { NoLicensePresent }, messages);
        }
    }
}

using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TALNENIX.Management;
using Xunit;

namespace TALNENIX.Tests
{
    public class FileToolsTests
    {
        public FileToolsTests()
        {
            TestHome.Create();
            SettingsManager.Instance.LoadSettings();
        }

        // One object line of a .fob header: 79 characters, a line break, 80 characters (161 bytes)
        static byte[] FobRecord(string type, int id, string name, string date, int size, string version)
        {
            string line = type.PadRight(10) + id.ToString().PadLeft(10) + " " + name.PadRight(33) + " " + date.PadRight(14) + " "
                          + "12:00:00".PadRight(18) + " " + size.ToString().PadLeft(10) + " " + version;
            line = line.PadRight(157) + "\r\n";
            return Encoding.UTF8.GetBytes(line.Substring(0, 79) + "\r\n" + line.Substring(79));
        }

        static string ObjectFile(string name, params byte[][] records)
        {
            byte[] end = new byte[161];
            end[0] = 26;
            end[1] = 26;
            return TestHome.TempFile(name, records.SelectMany(r => r).Concat(end).ToArray());
        }

        static ListView ListOf(Form form)
        {
            return form.Controls.OfType<ListView>().Single();
        }

        [Fact]
        public void EulaIsShownUntilAcceptedOnce()
        {
            int shown = 0;
            DialogResult answer = DialogResult.Cancel;
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (EulaForm form in Application.OpenForms.OfType<EulaForm>().ToList())
                    {
                        shown++;
                        form.DialogResult = answer;
                    }
                };
                timer.Start();

                Assert.False(FormFactory.ShowEula());
                answer = DialogResult.OK;
                Assert.True(FormFactory.ShowEula());
                Assert.True(FormFactory.ShowEula());
            }
            Assert.Equal(2, shown);
        }

        [Fact]
        public void SplitThenJoinGivesBackTheObjects()
        {
            SettingsManager.Instance.App.JoinSplitFileName = "{0} {1}.txt";
            string table = "OBJECT Table 18 Customer\r\n{\r\n  PROPERTIES\r\n  {\r\n  }\r\n}\r\n";
            string codeunit = "OBJECT Codeunit 80 Sales-Post\r\n{\r\n  CODE\r\n  {\r\n    BEGIN\r\n    END.\r\n  }\r\n}\r\n";
            string file = TestHome.TempFile("All.txt", Encoding.UTF8.GetBytes(table + codeunit));
            string folder = Path.Combine(Path.GetDirectoryName(file), "All");

            FileHelper.SplitFile(file);
            Assert.Equal(table, File.ReadAllText(Path.Combine(folder, "Table 18.txt")));
            Assert.Equal(codeunit, File.ReadAllText(Path.Combine(folder, "Codeunit 80.txt")));

            FileHelper.JoinFiles(folder);
            Assert.Equal(codeunit + table, File.ReadAllText(Path.Combine(folder, "All.txt")));
        }

        [Fact]
        public void CompareColoursNewerOlderMissingAndDifferentObjects()
        {
            SettingsManager.Instance.App.NewerColor = Color.Red;
            SettingsManager.Instance.App.OlderColor = Color.Green;
            SettingsManager.Instance.App.NotPresentColor = Color.Gray;
            SettingsManager.Instance.App.DifferentColor = Color.Blue;
            string left = ObjectFile("left.fob",
                FobRecord("Table", 1, "Newer", "2016-01-02", 10, "V1"),
                FobRecord("Table", 2, "Older", "2016-01-01", 10, "V1"),
                FobRecord("Table", 3, "Missing", "2016-01-01", 10, "V1"),
                FobRecord("Table", 4, "Different", "2016-01-01", 10, "V1"),
                FobRecord("Table", 5, "Same", "2016-01-01", 10, "V1"));
            string right = ObjectFile("right.fob",
                FobRecord("Table", 1, "Newer", "2016-01-01", 10, "V1"),
                FobRecord("Table", 2, "Older", "2016-01-02", 10, "V1"),
                FobRecord("Table", 4, "Different", "2016-01-01", 10, "V2"),
                FobRecord("Table", 5, "Same", "2016-01-01", 10, "V1"));

            ListView list = ListOf(FormFactory.CreateCompare(left, right));

            Assert.Equal(new[] { "Newer", "Older", "Missing", "Different", "Same" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
            Assert.Equal(new[] { Color.Red, Color.Green, Color.Gray, Color.Blue, SystemColors.WindowText }.Select(c => c.ToArgb()),
                list.Items.Cast<ListViewItem>().Select(i => i.ForeColor.ToArgb()));
        }

        [Fact]
        public void DirectoryCompareRunsTheCompareProgramOnTwoFolders()
        {
            string record = Path.Combine(Path.GetTempPath(), "talnenix-compare-" + Guid.NewGuid().ToString("N") + ".txt");
            string program = TestHome.TempFile("compare.sh", Encoding.ASCII.GetBytes("#!/bin/sh\necho \"$@\" > " + record + ".tmp && mv " + record + ".tmp " + record + "\n"));
            Process.Start("chmod", "+x " + program).WaitForExit();
            SettingsManager.Instance.App.CompareFileName = program;
            SettingsManager.Instance.App.Arguments = "/r \"{0}\" \"{1}\"";

            FileHelper.CompareDirectories("/left", "/right");

            for (int i = 0; i < 100 && !File.Exists(record); i++)
                Thread.Sleep(50);
            Assert.Equal("/r /left /right\n", File.ReadAllText(record));
        }

        [Fact]
        public void ObjectViewerListsTheObjectsOfAFile()
        {
            string file = ObjectFile("objects.fob",
                FobRecord("Table", 18, "Customer", "2015-01-02", 4500, "NAVW18.00"),
                FobRecord("Codeunit", 80, "Sales-Post", "2016-03-04", 9000, "NAVW19.00"));

            ListView list = ListOf(FormFactory.CreateObjectFileForm(file));

            Assert.Equal(2, list.Items.Count);
            Assert.Equal(new[] { "Table", "18", "Customer", new DateTime(2015, 1, 2, 12, 0, 0).ToString(), "4500", "NAVW18.00" },
                list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            Assert.Equal("Sales-Post", list.Items[1].SubItems[2].Text);
        }
    }
}

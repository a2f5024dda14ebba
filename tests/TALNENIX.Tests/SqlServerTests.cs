using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using TALNENIX.Management;
using Xunit;

namespace TALNENIX.Tests
{
    public class SqlServerTests : IDisposable
    {
        const string Database = @"CREATE TABLE [Object] ([Type] INT, [ID] INT, [Name] NVARCHAR(30), [Date] DATETIME, [Time] DATETIME, [Modified] INT, [Compiled] INT, [BLOB Size] INT, [Version List] NVARCHAR(80));
            INSERT INTO [Object] VALUES (0, 18, 'Customer', '1753-01-01 00:00:00', '1753-01-01 00:00:00', 0, 0, 0, '');
            INSERT INTO [Object] VALUES (1, 18, 'Customer', '2012-09-25 00:00:00', '1754-01-01 12:00:00', 0, 1, 13521, 'NAVW17.00');
            INSERT INTO [Object] VALUES (5, 80, 'Sales-Post', '2014-03-01 00:00:00', '1754-01-01 09:30:15', 1, 1, 20480, 'NAVW17.10,MINE');
            CREATE TABLE [Company] ([Name] NVARCHAR(30));
            INSERT INTO [Company] VALUES ('CRONUS International Ltd.'), ('My Company');
            CREATE TABLE [Profile] ([Profile ID] NVARCHAR(30));
            INSERT INTO [Profile] VALUES ('ACCOUNTANT'), ('ORDER PROCESSOR');";

        readonly string folder = Path.Combine(Path.GetTempPath(), "talnenix-sql-" + Guid.NewGuid().ToString("N"));
        readonly Process standIn;
        readonly ConfigurationSetting setting;

        /// <summary>
        /// A NAV database CRONUS held by the SQL Server stand-in on free loopback ports, and a configuration of it
        /// </summary>
        public SqlServerTests()
        {
            Directory.CreateDirectory(folder);
            using (SqliteConnection database = new SqliteConnection("Data Source=" + Path.Combine(folder, "CRONUS.db")))
            {
                database.Open();
                new SqliteCommand(Database, database).ExecuteNonQuery();
            }
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            int browserPort;
            using (UdpClient browser = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                browserPort = ((IPEndPoint)browser.Client.LocalEndPoint).Port;
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sqlserver.exe");
            standIn = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\" {2} {3}", exe, folder, port, browserPort)) { UseShellExecute = false, RedirectStandardOutput = true });
            standIn.StandardOutput.ReadLine();
            setting = new ConfigurationSetting { Name = "Cronus", Server = "127.0.0.1," + port, Database = "CRONUS", Username = "sa", Password = "secret" };
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.OfType<ObjectFileForm>().ToList())
                form.Close();
            standIn.Kill();
            standIn.WaitForExit();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Runs the action, recording and closing the message boxes it shows
        /// </summary>
        static List<string> ShownMessages(Action action)
        {
            List<string> messages = new List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form.GetType().Name == "MessageBoxForm").ToList())
                    {
                        messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                        form.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();
                action();
            }
            return messages;
        }

        [Fact]
        public void NewWorkbenchListsTheObjectsOfTheConfigurationsDatabase()
        {
            Assert.Empty(ShownMessages(() => WorkbenchFactory.StartNewWorkbench(setting)));

            Form workbench = Application.OpenForms.OfType<ObjectFileForm>().Single();
            Assert.Equal(new[]
            {
                "Table|18|Customer|" + new DateTime(2012, 9, 25, 12, 0, 0) + "|13521|NAVW17.00",
                "Codeunit|80|Sales-Post|" + new DateTime(2014, 3, 1, 9, 30, 15) + "|20480|NAVW17.10,MINE"
            }, workbench.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>()
                .Select(item => string.Join("|", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(subItem => subItem.Text))));
        }

        [Fact]
        public void CompanyListOfAConfigurationComesFromItsDatabase()
        {
            Assert.Equal(new object[] { "CRONUS International Ltd.", "My Company" }, DynamicsNAVHelper.GetCompanies(setting));
        }

        [Fact]
        public void WorkbenchOfADatabaseTheServerLacksReportsTheFailedLogin()
        {
            setting.Database = "OTHER";

            string message = Assert.Single(ShownMessages(() => WorkbenchFactory.StartNewWorkbench(setting)));
            Assert.StartsWith("Cannot open database \"OTHER\" requested by the login. The login failed.\nLogin failed for user 'sa'.", message);
            Assert.Empty(Application.OpenForms.OfType<ObjectFileForm>());
        }
    }
}

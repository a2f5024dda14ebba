using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using TALNENIX.Management.Properties;

namespace TALNENIX.Management
{
    /// <summary>
    /// The SQL Server look-ups of the client configuration dialog: servers, databases and companies
    /// </summary>
    public static class SqlFactory
    {
        static readonly string[] SystemDatabases = { "master", "model", "msdb", "tempdb" };

        public static string ConnectionString(string server, string database, bool ntAuthentication, string user, string password)
        {
            return ntAuthentication
                ? string.Format(Resources.ConnectionStringNTAuthentication, server, database)
                : string.Format(Resources.ConnectionStringSQLAuthentication, server, database, user, password);
        }

        /// <summary>
        /// The first column of the rows the query returns
        /// </summary>
        public static List<string> ReadNames(string connectionString, string query)
        {
            List<string> names = new List<string>();
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand(query, connection))
            {
                connection.Open();
                using (SqlDataReader reader = command.ExecuteReader())
                    while (reader.Read())
                        names.Add(reader.GetString(0));
            }
            return names;
        }

        public static bool SelectSqlServer(ref string server)
        {
            using (SqlServerForm form = new SqlServerForm())
            {
                if (form.ShowDialog() != DialogResult.OK)
                    return false;
                server = form.Selected ?? server;
                return true;
            }
        }

        public static bool SelectDatabase(string server, string user, string password, bool ntAuthentication, ref string database, bool hideSystemDatabases)
        {
            return Select("Select Database", () =>
            {
                List<string> names = ReadNames(ConnectionString(server, "master", ntAuthentication, user, password), Resources.SQLStringDatabases);
                if (hideSystemDatabases)
                    names.RemoveAll(name => Array.IndexOf(SystemDatabases, name) >= 0);
                return names;
            }, ref database);
        }

        public static bool SelectCompany(string server, string database, string user, string password, bool ntAuthentication, ref string company)
        {
            return Select("Select Company", () => ReadNames(ConnectionString(server, database, ntAuthentication, user, password), "SELECT [Name] FROM [Company]"), ref company);
        }

        static bool Select(string title, Func<List<string>> read, ref string selected)
        {
            List<string> names;
            try
            {
                names = read();
            }
            catch (Exception ex)
            {
                Messages.Error(ex.Message);
                return false;
            }
            using (SqlListForm form = new SqlListForm { Text = title, Names = names, Selected = selected })
            {
                if (form.ShowDialog() != DialogResult.OK)
                    return false;
                selected = form.Selected;
                return true;
            }
        }
    }
}

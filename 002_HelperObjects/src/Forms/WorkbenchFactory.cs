using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TALNENIX.Management
{
    /// <summary>
    /// The workbench of a configuration: the objects of its database
    /// </summary>
    public static class WorkbenchFactory
    {
        const string ObjectsQuery = "SELECT [Type], [ID], [Name], [Date], [Time], [BLOB Size], [Version List] FROM [Object] WHERE [Type] > 0 ORDER BY [Type], [ID]";

        public static Form CreateModalWorkbench(ConfigurationSetting setting)
        {
            DataTable table = new DataTable();
            using (SqlDataAdapter adapter = new SqlDataAdapter(ObjectsQuery, DynamicsNAVHelper.ConnectionString(setting)))
                adapter.Fill(table);
            List<NavObject> objects = new List<NavObject>();
            foreach (DataRow row in table.Rows)
                objects.Add(NavObject.FromDataRow(row));
            return new ObjectFileForm(setting.Database, objects.ToArray()) { Text = setting.Name + " - " + setting.Database };
        }

        /// <summary>
        /// The workbench beside the tray; a database that cannot be read is reported
        /// </summary>
        public static void StartNewWorkbench(ConfigurationSetting setting)
        {
            try
            {
                CreateModalWorkbench(setting).Show();
            }
            catch (Exception ex)
            {
                Messages.Error(ex.Message);
            }
        }
    }
}

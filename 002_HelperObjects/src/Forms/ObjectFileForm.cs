using System.Drawing;
using System.Windows.Forms;
using TALNENIX.Management.Properties;

namespace TALNENIX.Management
{
    /// <summary>
    /// Lists the objects of a NAV object or backup file
    /// </summary>
    public class ObjectFileForm : Form
    {
        ListView objectListView;
        ColumnHeader typeColumn;
        ColumnHeader idColumn;
        ColumnHeader nameColumn;
        ColumnHeader dateColumn;
        ColumnHeader sizeColumn;
        ColumnHeader versionColumn;

        public ObjectFileForm(string fileName, NavObject[] objects)
        {
            InitializeComponent();
            Text = Resources.FileViewerTitle.Replace("##", " ") + " - " + fileName;
            foreach (NavObject obj in objects)
                objectListView.Items.Add(new ListViewItem(new[] { obj.ObjectTypeText, obj.IdText, obj.Name, obj.DateAndTime.ToString(), obj.BlobSizeText, obj.VersionInfo }));
        }

        private void InitializeComponent()
        {
            this.objectListView = new ListView();
            this.typeColumn = new ColumnHeader();
            this.idColumn = new ColumnHeader();
            this.nameColumn = new ColumnHeader();
            this.dateColumn = new ColumnHeader();
            this.sizeColumn = new ColumnHeader();
            this.versionColumn = new ColumnHeader();
            this.SuspendLayout();
            // 
            // objectListView
            // 
            this.objectListView.Columns.AddRange(new ColumnHeader[] { this.typeColumn, this.idColumn, this.nameColumn, this.dateColumn, this.sizeColumn, this.versionColumn });
            this.objectListView.Dock = DockStyle.Fill;
            this.objectListView.FullRowSelect = true;
            this.objectListView.Name = "objectListView";
            this.objectListView.View = View.Details;
            // 
            // columns
            // 
            this.typeColumn.Text = "Type";
            this.typeColumn.Width = 80;
            this.idColumn.Text = "ID";
            this.idColumn.Width = 70;
            this.idColumn.TextAlign = HorizontalAlignment.Right;
            this.nameColumn.Text = "Name";
            this.nameColumn.Width = 220;
            this.dateColumn.Text = "Date";
            this.dateColumn.Width = 140;
            this.sizeColumn.Text = "Size";
            this.sizeColumn.Width = 70;
            this.sizeColumn.TextAlign = HorizontalAlignment.Right;
            this.versionColumn.Text = "Version";
            this.versionColumn.Width = 200;
            // 
            // ObjectFileForm
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.objectListView);
            this.Name = "ObjectFileForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}

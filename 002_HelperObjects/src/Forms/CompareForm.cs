using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TALNENIX.Management.Properties;

namespace TALNENIX.Management
{
    /// <summary>
    /// Compares the objects of two NAV object files; the rows are coloured by the left object against the right one
    /// </summary>
    public class CompareForm : Form
    {
        TableLayoutPanel filePanel;
        ButtonTextBox leftFileTextBox;
        ButtonTextBox rightFileTextBox;
        ListView compareListView;
        ColumnHeader typeColumn;
        ColumnHeader idColumn;
        ColumnHeader nameColumn;
        ColumnHeader leftDateColumn;
        ColumnHeader leftSizeColumn;
        ColumnHeader leftVersionColumn;
        ColumnHeader rightDateColumn;
        ColumnHeader rightSizeColumn;
        ColumnHeader rightVersionColumn;

        public CompareForm(string leftFileName, string rightFileName)
        {
            InitializeComponent();
            Text = Resources.FileCompareTitle;
            leftFileTextBox.Text = leftFileName;
            rightFileTextBox.Text = rightFileName;
            CompareFiles();
        }

        void CompareFiles()
        {
            compareListView.Items.Clear();
            if (string.IsNullOrEmpty(leftFileTextBox.Text) || string.IsNullOrEmpty(rightFileTextBox.Text))
                return;

            NavObject[] left = FileHelper.ObjectTextToObjects(FileHelper.LoadObjectFile(leftFileTextBox.Text));
            NavObject[] right = FileHelper.ObjectTextToObjects(FileHelper.LoadObjectFile(rightFileTextBox.Text));
            var objects = new List<NavObject>(left);
            foreach (NavObject obj in right)
                if (!objects.Contains(obj))
                    objects.Add(obj);
            objects.Sort();

            foreach (NavObject obj in objects)
            {
                NavObject leftObject = Array.Find(left, o => o.Equals(obj)) ?? NavObject.Empty;
                NavObject rightObject = Array.Find(right, o => o.Equals(obj)) ?? NavObject.Empty;
                var item = new ListViewItem(new[]
                {
                    obj.ObjectTypeText, obj.IdText, obj.Name,
                    DateText(leftObject), leftObject.BlobSizeText, leftObject.VersionInfo,
                    DateText(rightObject), rightObject.BlobSizeText, rightObject.VersionInfo
                });
                item.ForeColor = RowColor(leftObject, rightObject);
                compareListView.Items.Add(item);
            }
        }

        static string DateText(NavObject obj)
        {
            return obj.DateAndTime == DateTime.MinValue ? "" : obj.DateAndTime.ToString();
        }

        static Color RowColor(NavObject left, NavObject right)
        {
            if (left.ObjectType == NavObjectType.Unknown || right.ObjectType == NavObjectType.Unknown)
                return SettingsManager.Instance.App.NotPresentColor;
            if (left.IsNewer(right))
                return SettingsManager.Instance.App.NewerColor;
            if (left.IsOlder(right))
                return SettingsManager.Instance.App.OlderColor;
            if (left.IsDifferent(right))
                return SettingsManager.Instance.App.DifferentColor;
            return SystemColors.WindowText;
        }

        void SelectFile(ButtonTextBox fileTextBox)
        {
            string fileName = fileTextBox.Text;
            if (!DialogHelper.OpenFile(Resources.SelectFileDialog, Resources.FileFilter, Resources.ObjectFileExt, ref fileName))
                return;
            fileTextBox.Text = fileName;
            CompareFiles();
        }

        private void leftFileTextBox_ButtonClicked(object sender, EventArgs e)
        {
            SelectFile(leftFileTextBox);
        }

        private void rightFileTextBox_ButtonClicked(object sender, EventArgs e)
        {
            SelectFile(rightFileTextBox);
        }

        private void InitializeComponent()
        {
            this.filePanel = new TableLayoutPanel();
            this.leftFileTextBox = new ButtonTextBox();
            this.rightFileTextBox = new ButtonTextBox();
            this.compareListView = new ListView();
            this.typeColumn = new ColumnHeader();
            this.idColumn = new ColumnHeader();
            this.nameColumn = new ColumnHeader();
            this.leftDateColumn = new ColumnHeader();
            this.leftSizeColumn = new ColumnHeader();
            this.leftVersionColumn = new ColumnHeader();
            this.rightDateColumn = new ColumnHeader();
            this.rightSizeColumn = new ColumnHeader();
            this.rightVersionColumn = new ColumnHeader();
            this.filePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // filePanel
            // 
            this.filePanel.ColumnCount = 2;
            this.filePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.filePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.filePanel.Controls.Add(this.leftFileTextBox, 0, 0);
            this.filePanel.Controls.Add(this.rightFileTextBox, 1, 0);
            this.filePanel.Dock = DockStyle.Top;
            this.filePanel.Height = 30;
            this.filePanel.Name = "filePanel";
            this.filePanel.RowCount = 1;
            // 
            // leftFileTextBox
            // 
            this.leftFileTextBox.Dock = DockStyle.Fill;
            this.leftFileTextBox.Name = "leftFileTextBox";
            this.leftFileTextBox.ReadOnly = true;
            this.leftFileTextBox.ButtonClicked += new EventHandler(this.leftFileTextBox_ButtonClicked);
            // 
            // rightFileTextBox
            // 
            this.rightFileTextBox.Dock = DockStyle.Fill;
            this.rightFileTextBox.Name = "rightFileTextBox";
            this.rightFileTextBox.ReadOnly = true;
            this.rightFileTextBox.ButtonClicked += new EventHandler(this.rightFileTextBox_ButtonClicked);
            // 
            // compareListView
            // 
            this.compareListView.Columns.AddRange(new ColumnHeader[] { this.typeColumn, this.idColumn, this.nameColumn, this.leftDateColumn, this.leftSizeColumn, this.leftVersionColumn, this.rightDateColumn, this.rightSizeColumn, this.rightVersionColumn });
            this.compareListView.Dock = DockStyle.Fill;
            this.compareListView.FullRowSelect = true;
            this.compareListView.Name = "compareListView";
            this.compareListView.View = View.Details;
            // 
            // columns
            // 
            this.typeColumn.Text = "Type";
            this.typeColumn.Width = 80;
            this.idColumn.Text = "ID";
            this.idColumn.Width = 70;
            this.idColumn.TextAlign = HorizontalAlignment.Right;
            this.nameColumn.Text = "Name";
            this.nameColumn.Width = 200;
            this.leftDateColumn.Text = "Date";
            this.leftDateColumn.Width = 130;
            this.leftSizeColumn.Text = "Size";
            this.leftSizeColumn.Width = 60;
            this.leftSizeColumn.TextAlign = HorizontalAlignment.Right;
            this.leftVersionColumn.Text = "Version";
            this.leftVersionColumn.Width = 120;
            this.rightDateColumn.Text = "Date";
            this.rightDateColumn.Width = 130;
            this.rightSizeColumn.Text = "Size";
            this.rightSizeColumn.Width = 60;
            this.rightSizeColumn.TextAlign = HorizontalAlignment.Right;
            this.rightVersionColumn.Text = "Version";
            this.rightVersionColumn.Width = 120;
            // 
            // CompareForm
            // 
            this.ClientSize = new Size(1000, 500);
            this.Controls.Add(this.compareListView);
            this.Controls.Add(this.filePanel);
            this.Name = "CompareForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.filePanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

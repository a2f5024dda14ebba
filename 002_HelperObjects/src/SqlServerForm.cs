/*
 * Shows a dialog listing the SQL Server instances that SqlServerInfo.Seek returns when the form
 * loads, in the grid set up by InitializeComponent. A double-click or Enter in the grid closes it
 * with OK, like the OK button. Selected then gives the current row as text.
 */
namespace TALNENIX.Management
{
    #region Usings
    using System;
    using System.Windows.Forms;

    using TALNENIX.Management.Properties;
    #endregion
    public partial class SqlServerForm : Form
    {
        #region Constructors

        public SqlServerForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        private void SqlServerForm_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // If the search throws, a warning is shown and the grid stays empty.
                sqlBindingSource.DataSource = SqlServerInfo.Seek();
            }
            catch
            {
                MessageBox.Show(Resources.InstanceDiscoveryFailed, Resources.Warning, MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion

        #region Properties

        public string Selected
        {
            get
            {
                // Returns null when no row is current; otherwise whatever SqlServerInfo's ToString
                // returns.
                return sqlBindingSource.Current?.ToString();
            }
        }

        #endregion

        #region Events

        private void sqlGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void sqlGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                DialogResult = DialogResult.OK;
                // Suppressing the key stops the grid from also moving to the next row on Enter.
                e.SuppressKeyPress = true;
            }
        }

        #endregion
    }
}

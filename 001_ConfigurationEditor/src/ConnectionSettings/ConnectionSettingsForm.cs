using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using ResourceStrings;
using TALNENIX.Management;
using TALNENIX.Properties;

namespace ConnectionSettings
{
    internal partial class ConnectionSettingsForm : Form
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void ToggleControlsState(object sender, EventArgs e)
        {
            if (sender == isEnabled && string.IsNullOrEmpty(checkTwo.Text))
            {
                WriteIsSecure(true);
            }
            if (sender == cancelButton2 && string.IsNullOrEmpty(checkTwo.Text))
            {
                WriteIsSecure(false);
            }
            UpdateControlStates();
        }

        private void BrowseFile(object sender, EventArgs e)
        {
            string path = fallbackBox.Text;
            if (DialogHelper.OpenFile(AppHelper.GetConstant(StringTable.GetString(14760)), AppHelper.GetConstant(StringTable.GetString(14798)), AppHelper.GetConstant(StringTable.GetString(14844)), ref path))
            {
                fallbackBox.Text = path;
            }
        }

        private void ValidateFilePath(object sender, CancelEventArgs e)
        {
            e.Cancel = false;
            if (fallbackBox.Text != "")
            {
                e.Cancel = !File.Exists(fallbackBox.Text) && !raSwifTmoU.Focused;
            }
            if (e.Cancel)
            {
                Messages.Warning(Resources.FileDoesNotExist(), fallbackBox.Text);
                return;
            }
            UpdateControlStates();
        }

        private void BrowseSqlServer(object sender, EventArgs e)
        {
            string server = displayBox.Text;
            if (SqlFactory.SelectSqlServer(ref server))
            {
                displayBox.Text = server;
            }
        }

        private void BrowseDatabase(object sender, EventArgs e)
        {
            string database = databaseTextBox.Text;
            if (SqlFactory.SelectDatabase(displayBox.Text, checkTwo.Text, accountBox.Text, isLicensed.Checked, ref database, true))
            {
                databaseTextBox.Text = database;
            }
        }

        private void UpdateAuthenticationFields(object sender, EventArgs e)
        {
            accountBox.Enabled = !isLicensed.Checked;
        }

        private void LookupCompany(object sender, EventArgs e)
        {
            if (!isEnabled.Checked)
            {
                Messages.Warning(Resources.CompanyListNeedsSqlServer());
                return;
            }
            string company = companyTextBox.Text;
            if (SqlFactory.SelectCompany(displayBox.Text, databaseTextBox.Text, checkTwo.Text, accountBox.Text, isLicensed.Checked, ref company))
            {
                companyTextBox.Text = company;
            }
        }

        private void ReleaseResourcesOnClosing(object sender, CancelEventArgs e)
        {
            UpdateControlStates();
        }

        private void ReleaseResourcesOnExit(object sender, CancelEventArgs e)
        {
            UpdateControlStates();
        }

        private void ReleaseResourcesOnCancel(object sender, CancelEventArgs e)
        {
            UpdateControlStates();
        }

        private void BrowseSecondaryFile(object sender, EventArgs e)
        {
            string path = keyTextBox.Text;
            if (DialogHelper.OpenFile(AppHelper.GetConstant(StringTable.GetString(14884)), AppHelper.GetConstant(StringTable.GetString(14916)), AppHelper.GetConstant(StringTable.GetString(14956)), ref path))
            {
                keyTextBox.Text = path;
            }
        }

        private void ReleaseResourcesOnClick(object sender, EventArgs e)
        {
            UpdateControlStates();
        }

        private void ShowHelpTopic(object sender, HelpEventArgs e)
        {
            HelpHandler.ShowHelp(StringTable.GetString(14990), null);
        }

        private void BrowseFolder(object sender, EventArgs e)
        {
            string folder = HifiH3kiIF.Text;
            if (DialogHelper.SelectFolder(AppHelper.GetConstant(StringTable.GetString(15016)), ref folder))
            {
                HifiH3kiIF.Text = folder;
            }
        }

        private void ValidatePortNumber(object sender, CancelEventArgs e)
        {
            int port = 0;
            try
            {
                if (!string.IsNullOrEmpty(portTextBox.Text))
                {
                    port = int.Parse(portTextBox.Text);
                }
                e.Cancel = (port < 0 || port > 65535) && !raSwifTmoU.Focused;
            }
            catch
            {
                e.Cancel = !raSwifTmoU.Focused;
            }
            if (e.Cancel)
            {
                Messages.Warning(AppHelper.GetConstant(StringTable.GetString(14716), portTextBox.Text));
                return;
            }
            UpdateControlStates();
        }

        private void ValidateTimeoutNumber(object sender, CancelEventArgs e)
        {
            int timeout = 0;
            try
            {
                if (!string.IsNullOrEmpty(aliasField.Text))
                {
                    timeout = int.Parse(aliasField.Text);
                }
                e.Cancel = (timeout < 0 || timeout > 65536) && !raSwifTmoU.Focused;
            }
            catch
            {
                e.Cancel = !raSwifTmoU.Focused;
            }
            if (e.Cancel)
            {
                Messages.Warning(AppHelper.GetConstant(StringTable.GetString(14716), aliasField.Text));
                return;
            }
            UpdateControlStates();
        }
    }
}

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
            if (sender == sqlServerRadioButton && string.IsNullOrEmpty(userTextBox.Text))
            {
                SetNtAuthentication(true);
            }
            if (sender == nativeRadioButton && string.IsNullOrEmpty(userTextBox.Text))
            {
                SetNtAuthentication(false);
            }
            UpdateControlStates();
        }

        private void BrowseConfigFile(object sender, EventArgs e)
        {
            string path = configFileTextBox.Text;
            if (DialogHelper.OpenFile(AppHelper.GetConstant(StringTable.GetString(14760)), AppHelper.GetConstant(StringTable.GetString(14798)), AppHelper.GetConstant(StringTable.GetString(14844)), ref path))
            {
                configFileTextBox.Text = path;
            }
        }

        private void ValidateFilePath(object sender, CancelEventArgs e)
        {
            e.Cancel = false;
            if (configFileTextBox.Text != "")
            {
                e.Cancel = !File.Exists(configFileTextBox.Text) && !cancelButton.Focused;
            }
            if (e.Cancel)
            {
                Messages.Warning(Resources.FileDoesNotExist(), configFileTextBox.Text);
                return;
            }
            UpdateControlStates();
        }

        private void BrowseSqlServer(object sender, EventArgs e)
        {
            string server = serverTextBox.Text;
            if (SqlFactory.SelectSqlServer(ref server))
            {
                serverTextBox.Text = server;
            }
        }

        private void BrowseDatabase(object sender, EventArgs e)
        {
            string database = databaseTextBox.Text;
            if (SqlFactory.SelectDatabase(serverTextBox.Text, userTextBox.Text, passwordTextBox.Text, ntAuthenticationCheckBox.Checked, ref database, true))
            {
                databaseTextBox.Text = database;
            }
        }

        private void UpdateAuthenticationFields(object sender, EventArgs e)
        {
            passwordTextBox.Enabled = !ntAuthenticationCheckBox.Checked;
        }

        private void LookupCompany(object sender, EventArgs e)
        {
            if (!sqlServerRadioButton.Checked)
            {
                Messages.Warning(Resources.CompanyListNeedsSqlServer());
                return;
            }
            string company = companyTextBox.Text;
            if (SqlFactory.SelectCompany(serverTextBox.Text, databaseTextBox.Text, userTextBox.Text, passwordTextBox.Text, ntAuthenticationCheckBox.Checked, ref company))
            {
                companyTextBox.Text = company;
            }
        }

        private void NameTextBoxValidating(object sender, CancelEventArgs e)
        {
            UpdateControlStates();
        }

        private void ServerTextBoxValidating(object sender, CancelEventArgs e)
        {
            UpdateControlStates();
        }

        private void DatabaseTextBoxValidating(object sender, CancelEventArgs e)
        {
            UpdateControlStates();
        }

        private void BrowseZupFile(object sender, EventArgs e)
        {
            string path = zupFileTextBox.Text;
            if (DialogHelper.OpenFile(AppHelper.GetConstant(StringTable.GetString(14884)), AppHelper.GetConstant(StringTable.GetString(14916)), AppHelper.GetConstant(StringTable.GetString(14956)), ref path))
            {
                zupFileTextBox.Text = path;
            }
        }

        private void ConnectionSettingsFormShown(object sender, EventArgs e)
        {
            UpdateControlStates();
        }

        private void ShowHelpTopic(object sender, HelpEventArgs e)
        {
            HelpHandler.ShowHelp(StringTable.GetString(14990), null);
        }

        private void BrowseSourceControlFolder(object sender, EventArgs e)
        {
            string folder = sourceControlTextBox.Text;
            if (DialogHelper.SelectFolder(AppHelper.GetConstant(StringTable.GetString(15016)), ref folder))
            {
                sourceControlTextBox.Text = folder;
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
                e.Cancel = (port < 0 || port > 65535) && !cancelButton.Focused;
            }
            catch
            {
                e.Cancel = !cancelButton.Focused;
            }
            if (e.Cancel)
            {
                Messages.Warning(AppHelper.GetConstant(StringTable.GetString(14716), portTextBox.Text));
                return;
            }
            UpdateControlStates();
        }

        private void ValidateWebPortNumber(object sender, CancelEventArgs e)
        {
            int port = 0;
            try
            {
                if (!string.IsNullOrEmpty(webPortTextBox.Text))
                {
                    port = int.Parse(webPortTextBox.Text);
                }
                e.Cancel = (port < 0 || port > 65536) && !cancelButton.Focused;
            }
            catch
            {
                e.Cancel = !cancelButton.Focused;
            }
            if (e.Cancel)
            {
                Messages.Warning(AppHelper.GetConstant(StringTable.GetString(14716), webPortTextBox.Text));
                return;
            }
            UpdateControlStates();
        }
    }
}

global using ClientSettingsForm = ConnectionSettings.ConnectionSettingsForm;
global using ConnectionManager = ConnectionSettings.ConnectionSettingsForm;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TALNENIX.Management;

namespace ConnectionSettings
{
    internal partial class ConnectionSettingsForm : Form
    {
        private IContainer components = null;
        private Label nameLabel;
        private TextBox nameTextBox;
        private Label classicClientLabel;
        private ComboBox classicClientComboBox;
        private Label windowsClientLabel;
        private ComboBox windowsClientComboBox;
        private Label serverTypeLabel;
        private RadioButton cancelButton2;
        private RadioButton isEnabled;
        private Label serverLabel;
        private ButtonTextBox displayBox;
        private Label databaseLabel;
        private ButtonTextBox databaseTextBox;
        private Label companyLabel;
        private ButtonTextBox companyTextBox;
        private CheckBox isLicensed;
        private Label userLabel;
        private TextBox checkTwo;
        private Label passwordLabel;
        private TextBox accountBox;
        private Label zupFileLabel;
        private ButtonTextBox keyTextBox;
        private Label netTypeLabel;
        private ComboBox netTypeComboBox;
        private Label portLabel;
        private TextBox portTextBox;
        private Label hotkeyLabel;
        private ShortcutInput hotkeyTextBox;
        private Label menuDefaultLabel;
        private ComboBox menuDefaultComboBox;
        private CheckBox inactiveCheckBox;
        private Label serviceTierLabel;
        private TextBox serviceTierTextBox;
        private Label instanceLabel;
        private TextBox instanceTextBox;
        private Label configFileLabel;
        private ButtonTextBox fallbackBox;
        private Label profileLabel;
        private TextBox profileTextBox;
        private Label tenantLabel;
        private TextBox tenantTextBox;
        private Label webServerLabel;
        private TextBox webServerTextBox;
        private Label webPortLabel;
        private TextBox aliasField;
        private Label webInstanceLabel;
        private TextBox webInstanceTextBox;
        private Label helpServerLabel;
        private TextBox helpServerTextBox;
        private Label helpPortLabel;
        private TextBox helpPortTextBox;
        private Label sourceControlLabel;
        private ButtonTextBox HifiH3kiIF;
        private CheckBox configureCheckBox;
        private CheckBox runAsAdministratorCheckBox;
        private CheckBox oldEditorCheckBox;
        private CheckBox symbolReferenceCheckBox;
        private Button okButton;
        private Button raSwifTmoU;

        public ConnectionSettingsForm()
        {
            InitializeComponent();
        }

        public string ItemName { get => nameTextBox.Text; set => nameTextBox.Text = value; }

        public string ZupFileName { get => keyTextBox.Text; set => keyTextBox.Text = value; }

        public ClientType ClientType
        {
            set
            {
                isEnabled.Checked = value == ClientType.SQL;
                cancelButton2.Checked = !isEnabled.Checked;
            }
        }

        public string Client
        {
            get => string.Join(";", new[] { classicClientComboBox.Text, windowsClientComboBox.Text }.Where(key => key != ""));
            set
            {
                foreach (string key in (value ?? "").Split(';'))
                {
                    if (classicClientComboBox.Items.Contains(key))
                        classicClientComboBox.SelectedItem = key;
                    if (windowsClientComboBox.Items.Contains(key))
                        windowsClientComboBox.SelectedItem = key;
                }
            }
        }

        public string Server { get => displayBox.Text; set => displayBox.Text = value; }

        public string Database { get => databaseTextBox.Text; set => databaseTextBox.Text = value; }

        public string ServiceTier { get => serviceTierTextBox.Text; set => serviceTierTextBox.Text = value; }

        public string InstanceName { get => instanceTextBox.Text; set => instanceTextBox.Text = value; }

        public string ConfigFileName { get => fallbackBox.Text; set => fallbackBox.Text = value; }

        public string Profile { get => profileTextBox.Text; set => profileTextBox.Text = value; }

        public bool Configure { get => configureCheckBox.Checked; set => configureCheckBox.Checked = value; }

        public bool RunAsAdministrator { get => runAsAdministratorCheckBox.Checked; set => runAsAdministratorCheckBox.Checked = value; }

        public bool UseOldEditor { get => oldEditorCheckBox.Checked; set => oldEditorCheckBox.Checked = value; }

        public bool GenerateSymbolReference { get => symbolReferenceCheckBox.Checked; set => symbolReferenceCheckBox.Checked = value; }

        public string WebServer { get => webServerTextBox.Text; set => webServerTextBox.Text = value; }

        public string WebPort { get => aliasField.Text; set => aliasField.Text = value; }

        public string WebInstanceName { get => webInstanceTextBox.Text; set => webInstanceTextBox.Text = value; }

        public string HelpServerName { get => helpServerTextBox.Text; set => helpServerTextBox.Text = value; }

        public string HelpPortNo { get => helpPortTextBox.Text; set => helpPortTextBox.Text = value; }

        public string Tenant { get => tenantTextBox.Text; set => tenantTextBox.Text = value; }

        public string SourceControlFolder { get => HifiH3kiIF.Text; set => HifiH3kiIF.Text = value; }

        public int Port
        {
            get
            {
                int port;
                int.TryParse(portTextBox.Text, out port);
                return port;
            }
            set => portTextBox.Text = value == 0 ? "" : value.ToString();
        }

        public NetType NetType { get => (NetType)netTypeComboBox.SelectedIndex; set => netTypeComboBox.SelectedIndex = (int)value; }

        public string Company { get => companyTextBox.Text; set => companyTextBox.Text = value; }

        public bool NTAuthentication { get => isLicensed.Checked; set => isLicensed.Checked = value; }

        public string Username { get => checkTwo.Text; set => checkTwo.Text = value; }

        public string Password { get => accountBox.Text; set => accountBox.Text = value; }

        public Hotkey Hotkey { get => hotkeyTextBox.Keys; set => hotkeyTextBox.Keys = value; }

        public MenuDefault MenuDefault { get => (MenuDefault)menuDefaultComboBox.SelectedIndex; set => menuDefaultComboBox.SelectedIndex = (int)value; }

        public bool Inactive { get => inactiveCheckBox.Checked; set => inactiveCheckBox.Checked = value; }

        public void PopulateClientCombos(List<ClientSetting> clients)
        {
            classicClientComboBox.Items.Add("");
            windowsClientComboBox.Items.Add("");
            foreach (ClientSetting client in clients)
                (client.ClientType() == ClientType.RTC ? windowsClientComboBox : classicClientComboBox).Items.Add(client.Key);
        }

        private void WriteIsSecure(bool value)
        {
            isLicensed.Checked = value;
        }

        private void UpdateControlStates()
        {
            okButton.Enabled = nameTextBox.Text != "";
        }

        private void InitializeComponent()
        {
            this.nameLabel = new Label();
            this.nameTextBox = new TextBox();
            this.classicClientLabel = new Label();
            this.classicClientComboBox = new ComboBox();
            this.windowsClientLabel = new Label();
            this.windowsClientComboBox = new ComboBox();
            this.serverTypeLabel = new Label();
            this.cancelButton2 = new RadioButton();
            this.isEnabled = new RadioButton();
            this.serverLabel = new Label();
            this.displayBox = new ButtonTextBox();
            this.databaseLabel = new Label();
            this.databaseTextBox = new ButtonTextBox();
            this.companyLabel = new Label();
            this.companyTextBox = new ButtonTextBox();
            this.isLicensed = new CheckBox();
            this.userLabel = new Label();
            this.checkTwo = new TextBox();
            this.passwordLabel = new Label();
            this.accountBox = new TextBox();
            this.zupFileLabel = new Label();
            this.keyTextBox = new ButtonTextBox();
            this.netTypeLabel = new Label();
            this.netTypeComboBox = new ComboBox();
            this.portLabel = new Label();
            this.portTextBox = new TextBox();
            this.hotkeyLabel = new Label();
            this.hotkeyTextBox = new ShortcutInput();
            this.menuDefaultLabel = new Label();
            this.menuDefaultComboBox = new ComboBox();
            this.inactiveCheckBox = new CheckBox();
            this.serviceTierLabel = new Label();
            this.serviceTierTextBox = new TextBox();
            this.instanceLabel = new Label();
            this.instanceTextBox = new TextBox();
            this.configFileLabel = new Label();
            this.fallbackBox = new ButtonTextBox();
            this.profileLabel = new Label();
            this.profileTextBox = new TextBox();
            this.tenantLabel = new Label();
            this.tenantTextBox = new TextBox();
            this.webServerLabel = new Label();
            this.webServerTextBox = new TextBox();
            this.webPortLabel = new Label();
            this.aliasField = new TextBox();
            this.webInstanceLabel = new Label();
            this.webInstanceTextBox = new TextBox();
            this.helpServerLabel = new Label();
            this.helpServerTextBox = new TextBox();
            this.helpPortLabel = new Label();
            this.helpPortTextBox = new TextBox();
            this.sourceControlLabel = new Label();
            this.HifiH3kiIF = new ButtonTextBox();
            this.configureCheckBox = new CheckBox();
            this.runAsAdministratorCheckBox = new CheckBox();
            this.oldEditorCheckBox = new CheckBox();
            this.symbolReferenceCheckBox = new CheckBox();
            this.okButton = new Button();
            this.raSwifTmoU = new Button();
            this.SuspendLayout();
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new Point(12, 15);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Text = "Name:";
            this.nameTextBox.Location = new Point(130, 12);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new Size(250, 20);
            this.nameTextBox.TextChanged += new EventHandler(this.ToggleControlsState);
            this.nameTextBox.Validating += new CancelEventHandler(this.ReleaseResourcesOnClosing);
            this.classicClientLabel.AutoSize = true;
            this.classicClientLabel.Location = new Point(12, 41);
            this.classicClientLabel.Name = "classicClientLabel";
            this.classicClientLabel.Text = "Classic client:";
            this.classicClientComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.classicClientComboBox.Location = new Point(130, 38);
            this.classicClientComboBox.Name = "classicClientComboBox";
            this.classicClientComboBox.Size = new Size(250, 21);
            this.windowsClientLabel.AutoSize = true;
            this.windowsClientLabel.Location = new Point(12, 68);
            this.windowsClientLabel.Name = "windowsClientLabel";
            this.windowsClientLabel.Text = "Windows client:";
            this.windowsClientComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.windowsClientComboBox.Location = new Point(130, 65);
            this.windowsClientComboBox.Name = "windowsClientComboBox";
            this.windowsClientComboBox.Size = new Size(250, 21);
            this.serverTypeLabel.AutoSize = true;
            this.serverTypeLabel.Location = new Point(12, 95);
            this.serverTypeLabel.Name = "serverTypeLabel";
            this.serverTypeLabel.Text = "Server type:";
            this.cancelButton2.Location = new Point(130, 91);
            this.cancelButton2.Name = "nativeRadioButton";
            this.cancelButton2.Size = new Size(85, 20);
            this.cancelButton2.Text = "Native";
            this.cancelButton2.CheckedChanged += new EventHandler(this.ToggleControlsState);
            this.isEnabled.Location = new Point(220, 91);
            this.isEnabled.Name = "sqlServerRadioButton";
            this.isEnabled.Size = new Size(100, 20);
            this.isEnabled.Text = "SQL Server";
            this.isEnabled.CheckedChanged += new EventHandler(this.ToggleControlsState);
            this.serverLabel.AutoSize = true;
            this.serverLabel.Location = new Point(12, 121);
            this.serverLabel.Name = "serverLabel";
            this.serverLabel.Text = "Server:";
            this.displayBox.Location = new Point(130, 118);
            this.displayBox.Name = "serverTextBox";
            this.displayBox.Size = new Size(250, 20);
            this.displayBox.ButtonClicked += new EventHandler(this.BrowseSqlServer);
            this.displayBox.Validating += new CancelEventHandler(this.ReleaseResourcesOnExit);
            this.databaseLabel.AutoSize = true;
            this.databaseLabel.Location = new Point(12, 147);
            this.databaseLabel.Name = "databaseLabel";
            this.databaseLabel.Text = "Database:";
            this.databaseTextBox.Location = new Point(130, 144);
            this.databaseTextBox.Name = "databaseTextBox";
            this.databaseTextBox.Size = new Size(250, 20);
            this.databaseTextBox.ButtonClicked += new EventHandler(this.BrowseDatabase);
            this.databaseTextBox.Validating += new CancelEventHandler(this.ReleaseResourcesOnCancel);
            this.companyLabel.AutoSize = true;
            this.companyLabel.Location = new Point(12, 173);
            this.companyLabel.Name = "companyLabel";
            this.companyLabel.Text = "Company:";
            this.companyTextBox.Location = new Point(130, 170);
            this.companyTextBox.Name = "companyTextBox";
            this.companyTextBox.Size = new Size(250, 20);
            this.companyTextBox.ButtonClicked += new EventHandler(this.LookupCompany);
            this.isLicensed.AutoSize = true;
            this.isLicensed.Location = new Point(130, 196);
            this.isLicensed.Name = "ntAuthenticationCheckBox";
            this.isLicensed.Text = "NT authentication";
            this.isLicensed.CheckedChanged += new EventHandler(this.UpdateAuthenticationFields);
            this.userLabel.AutoSize = true;
            this.userLabel.Location = new Point(12, 225);
            this.userLabel.Name = "userLabel";
            this.userLabel.Text = "User:";
            this.checkTwo.Location = new Point(130, 222);
            this.checkTwo.Name = "userTextBox";
            this.checkTwo.Size = new Size(250, 20);
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new Point(12, 251);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Text = "Password:";
            this.accountBox.Location = new Point(130, 248);
            this.accountBox.Name = "passwordTextBox";
            this.accountBox.Size = new Size(250, 20);
            this.accountBox.UseSystemPasswordChar = true;
            this.zupFileLabel.AutoSize = true;
            this.zupFileLabel.Location = new Point(12, 277);
            this.zupFileLabel.Name = "zupFileLabel";
            this.zupFileLabel.Text = "Zup file:";
            this.keyTextBox.Location = new Point(130, 274);
            this.keyTextBox.Name = "zupFileTextBox";
            this.keyTextBox.Size = new Size(250, 20);
            this.keyTextBox.ButtonClicked += new EventHandler(this.BrowseSecondaryFile);
            this.netTypeLabel.AutoSize = true;
            this.netTypeLabel.Location = new Point(12, 303);
            this.netTypeLabel.Name = "netTypeLabel";
            this.netTypeLabel.Text = "Net type:";
            this.netTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.netTypeComboBox.Items.AddRange(new object[] { "TCP/IP secure (tcps)", "TCP/IP (tcp)", "NetBIOS (netb)" });
            this.netTypeComboBox.Location = new Point(130, 300);
            this.netTypeComboBox.Name = "netTypeComboBox";
            this.netTypeComboBox.Size = new Size(250, 21);
            this.portLabel.AutoSize = true;
            this.portLabel.Location = new Point(12, 330);
            this.portLabel.Name = "portLabel";
            this.portLabel.Text = "Port:";
            this.portTextBox.Location = new Point(130, 327);
            this.portTextBox.Name = "portTextBox";
            this.portTextBox.Size = new Size(80, 20);
            this.portTextBox.Validating += new CancelEventHandler(this.ValidatePortNumber);
            this.hotkeyLabel.AutoSize = true;
            this.hotkeyLabel.Location = new Point(12, 356);
            this.hotkeyLabel.Name = "hotkeyLabel";
            this.hotkeyLabel.Text = "Hotkey:";
            this.hotkeyTextBox.Location = new Point(130, 353);
            this.hotkeyTextBox.Name = "hotkeyTextBox";
            this.hotkeyTextBox.Size = new Size(250, 20);
            this.menuDefaultLabel.AutoSize = true;
            this.menuDefaultLabel.Location = new Point(12, 382);
            this.menuDefaultLabel.Name = "menuDefaultLabel";
            this.menuDefaultLabel.Text = "Menu entry starts:";
            this.menuDefaultComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.menuDefaultComboBox.Items.AddRange(new object[] { "A submenu of its clients", "A new workbench", "The Windows client", "The classic client" });
            this.menuDefaultComboBox.Location = new Point(130, 379);
            this.menuDefaultComboBox.Name = "menuDefaultComboBox";
            this.menuDefaultComboBox.Size = new Size(250, 21);
            this.inactiveCheckBox.AutoSize = true;
            this.inactiveCheckBox.Location = new Point(130, 406);
            this.inactiveCheckBox.Name = "inactiveCheckBox";
            this.inactiveCheckBox.Text = "Inactive";
            this.serviceTierLabel.AutoSize = true;
            this.serviceTierLabel.Location = new Point(400, 15);
            this.serviceTierLabel.Name = "serviceTierLabel";
            this.serviceTierLabel.Text = "Service tier:";
            this.serviceTierTextBox.Location = new Point(530, 12);
            this.serviceTierTextBox.Name = "serviceTierTextBox";
            this.serviceTierTextBox.Size = new Size(250, 20);
            this.instanceLabel.AutoSize = true;
            this.instanceLabel.Location = new Point(400, 41);
            this.instanceLabel.Name = "instanceLabel";
            this.instanceLabel.Text = "Instance:";
            this.instanceTextBox.Location = new Point(530, 38);
            this.instanceTextBox.Name = "instanceTextBox";
            this.instanceTextBox.Size = new Size(250, 20);
            this.configFileLabel.AutoSize = true;
            this.configFileLabel.Location = new Point(400, 67);
            this.configFileLabel.Name = "configFileLabel";
            this.configFileLabel.Text = "Config file:";
            this.fallbackBox.Location = new Point(530, 64);
            this.fallbackBox.Name = "configFileTextBox";
            this.fallbackBox.Size = new Size(250, 20);
            this.fallbackBox.ButtonClicked += new EventHandler(this.BrowseFile);
            this.fallbackBox.Validating += new CancelEventHandler(this.ValidateFilePath);
            this.profileLabel.AutoSize = true;
            this.profileLabel.Location = new Point(400, 93);
            this.profileLabel.Name = "profileLabel";
            this.profileLabel.Text = "Profile:";
            this.profileTextBox.Location = new Point(530, 90);
            this.profileTextBox.Name = "profileTextBox";
            this.profileTextBox.Size = new Size(250, 20);
            this.tenantLabel.AutoSize = true;
            this.tenantLabel.Location = new Point(400, 119);
            this.tenantLabel.Name = "tenantLabel";
            this.tenantLabel.Text = "Tenant:";
            this.tenantTextBox.Location = new Point(530, 116);
            this.tenantTextBox.Name = "tenantTextBox";
            this.tenantTextBox.Size = new Size(250, 20);
            this.webServerLabel.AutoSize = true;
            this.webServerLabel.Location = new Point(400, 145);
            this.webServerLabel.Name = "webServerLabel";
            this.webServerLabel.Text = "Web server:";
            this.webServerTextBox.Location = new Point(530, 142);
            this.webServerTextBox.Name = "webServerTextBox";
            this.webServerTextBox.Size = new Size(250, 20);
            this.webPortLabel.AutoSize = true;
            this.webPortLabel.Location = new Point(400, 171);
            this.webPortLabel.Name = "webPortLabel";
            this.webPortLabel.Text = "Web port:";
            this.aliasField.Location = new Point(530, 168);
            this.aliasField.Name = "webPortTextBox";
            this.aliasField.Size = new Size(80, 20);
            this.aliasField.Validating += new CancelEventHandler(this.ValidateTimeoutNumber);
            this.webInstanceLabel.AutoSize = true;
            this.webInstanceLabel.Location = new Point(400, 197);
            this.webInstanceLabel.Name = "webInstanceLabel";
            this.webInstanceLabel.Text = "Web instance:";
            this.webInstanceTextBox.Location = new Point(530, 194);
            this.webInstanceTextBox.Name = "webInstanceTextBox";
            this.webInstanceTextBox.Size = new Size(250, 20);
            this.helpServerLabel.AutoSize = true;
            this.helpServerLabel.Location = new Point(400, 223);
            this.helpServerLabel.Name = "helpServerLabel";
            this.helpServerLabel.Text = "Help server:";
            this.helpServerTextBox.Location = new Point(530, 220);
            this.helpServerTextBox.Name = "helpServerTextBox";
            this.helpServerTextBox.Size = new Size(250, 20);
            this.helpPortLabel.AutoSize = true;
            this.helpPortLabel.Location = new Point(400, 249);
            this.helpPortLabel.Name = "helpPortLabel";
            this.helpPortLabel.Text = "Help port:";
            this.helpPortTextBox.Location = new Point(530, 246);
            this.helpPortTextBox.Name = "helpPortTextBox";
            this.helpPortTextBox.Size = new Size(80, 20);
            this.sourceControlLabel.AutoSize = true;
            this.sourceControlLabel.Location = new Point(400, 275);
            this.sourceControlLabel.Name = "sourceControlLabel";
            this.sourceControlLabel.Text = "Source control folder:";
            this.HifiH3kiIF.Location = new Point(530, 272);
            this.HifiH3kiIF.Name = "sourceControlTextBox";
            this.HifiH3kiIF.Size = new Size(250, 20);
            this.HifiH3kiIF.ButtonClicked += new EventHandler(this.BrowseFolder);
            this.configureCheckBox.AutoSize = true;
            this.configureCheckBox.Location = new Point(530, 300);
            this.configureCheckBox.Name = "configureCheckBox";
            this.configureCheckBox.Text = "Configure";
            this.runAsAdministratorCheckBox.AutoSize = true;
            this.runAsAdministratorCheckBox.Location = new Point(530, 326);
            this.runAsAdministratorCheckBox.Name = "runAsAdministratorCheckBox";
            this.runAsAdministratorCheckBox.Text = "Run as administrator";
            this.oldEditorCheckBox.AutoSize = true;
            this.oldEditorCheckBox.Location = new Point(530, 352);
            this.oldEditorCheckBox.Name = "oldEditorCheckBox";
            this.oldEditorCheckBox.Text = "Use the old editor";
            this.symbolReferenceCheckBox.AutoSize = true;
            this.symbolReferenceCheckBox.Location = new Point(530, 378);
            this.symbolReferenceCheckBox.Name = "symbolReferenceCheckBox";
            this.symbolReferenceCheckBox.Text = "Generate symbol references";
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(624, 440);
            this.okButton.Name = "okButton";
            this.okButton.Text = "OK";
            this.raSwifTmoU.DialogResult = DialogResult.Cancel;
            this.raSwifTmoU.Location = new Point(705, 440);
            this.raSwifTmoU.Name = "cancelButton";
            this.raSwifTmoU.Text = "Cancel";
            this.AcceptButton = this.okButton;
            this.CancelButton = this.raSwifTmoU;
            this.ClientSize = new Size(792, 475);
            this.Controls.AddRange(new Control[]
            {
                this.nameLabel, this.nameTextBox, this.classicClientLabel, this.classicClientComboBox, this.windowsClientLabel, this.windowsClientComboBox,
                this.serverTypeLabel, this.cancelButton2, this.isEnabled, this.serverLabel, this.displayBox, this.databaseLabel, this.databaseTextBox,
                this.companyLabel, this.companyTextBox, this.isLicensed, this.userLabel, this.checkTwo, this.passwordLabel, this.accountBox,
                this.zupFileLabel, this.keyTextBox, this.netTypeLabel, this.netTypeComboBox, this.portLabel, this.portTextBox, this.hotkeyLabel,
                this.hotkeyTextBox, this.menuDefaultLabel, this.menuDefaultComboBox, this.inactiveCheckBox, this.serviceTierLabel, this.serviceTierTextBox,
                this.instanceLabel, this.instanceTextBox, this.configFileLabel, this.fallbackBox, this.profileLabel, this.profileTextBox, this.tenantLabel,
                this.tenantTextBox, this.webServerLabel, this.webServerTextBox, this.webPortLabel, this.aliasField, this.webInstanceLabel,
                this.webInstanceTextBox, this.helpServerLabel, this.helpServerTextBox, this.helpPortLabel, this.helpPortTextBox, this.sourceControlLabel,
                this.HifiH3kiIF, this.configureCheckBox, this.runAsAdministratorCheckBox, this.oldEditorCheckBox, this.symbolReferenceCheckBox,
                this.okButton, this.raSwifTmoU
            });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectionSettingsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Client Configuration";
            this.HelpRequested += new HelpEventHandler(this.ShowHelpTopic);
            this.Shown += new EventHandler(this.ReleaseResourcesOnClick);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

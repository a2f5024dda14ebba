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
        private RadioButton nativeRadioButton;
        private RadioButton sqlServerRadioButton;
        private Label serverLabel;
        private ButtonTextBox serverTextBox;
        private Label databaseLabel;
        private ButtonTextBox databaseTextBox;
        private Label companyLabel;
        private ButtonTextBox companyTextBox;
        private CheckBox ntAuthenticationCheckBox;
        private Label userLabel;
        private TextBox userTextBox;
        private Label passwordLabel;
        private TextBox passwordTextBox;
        private Label zupFileLabel;
        private ButtonTextBox zupFileTextBox;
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
        private ButtonTextBox configFileTextBox;
        private Label profileLabel;
        private TextBox profileTextBox;
        private Label tenantLabel;
        private TextBox tenantTextBox;
        private Label webServerLabel;
        private TextBox webServerTextBox;
        private Label webPortLabel;
        private TextBox webPortTextBox;
        private Label webInstanceLabel;
        private TextBox webInstanceTextBox;
        private Label helpServerLabel;
        private TextBox helpServerTextBox;
        private Label helpPortLabel;
        private TextBox helpPortTextBox;
        private Label sourceControlLabel;
        private ButtonTextBox sourceControlTextBox;
        private CheckBox configureCheckBox;
        private CheckBox runAsAdministratorCheckBox;
        private CheckBox oldEditorCheckBox;
        private CheckBox symbolReferenceCheckBox;
        private Button okButton;
        private Button cancelButton;

        public ConnectionSettingsForm()
        {
            InitializeComponent();
        }

        public string ItemName { get => nameTextBox.Text; set => nameTextBox.Text = value; }

        public string ZupFileName { get => zupFileTextBox.Text; set => zupFileTextBox.Text = value; }

        public ClientType ClientType
        {
            set
            {
                sqlServerRadioButton.Checked = value == ClientType.SQL;
                nativeRadioButton.Checked = !sqlServerRadioButton.Checked;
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

        public string Server { get => serverTextBox.Text; set => serverTextBox.Text = value; }

        public string Database { get => databaseTextBox.Text; set => databaseTextBox.Text = value; }

        public string ServiceTier { get => serviceTierTextBox.Text; set => serviceTierTextBox.Text = value; }

        public string InstanceName { get => instanceTextBox.Text; set => instanceTextBox.Text = value; }

        public string ConfigFileName { get => configFileTextBox.Text; set => configFileTextBox.Text = value; }

        public string Profile { get => profileTextBox.Text; set => profileTextBox.Text = value; }

        public bool Configure { get => configureCheckBox.Checked; set => configureCheckBox.Checked = value; }

        public bool RunAsAdministrator { get => runAsAdministratorCheckBox.Checked; set => runAsAdministratorCheckBox.Checked = value; }

        public bool UseOldEditor { get => oldEditorCheckBox.Checked; set => oldEditorCheckBox.Checked = value; }

        public bool GenerateSymbolReference { get => symbolReferenceCheckBox.Checked; set => symbolReferenceCheckBox.Checked = value; }

        public string WebServer { get => webServerTextBox.Text; set => webServerTextBox.Text = value; }

        public string WebPort { get => webPortTextBox.Text; set => webPortTextBox.Text = value; }

        public string WebInstanceName { get => webInstanceTextBox.Text; set => webInstanceTextBox.Text = value; }

        public string HelpServerName { get => helpServerTextBox.Text; set => helpServerTextBox.Text = value; }

        public string HelpPortNo { get => helpPortTextBox.Text; set => helpPortTextBox.Text = value; }

        public string Tenant { get => tenantTextBox.Text; set => tenantTextBox.Text = value; }

        public string SourceControlFolder { get => sourceControlTextBox.Text; set => sourceControlTextBox.Text = value; }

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

        public bool NTAuthentication { get => ntAuthenticationCheckBox.Checked; set => ntAuthenticationCheckBox.Checked = value; }

        public string Username { get => userTextBox.Text; set => userTextBox.Text = value; }

        public string Password { get => passwordTextBox.Text; set => passwordTextBox.Text = value; }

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

        private void SetNtAuthentication(bool value)
        {
            ntAuthenticationCheckBox.Checked = value;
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
            this.nativeRadioButton = new RadioButton();
            this.sqlServerRadioButton = new RadioButton();
            this.serverLabel = new Label();
            this.serverTextBox = new ButtonTextBox();
            this.databaseLabel = new Label();
            this.databaseTextBox = new ButtonTextBox();
            this.companyLabel = new Label();
            this.companyTextBox = new ButtonTextBox();
            this.ntAuthenticationCheckBox = new CheckBox();
            this.userLabel = new Label();
            this.userTextBox = new TextBox();
            this.passwordLabel = new Label();
            this.passwordTextBox = new TextBox();
            this.zupFileLabel = new Label();
            this.zupFileTextBox = new ButtonTextBox();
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
            this.configFileTextBox = new ButtonTextBox();
            this.profileLabel = new Label();
            this.profileTextBox = new TextBox();
            this.tenantLabel = new Label();
            this.tenantTextBox = new TextBox();
            this.webServerLabel = new Label();
            this.webServerTextBox = new TextBox();
            this.webPortLabel = new Label();
            this.webPortTextBox = new TextBox();
            this.webInstanceLabel = new Label();
            this.webInstanceTextBox = new TextBox();
            this.helpServerLabel = new Label();
            this.helpServerTextBox = new TextBox();
            this.helpPortLabel = new Label();
            this.helpPortTextBox = new TextBox();
            this.sourceControlLabel = new Label();
            this.sourceControlTextBox = new ButtonTextBox();
            this.configureCheckBox = new CheckBox();
            this.runAsAdministratorCheckBox = new CheckBox();
            this.oldEditorCheckBox = new CheckBox();
            this.symbolReferenceCheckBox = new CheckBox();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new Point(12, 15);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Text = "Name:";
            this.nameTextBox.Location = new Point(130, 12);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new Size(250, 20);
            this.nameTextBox.TextChanged += new EventHandler(this.ToggleControlsState);
            this.nameTextBox.Validating += new CancelEventHandler(this.NameTextBoxValidating);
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
            this.nativeRadioButton.Location = new Point(130, 91);
            this.nativeRadioButton.Name = "nativeRadioButton";
            this.nativeRadioButton.Size = new Size(85, 20);
            this.nativeRadioButton.Text = "Native";
            this.nativeRadioButton.CheckedChanged += new EventHandler(this.ToggleControlsState);
            this.sqlServerRadioButton.Location = new Point(220, 91);
            this.sqlServerRadioButton.Name = "sqlServerRadioButton";
            this.sqlServerRadioButton.Size = new Size(100, 20);
            this.sqlServerRadioButton.Text = "SQL Server";
            this.sqlServerRadioButton.CheckedChanged += new EventHandler(this.ToggleControlsState);
            this.serverLabel.AutoSize = true;
            this.serverLabel.Location = new Point(12, 121);
            this.serverLabel.Name = "serverLabel";
            this.serverLabel.Text = "Server:";
            this.serverTextBox.Location = new Point(130, 118);
            this.serverTextBox.Name = "serverTextBox";
            this.serverTextBox.Size = new Size(250, 20);
            this.serverTextBox.ButtonClicked += new EventHandler(this.BrowseSqlServer);
            this.serverTextBox.Validating += new CancelEventHandler(this.ServerTextBoxValidating);
            this.databaseLabel.AutoSize = true;
            this.databaseLabel.Location = new Point(12, 147);
            this.databaseLabel.Name = "databaseLabel";
            this.databaseLabel.Text = "Database:";
            this.databaseTextBox.Location = new Point(130, 144);
            this.databaseTextBox.Name = "databaseTextBox";
            this.databaseTextBox.Size = new Size(250, 20);
            this.databaseTextBox.ButtonClicked += new EventHandler(this.BrowseDatabase);
            this.databaseTextBox.Validating += new CancelEventHandler(this.DatabaseTextBoxValidating);
            this.companyLabel.AutoSize = true;
            this.companyLabel.Location = new Point(12, 173);
            this.companyLabel.Name = "companyLabel";
            this.companyLabel.Text = "Company:";
            this.companyTextBox.Location = new Point(130, 170);
            this.companyTextBox.Name = "companyTextBox";
            this.companyTextBox.Size = new Size(250, 20);
            this.companyTextBox.ButtonClicked += new EventHandler(this.LookupCompany);
            this.ntAuthenticationCheckBox.AutoSize = true;
            this.ntAuthenticationCheckBox.Location = new Point(130, 196);
            this.ntAuthenticationCheckBox.Name = "ntAuthenticationCheckBox";
            this.ntAuthenticationCheckBox.Text = "NT authentication";
            this.ntAuthenticationCheckBox.CheckedChanged += new EventHandler(this.UpdateAuthenticationFields);
            this.userLabel.AutoSize = true;
            this.userLabel.Location = new Point(12, 225);
            this.userLabel.Name = "userLabel";
            this.userLabel.Text = "User:";
            this.userTextBox.Location = new Point(130, 222);
            this.userTextBox.Name = "userTextBox";
            this.userTextBox.Size = new Size(250, 20);
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new Point(12, 251);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Text = "Password:";
            this.passwordTextBox.Location = new Point(130, 248);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.Size = new Size(250, 20);
            this.passwordTextBox.UseSystemPasswordChar = true;
            this.zupFileLabel.AutoSize = true;
            this.zupFileLabel.Location = new Point(12, 277);
            this.zupFileLabel.Name = "zupFileLabel";
            this.zupFileLabel.Text = "Zup file:";
            this.zupFileTextBox.Location = new Point(130, 274);
            this.zupFileTextBox.Name = "zupFileTextBox";
            this.zupFileTextBox.Size = new Size(250, 20);
            this.zupFileTextBox.ButtonClicked += new EventHandler(this.BrowseZupFile);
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
            this.configFileTextBox.Location = new Point(530, 64);
            this.configFileTextBox.Name = "configFileTextBox";
            this.configFileTextBox.Size = new Size(250, 20);
            this.configFileTextBox.ButtonClicked += new EventHandler(this.BrowseConfigFile);
            this.configFileTextBox.Validating += new CancelEventHandler(this.ValidateFilePath);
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
            this.webPortTextBox.Location = new Point(530, 168);
            this.webPortTextBox.Name = "webPortTextBox";
            this.webPortTextBox.Size = new Size(80, 20);
            this.webPortTextBox.Validating += new CancelEventHandler(this.ValidateWebPortNumber);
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
            this.sourceControlTextBox.Location = new Point(530, 272);
            this.sourceControlTextBox.Name = "sourceControlTextBox";
            this.sourceControlTextBox.Size = new Size(250, 20);
            this.sourceControlTextBox.ButtonClicked += new EventHandler(this.BrowseSourceControlFolder);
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
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(705, 440);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Text = "Cancel";
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(792, 475);
            this.Controls.AddRange(new Control[]
            {
                this.nameLabel, this.nameTextBox, this.classicClientLabel, this.classicClientComboBox, this.windowsClientLabel, this.windowsClientComboBox,
                this.serverTypeLabel, this.nativeRadioButton, this.sqlServerRadioButton, this.serverLabel, this.serverTextBox, this.databaseLabel, this.databaseTextBox,
                this.companyLabel, this.companyTextBox, this.ntAuthenticationCheckBox, this.userLabel, this.userTextBox, this.passwordLabel, this.passwordTextBox,
                this.zupFileLabel, this.zupFileTextBox, this.netTypeLabel, this.netTypeComboBox, this.portLabel, this.portTextBox, this.hotkeyLabel,
                this.hotkeyTextBox, this.menuDefaultLabel, this.menuDefaultComboBox, this.inactiveCheckBox, this.serviceTierLabel, this.serviceTierTextBox,
                this.instanceLabel, this.instanceTextBox, this.configFileLabel, this.configFileTextBox, this.profileLabel, this.profileTextBox, this.tenantLabel,
                this.tenantTextBox, this.webServerLabel, this.webServerTextBox, this.webPortLabel, this.webPortTextBox, this.webInstanceLabel,
                this.webInstanceTextBox, this.helpServerLabel, this.helpServerTextBox, this.helpPortLabel, this.helpPortTextBox, this.sourceControlLabel,
                this.sourceControlTextBox, this.configureCheckBox, this.runAsAdministratorCheckBox, this.oldEditorCheckBox, this.symbolReferenceCheckBox,
                this.okButton, this.cancelButton
            });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectionSettingsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Client Configuration";
            this.HelpRequested += new HelpEventHandler(this.ShowHelpTopic);
            this.Shown += new EventHandler(this.ConnectionSettingsFormShown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

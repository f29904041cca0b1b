/*
 * Provides the login window: it checks the entered account and password, signs in on a
 * BackgroundWorker, and on success replaces the shared BaseConfig and opens the main window.
 * Control flows from Login_Load (prefill, optional auto-login) or the login button into UserLogin,
 * then worker_DoWork on a background thread, then worker_RunWorkerCompleted, then PerformLogin
 * back on the UI thread. PerformLogin saves changed credentials and skin settings, rebuilds the
 * toolbox and search engine lists from the embedded StaticConfig XML, and closes any earlier Main
 * before showing a new one. Closing this form while no Main form is open ends the process.
 */
namespace SEO
{
    using BLL.Client;
    using Common;
    using DataType.Send_Login;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using Model;
    using Model.Client;
    using SEO.Dal;
    using SEO.Properties;
    using SEO.Seting;
    using SEO.UserControls;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;

    public class Login : BaseForm
    {
        /// <summary>
        /// Set by the caller and never changed afterwards. When true, Login_Load may log in without
        /// a click, and worker_DoWork retries failed connections.
        /// </summary>
        private readonly bool isAutoLogin;
        /// <summary>
        /// When true, the form stays invisible for its whole life, and a successful login leaves
        /// Main minimised through MiniForm(false) instead of showing it.
        /// </summary>
        private readonly bool isHide;
        private IContainer components;
        private LinkLabel linkLabel_FindPass;
        private LinkLabel linkLabel_Register;
        private LinkLabel linkLabel_Update;
        private SimpleButton simpleButton_Login;
        private TextEdit textEdit_Pass;
        private LabelControl labelControl_User;
        private LabelControl labelControl_Pass;
        private CheckBox checkBox_AutoLogin;
        private LinkLabel linkLabel_SwitchUser;
        private LabelControl labelControl_ServerStatus;
        private LabelControl labelControl_Connecting;
        private ComboBoxEdit comboBoxEdit_User;

        /// <summary>
        /// A hidden login sets zero opacity and removes the taskbar entry as well as calling Hide.
        /// The auto-login checkbox is offered only while auto start-up is not already switched on.
        /// </summary>
        public Login(bool isAutoLogin, bool isHide)
        {
            InitializeComponent();
            if (isHide)
            {
                base.Opacity = 0.0;
                base.ShowInTaskbar = false;
                base.Hide();
            }
            this.isHide = isHide;
            this.isAutoLogin = isAutoLogin;
            defaultLookAndFeel.LookAndFeel.SkinName = BaseConfig.UIName;
            this.checkBox_AutoLogin.Visible = !ClientConfig.Instance.AutoStartUp;
        }

        /// <summary>
        /// The first try block swallows every error, so a broken user list or status check never
        /// stops the form from opening.
        /// </summary>
        private void Login_Load(object sender, EventArgs e)
        {
            try
            {
                this.setServerStatus();
                // The test reads BaseConfig, but the name and password come from
                // ClientConfig.Instance. The combo list then gains every saved user name that is
                // not already present, so a name is listed at most once.
                if (StringPlus.IsNotNull(BaseConfig.UserInfo.Username))
                {
                    this.comboBoxEdit_User.Text = ClientConfig.Instance.UserInfo.Username;
                    this.textEdit_Pass.Text = ClientConfig.Instance.UserInfo.Password;
                }
                this.comboBoxEdit_User.Focus();
                foreach (AppConfig.User user in XmlConfig.Instance().Config.Users)
                {
                    if (!this.comboBoxEdit_User.Properties.Items.Contains(user.UserName))
                    {
                        this.comboBoxEdit_User.Properties.Items.Add(user.UserName);
                    }
                }
            }
            catch (Exception)
            {
            }
            try
            {
                // With auto-login requested but auto start-up off, the method returns here and the
                // empty-fields tooltip is never shown. With both set, the login button handler
                // runs directly and execution then falls through to the tooltip check.
                if (this.isAutoLogin)
                {
                    if (!ClientConfig.Instance.AutoStartUp)
                    {
                        return;
                    }
                    this.simpleButton_Login_Click(this.simpleButton_Login, null);
                }
                if ((this.comboBoxEdit_User.Text.Trim() == "") && (this.textEdit_Pass.Text.Trim() == ""))
                {
                    BaseClientControl.ShowToolTip(this.labelControl_User, Resources.tips, 10000, "确认");
                }
            }
            catch (Exception exception)
            {
                Logs.Error(exception);
                XtraMessageBox.Show(Resources.serverError);
            }
        }

        /// <summary>
        /// Checks the user name first, then the password. At most one tooltip is shown and focus
        /// moves to the empty field. Both values are trimmed, so "  " counts as empty.
        /// </summary>
        private void simpleButton_Login_Click(object sender, EventArgs e)
        {
            string username = this.comboBoxEdit_User.Text.Trim();
            string password = this.textEdit_Pass.Text.Trim();
            if (username == "")
            {
                BaseClientControl.ShowToolTip(this.comboBoxEdit_User, Resources.loginNameOrEmailOrPhone, 5000, Resources.error);
                this.comboBoxEdit_User.Focus();
            }
            else if (password == "")
            {
                BaseClientControl.ShowToolTip(this.textEdit_Pass, Resources.loginPassWord, 5000, Resources.error);
                this.textEdit_Pass.Focus();
            }
            else
            {
                this.UserLogin(username, password);
            }
        }

        /// <summary>
        /// Public entry point that does not validate its input. It first makes the auto start-up
        /// and AutoLogin settings match the checkbox, logging but ignoring any failure. It then
        /// locks the buttons and starts the network call on a BackgroundWorker.
        /// </summary>
        public void UserLogin(string userName, string password)
        {
            try
            {
                if (this.checkBox_AutoLogin.Checked)
                {
                    ClientConfig.SetAutoStartUp(true);
                    if (!ClientConfig.Instance.AutoLogin)
                    {
                        ClientConfig.Instance.AutoLogin = true;
                    }
                }
                else
                {
                    ClientConfig.SetAutoStartUp(false);
                    if (ClientConfig.Instance.AutoLogin)
                    {
                        ClientConfig.Instance.AutoLogin = false;
                    }
                }
            }
            catch (Exception exception)
            {
                Logs.Error(exception);
            }
            this.textEdit_Pass.Text = password; // PerformLogin saves the box's text (Reg logs in without typing it)
            // These four controls stay disabled until worker_RunWorkerCompleted calls
            // RestoreControlStatus, which blocks a second login while one is running.
            this.linkLabel_Register.Enabled = false;
            this.simpleButton_Login.Enabled = false;
            this.linkLabel_SwitchUser.Enabled = false;
            this.linkLabel_FindPass.Enabled = false;
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(this.worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            // The credentials travel to worker_DoWork as the worker argument rather than being
            // read from the controls off the UI thread.
            UserInfo info = new UserInfo();
            info.Username = userName;
            info.Password = password;
            worker.RunWorkerAsync(info);
        }

        /// <summary>
        /// The result is null when the server never answered after any retries, and also when
        /// worker_DoWork caught an exception, because e.Result is then never set. Controls are
        /// re-enabled on every path. A rejected login shows the server's Error text under the user
        /// box.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Get loginGet = e.Result as Get;
            base.Invoke(new MethodInvoker(this.RestoreControlStatus));
            if (loginGet == null)
            {
                XtraMessageBox.Show(Resources.connectingServerFailer, Resources.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (!loginGet.Islogin)
            {
                BaseClientControl.ShowToolTip(this.comboBoxEdit_User, loginGet.Error, 5000, Resources.error);
            }
            else
            {
                base.Invoke(new MethodInvoker(delegate {
        this.PerformLogin(loginGet);
    }));
            }
        }

        /// <summary>
        /// Shows a loading indicator over this form, then calls User.Login with the site ID taken
        /// from the current BaseConfig.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Loading loading = new Loading();
            try
            {
                UserInfo argument = e.Argument as UserInfo;
                loading.ShowLoading(this);
                loading.SetText(Resources.pleaseConnecting);
                User user = new User();
                Get get = user.Login(argument.Username, argument.Password, BaseConfig.UserInfo.SiteID);
                // Retries only during auto-login and only while the result stays null. For i =
                // 0..3 it waits 3000 ms and tries again. At i = 4 it updates the text and breaks,
                // so there are at most five attempts and about 12 seconds of waiting.
                for (int i = 0; this.isAutoLogin && (get == null); i++)
                {
                    loading.SetText(Resources.pleaseReConnect + i + Resources.pleaseReConnectCount);
                    if (i > 3)
                    {
                        break;
                    }
                    Thread.Sleep(3000);
                    get = user.Login(argument.Username, argument.Password, BaseConfig.UserInfo.SiteID);
                }
                e.Result = get;
                loading.HideLoading(this);
            }
            catch (Exception exception)
            {
                loading.HideLoading(this);
                // 不在后台线程弹框：结果为空，worker_RunWorkerCompleted 在界面线程提示连接失败
                OprBugs.Error(Resources.clicent, exception, BugProduct.客户端, BaseConfig.UserInfo.Username, new string[0]);
            }
        }

        /// <summary>
        /// Runs on the UI thread. It writes settings only when they differ from the current values,
        /// then swaps in the server's BaseConfig before building the UI that depends on it.
        /// </summary>
        private void PerformLogin(Get loginGet)
        {
            try
            {
                // The stored password is compared against the MD5 of the box text. The plain text,
                // however, is what gets written to ClientConfig and the XML user list, so a
                // mismatch in either name or hash re-saves both.
                if ((loginGet.BaseConfig.UserInfo.Username != BaseConfig.UserInfo.Username) || (loginGet.BaseConfig.UserInfo.Password != Security.Md5(this.textEdit_Pass.Text)))
                {
                    ClientConfig.Instance.WriteConfig(loginGet.BaseConfig.UserInfo.Username, this.textEdit_Pass.Text);
                    XmlConfig.Instance().AddUser(loginGet.BaseConfig.UserInfo.Username, this.textEdit_Pass.Text);
                }
                if ((loginGet.BaseConfig.UI != BaseConfig.UI) || (loginGet.BaseConfig.IsFree != BaseConfig.IsFree))
                {
                    // An empty UI value from the server is saved as "Fandango".
                    ClientConfig.Instance.WriteConfig((loginGet.BaseConfig.UI == "") ? "Fandango" : loginGet.BaseConfig.UI, loginGet.BaseConfig.IsFree);
                }
            }
            catch (Exception exception)
            {
                Logs.Error("写配置文件失败", exception);
                // Only an UnauthorizedAccessException shows a message box. Any other write failure
                // is just logged, and login continues either way.
                if (exception.GetType().FullName == "System.UnauthorizedAccessException")
                {
                    XtraMessageBox.Show("无法执行写操作，请更改启动快捷方式，然后重新登陆，或者用管理员方式启动 Telvetix！", Resources.error);
                }
            }
            // Keeps the current skin name when the server sends none, because the next line
            // replaces the whole BaseConfig.
            if (string.IsNullOrEmpty(loginGet.BaseConfig.UIName))
            {
                loginGet.BaseConfig.UIName = BaseConfig.UIName;
            }
            BaseConfig = loginGet.BaseConfig;
            base.Opacity = 0.0;
            base.ShowInTaskbar = false;
            base.Hide();
            // DelegateForm opens only when Extended equals "delegateform" in any letter case and
            // the role sorts below UserRole.客服. In that case no toolbox, search engines or Main
            // window are set up.
            if (!string.IsNullOrEmpty(BaseConfig.Extended) && (BaseConfig.UserInfo.Role < UserRole.客服) && (BaseConfig.Extended.ToLower() == "delegateform"))
            {
                new DelegateForm().Show();
            }
            else
            {
                this.RefreshToolbox(loginGet.SiteToolGropList);
                this.setSearchEngineList();
                // An existing Main, for example after a re-login, has its notify icon removed and
                // is closed, so only the new instance remains.
                Main main = System.Windows.Forms.Application.OpenForms["Main"] as Main;
                if (main != null)
                {
                    main.HideNotifyIcon();
                    main.Hide();
                    main.Close();
                }
                main = new Main();
                if (this.isHide)
                {
                    main.MiniForm(false);
                }
                else
                {
                    base.Opacity = 0.0;
                    main.Opacity = 100.0;
                    main.ShowInTaskbar = true;
                    main.Show();
                }
            }
        }

        /// <summary>
        /// ToolNumIDs holds entries joined by '|', each of the form type=name. For example,
        /// "A=Search|B=Rank" yields two tools if StaticConfig has Tool nodes with Type "A" and "B".
        /// Entries without exactly one '=' are skipped. Nodes of Type "Line" never match, and the
        /// first node whose Type matches wins.
        /// </summary>
        private void RefreshToolbox(List<SiteToolGroup> groupList)
        {
            if (groupList != null)
            {
                try
                {
                    XmlDocument document = new XmlDocument();
                    document.LoadXml(BLL.Client.Properties.Resources.StaticConfig);
                    XmlNodeList toolNodes = document.SelectNodes("/Root/Tool");
                    // Images come from assembly resources whose names start with the
                    // ToolUI-specific prefix. Each tool picks its image by the node's ImageIndex
                    // attribute, parsed as an int.
                    ImageList toolImages = ResourceImageHelper.CreateImageListFromResources("BLL.Client.Images.ToolBox_" + BaseConfig.ToolUI + "_", typeof(ImagesHelper).Assembly, new Size(32, 32));
                    // The group list is rebuilt from scratch. Tools from groups flagged IsHome go
                    // to HomeTools, and a group left with no tools is not added.
                    BaseConfig.ToolBoxGrops.Clear();
                    for (int i = 0; i < groupList.Count; i++)
                    {
                        ToolboxGroupInfo group = new ToolboxGroupInfo();
                        group.GroupName = groupList[i].GroupName;
                        string[] toolIds = groupList[i].ToolNumIDs.Split(new char[] { '|' });
                        foreach (string toolId in toolIds)
                        {
                            string[] typeAndName = toolId.Split(new char[] { '=' });
                            if ((typeAndName.Length == 2) && (toolNodes != null))
                            {
                                foreach (XmlNode toolNode in toolNodes)
                                {
                                    if ((toolNode.Attributes == null) || (toolNode.Attributes["Type"].Value != "Line"))
                                    {
                                        if ((toolNode.Attributes != null) && (typeAndName[0] == toolNode.Attributes["Type"].Value))
                                        {
                                            ToolInfo tool = new ToolInfo();
                                            tool.Type = toolNode.Attributes["Type"].Value;
                                            tool.Name = typeAndName[1];
                                            tool.Image = toolImages.Images[int.Parse(toolNode.Attributes["ImageIndex"].Value)];
                                            if (groupList[i].IsHome)
                                            {
                                                BaseConfig.HomeTools.Add(tool);
                                            }
                                            else
                                            {
                                                group.Tools.Add(tool);
                                            }
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        if (group.Tools.Count > 0)
                        {
                            BaseConfig.ToolBoxGrops.Add(group);
                        }
                    }
                }
                catch (Exception exception)
                {
                    Logs.Error("刷新工具栏发生异常!", exception);
                    OprBugs.Error("刷新工具栏发生异常!", exception, BugProduct.客户端, BaseConfig.UserInfo.Username, new string[0]);
                    XtraMessageBox.Show("刷新工具栏发生异常!当前工具条无效，请重新更新！", Resources.error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Appends one SearchEngineInfo per searchEngine node, creating the list if it is null. A
        /// node without attributes still adds an item, with its fields left unset.
        /// </summary>
        private void setSearchEngineList()
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(BLL.Client.Properties.Resources.StaticConfig);
            XmlNodeList engineNodes = document.SelectNodes("/Root/searchEngine");
            if (engineNodes != null)
            {
                foreach (XmlNode node in engineNodes)
                {
                    SearchEngineInfo item = new SearchEngineInfo();
                    if (node.Attributes != null)
                    {
                        item.Name = node.Attributes["Name"].Value;
                        item.Text = node.Attributes["Text"].Value;
                        item.HomePage = node.Attributes["HomePage"].Value;
                        item.SearchUrl = node.Attributes["SearchUrl"].Value;
                    }
                    if (BaseConfig.SearchEngineList == null)
                    {
                        BaseConfig.SearchEngineList = new List<SearchEngineInfo>();
                    }
                    BaseConfig.SearchEngineList.Add(item);
                }
            }
        }

        /// <summary>
        /// Opens registration as a modal dialog owned by this form and passes it the current
        /// BaseConfig.
        /// </summary>
        private void Register_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new Reg(BaseConfig) { 
                BaseConfig=BaseConfig,
                Owner = this
             }.ShowDialog(this);
        }

        /// <summary>
        /// If the checked file exists, ProcessApp runs with "israd.exe" and 1. Otherwise, or on any
        /// exception, the status label shows the server error text.
        /// </summary>
        private void setServerStatus()
        {
            try
            {
                if (File.Exists(System.Windows.Forms.Application.StartupPath + "\\pdateSystem.exe"))
                {
                    new UIPlus().ProcessApp("israd.exe", 1);
                }
                else
                {
                    this.labelControl_ServerStatus.Text = Resources.serverError;
                }
            }
            catch (Exception)
            {
                this.labelControl_ServerStatus.Text = Resources.serverError;
            }
        }

        /// <summary>
        /// Both input boxes share this handler. Each typed character passes through
        /// StringPlus.FullCodeToHalfCode before normal key handling.
        /// </summary>
        private void textEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = StringPlus.FullCodeToHalfCode(e.KeyChar);
            base.OnKeyPress(e);
        }

        /// <summary>
        /// Removes the named user from the saved list, clears both fields and the stored
        /// credentials, and turns off AutoLogin, so the next start shows an empty form.
        /// </summary>
        private void SwitchUser_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                XmlConfig.Instance().RemoveUser(this.comboBoxEdit_User.Text);
                this.comboBoxEdit_User.Text = "";
                this.textEdit_Pass.Text = "";
                ClientConfig.Instance.WriteConfig("", "");
                this.comboBoxEdit_User.Focus();
                ClientConfig.Instance.AutoLogin = false;
                BaseClientControl.ShowToolTip(this.comboBoxEdit_User, Resources.deviceDeleteStaus, 5000, Resources.error);
            }
            catch (Exception exception)
            {
                Logs.Error("linkLabel3_LinkClicked错误", exception);
                MessageBox.Show(Resources.deviceDeleteError);
                OprBugs.Error("linkLabel3_LinkClicked错误", exception, BugProduct.客户端, BaseConfig.UserInfo.Username, new string[0]);
            }
        }

        /// <summary>
        /// Builds a fixed-size, non-resizable dialog around UcGetPass. The site ID is read fresh
        /// from ClientConfig rather than from the current BaseConfig.
        /// </summary>
        private void FindPass_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            BaseForm form = new BaseForm();
            form.Height = 420;
            form.Width = 830;
            form.ShowIcon = false;
            form.Text = "找回密码";
            form.StartPosition = FormStartPosition.CenterParent;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.FormBorderStyle = FormBorderStyle.FixedSingle;
            UcGetPass getPass = new UcGetPass(ClientConfig.Instance.ReadConfig().UserInfo.SiteID);
            getPass.Dock = DockStyle.Fill;
            form.Controls.Add(getPass);
            form.ShowDialog();
        }

        /// <summary>
        /// Main is looked up by form name. Closing this window before a login has created Main
        /// exits the whole process with code -1.
        /// </summary>
        private void Login_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (System.Windows.Forms.Application.OpenForms["Main"] as Main == null)
            {
                System.Environment.Exit(-1);
            }
        }

        /// <summary>
        /// When the update program exists, it runs ProcessApp and ends this thread's message loop.
        /// Otherwise it reports the missing plugin and opens the download page, passing the startup
        /// folder as the argument.
        /// </summary>
        private void Update_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (File.Exists(System.Windows.Forms.Application.StartupPath + "\\update.exe"))
                {
                    new UIPlus().ProcessApp("israd.exe", 1);
                    System.Windows.Forms.Application.ExitThread();
                }
                else
                {
                    XtraMessageBox.Show(Resources.pluginDoesntExists, Resources.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Process.Start("https://download.example/sp/client.aspx", System.Windows.Forms.Application.StartupPath);
                }
            }
            catch (Exception exception)
            {
                Logs.Error(MethodBase.GetCurrentMethod().DeclaringType, Resources.doesntUpadateByHand, exception);
                XtraMessageBox.Show(Resources.unableOpenUpadteClient, Resources.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void comboBoxEdit_User_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Returns only when the selected text is blank and shorter than six characters.
                // Otherwise it clears the password and fills in the one saved for the exact typed
                // name, if any.
                if (string.IsNullOrEmpty(this.comboBoxEdit_User.SelectedText.Trim()) && (this.comboBoxEdit_User.SelectedText.Length < 6))
                {
                    return;
                }
                this.textEdit_Pass.Text = "";
                AppConfig.User user = XmlConfig.Instance().Config.Users.Find(a => a.UserName == this.comboBoxEdit_User.Text.Trim());
                if (user != null)
                {
                    this.textEdit_Pass.Text = user.PassWord;
                }
            }
            catch (Exception exception)
            {
                Logs.Error("切换帐号错误，检查你的网络连接或者重新登录客户端！", exception);
            }
        }

        /// <summary>
        /// Disposes the designer components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires every event handler used above. Enter
        /// triggers the login button, the auto-login checkbox starts checked, both inputs accept at
        /// most 20 characters, and the password shows '*'.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(Login));
            this.linkLabel_FindPass = new LinkLabel();
            this.linkLabel_Register = new LinkLabel();
            this.linkLabel_Update = new LinkLabel();
            this.simpleButton_Login = new SimpleButton();
            this.textEdit_Pass = new TextEdit();
            this.labelControl_User = new LabelControl();
            this.labelControl_Pass = new LabelControl();
            this.checkBox_AutoLogin = new CheckBox();
            this.linkLabel_SwitchUser = new LinkLabel();
            this.labelControl_ServerStatus = new LabelControl();
            this.labelControl_Connecting = new LabelControl();
            this.comboBoxEdit_User = new ComboBoxEdit();
            this.textEdit_Pass.Properties.BeginInit();
            this.comboBoxEdit_User.Properties.BeginInit();
            base.SuspendLayout();
            this.linkLabel_FindPass.AutoSize = true;
            this.linkLabel_FindPass.Location = new Point(69, 229);
            this.linkLabel_FindPass.Name = "linkLabel2";
            this.linkLabel_FindPass.Size = new Size(55, 14);
            this.linkLabel_FindPass.TabIndex = 4;
            this.linkLabel_FindPass.TabStop = true;
            this.linkLabel_FindPass.Text = "找回密码";
            this.linkLabel_FindPass.LinkClicked += new LinkLabelLinkClickedEventHandler(this.FindPass_LinkClicked);
            this.linkLabel_Register.AutoSize = true;
            this.linkLabel_Register.Location = new Point(195, 229);
            this.linkLabel_Register.Name = "linkLabel3";
            this.linkLabel_Register.Size = new Size(55, 14);
            this.linkLabel_Register.TabIndex = 5;
            this.linkLabel_Register.TabStop = true;
            this.linkLabel_Register.Text = "我要注册";
            this.linkLabel_Register.LinkClicked += new LinkLabelLinkClickedEventHandler(this.Register_LinkClicked);
            this.linkLabel_Update.AutoSize = true;
            this.linkLabel_Update.Location = new Point(321, 229);
            this.linkLabel_Update.Name = "linkLabel4";
            this.linkLabel_Update.Size = new Size(55, 14);
            this.linkLabel_Update.TabIndex = 6;
            this.linkLabel_Update.TabStop = true;
            this.linkLabel_Update.Text = "更新客户端";
            this.linkLabel_Update.LinkClicked += new LinkLabelLinkClickedEventHandler(this.Update_LinkClicked);
            this.simpleButton_Login.Location = new Point(223, 153);
            this.simpleButton_Login.Name = "simpleButton_Login";
            this.simpleButton_Login.Size = new Size(87, 27);
            this.simpleButton_Login.TabIndex = 3;
            this.simpleButton_Login.Text = "登陆";
            this.simpleButton_Login.Click += new EventHandler(this.simpleButton_Login_Click);
            this.textEdit_Pass.EditValue = "";
            this.textEdit_Pass.Location = new Point(114, 109);
            this.textEdit_Pass.Name = "textEdit_Pass";
            this.textEdit_Pass.Properties.AllowNullInput = DefaultBoolean.False;
            this.textEdit_Pass.Properties.MaxLength = 20;
            this.textEdit_Pass.Properties.NullValuePrompt = "用户密码";
            this.textEdit_Pass.Properties.NullValuePromptShowForEmptyValue = true;
            this.textEdit_Pass.Properties.PasswordChar = '*';
            this.textEdit_Pass.Size = new Size(225, 21);
            this.textEdit_Pass.TabIndex = 2;
            this.textEdit_Pass.KeyPress += new KeyPressEventHandler(this.textEdit_KeyPress);
            this.labelControl_User.Location = new Point(72, 71);
            this.labelControl_User.Name = "labelControl2";
            this.labelControl_User.Size = new Size(36, 14);
            this.labelControl_User.TabIndex = 11;
            this.labelControl_User.Text = "帐  号";
            this.labelControl_Pass.Location = new Point(72, 113);
            this.labelControl_Pass.Name = "labelControl3";
            this.labelControl_Pass.Size = new Size(36, 14);
            this.labelControl_Pass.TabIndex = 12;
            this.labelControl_Pass.Text = "密  码";
            this.checkBox_AutoLogin.AutoSize = true;
            this.checkBox_AutoLogin.Checked = true;
            this.checkBox_AutoLogin.CheckState = CheckState.Checked;
            this.checkBox_AutoLogin.Location = new Point(143, 157);
            this.checkBox_AutoLogin.Name = "checkBox_AutoLogin";
            this.checkBox_AutoLogin.Size = new Size(74, 18);
            this.checkBox_AutoLogin.TabIndex = 13;
            this.checkBox_AutoLogin.Text = "开机自动登陆";
            this.checkBox_AutoLogin.UseVisualStyleBackColor = true;
            this.linkLabel_SwitchUser.AutoSize = true;
            this.linkLabel_SwitchUser.LinkColor = Color.Blue;
            this.linkLabel_SwitchUser.Location = new Point(354, 112);
            this.linkLabel_SwitchUser.Name = "linkLabel1";
            this.linkLabel_SwitchUser.Size = new Size(55, 14);
            this.linkLabel_SwitchUser.TabIndex = 14;
            this.linkLabel_SwitchUser.TabStop = true;
            this.linkLabel_SwitchUser.Text = "切换帐号";
            this.linkLabel_SwitchUser.LinkClicked += new LinkLabelLinkClickedEventHandler(this.SwitchUser_LinkClicked);
            this.labelControl_ServerStatus.AllowHtmlString = true;
            this.labelControl_ServerStatus.Location = new Point(34, 12);
            this.labelControl_ServerStatus.Name = "labelControl1";
            this.labelControl_ServerStatus.Size = new Size(4, 15);
            this.labelControl_ServerStatus.TabIndex = 15;
            this.labelControl_ServerStatus.Text = "<b></b>";
            this.labelControl_Connecting.Appearance.ForeColor = Color.Green;
            this.labelControl_Connecting.Location = new Point(72, 198);
            this.labelControl_Connecting.Name = "labelControl4";
            this.labelControl_Connecting.Size = new Size(296, 14);
            this.labelControl_Connecting.TabIndex = 16;
            this.labelControl_Connecting.Text = "正在连接服务器.....";
            this.comboBoxEdit_User.EditValue = "";
            this.comboBoxEdit_User.Location = new Point(114, 68);
            this.comboBoxEdit_User.Name = "textEdit_User";
            this.comboBoxEdit_User.Properties.AllowNullInput = DefaultBoolean.False;
            this.comboBoxEdit_User.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.comboBoxEdit_User.Properties.MaxLength = 20;
            this.comboBoxEdit_User.Properties.NullValuePrompt = "手机/邮箱/用户名";
            this.comboBoxEdit_User.Properties.NullValuePromptShowForEmptyValue = true;
            this.comboBoxEdit_User.Properties.SelectedIndexChanged += new EventHandler(this.comboBoxEdit_User_SelectedIndexChanged);
            this.comboBoxEdit_User.Size = new Size(225, 21);
            this.comboBoxEdit_User.TabIndex = 1;
            this.comboBoxEdit_User.KeyPress += new KeyPressEventHandler(this.textEdit_KeyPress);
            base.AcceptButton = this.simpleButton_Login;
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(443, 273);
            base.Controls.Add(this.labelControl_Connecting);
            base.Controls.Add(this.labelControl_ServerStatus);
            base.Controls.Add(this.linkLabel_SwitchUser);
            base.Controls.Add(this.checkBox_AutoLogin);
            base.Controls.Add(this.labelControl_Pass);
            base.Controls.Add(this.labelControl_User);
            base.Controls.Add(this.textEdit_Pass);
            base.Controls.Add(this.simpleButton_Login);
            base.Controls.Add(this.linkLabel_Update);
            base.Controls.Add(this.linkLabel_Register);
            base.Controls.Add(this.linkLabel_FindPass);
            base.Controls.Add(this.comboBoxEdit_User);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Login";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "登陆";
            this.FormClosed += new FormClosedEventHandler(this.Login_FormClosed);
            base.Load += new EventHandler(this.Login_Load);
            this.textEdit_Pass.Properties.EndInit();
            this.comboBoxEdit_User.Properties.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Re-enables exactly the four controls that UserLogin disabled. It is invoked from
        /// worker_RunWorkerCompleted before the result is checked.
        /// </summary>
        private void RestoreControlStatus()
        {
            this.linkLabel_Register.Enabled = true;
            this.simpleButton_Login.Enabled = true;
            this.linkLabel_SwitchUser.Enabled = true;
            this.linkLabel_FindPass.Enabled = true;
        }
    }
}

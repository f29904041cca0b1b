namespace SEO
{
    partial class Reg
    {
        private System.Windows.Forms.Label usernameRequiredLabel;
        private System.Windows.Forms.Label emailRequiredLabel;
        private System.Windows.Forms.Label passwordRequiredLabel;
        private System.Windows.Forms.Label confirmPasswordRequiredLabel;
        private DevExpress.XtraEditors.SimpleButton submitButton;
        private DevExpress.XtraEditors.TextEdit usernameEdit;
        private DevExpress.XtraEditors.TextEdit passwordEdit;
        private DevExpress.XtraEditors.TextEdit confirmPasswordEdit;
        private DevExpress.XtraEditors.TextEdit emailEdit;
        private DevExpress.XtraEditors.TextEdit nameEdit;
        private DevExpress.XtraEditors.TextEdit qqEdit;
        private DevExpress.XtraEditors.TextEdit phoneEdit;
        private DevExpress.XtraEditors.LabelControl usernameLabel;
        private DevExpress.XtraEditors.LabelControl passwordLabel;
        private DevExpress.XtraEditors.LabelControl confirmPasswordLabel;
        private DevExpress.XtraEditors.LabelControl emailLabel;
        private DevExpress.XtraEditors.LabelControl nameLabel;
        private DevExpress.XtraEditors.LabelControl qqLabel;
        private DevExpress.XtraEditors.LabelControl phoneLabel;
        private DevExpress.XtraEditors.SimpleButton userTypeButton;
        private DevExpress.XtraEditors.SimpleButton confirmTypeButton;
        private DevExpress.XtraEditors.PanelControl userTypePanel;
        private DevExpress.XtraEditors.PictureEdit userFeaturePicture5;
        private DevExpress.XtraEditors.PictureEdit userFeaturePicture4;
        private DevExpress.XtraEditors.PictureEdit userFeaturePicture3;
        private DevExpress.XtraEditors.PictureEdit userFeaturePicture2;
        private DevExpress.XtraEditors.PictureEdit userFeaturePicture1;
        private DevExpress.XtraEditors.PictureEdit adminFeaturePicture5;
        private DevExpress.XtraEditors.PictureEdit adminFeaturePicture4;
        private DevExpress.XtraEditors.PictureEdit adminFeaturePicture3;
        private DevExpress.XtraEditors.PictureEdit adminFeaturePicture2;
        private DevExpress.XtraEditors.LabelControl separatorLabel;
        private DevExpress.XtraEditors.PictureEdit adminFeaturePicture1;
        private DevExpress.XtraEditors.LabelControl userDescriptionLabel;
        private DevExpress.XtraEditors.LabelControl adminDescriptionLabel;
        private DevExpress.XtraEditors.CheckEdit userCheckEdit;
        private DevExpress.XtraEditors.CheckEdit adminCheckEdit;
        private System.Windows.Forms.Label qqRequiredLabel;
        private System.Windows.Forms.Label phoneRequiredLabel;
        private DevExpress.XtraEditors.LabelControl noticeLabel;
        private DevExpress.XtraEditors.TextEdit codeEdit;
        private DevExpress.XtraEditors.LabelControl codeLabel;
        private DevExpress.XtraEditors.SimpleButton sendCodeButton;
        private DevExpress.XtraEditors.SimpleButton verifyCodeButton;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider validationProvider;
        private System.Windows.Forms.Label codeHintLabel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.usernameRequiredLabel = new System.Windows.Forms.Label();
            this.emailRequiredLabel = new System.Windows.Forms.Label();
            this.passwordRequiredLabel = new System.Windows.Forms.Label();
            this.confirmPasswordRequiredLabel = new System.Windows.Forms.Label();
            this.confirmTypeButton = new DevExpress.XtraEditors.SimpleButton();
            this.submitButton = new DevExpress.XtraEditors.SimpleButton();
            this.usernameEdit = new DevExpress.XtraEditors.TextEdit();
            this.passwordEdit = new DevExpress.XtraEditors.TextEdit();
            this.confirmPasswordEdit = new DevExpress.XtraEditors.TextEdit();
            this.emailEdit = new DevExpress.XtraEditors.TextEdit();
            this.nameEdit = new DevExpress.XtraEditors.TextEdit();
            this.qqEdit = new DevExpress.XtraEditors.TextEdit();
            this.phoneEdit = new DevExpress.XtraEditors.TextEdit();
            this.usernameLabel = new DevExpress.XtraEditors.LabelControl();
            this.passwordLabel = new DevExpress.XtraEditors.LabelControl();
            this.confirmPasswordLabel = new DevExpress.XtraEditors.LabelControl();
            this.emailLabel = new DevExpress.XtraEditors.LabelControl();
            this.nameLabel = new DevExpress.XtraEditors.LabelControl();
            this.qqLabel = new DevExpress.XtraEditors.LabelControl();
            this.phoneLabel = new DevExpress.XtraEditors.LabelControl();
            this.userTypeButton = new DevExpress.XtraEditors.SimpleButton();
            this.userTypePanel = new DevExpress.XtraEditors.PanelControl();
            this.userFeaturePicture5 = new DevExpress.XtraEditors.PictureEdit();
            this.userFeaturePicture4 = new DevExpress.XtraEditors.PictureEdit();
            this.userFeaturePicture3 = new DevExpress.XtraEditors.PictureEdit();
            this.userFeaturePicture2 = new DevExpress.XtraEditors.PictureEdit();
            this.userFeaturePicture1 = new DevExpress.XtraEditors.PictureEdit();
            this.adminFeaturePicture5 = new DevExpress.XtraEditors.PictureEdit();
            this.adminFeaturePicture4 = new DevExpress.XtraEditors.PictureEdit();
            this.adminFeaturePicture3 = new DevExpress.XtraEditors.PictureEdit();
            this.adminFeaturePicture2 = new DevExpress.XtraEditors.PictureEdit();
            this.separatorLabel = new DevExpress.XtraEditors.LabelControl();
            this.adminFeaturePicture1 = new DevExpress.XtraEditors.PictureEdit();
            this.userDescriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this.adminDescriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this.userCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.adminCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.qqRequiredLabel = new System.Windows.Forms.Label();
            this.phoneRequiredLabel = new System.Windows.Forms.Label();
            this.noticeLabel = new DevExpress.XtraEditors.LabelControl();
            this.codeEdit = new DevExpress.XtraEditors.TextEdit();
            this.codeLabel = new DevExpress.XtraEditors.LabelControl();
            this.sendCodeButton = new DevExpress.XtraEditors.SimpleButton();
            this.verifyCodeButton = new DevExpress.XtraEditors.SimpleButton();
            this.validationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider();
            this.codeHintLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.usernameEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.confirmPasswordEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.qqEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.phoneEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userTypePanel)).BeginInit();
            this.userTypePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.userFeaturePicture5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userFeaturePicture4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userFeaturePicture3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userFeaturePicture2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userFeaturePicture1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adminFeaturePicture5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adminFeaturePicture4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adminFeaturePicture3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adminFeaturePicture2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adminFeaturePicture1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adminCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.validationProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // usernameRequiredLabel
            // 
            this.usernameRequiredLabel.AutoSize = true;
            this.usernameRequiredLabel.ForeColor = System.Drawing.Color.Red;
            this.usernameRequiredLabel.Location = new System.Drawing.Point(328, 27);
            this.usernameRequiredLabel.Name = "usernameRequiredLabel";
            this.usernameRequiredLabel.Size = new System.Drawing.Size(38, 14);
            this.usernameRequiredLabel.TabIndex = 15;
            this.usernameRequiredLabel.Text = "";
            // 
            // emailRequiredLabel
            // 
            this.emailRequiredLabel.AutoSize = true;
            this.emailRequiredLabel.ForeColor = System.Drawing.Color.Red;
            this.emailRequiredLabel.Location = new System.Drawing.Point(328, 131);
            this.emailRequiredLabel.Name = "emailRequiredLabel";
            this.emailRequiredLabel.Size = new System.Drawing.Size(38, 14);
            this.emailRequiredLabel.TabIndex = 16;
            this.emailRequiredLabel.Text = "";
            // 
            // passwordRequiredLabel
            // 
            this.passwordRequiredLabel.AutoSize = true;
            this.passwordRequiredLabel.ForeColor = System.Drawing.Color.Red;
            this.passwordRequiredLabel.Location = new System.Drawing.Point(328, 59);
            this.passwordRequiredLabel.Name = "passwordRequiredLabel";
            this.passwordRequiredLabel.Size = new System.Drawing.Size(38, 14);
            this.passwordRequiredLabel.TabIndex = 17;
            this.passwordRequiredLabel.Text = "";
            // 
            // confirmPasswordRequiredLabel
            // 
            this.confirmPasswordRequiredLabel.AutoSize = true;
            this.confirmPasswordRequiredLabel.ForeColor = System.Drawing.Color.Red;
            this.confirmPasswordRequiredLabel.Location = new System.Drawing.Point(328, 96);
            this.confirmPasswordRequiredLabel.Name = "confirmPasswordRequiredLabel";
            this.confirmPasswordRequiredLabel.Size = new System.Drawing.Size(38, 14);
            this.confirmPasswordRequiredLabel.TabIndex = 18;
            this.confirmPasswordRequiredLabel.Text = "";
            // 
            // confirmTypeButton
            // 
            this.confirmTypeButton.Location = new System.Drawing.Point(257, 386);
            this.confirmTypeButton.Name = "confirmTypeButton";
            this.confirmTypeButton.Size = new System.Drawing.Size(75, 23);
            this.confirmTypeButton.TabIndex = 15;
            this.confirmTypeButton.Text = "";
            this.confirmTypeButton.Click += new System.EventHandler(this.confirmTypeButton_Click);
            // 
            // submitButton
            // 
            this.submitButton.Enabled = false;
            this.submitButton.Location = new System.Drawing.Point(237, 326);
            this.submitButton.Name = "submitButton";
            this.submitButton.Size = new System.Drawing.Size(75, 23);
            this.submitButton.TabIndex = 20;
            this.submitButton.Text = "";
            this.submitButton.Click += new System.EventHandler(this.submitButton_Click);
            // 
            // usernameEdit
            // 
            this.usernameEdit.Location = new System.Drawing.Point(102, 23);
            this.usernameEdit.Name = "usernameEdit";
            this.usernameEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.usernameEdit.Properties.Mask.EditMask = "";
            this.usernameEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.usernameEdit.Properties.MaxLength = 20;
            this.usernameEdit.Properties.NullValuePrompt = "";
            this.usernameEdit.Properties.NullValuePromptShowForEmptyValue = true;
            this.usernameEdit.Size = new System.Drawing.Size(210, 21);
            this.usernameEdit.TabIndex = 21;
            this.usernameEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Reg_KeyPress);
            // 
            // passwordEdit
            // 
            this.passwordEdit.Location = new System.Drawing.Point(102, 56);
            this.passwordEdit.Name = "passwordEdit";
            this.passwordEdit.Properties.MaxLength = 20;
            this.passwordEdit.Properties.PasswordChar = '*';
            this.passwordEdit.Size = new System.Drawing.Size(210, 21);
            this.passwordEdit.TabIndex = 22;
            this.passwordEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Reg_KeyPress);
            // 
            // confirmPasswordEdit
            // 
            this.confirmPasswordEdit.Location = new System.Drawing.Point(102, 93);
            this.confirmPasswordEdit.Name = "confirmPasswordEdit";
            this.confirmPasswordEdit.Properties.MaxLength = 20;
            this.confirmPasswordEdit.Properties.PasswordChar = '*';
            this.confirmPasswordEdit.Size = new System.Drawing.Size(210, 21);
            this.confirmPasswordEdit.TabIndex = 23;
            this.confirmPasswordEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Reg_KeyPress);
            // 
            // emailEdit
            // 
            this.emailEdit.Location = new System.Drawing.Point(102, 130);
            this.emailEdit.Name = "emailEdit";
            this.emailEdit.Properties.MaxLength = 30;
            this.emailEdit.Size = new System.Drawing.Size(210, 21);
            this.emailEdit.TabIndex = 24;
            this.emailEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Reg_KeyPress);
            // 
            // nameEdit
            // 
            this.nameEdit.Location = new System.Drawing.Point(102, 170);
            this.nameEdit.Name = "nameEdit";
            this.nameEdit.Properties.MaxLength = 10;
            this.nameEdit.Size = new System.Drawing.Size(210, 21);
            this.nameEdit.TabIndex = 25;
            this.nameEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Reg_KeyPress);
            // 
            // qqEdit
            // 
            this.qqEdit.Location = new System.Drawing.Point(102, 208);
            this.qqEdit.Name = "qqEdit";
            this.qqEdit.Properties.Mask.EditMask = "";
            this.qqEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.qqEdit.Size = new System.Drawing.Size(210, 21);
            this.qqEdit.TabIndex = 26;
            this.qqEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Reg_KeyPress);
            // 
            // phoneEdit
            // 
            this.phoneEdit.Location = new System.Drawing.Point(102, 248);
            this.phoneEdit.Name = "phoneEdit";
            this.phoneEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.phoneEdit.Properties.Mask.EditMask = "";
            this.phoneEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.phoneEdit.Properties.NullValuePrompt = "";
            this.phoneEdit.Properties.NullValuePromptShowForEmptyValue = true;
            this.phoneEdit.Size = new System.Drawing.Size(129, 21);
            this.phoneEdit.TabIndex = 27;
            this.phoneEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Reg_KeyPress);
            // 
            // usernameLabel
            // 
            this.usernameLabel.Location = new System.Drawing.Point(42, 24);
            this.usernameLabel.Name = "usernameLabel";
            this.usernameLabel.Size = new System.Drawing.Size(36, 14);
            this.usernameLabel.TabIndex = 28;
            this.usernameLabel.Text = "";
            // 
            // passwordLabel
            // 
            this.passwordLabel.Location = new System.Drawing.Point(42, 57);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(36, 14);
            this.passwordLabel.TabIndex = 29;
            this.passwordLabel.Text = "";
            // 
            // confirmPasswordLabel
            // 
            this.confirmPasswordLabel.Location = new System.Drawing.Point(18, 94);
            this.confirmPasswordLabel.Name = "confirmPasswordLabel";
            this.confirmPasswordLabel.Size = new System.Drawing.Size(60, 14);
            this.confirmPasswordLabel.TabIndex = 30;
            this.confirmPasswordLabel.Text = "";
            // 
            // emailLabel
            // 
            this.emailLabel.Location = new System.Drawing.Point(42, 131);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Size = new System.Drawing.Size(36, 14);
            this.emailLabel.TabIndex = 31;
            this.emailLabel.Text = "";
            // 
            // nameLabel
            // 
            this.nameLabel.Location = new System.Drawing.Point(42, 171);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(36, 14);
            this.nameLabel.TabIndex = 32;
            this.nameLabel.Text = "";
            // 
            // qqLabel
            // 
            this.qqLabel.Location = new System.Drawing.Point(48, 209);
            this.qqLabel.Name = "qqLabel";
            this.qqLabel.Size = new System.Drawing.Size(30, 14);
            this.qqLabel.TabIndex = 33;
            this.qqLabel.Text = "";
            // 
            // phoneLabel
            // 
            this.phoneLabel.Location = new System.Drawing.Point(42, 253);
            this.phoneLabel.Name = "phoneLabel";
            this.phoneLabel.Size = new System.Drawing.Size(36, 14);
            this.phoneLabel.TabIndex = 34;
            this.phoneLabel.Text = "";
            // 
            // userTypeButton
            // 
            this.userTypeButton.Location = new System.Drawing.Point(102, 326);
            this.userTypeButton.Name = "userTypeButton";
            this.userTypeButton.Size = new System.Drawing.Size(75, 23);
            this.userTypeButton.TabIndex = 35;
            this.userTypeButton.Text = "";
            this.userTypeButton.Click += new System.EventHandler(this.userTypeButton_Click);
            // 
            // userTypePanel
            // 
            this.userTypePanel.Controls.Add(this.confirmTypeButton);
            this.userTypePanel.Controls.Add(this.userFeaturePicture5);
            this.userTypePanel.Controls.Add(this.userFeaturePicture4);
            this.userTypePanel.Controls.Add(this.userFeaturePicture3);
            this.userTypePanel.Controls.Add(this.userFeaturePicture2);
            this.userTypePanel.Controls.Add(this.userFeaturePicture1);
            this.userTypePanel.Controls.Add(this.adminFeaturePicture5);
            this.userTypePanel.Controls.Add(this.adminFeaturePicture4);
            this.userTypePanel.Controls.Add(this.adminFeaturePicture3);
            this.userTypePanel.Controls.Add(this.adminFeaturePicture2);
            this.userTypePanel.Controls.Add(this.separatorLabel);
            this.userTypePanel.Controls.Add(this.adminFeaturePicture1);
            this.userTypePanel.Controls.Add(this.userDescriptionLabel);
            this.userTypePanel.Controls.Add(this.adminDescriptionLabel);
            this.userTypePanel.Controls.Add(this.userCheckEdit);
            this.userTypePanel.Controls.Add(this.adminCheckEdit);
            this.userTypePanel.Location = new System.Drawing.Point(389, 12);
            this.userTypePanel.Name = "userTypePanel";
            this.userTypePanel.Size = new System.Drawing.Size(385, 420);
            this.userTypePanel.TabIndex = 36;
            // 
            // userFeaturePicture5
            // 
            this.userFeaturePicture5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.userFeaturePicture5.EditValue = global::SEO.Properties.Resources.check2;
            this.userFeaturePicture5.Location = new System.Drawing.Point(12, 362);
            this.userFeaturePicture5.Name = "userFeaturePicture5";
            this.userFeaturePicture5.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.userFeaturePicture5.Properties.Appearance.Options.UseBackColor = true;
            this.userFeaturePicture5.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.userFeaturePicture5.Size = new System.Drawing.Size(22, 20);
            this.userFeaturePicture5.TabIndex = 29;
            // 
            // userFeaturePicture4
            // 
            this.userFeaturePicture4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.userFeaturePicture4.EditValue = global::SEO.Properties.Resources.check2;
            this.userFeaturePicture4.Location = new System.Drawing.Point(12, 333);
            this.userFeaturePicture4.Name = "userFeaturePicture4";
            this.userFeaturePicture4.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.userFeaturePicture4.Properties.Appearance.Options.UseBackColor = true;
            this.userFeaturePicture4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.userFeaturePicture4.Size = new System.Drawing.Size(22, 20);
            this.userFeaturePicture4.TabIndex = 28;
            // 
            // userFeaturePicture3
            // 
            this.userFeaturePicture3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.userFeaturePicture3.EditValue = global::SEO.Properties.Resources.check2;
            this.userFeaturePicture3.Location = new System.Drawing.Point(12, 302);
            this.userFeaturePicture3.Name = "userFeaturePicture3";
            this.userFeaturePicture3.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.userFeaturePicture3.Properties.Appearance.Options.UseBackColor = true;
            this.userFeaturePicture3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.userFeaturePicture3.Size = new System.Drawing.Size(22, 20);
            this.userFeaturePicture3.TabIndex = 27;
            // 
            // userFeaturePicture2
            // 
            this.userFeaturePicture2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.userFeaturePicture2.EditValue = global::SEO.Properties.Resources.check2;
            this.userFeaturePicture2.Location = new System.Drawing.Point(12, 273);
            this.userFeaturePicture2.Name = "userFeaturePicture2";
            this.userFeaturePicture2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.userFeaturePicture2.Properties.Appearance.Options.UseBackColor = true;
            this.userFeaturePicture2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.userFeaturePicture2.Size = new System.Drawing.Size(22, 20);
            this.userFeaturePicture2.TabIndex = 26;
            // 
            // userFeaturePicture1
            // 
            this.userFeaturePicture1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.userFeaturePicture1.EditValue = global::SEO.Properties.Resources.check2;
            this.userFeaturePicture1.Location = new System.Drawing.Point(12, 244);
            this.userFeaturePicture1.Name = "userFeaturePicture1";
            this.userFeaturePicture1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.userFeaturePicture1.Properties.Appearance.Options.UseBackColor = true;
            this.userFeaturePicture1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.userFeaturePicture1.Size = new System.Drawing.Size(22, 20);
            this.userFeaturePicture1.TabIndex = 25;
            // 
            // adminFeaturePicture5
            // 
            this.adminFeaturePicture5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.adminFeaturePicture5.EditValue = global::SEO.Properties.Resources.check1;
            this.adminFeaturePicture5.Location = new System.Drawing.Point(12, 162);
            this.adminFeaturePicture5.Name = "adminFeaturePicture5";
            this.adminFeaturePicture5.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.adminFeaturePicture5.Properties.Appearance.Options.UseBackColor = true;
            this.adminFeaturePicture5.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.adminFeaturePicture5.Size = new System.Drawing.Size(22, 20);
            this.adminFeaturePicture5.TabIndex = 24;
            // 
            // adminFeaturePicture4
            // 
            this.adminFeaturePicture4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.adminFeaturePicture4.EditValue = global::SEO.Properties.Resources.check1;
            this.adminFeaturePicture4.Location = new System.Drawing.Point(12, 132);
            this.adminFeaturePicture4.Name = "adminFeaturePicture4";
            this.adminFeaturePicture4.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.adminFeaturePicture4.Properties.Appearance.Options.UseBackColor = true;
            this.adminFeaturePicture4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.adminFeaturePicture4.Size = new System.Drawing.Size(22, 20);
            this.adminFeaturePicture4.TabIndex = 23;
            // 
            // adminFeaturePicture3
            // 
            this.adminFeaturePicture3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.adminFeaturePicture3.EditValue = global::SEO.Properties.Resources.check1;
            this.adminFeaturePicture3.Location = new System.Drawing.Point(12, 103);
            this.adminFeaturePicture3.Name = "adminFeaturePicture3";
            this.adminFeaturePicture3.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.adminFeaturePicture3.Properties.Appearance.Options.UseBackColor = true;
            this.adminFeaturePicture3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.adminFeaturePicture3.Size = new System.Drawing.Size(22, 20);
            this.adminFeaturePicture3.TabIndex = 22;
            // 
            // adminFeaturePicture2
            // 
            this.adminFeaturePicture2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.adminFeaturePicture2.EditValue = global::SEO.Properties.Resources.check1;
            this.adminFeaturePicture2.Location = new System.Drawing.Point(12, 73);
            this.adminFeaturePicture2.Name = "adminFeaturePicture2";
            this.adminFeaturePicture2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.adminFeaturePicture2.Properties.Appearance.Options.UseBackColor = true;
            this.adminFeaturePicture2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.adminFeaturePicture2.Size = new System.Drawing.Size(22, 20);
            this.adminFeaturePicture2.TabIndex = 21;
            // 
            // separatorLabel
            // 
            this.separatorLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.separatorLabel.Location = new System.Drawing.Point(0, 185);
            this.separatorLabel.Name = "separatorLabel";
            this.separatorLabel.Size = new System.Drawing.Size(448, 14);
            this.separatorLabel.TabIndex = 20;
            this.separatorLabel.Text = "";
            // 
            // adminFeaturePicture1
            // 
            this.adminFeaturePicture1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.adminFeaturePicture1.EditValue = global::SEO.Properties.Resources.check1;
            this.adminFeaturePicture1.Location = new System.Drawing.Point(12, 43);
            this.adminFeaturePicture1.Name = "adminFeaturePicture1";
            this.adminFeaturePicture1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.adminFeaturePicture1.Properties.Appearance.Options.UseBackColor = true;
            this.adminFeaturePicture1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.adminFeaturePicture1.Size = new System.Drawing.Size(22, 20);
            this.adminFeaturePicture1.TabIndex = 19;
            // 
            // userDescriptionLabel
            // 
            this.userDescriptionLabel.AllowHtmlString = true;
            this.userDescriptionLabel.Appearance.ForeColor = System.Drawing.Color.Black;
            this.userDescriptionLabel.Location = new System.Drawing.Point(38, 245);
            this.userDescriptionLabel.Name = "userDescriptionLabel";
            this.userDescriptionLabel.Size = new System.Drawing.Size(312, 135);
            this.userDescriptionLabel.TabIndex = 18;
            this.userDescriptionLabel.Text = "";
            // 
            // adminDescriptionLabel
            // 
            this.adminDescriptionLabel.AllowHtmlString = true;
            this.adminDescriptionLabel.Appearance.ForeColor = System.Drawing.Color.Black;
            this.adminDescriptionLabel.Location = new System.Drawing.Point(38, 45);
            this.adminDescriptionLabel.Name = "adminDescriptionLabel";
            this.adminDescriptionLabel.Size = new System.Drawing.Size(336, 135);
            this.adminDescriptionLabel.TabIndex = 17;
            this.adminDescriptionLabel.Text = "";
            // 
            // userCheckEdit
            // 
            this.userCheckEdit.Location = new System.Drawing.Point(12, 214);
            this.userCheckEdit.Name = "userCheckEdit";
            this.userCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.userCheckEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(55, 88, 11);
            this.userCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.userCheckEdit.Properties.Appearance.Options.UseForeColor = true;
            this.userCheckEdit.Properties.Caption = "";
            this.userCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.userCheckEdit.Properties.RadioGroupIndex = 1;
            this.userCheckEdit.Size = new System.Drawing.Size(131, 21);
            this.userCheckEdit.TabIndex = 16;
            this.userCheckEdit.TabStop = false;
            // 
            // adminCheckEdit
            // 
            this.adminCheckEdit.Location = new System.Drawing.Point(12, 10);
            this.adminCheckEdit.Name = "adminCheckEdit";
            this.adminCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.adminCheckEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(68, 153, 238);
            this.adminCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.adminCheckEdit.Properties.Appearance.Options.UseForeColor = true;
            this.adminCheckEdit.Properties.Caption = "";
            this.adminCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.adminCheckEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.adminCheckEdit.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Inactive;
            this.adminCheckEdit.Properties.RadioGroupIndex = 1;
            this.adminCheckEdit.Size = new System.Drawing.Size(281, 21);
            this.adminCheckEdit.TabIndex = 15;
            this.adminCheckEdit.TabStop = false;
            // 
            // qqRequiredLabel
            // 
            this.qqRequiredLabel.AutoSize = true;
            this.qqRequiredLabel.ForeColor = System.Drawing.Color.Red;
            this.qqRequiredLabel.Location = new System.Drawing.Point(328, 209);
            this.qqRequiredLabel.Name = "qqRequiredLabel";
            this.qqRequiredLabel.Size = new System.Drawing.Size(38, 14);
            this.qqRequiredLabel.TabIndex = 37;
            this.qqRequiredLabel.Text = "";
            // 
            // phoneRequiredLabel
            // 
            this.phoneRequiredLabel.AutoSize = true;
            this.phoneRequiredLabel.ForeColor = System.Drawing.Color.Red;
            this.phoneRequiredLabel.Location = new System.Drawing.Point(328, 251);
            this.phoneRequiredLabel.Name = "phoneRequiredLabel";
            this.phoneRequiredLabel.Size = new System.Drawing.Size(38, 14);
            this.phoneRequiredLabel.TabIndex = 38;
            this.phoneRequiredLabel.Text = "";
            // 
            // noticeLabel
            // 
            this.noticeLabel.AllowHtmlString = true;
            this.noticeLabel.Location = new System.Drawing.Point(18, 357);
            this.noticeLabel.Name = "noticeLabel";
            this.noticeLabel.Size = new System.Drawing.Size(359, 45);
            this.noticeLabel.TabIndex = 39;
            this.noticeLabel.Text = "";
            // 
            // codeEdit
            // 
            this.codeEdit.Location = new System.Drawing.Point(102, 286);
            this.codeEdit.Name = "codeEdit";
            this.codeEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.codeEdit.Properties.Mask.EditMask = "";
            this.codeEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.codeEdit.Properties.NullValuePrompt = "";
            this.codeEdit.Properties.NullValuePromptShowForEmptyValue = true;
            this.codeEdit.Size = new System.Drawing.Size(129, 21);
            this.codeEdit.TabIndex = 40;
            // 
            // codeLabel
            // 
            this.codeLabel.Location = new System.Drawing.Point(6, 287);
            this.codeLabel.Name = "codeLabel";
            this.codeLabel.Size = new System.Drawing.Size(72, 14);
            this.codeLabel.TabIndex = 41;
            this.codeLabel.Text = "";
            // 
            // sendCodeButton
            // 
            this.sendCodeButton.Location = new System.Drawing.Point(237, 246);
            this.sendCodeButton.Name = "sendCodeButton";
            this.sendCodeButton.Size = new System.Drawing.Size(75, 23);
            this.sendCodeButton.TabIndex = 42;
            this.sendCodeButton.Text = "";
            this.sendCodeButton.Click += new System.EventHandler(this.sendCodeButton_Click);
            // 
            // verifyCodeButton
            // 
            this.verifyCodeButton.Enabled = false;
            this.verifyCodeButton.Location = new System.Drawing.Point(237, 285);
            this.verifyCodeButton.Name = "verifyCodeButton";
            this.verifyCodeButton.Size = new System.Drawing.Size(75, 23);
            this.verifyCodeButton.TabIndex = 43;
            this.verifyCodeButton.Text = "";
            this.verifyCodeButton.Click += new System.EventHandler(this.verifyCodeButton_Click);
            // 
            // codeHintLabel
            // 
            this.codeHintLabel.AutoSize = true;
            this.codeHintLabel.ForeColor = System.Drawing.Color.Red;
            this.codeHintLabel.Location = new System.Drawing.Point(318, 289);
            this.codeHintLabel.Name = "codeHintLabel";
            this.codeHintLabel.Size = new System.Drawing.Size(91, 14);
            this.codeHintLabel.TabIndex = 44;
            this.codeHintLabel.Text = "";
            // 
            // Reg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(889, 432);
            this.Controls.Add(this.userTypePanel);
            this.Controls.Add(this.qqLabel);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.emailLabel);
            this.Controls.Add(this.confirmPasswordLabel);
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this.usernameLabel);
            this.Controls.Add(this.qqEdit);
            this.Controls.Add(this.nameEdit);
            this.Controls.Add(this.emailEdit);
            this.Controls.Add(this.confirmPasswordEdit);
            this.Controls.Add(this.passwordEdit);
            this.Controls.Add(this.usernameEdit);
            this.Controls.Add(this.confirmPasswordRequiredLabel);
            this.Controls.Add(this.passwordRequiredLabel);
            this.Controls.Add(this.emailRequiredLabel);
            this.Controls.Add(this.usernameRequiredLabel);
            this.Controls.Add(this.noticeLabel);
            this.Controls.Add(this.qqRequiredLabel);
            this.Controls.Add(this.phoneRequiredLabel);
            this.Controls.Add(this.verifyCodeButton);
            this.Controls.Add(this.sendCodeButton);
            this.Controls.Add(this.codeLabel);
            this.Controls.Add(this.codeEdit);
            this.Controls.Add(this.phoneLabel);
            this.Controls.Add(this.phoneEdit);
            this.Controls.Add(this.submitButton);
            this.Controls.Add(this.userTypeButton);
            this.Controls.Add(this.codeHintLabel);
            this.MinimizeBox = false;
            this.Name = "Reg";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            ((System.ComponentModel.ISupportInitialize)(this.usernameEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.confirmPasswordEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.qqEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.phoneEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userTypePanel)).EndInit();
            this.userTypePanel.ResumeLayout(false);
            this.userTypePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.userFeaturePicture5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userFeaturePicture4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userFeaturePicture3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userFeaturePicture2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userFeaturePicture1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adminFeaturePicture5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adminFeaturePicture4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adminFeaturePicture3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adminFeaturePicture2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adminFeaturePicture1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adminCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.validationProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

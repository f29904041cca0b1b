/*
 * Takes the user through three gated steps: send a code, verify it, then set a new password. Each
 * step's success enables the next button, so submit stays disabled until a verified code. The send
 * and verify steps call the same TelSms endpoint, and verify tells itself apart by adding the
 * code. The fields and siteId hold all the state the steps share.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using DevExpress.XtraEditors;
using Model.Client;
using SEO.Dal;

namespace SEO.UserControls
{
    /// <summary>
    /// Recovers a password (找回密码): the account's user name and phone, a code sent to that phone
    /// through the TelSms endpoint and checked there (the phone-code flow of Reg), then the new
    /// password, sent with Dal.User.Reg(isAdd: false), i.e. send_reg.
    /// </summary>
    public class UcGetPass : BaseClientControl
    {
        /// <summary>
        /// Passed unchanged to User.Reg when the new password is submitted.
        /// </summary>
        private readonly Guid siteId;
        private TextEdit usernameEdit;
        private TextEdit phoneEdit;
        private TextEdit codeEdit;
        private TextEdit passwordEdit;
        private TextEdit confirmPasswordEdit;
        private SimpleButton sendCodeButton;
        private SimpleButton verifyCodeButton;
        private SimpleButton submitButton;

        public UcGetPass(Guid siteId)
        {
            this.siteId = siteId;
            InitializeComponent();
        }

        /// <summary>
        /// Needs both user name and phone to be non-empty after trimming. Success needs the outer
        /// Status and the inner Data.Status to both be 1. On failure it shows the inner message if
        /// there is one, otherwise the outer.
        /// </summary>
        void sendCodeButton_Click(object sender, EventArgs e)
        {
            string phone = phoneEdit.Text.Trim();
            if (usernameEdit.Text.Trim() == "" || phone == "")
            {
                ShowToolTip(phoneEdit, "请填写用户名和手机号！", 5000, "");
                return;
            }
            // Here the token signs the phone alone. In verify it signs phone plus code, so for the
            // code "1234" the value is SnParam(phone + "1234").
            var query = new { id = phone, token = Security.SnParam(phone) };
            ResultData<ResultData<string>> result = new HttpApiManager().Request_Get<ResultData<string>>(HttpApiManager.TelSms, query);
            if (result.Status == 1 && result.Data != null && result.Data.Status == 1)
            {
                this.verifyCodeButton.Enabled = true;
                ShowToolTip(codeEdit, "发送验证码成功请三十秒后查收！", 5000, "");
            }
            else
            {
                XtraMessageBox.Show(result.Data != null ? result.Data.Msg : result.Msg, "提醒");
            }
        }

        /// <summary>
        /// Unlike sending, this step does not check for empty input and passes the trimmed code as
        /// it is.
        /// </summary>
        void verifyCodeButton_Click(object sender, EventArgs e)
        {
            string phone = phoneEdit.Text.Trim();
            string code = codeEdit.Text.Trim();
            var query = new { id = phone, code = code, token = Security.SnParam(phone + code) };
            ResultData<ResultData<string>> result = new HttpApiManager().Request_Get<ResultData<string>>(HttpApiManager.TelSms, query);
            if (result.Status == 1 && result.Data != null && result.Data.Status == 1)
            {
                this.submitButton.Enabled = true;
                // Locking the phone and user name after verification keeps the verified phone as
                // the one Reg receives.
                this.phoneEdit.Enabled = this.usernameEdit.Enabled = this.sendCodeButton.Enabled = false;
                ShowToolTip(passwordEdit, "验证成功，请设置新密码！", 5000, "");
            }
            else
            {
                XtraMessageBox.Show(result.Data != null ? result.Data.Msg : result.Msg, "提醒");
            }
        }

        /// <summary>
        /// Both entries are compared after trimming, so "abc " and "abc" count as equal. An empty
        /// password is rejected before the comparison, and the tooltip text shows which check
        /// failed.
        /// </summary>
        void submitButton_Click(object sender, EventArgs e)
        {
            string password = passwordEdit.Text.Trim();
            if (password == "" || password != confirmPasswordEdit.Text.Trim())
            {
                ShowToolTip(confirmPasswordEdit, password == "" ? "密码不能为空！" : "两次密码不一致，请重新输入！", 5000, "");
                return;
            }
            try
            {
                DataType.Send_Reg.Get get = new User().Reg(usernameEdit.Text.Trim(), "", password, null, phoneEdit.Text.Trim(), null, null, false, siteId, 0);
                // A null result and a result with IsReg false get different messages. Only the
                // second one shows the server's Error text.
                if (get == null)
                {
                    XtraMessageBox.Show("找回密码失败，请重试！", "提醒");
                }
                else if (!get.IsReg)
                {
                    XtraMessageBox.Show(get.Error, "提醒");
                }
                else
                {
                    XtraMessageBox.Show("密码已经修改，请用新密码登录！", "提醒");
                    Form form = this.FindForm();
                    // FindForm can return null when the control is not hosted on a form, so
                    // closing is skipped in that case.
                    if (form != null) form.Close();
                }
            }
            catch (Exception ex)
            {
                // The timeout message is shown only when NetWorkErrorMessage returns false.
                if (!NetWorkErrorMessage("网络异常或系统繁忙，请稍后再试！", ex))
                {
                    XtraMessageBox.Show("连接远程服务器超时，请检测您的网络！", "提醒");
                }
            }
        }

        /// <summary>
        /// Lays out five label and editor rows 44 px apart: row i has its label at y = 62 + 44i and
        /// its editor at 58 + 44i. The phone row therefore sits at 102 and the code row at 146,
        /// close to the send button (100) and the verify button (144). Verify and submit start
        /// disabled.
        /// </summary>
        private void InitializeComponent()
        {
            string[] labels = { "用户名", "手机号", "验证码", "新密码", "确认密码" };
            TextEdit[] edits = new TextEdit[5];
            for (int i = 0; i < labels.Length; i++)
            {
                LabelControl label = new LabelControl();
                label.Text = labels[i];
                label.Location = new Point(200, 62 + i * 44);
                edits[i] = new TextEdit();
                edits[i].Location = new Point(280, 58 + i * 44);
                edits[i].Size = new Size(225, 21);
                this.Controls.Add(label);
                this.Controls.Add(edits[i]);
            }
            this.usernameEdit = edits[0];
            this.phoneEdit = edits[1];
            this.codeEdit = edits[2];
            this.passwordEdit = edits[3];
            this.confirmPasswordEdit = edits[4];
            this.passwordEdit.Properties.PasswordChar = '*';
            this.confirmPasswordEdit.Properties.PasswordChar = '*';
            this.sendCodeButton = new SimpleButton();
            this.sendCodeButton.Text = "发送验证码";
            this.sendCodeButton.Location = new Point(520, 100);
            this.sendCodeButton.Size = new Size(90, 25);
            this.sendCodeButton.Click += new EventHandler(this.sendCodeButton_Click);
            this.verifyCodeButton = new SimpleButton();
            this.verifyCodeButton.Text = "验证";
            this.verifyCodeButton.Location = new Point(520, 144);
            this.verifyCodeButton.Size = new Size(90, 25);
            this.verifyCodeButton.Enabled = false;
            this.verifyCodeButton.Click += new EventHandler(this.verifyCodeButton_Click);
            this.submitButton = new SimpleButton();
            this.submitButton.Text = "提交";
            this.submitButton.Location = new Point(280, 290);
            this.submitButton.Size = new Size(90, 27);
            this.submitButton.Enabled = false;
            this.submitButton.Click += new EventHandler(this.submitButton_Click);
            this.Controls.Add(this.sendCodeButton);
            this.Controls.Add(this.verifyCodeButton);
            this.Controls.Add(this.submitButton);
            this.Name = "UcGetPass";
            this.Size = new Size(830, 420);
        }
    }
}

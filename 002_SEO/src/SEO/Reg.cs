/*
 * Runs a registration form. The constructor attaches one non-empty rule to seven text editors, and
 * the user picks an account type on an overlay panel. The user then requests an SMS code for the
 * phone number and verifies it, which is the only shown way the initially disabled submit button
 * becomes enabled. Submitting re-checks the fields and hands the trimmed values to a worker
 * thread. That thread calls the registration service, reports the outcome in message boxes and, on
 * success, hides this form and asks the owning Login form to sign in with the same credentials.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SEO.UserControls;
using Model.Client;
using SEO.Dal;
using Common;
using BLL.Client;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using System.Threading;
using DataType.Send_Reg;
using HtmlAgilityPack;
namespace SEO
{
    public partial class Reg : BaseForm
    {
        private IContainer components = null;
        public Reg(Model.Client.BaseConfigInfo configInfo)
        {
            InitializeComponent();
            // Overrides the designer's 889-wide client size, so the form opens narrow.
            this.Height = 480;
            this.Width = 420;
            this.BaseConfig = configInfo;
            // Filling the form makes the type panel cover the input fields until
            // confirmTypeButton_Click hides it.
            this.userTypePanel.Dock = DockStyle.Fill;

            // When the configuration is not free, the admin radio is disabled and its text
            // replaced with a notice, so only the user type can be chosen.
            if (!BaseConfig.IsFree)
            {
                adminCheckEdit.Enabled = false;
                adminCheckEdit.Text = "您不能注册管理员，如果您需要管理员账号，请联系总代理！";
            }
            // Each Tag is the message StringEmptyValidation shows as tooltip and error text when
            // that editor is empty.
            usernameEdit.Tag = "用户名不能为空！";
            passwordEdit.Tag = "密码不能为空！";
            confirmPasswordEdit.Tag = "确认密码不能为空！";
            emailEdit.Tag = "邮箱不能为空！";
            nameEdit.Tag = "该项不能为空！";
            qqEdit.Tag = "手机号不能为空！";
            phoneEdit.Tag = "手机号不能为空！";
            // A single rule instance serves all seven editors; its only state is ErrorText, which
            // each failure overwrites.
            StringEmptyValidation rule = new StringEmptyValidation();
            rule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default;
            this.validationProvider.SetValidationRule(this.phoneEdit, rule);
            this.validationProvider.SetValidationRule(this.qqEdit, rule);
            this.validationProvider.SetValidationRule(this.nameEdit, rule);
            this.validationProvider.SetValidationRule(this.emailEdit, rule);
            this.validationProvider.SetValidationRule(this.confirmPasswordEdit, rule);
            this.validationProvider.SetValidationRule(this.passwordEdit, rule);
            this.validationProvider.SetValidationRule(this.usernameEdit, rule);
          
           
        }

        public class StringEmptyValidation : ValidationRule
        {
            public override bool Validate(Control control, object value)
            {
                // Null and "" both fail; a value of only spaces passes because nothing is trimmed
                // here.
                bool valid = !String.IsNullOrEmpty((string)value);
                if (!valid)
                {
                    // Falls back to a generic message when the editor has no Tag.
                    string content = control.Tag == null ? "该项不能为空！" : control.Tag.ToString();
                    BaseClientControl.ShowToolTip(control, content, 5000, "");
                    this.ErrorText = content;
                }

                return valid;
            }
            public StringEmptyValidation()
            {
            }
        }

    
        /// <summary>
        /// Checks run in a fixed order and the first failure shows a tooltip and returns, so at
        /// most one problem is reported per click.
        /// </summary>
        void submitButton_Click(object sender, EventArgs e)
        {
            if (!this.validationProvider.Validate())
            {
                BaseClientControl.ShowToolTip(this.submitButton, "请检测您是否填写完成！", 5000, "");
                return;
            }
            if (passwordEdit.Text.Trim() != confirmPasswordEdit.Text.Trim())
            {
                BaseClientControl.ShowToolTip(this.confirmPasswordEdit, "两次密码不一致，请重新输入！", 5000, "");
                this.confirmPasswordEdit.Focus();
                return;
            }

            if (!System.Text.RegularExpressions.Regex.IsMatch(emailEdit.Text.Trim(), @"^[a-zA-Z0-9_-]+@[a-zA-Z0-9_-]+(\.[a-zA-Z0-9_-]+)+$"))
            {
                BaseClientControl.ShowToolTip(this.emailEdit, "邮箱格式错误，请重新输入！", 5000, "");
                this.emailEdit.Focus();
                return;
            }

            // A phone of only spaces passes the rule above, which does not trim, and is caught
            // here.
            if (phoneEdit.Text.Trim().Length < 1)
            {
                BaseClientControl.ShowToolTip(this.phoneEdit, "手机号异常", 5000, "");
                this.phoneEdit.Focus();
                return;
            }
            string username, password, email, tel, qq, name;
            Guid siteId;
            int userLevel;
            username = usernameEdit.Text.Trim();
            password = passwordEdit.Text.Trim();
            email = emailEdit.Text.Trim();
            tel = phoneEdit.Text.Trim();
            qq = qqEdit.Text.Trim();
            name = nameEdit.Text.Trim();
            siteId = BaseConfig.UserInfo.SiteID;
            // Level 1 when the admin radio is checked, otherwise 2.
            userLevel = adminCheckEdit.Checked ? 1 : 2;
            // All values are copied into locals first, so the worker reads no controls.
            ThreadStart threadStart = delegate()
          {
              this.DoReg(username, password, email, tel, qq, name,siteId,userLevel);
          };
            Thread thread = new Thread(threadStart);
            thread.Start();
            return;

        }
        void DoReg(string username, string password, string email, string tel, string qq, string name, Guid siteId, int userLevel)
        {
            // The loading overlay is hidden both after the service call returns and in the catch
            // block.
            Loading loading = new Loading();
            loading.ShowLoading(this);
            loading.SetText("正在操作...");
            try
            {
                SEO.Dal.User user = new Dal.User();
               

                Get get = user.Reg(username, password, null, email, tel, qq, name, true, siteId, userLevel);
                loading.HideLoading(this);
                // A null result gets a generic failure message; a result with IsReg false shows
                // the server's Error text.
                if (get == null)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("账号注册失败，请重试！哈哈哈哈哈", "提醒");
                    return;
                }

                if (!get.IsReg)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(get.Error, "提醒");
                    return;
                }

                DevExpress.XtraEditors.XtraMessageBox.Show("恭喜，账号" + username + "注册成功！", "提醒");
            }
            catch (Exception ex)
            {
                loading.HideLoading(this);
                // The timeout message appears only when NetWorkErrorMessage returns false.
                if (!BaseClientControl.NetWorkErrorMessage("网络异常或系统繁忙，请稍后再试！", ex))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("连接远程服务器超时，请检测您的网络！", "提醒");
                } 
                return;
            }

            #region 登录
            try
            {
                // A direct cast: a null Owner gives null and skips login, while an Owner of
                // another form type throws and lands in the catch below.
                Login login = (Login)this.Owner;
                
                if (login != null)
                {
                    // DoReg runs on a worker thread, so hiding this form and calling UserLogin are
                    // both queued with BeginInvoke onto the forms' UI threads.
                    this.BeginInvoke(new ThreadStart(this.Hide));
                    ThreadStart threadStart = delegate
                    {
                        login.UserLogin(username, password);
                    };

                    login.BeginInvoke(threadStart);          
                }

            }
            catch (Exception exc)
            {
                loading.HideLoading(this);
                
                Logs.Error("登录失败", exc);
                // A thread abort is logged but not sent to the bug report below.
                if (exc.GetType().FullName == "System.Threading.ThreadAbortException")
                {
                    return;
                }
                
                BLL.Client.OprBugs.Error("登录失败", exc, Common.BugProduct.客户端, "");
            }
            #endregion
        }
        /// <summary>
        /// Reopens the type panel only when the configuration is free; otherwise this hides it.
        /// </summary>
        void userTypeButton_Click(object sender, EventArgs e)
        {
            this.userTypePanel.Visible = BaseConfig.IsFree;
        }
        void confirmTypeButton_Click(object sender, EventArgs e)
        {
            // Both radios share RadioGroupIndex 1, so at most one is checked; this requires
            // exactly one before the panel closes.
            if (!this.adminCheckEdit.Checked && !this.userCheckEdit.Checked)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("您还没有选择用户类型！不能提交");
                return;
            }
            this.userTypePanel.Visible = false;
            
        }

   
        void Reg_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every text editor is wired here, so full-width characters are converted to
            // half-width before the base key handling sees them.
            e.KeyChar = StringPlus.FullCodeToHalfCode(e.KeyChar);
            base.OnKeyPress(e);
        }

   
        /// <summary>
        /// Sending a code needs a passing validation, matching passwords and at least 20 seconds
        /// since the last successful send.
        /// </summary>
        void sendCodeButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.validationProvider.Validate())
                {
                    if (passwordEdit.Text.Trim() != confirmPasswordEdit.Text.Trim())
                    {
                        BaseClientControl.ShowToolTip(this.confirmPasswordEdit, "两次密码不一致，请重新输入！", 5000, "");
                        this.confirmPasswordEdit.Focus();
                        return;
                    }

                    if (this.sendCodeButton.Tag != null)
                    {
                        // The Tag holds the DateTime stored after a success and is parsed back
                        // from its string form. Example: sent at 12:00:00, a click at 12:00:15 is
                        // 15 s and refused, while 12:00:25 is allowed. Failed sends never set the
                        // Tag, so they are not throttled.
                        DateTime sentAt = DateTime.Parse(this.sendCodeButton.Tag.ToString());
                        TimeSpan sinceSent = DateTime.Now - sentAt;
                        if (sinceSent.TotalSeconds < 20)
                        {
                            BaseClientControl.ShowToolTip(this.codeEdit, "验证码发送太过频繁！", 5000, "");
                            return;
                        }
                    }

                    // The phone text is sent untrimmed, and the token is computed from that same
                    // text.
                    var sn = new { id = phoneEdit.Text, token = Security.SnParam(phoneEdit.Text) };
                    HttpApiManager manager = new HttpApiManager();
                    Model.Client.ResultData<Model.Client.ResultData<string>> result = manager.Request_Get<Model.Client.ResultData<string>>("api/Phone", sn);
                    // The outer Status reflects the API call and the inner Data.Status the send
                    // itself; both must be 1 for success.
                    if (result != null && result.Status == 1)
                    {
                        if (result.Data.Status == 1)
                        {
                            // Verification becomes possible only after a successful send.
                            this.verifyCodeButton.Enabled = true;
                            BaseClientControl.ShowToolTip(this.codeEdit, "发送验证码成功请三十秒后查收！", 5000, "");
                            this.sendCodeButton.Tag = DateTime.Now;
                        }
                        else
                        {
                            BaseClientControl.ShowToolTip(this.codeEdit, "发送验证码失败！", 5000, "");
                            DevExpress.XtraEditors.XtraMessageBox.Show(result.Data.Msg);
                        }
                    }
                    else
                    {
                        if (result != null)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(result.Msg);
                        }
                        BaseClientControl.ShowToolTip(this.codeEdit, "发送验证码失败！", 5000, "");
                    }





                }
            }
            catch (Exception err)
            {
                Logs.Error(err);
                XtraMessageBox.Show("注册失败：" + err.Message);

            }
        }

       
        void verifyCodeButton_Click(object sender, EventArgs e)
        {
            try
            {


                // Uses the same endpoint as sending but adds the code; the token is computed over
                // the phone and code concatenated.
                var verify = new { id = phoneEdit.Text, code = codeEdit.Text, token = Security.SnParam(phoneEdit.Text + codeEdit.Text) };
                HttpApiManager manager = new HttpApiManager();
                Model.Client.ResultData<Model.Client.ResultData<string>> result = manager.Request_Get<Model.Client.ResultData<string>>("api/Phone", verify);
                if (result != null && result.Status == 1 && result.Data.Status == 1)
                {
                    this.submitButton.Enabled = true;
                    BaseClientControl.ShowToolTip(this.submitButton, "验证成功，请提交注册！", 5000, "");
                    // Locking the phone editor and send button keeps the submitted phone equal to
                    // the verified one.
                    this.phoneEdit.Enabled = this.sendCodeButton.Enabled = false;
                }
                else
                {
                    if (result != null)
                    {
                        // Prefers the inner message when Data is present, else the outer one.
                        XtraMessageBox.Show(result.Data != null ? result.Data.Msg : result.Msg);
                    }

                    BaseClientControl.ShowToolTip(this.codeEdit, "验证失败，请联系微信10000000", 5000, "");

                }
      
            }
            catch (Exception err)
            {
                Logs.Error( err);
                XtraMessageBox.Show("验证码验证失败：" + err.Message);
            }
        }

 
   
    }
}

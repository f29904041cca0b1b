/*
 * Drives the client's account windows end to end. Most tests build a Login, Reg or UcGetPass, fill
 * fields and fire click handlers by name through the Ui helper, then wait with Ui.Pump for a form
 * or a message. Results are read from Ui.Said (message texts shown), Ui.Hints,
 * Application.OpenForms and the ClientConfig and XmlConfig singletons. Some results are also
 * checked by calling SEO.Dal.User directly against the server the StandIn fixture runs. Server
 * failures are forced by pointing WebRequest.DefaultWebProxy at a closed loopback port and
 * restoring the saved proxy in finally, so later tests get the real connection back.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using SEO;
using SEO.Seting;
using SEO.UserControls;
using Xunit;

namespace Tests
{
    /// <summary>The account jobs through the login, registration and password-recovery windows, against the stand-in server.</summary>
    [Collection("stand-in")]
    public class AccountTests
    {
        readonly StandIn standIn;

        public AccountTests(StandIn standIn)
        {
            this.standIn = standIn;
        }

        /// <summary>
        /// The two false flags are passed as they stand. Pumping until the handle exists, with 5 as
        /// Ui.Pump's limit, means later field sets and clicks reach a live window.
        /// </summary>
        static Login ShowLogin()
        {
            var login = new Login(false, false);
            login.Show();
            Ui.Pump(() => login.IsHandleCreated, 5);
            return login;
        }

        /// <summary>The registration window over the login window, every field filled (the password twice) and the phone's code verified.</summary>
        Reg FilledRegistration(Login login, string name, string password, string phone)
        {
            var reg = new Reg(ClientConfig.Instance.BaseConfig) { Owner = login };
            reg.Show();
            // The user name, display name and qq fields all get the same value, so one random name
            // stands for the account everywhere.
            foreach (string field in new[] { "usernameEdit", "nameEdit", "qqEdit" }) Ui.Set(reg, field, name);
            Ui.Set(reg, "passwordEdit", password);
            Ui.Set(reg, "confirmPasswordEdit", password);
            Ui.Set(reg, "emailEdit", name + "@mail.example");
            Ui.Set(reg, "phoneEdit", phone);
            // The code has to be sent before standIn.Code(phone) can return it, and it is verified
            // before the window is handed back, so callers only need to submit.
            Ui.Click(reg, "sendCodeButton_Click");
            Ui.Set(reg, "codeEdit", standIn.Code(phone));
            Ui.Click(reg, "verifyCodeButton_Click");
            return reg;
        }

        [Fact]
        public void RegisterThenLoginOpensMainAndWrongPasswordShowsTheServersError()
        {
            Login login = ShowLogin();
            // "r" plus the first 8 hex digits of a new GUID gives a 9-character name that is new
            // on every run, so registering it on the shared server cannot hit the duplicate-name
            // refusal.
            string name = "r" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Reg reg = FilledRegistration(login, name, "pass123", "13700001111");
            Assert.True(Ui.Get<Control>(reg, "submitButton").Enabled);

            // A successful submit is expected to do four things: open Main, show the
            // congratulation text, set ClientConfig's current user and save the name with its
            // password in XmlConfig's user list.
            Ui.Click(reg, "submitButton_Click");
            Assert.True(Ui.Pump(() => Application.OpenForms["Main"] != null));
            Assert.Contains("恭喜，账号" + name + "注册成功！", Ui.Said);
            Assert.Equal(name, ClientConfig.Instance.UserInfo.Username);
            Assert.Contains(XmlConfig.Instance().Config.Users, u => u.UserName == name && u.PassWord == "pass123");
            Ui.PutAwayMain();

            // Main is put away first. The wrong-password failure surfaces through Ui.Hints rather
            // than Ui.Said.
            login.UserLogin(name, "wrong");
            Assert.True(Ui.Pump(() => Ui.Hints().Contains("用户名或密码错误！")));
            reg.Dispose();
        }

        [Fact]
        public void RegistrationStopsAtAnEmptyFieldAndAtAFailedRequestWithTheWindowLeftOpen()
        {
            string name = "e" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Reg reg = FilledRegistration(ShowLogin(), name, name, "13700003333");

            // With one field emptied, submitting must show no message within the 3-limit pump, and
            // the account must not exist on the server afterwards.
            Ui.Set(reg, "qqEdit", "");
            Ui.Said.Clear();
            Ui.Click(reg, "submitButton_Click");
            Assert.False(Ui.Pump(() => Ui.Said.Count > 0, 3));
            Assert.False(new SEO.Dal.User().Login(name, name, Guid.Empty).Islogin);

            Ui.Set(reg, "qqEdit", name);
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            // Nothing listens on port 1, so the registration request fails and the timeout text is
            // expected.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
            try
            {
                Ui.Click(reg, "submitButton_Click");
                Assert.True(Ui.Pump(() => Ui.Said.Contains("连接远程服务器超时，请检测您的网络！")));
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
            }
            // After the failed request the window stays visible, no second message follows, and no
            // visible form owned by reg is left open.
            Assert.False(Ui.Pump(() => !reg.Visible || Ui.Said.Count > 1, 3));
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Owner == reg && f.Visible);
            reg.Dispose();
        }

        [Fact]
        public void DuplicateUserNameIsRefusedWithTheServersText()
        {
            Model.Client.UserInfo user = standIn.NewUser();
            // Registers again with a name the fixture already created, calling the data layer
            // directly with no window. The refusal comes back in IsReg and Error.
            DataType.Send_Reg.Get get = new SEO.Dal.User().Reg(user.Username, "x", null, "other@mail.example", "13100000000", "", "n", true, Guid.Empty, 2);
            Assert.False(get.IsReg);
            Assert.Equal("用户名已经存在！", get.Error);
        }

        [Fact]
        public void LoginWithTheServerDownSaysTheConnectionFailed()
        {
            Login login = ShowLogin();
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
            try
            {
                // Cleared so that the exact-sequence check below sees only what this login said:
                // one connection-failure message and nothing else.
                Ui.Said.Clear();
                login.UserLogin("nobody", "x");
                Assert.True(Ui.Pump(() => Ui.Said.Contains("连接服务器失败，请检查网络后重试！")));
                Assert.Equal(new[] { "连接服务器失败，请检查网络后重试！" }, Ui.Said);
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
            }
        }

        [Fact]
        public void RecoveredPasswordLogsInAndTheOldOneNoLonger()
        {
            string phone = "13600002222";
            Model.Client.UserInfo user = standIn.NewUser("old-pass", phone);
            // UcGetPass is a control, so a bare Form hosts it. Success is detected by that host
            // form no longer being visible.
            var form = new Form();
            var getPass = new UcGetPass(Guid.Empty);
            form.Controls.Add(getPass);
            form.Show();
            Ui.Set(getPass, "usernameEdit", user.Username);
            Ui.Set(getPass, "phoneEdit", phone);
            Ui.Click(getPass, "sendCodeButton_Click");
            Ui.Set(getPass, "codeEdit", standIn.Code(phone));
            Ui.Click(getPass, "verifyCodeButton_Click");
            Ui.Set(getPass, "passwordEdit", "new-pass");
            Ui.Set(getPass, "confirmPasswordEdit", "new-pass");
            Ui.Said.Clear();
            Ui.Click(getPass, "submitButton_Click");
            Assert.True(Ui.Pump(() => !form.Visible));
            Assert.Contains("密码已经修改，请用新密码登录！", Ui.Said);
            // Both logins go straight to the server: the new password is accepted and the old one
            // refused.
            Assert.True(new SEO.Dal.User().Login(user.Username, "new-pass", Guid.Empty).Islogin);
            Assert.False(new SEO.Dal.User().Login(user.Username, "old-pass", Guid.Empty).Islogin);
        }

        [Fact]
        public void SwitchAccountForgetsTheSavedAccount()
        {
            Login login = ShowLogin();
            // The account is saved in both places that the switch link has to clear: XmlConfig's
            // user list and ClientConfig.
            XmlConfig.Instance().AddUser("saved-user", "pw");
            ClientConfig.Instance.WriteConfig("saved-user", "pw");
            Ui.Set(login, "comboBoxEdit_User", "saved-user");
            // Switching is expected to drop the selected user from the saved list, blank the
            // current user name and turn AutoLogin off.
            Ui.Click(login, "SwitchUser_LinkClicked");
            Assert.DoesNotContain(XmlConfig.Instance().Config.Users, u => u.UserName == "saved-user");
            Assert.Equal("", ClientConfig.Instance.UserInfo.Username);
            Assert.False(ClientConfig.Instance.AutoLogin);
        }

        [Fact]
        public void AutoLoginCheckboxIsSavedAndLoginStillRuns()
        {
            Model.Client.UserInfo user = standIn.NewUser("auto-pw");
            Login login = ShowLogin();
            // The checkbox is ticked directly. The test then checks that logging in stores
            // AutoLogin and the password, and still opens Main.
            Ui.Get<CheckBox>(login, "checkBox_AutoLogin").Checked = true;
            Ui.Set(login, "textEdit_Pass", "auto-pw");
            login.UserLogin(user.Username, "auto-pw");
            Assert.True(ClientConfig.Instance.AutoLogin);
            Assert.True(Ui.Pump(() => Application.OpenForms["Main"] != null));
            Ui.PutAwayMain();
            Assert.Contains(XmlConfig.Instance().Config.Users, u => u.UserName == user.Username && u.PassWord == "auto-pw");
        }

        [Fact]
        public void UpdateClientWithoutAnUpdaterSaysSo()
        {
            Login login = ShowLogin();
            Ui.Said.Clear();
            // No updater program is present where the client looks for one, so the link is
            // expected to show only the download message.
            Ui.Click(login, "Update_LinkClicked");
            Assert.Contains("没有找到更新程序，请到官网下载最新的客户端！", Ui.Said);
        }
    }
}

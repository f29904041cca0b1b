/*
 * Exercises the login window's input checks and the two XML configuration stores it uses. The
 * static constructor loads the client configuration before the tests, and the reflection helpers
 * reach the window's private controls and click handler. Each configuration test changes a file
 * beside the executable and then restores the account or removes the saved user. This leaves the
 * file as it was for later runs.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using SEO;
using SEO.Seting;
using Xunit;

namespace Tests
{
    /// <summary>The login window's own checks and the local configuration it reads and writes.</summary>
    public class LoginTests
    {
        /// <summary>
        /// Runs once before the class is first used, so ClientConfig.Instance holds what ReadConfig
        /// returned before any test compares it with the file.
        /// </summary>
        static LoginTests()
        {
            ClientConfig.Instance.BaseConfig = ClientConfig.Instance.ReadConfig();
        }

        /// <summary>
        /// Reads an instance field by name, public or not. A misspelled name makes GetField return
        /// null, and the test then fails with a NullReferenceException rather than an assertion.
        /// </summary>
        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// Invokes an instance method by name with the given arguments, which lets a click handler
        /// run without a simulated mouse click.
        /// </summary>
        internal static void Call(object owner, string name, params object[] args)
        {
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        [Fact]
        public void EmptyAccountOrPasswordIsRefusedBeforeAnythingIsSent()
        {
            using (Login login = new Login(false, false))
            {
                // The form is shown and its messages pumped so the controls exist on screen and
                // Focus and ContainsFocus give real answers.
                login.Show();
                Application.DoEvents();
                ComboBoxEdit user = Field<ComboBoxEdit>(login, "comboBoxEdit_User");
                TextEdit pass = Field<TextEdit>(login, "textEdit_Pass");
                SimpleButton button = Field<SimpleButton>(login, "simpleButton_Login");

                user.Text = "";
                pass.Text = "secret";
                pass.Focus();
                // With the account empty, the handler is expected to put focus back on the account
                // box and leave the login button enabled.
                Call(login, "simpleButton_Login_Click", button, EventArgs.Empty);
                Assert.True(user.ContainsFocus);
                Assert.True(button.Enabled);

                // In the reverse case focus starts on the account box and must end on the password
                // box.
                user.Text = "someone";
                pass.Text = "";
                user.Focus();
                Call(login, "simpleButton_Login_Click", button, EventArgs.Empty);
                Assert.True(pass.ContainsFocus);
                Assert.True(button.Enabled);
            }
        }

        [Fact]
        public void ClientConfigReadsTheShippedFileAndWriteConfigChangesIt()
        {
            string path = Path.Combine(Application.StartupPath, "SEOClient.xml");
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            string user = doc.SelectSingleNode("Config/UserName").InnerText;
            // The password comes from memory, not the file, because the file is expected not to
            // hold it in plain text. It is kept to restore the account afterwards.
            string password = ClientConfig.Instance.UserInfo.Password;
            bool autoLogin = bool.Parse(doc.SelectSingleNode("Config/AutoLogin").InnerText);
            Assert.Equal(user, ClientConfig.Instance.UserInfo.Username);
            Assert.Equal(autoLogin, ClientConfig.Instance.AutoLogin);
            try
            {
                ClientConfig.Instance.WriteConfig("tester", "pw-1");
                ClientConfig.Instance.AutoLogin = !autoLogin;
                Assert.Equal("tester", ClientConfig.Instance.ReadConfig().UserInfo.Username);
                Assert.Equal("pw-1", ClientConfig.Instance.UserInfo.Password);
                // The file must not contain the plain password even though the in-memory config
                // returns it.
                Assert.DoesNotContain("pw-1", File.ReadAllText(path));
                Assert.Equal(!autoLogin, ClientConfig.Instance.AutoLogin);
                doc.Load(path);
                Assert.Equal("tester", doc.SelectSingleNode("Config/UserName").InnerText);
                // The expected text is lowered because bool.ToString gives "True" or "False".
                Assert.Equal((!autoLogin).ToString().ToLower(), doc.SelectSingleNode("Config/AutoLogin").InnerText);
            }
            finally
            {
                // Restores the original account and flag even when an assertion failed, since the
                // file is shared with every later run.
                ClientConfig.Instance.WriteConfig(user, password);
                ClientConfig.Instance.AutoLogin = autoLogin;
            }
        }

        [Fact]
        public void SavedAccountsAreAddedAndRemovedThroughConfigXml()
        {
            string path = Path.Combine(Application.StartupPath, "Config.xml");
            XmlConfig.Instance().AddUser("saved-user", "pw-2");
            Assert.Contains("saved-user", File.ReadAllText(path));
            // The plain password must not appear in the file, yet deserializing the file text
            // yields it again, so the stored form is turned back into the password on read.
            Assert.DoesNotContain("pw-2", File.ReadAllText(path));
            Assert.Equal("pw-2", XmlConfig.Instance().Config.Users.Find(u => u.UserName == "saved-user").PassWord);
            Assert.Equal("pw-2", Common.DbXml.DeserializeXml<AppConfig>(File.ReadAllText(path)).Users.Find(u => u.UserName == "saved-user").PassWord);

            XmlConfig.Instance().RemoveUser("saved-user");
            // After removal the user name itself must be gone from the file.
            Assert.DoesNotContain("saved-user", File.ReadAllText(path));
        }
    }
}

/*
 * Drives a full login into the main window and checks the tools it grants, how its panels find one
 * another and the alerts its periodic checks raise. Each test gets a new user from the collection
 * fixture and logs in through the login window. It then takes the form named Main and closes it in
 * finally through Ui.PutAwayMain. Reflection reaches BaseClientControl's non-public FindControl,
 * OnlyShowPannel and checkTimer.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SEO;
using SEO.UserControls;
using Xunit;

namespace Tests
{
    /// <summary>The main window after login: its granted tools, its panels found the way the panels find each other, and the checks its first panel starts.</summary>
    [Collection("stand-in")]
    public class MainTests
    {
        /// <summary>
        /// This is the collection fixture; each test creates its own user from it, so tests do not
        /// share accounts.
        /// </summary>
        readonly StandIn standIn;

        public MainTests(StandIn standIn)
        {
            this.standIn = standIn;
        }

        /// <summary>
        /// Logs in directly through UserLogin without clicking, then takes the opened window by its
        /// name "Main" from Application.OpenForms.
        /// </summary>
        static Main LogIn(string userName, string password)
        {
            var login = new Login(false, false);
            login.Show();
            login.UserLogin(userName, password);
            Assert.True(Ui.Pump(() => Application.OpenForms["Main"] is Main));
            return (Main)Application.OpenForms["Main"];
        }

        static object Call(BaseClientControl control, string method, params object[] args)
        {
            return typeof(BaseClientControl).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, args);
        }

        /// <summary>
        /// Flattens the tree depth first, parent before children, and yields each non-null Tag. A
        /// node without a Tag is skipped but its children are still visited, so an untagged group
        /// holding Index and About yields just those two.
        /// </summary>
        static IEnumerable<string> Tools(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => (n.Tag == null ? new string[0] : new[] { (string)n.Tag }).Concat(Tools(n.Nodes)));
        }

        [Fact]
        public void LoginHandsOverToMainWhosePanelsFindEachOtherByType()
        {
            Main main = LogIn(standIn.NewUser("main-pw").Username, "main-pw");
            try
            {
                // Assert.Equal compares the sequences element by element, so a tool that is
                // missing, extra or in a different place fails the test.
                Assert.Equal(new[] { "Index", "KeywordsManage", "CaseQuery", "DigFromSite", "DigBatch", "DigFromWeb", "DigKeyword", "DigIndependent",
                    "DigBatchCache", "DigBatchCacheImport", "KeywordsSort", "SiteContrast", "Whois", "About" }, Tools(Ui.Get<TreeView>(main, "treeTools").Nodes));
                UcIndex index = null;
                // The index panel may appear only after login finishes, so the lookup is retried
                // until it returns a UcIndex.
                Assert.True(Ui.Pump(() => (index = main.FindControl(typeof(UcIndex), "") as UcIndex) != null));
                // A lookup started from the panel itself must reach the same instance as one
                // started from Main.
                Assert.Same(index, Call(index, "FindControl", typeof(UcIndex), ""));

                // Switching to the About panel must show it and hide the index panel.
                Call(index, "OnlyShowPannel", ClientPannelName.About, 0);
                var about = Call(index, "FindControl", typeof(BaseClientControl), "UcAbout") as UcAbout;
                Assert.True(about != null && about.Visible && !index.Visible);
            }
            finally
            {
                Ui.PutAwayMain();
            }
        }

        /// <summary>
        /// Returns true once any open form whose type is named AlertForm has a direct child control
        /// with exactly this text within the given seconds.
        /// </summary>
        static bool Alerted(string text, int seconds)
        {
            return Ui.Pump(() => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "AlertForm")
                .SelectMany(f => f.Controls.Cast<Control>()).Any(c => c.Text == text), seconds);
        }

        [Fact]
        public void MessagesStoredInTheStandInShowOnceAsAlertsAlsoAfterLogin()
        {
            Model.Client.UserInfo user = standIn.NewUser("msg-pw");
            Main main = LogIn(user.Username, "msg-pw");
            System.Timers.Timer checks = null;
            try
            {
                Assert.True(Alerted("消息：注册成功", 40));
                // The user's message list must be empty after the alert, so a message is shown
                // once and not again.
                Assert.Empty(new SEO.Dal.MessageInfo().GetMessageList(user.Username, user.Password).List);

                // A message stored after login shows when the periodic checks run again (their interval made short here).
                FieldInfo timer = typeof(BaseClientControl).GetField("checkTimer", BindingFlags.NonPublic | BindingFlags.Instance);
                // The timer is read from the index panel and retried until the field has been set.
                Assert.True(Ui.Pump(() => (checks = (System.Timers.Timer)timer.GetValue(main.FindControl(typeof(UcIndex), ""))) != null));
                new SEO.Dal.AgentRecharge().AgentRechargeMethod("agent", user.Username, Common.PayUnitType.积分, 1);
                // With a one-second interval the next check runs soon enough for the recharge
                // message to alert within 20 seconds.
                checks.Interval = 1000;
                Assert.True(Alerted("消息：充值未到账", 20));
            }
            finally
            {
                // Stopping the timer keeps its checks from firing after the test ends.
                if (checks != null) checks.Stop();
                Ui.PutAwayMain();
            }
        }
    }
}

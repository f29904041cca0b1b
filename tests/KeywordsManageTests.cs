/*
 * Runs the server inside the test process through InProcessStandIn, so tests can change its stored
 * keywords directly through Server.Store, then drives UcKeywordsManage inside Main as a logged-in
 * user. Open registers a new account, binds the site, adds keywords through SEO.Dal and logs in
 * through the Login window; Loaded then picks the site so the grid fills. Press clicks a panel
 * button and pumps messages, answering each message box through AnswerBoxes and noting its text in
 * Ui.Said for the assertions. Stored, Rows and Optimizing tie the server's records to the grid's
 * rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common;
using DevExpress.XtraEditors;
using SEO;
using SEO.Dal;
using SEO.Seting;
using SEO.UserControls;
using Xunit;
using KeywordModel = DataType.Get_Keywords.Model;

namespace Tests
{
    /// <summary>
    /// The stand-in server run inside the test process: a test can then set by code, among the tests alone, what only
    /// a payment would give (a keyword in optimisation). The proxy the other tests use, and the client config's empty
    /// account, are put back at the end.
    /// </summary>
    public class InProcessStandIn : IDisposable
    {
        /// <summary>
        /// The default proxy from before this fixture, restored in Dispose for the tests of other
        /// collections.
        /// </summary>
        readonly IWebProxy proxy = WebRequest.DefaultWebProxy;
        /// <summary>
        /// A new data folder per fixture, so the in-process server starts with no records; it is
        /// deleted in Dispose.
        /// </summary>
        readonly string data = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));

        public InProcessStandIn()
        {
            int port = StandIn.FreePort();
            // A background thread, so the server doesn't keep the test process alive after the
            // run.
            new Thread(() => Server.Program.Main(new[] { port.ToString(), "--data", data })) { IsBackground = true }.Start();
            StandIn.Use(port);
        }

        public void Dispose()
        {
            WebRequest.DefaultWebProxy = proxy;
            ClientConfig.Instance.WriteConfig("", "");
            // An IOException while deleting is ignored; the folder lies in the temp path.
            try { Directory.Delete(data, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// Tests of this collection share one InProcessStandIn, created before the first test and
    /// disposed after the last.
    /// </summary>
    [CollectionDefinition("in-process stand-in")]
    public class InProcessStandInCollection : ICollectionFixture<InProcessStandIn> { }

    /// <summary>The keyword orders panel (UcKeywordsManage) as a user drives it in the main window, against the stand-in server and its search engine pages.</summary>
    [Collection("in-process stand-in")]
    public class KeywordsManageTests : IDisposable
    {
        const string Site = "www.hotel-jd.com";
        /// <summary>
        /// The username of the account the current test made; Stored finds records by it.
        /// </summary>
        string user;

        /// <summary>The test's main window is put away, so that the next login (of any test) opens a new one.</summary>
        public void Dispose()
        {
            // Only when a Main window is open, since a test may end before its login.
            if (Application.OpenForms["Main"] != null) Ui.PutAwayMain();
        }

        /// <summary>
        /// A new account with the site and these keywords in monitoring (a keyword may carry "|rank", and "|page" for an independent keyword), logged
        /// in through the login window; the tool's panel is then opened in the main window, once its first panel has
        /// refreshed the account (which runs while messages are pumped), so that a balance a test sets stays.
        /// </summary>
        UcKeywordsManage Open(string tool, params string[] keywords)
        {
            // A random ten-character name keeps each test's account and records apart on the
            // shared server.
            user = "m" + Guid.NewGuid().ToString("N").Substring(0, 10);
            // The phone is 138 plus eight random digits, so each registration gets its own number.
            Assert.True(new User().Reg(user, "pw-m", null, user + "@mail.example", "138" + new Random().Next(10000000, 99999999), "", user, true, Guid.Empty, 2).IsReg);
            Assert.False(new Urls().AddSite(user, "pw-m", "http://" + Site + "/", "酒店", "酒店", Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty).IsError);
            var rows = keywords.Select(k => k.Split('|')).Select(k => new DataType.Send_Keywords.Model
            {
                Keywords = k[0], Ranking = k.Length > 1 ? int.Parse(k[1]) : 0, LinkUrl = k.Length > 2 ? k[2] : null, RalateUrl = k.Length > 2 ? RequestPlus.GetDryUrl(k[2]) : null,
                UrlPrefix = "http://", KeywordType = k.Length > 2 ? KeywordType.独立关键词 : KeywordType.普通关键词,
            }).ToList();
            // The orders are added through the Dal before the window login, so the panel finds
            // them when it first loads.
            Assert.True(new Keywords().AddTaskKeyWord(new User().Login(user, "pw-m", Guid.Empty).BaseConfig.UserInfo, rows, 10, Site, "百度", 1).CanAdd);
            var login = new Login(false, false);
            login.Show();
            login.UserLogin(user, "pw-m");
            Assert.True(Ui.Pump(() => Application.OpenForms["Main"] != null));
            var main = (Main)Application.OpenForms["Main"];
            Assert.True(Ui.Pump(() => Ui.Get<object>(main, "firstPanel") != null));
            // The extra second of pumping lets the account refresh finish, so it doesn't overwrite
            // what the test sets next.
            Ui.Pump(() => false, 1);
            TreeView tools = Ui.Get<TreeView>(main, "treeTools");
            // The tree is flattened to parents and children, and the node whose Tag equals the
            // tool name is selected, which opens its panel as a click would.
            tools.SelectedNode = tools.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>().Concat(new[] { n })).Single(n => tool.Equals(n.Tag));
            // FindControl returns the panel Main created for the selected tool.
            var panel = (UcKeywordsManage)main.FindControl(typeof(UcKeywordsManage), "UcKeywordsManage");
            Ui.Pump(() => panel.IsHandleCreated, 5);
            return panel;
        }

        UcKeywordsManage Loaded(params string[] keywords)
        {
            UcKeywordsManage panel = Open("KeywordsManage", keywords);
            UcSitesList sites = Ui.Get<UcSitesList>(panel, "_sitesList");
            // Selecting the site starts the load; the wait ends when the grid holds one row per
            // keyword given.
            Ui.Get<ListView>(sites, "listSites").Items.Cast<ListViewItem>().Single(i => i.Text == Site).Selected = true;
            Assert.True(Ui.Pump(() => Rows(panel).Count == keywords.Length));
            return panel;
        }

        Server.KeywordRec Stored(string keyword)
        {
            // Server.Store.Data is the in-process server's storage, so a change here changes what
            // the server sends next.
            return Server.Store.Data.Keywords.Single(k => k.User == user && k.Keyword == keyword);
        }

        static List<KeywordModel> Rows(UcKeywordsManage panel)
        {
            // The grid's rows are whatever list the binding source holds; each load replaces it.
            return (List<KeywordModel>)Ui.Get<BindingSource>(panel, "bindingSource").DataSource;
        }

        static KeywordModel Row(UcKeywordsManage panel, string keyword)
        {
            return Rows(panel).Single(r => r.Keyword == keyword);
        }

        /// <summary>Puts the keywords in optimisation on the server, then restores the panel's view until its rows show them so.</summary>
        void Optimizing(UcKeywordsManage panel, params string[] keywords)
        {
            // The status is set on the server record itself, the only way here to reach 正在优化
            // without payment.
            foreach (string keyword in keywords) Stored(keyword).Status = KeywordsType.正在优化;
            // Waiting for the same count with the new status keeps the test from reading the old
            // list while Restore is still loading.
            int count = Rows(panel).Count;
            Ui.Click(panel, "btnRestore_Click");
            Assert.True(Ui.Pump(() => Rows(panel).Count == count && keywords.All(k => Row(panel, k).KeywordType == KeywordsType.正在优化)));
        }

        static string Text(UcKeywordsManage panel, string control)
        {
            return Ui.Get<Control>(panel, control).Text;
        }

        static void Choose(UcKeywordsManage panel, string combo, string item)
        {
            Ui.Get<ComboBoxEdit>(panel, combo).SelectedItem = item;
        }

        /// <summary>Clicks the cell of the keyword's row under the column caption, as the mouse does.</summary>
        static void ClickCell(UcKeywordsManage panel, string keyword, string caption)
        {
            var view = Ui.Get<DevExpress.XtraGrid.Views.Grid.GridView>(panel, "gridView");
            DataGridView grid = Ui.Get<Control>(panel, "gridKeywords").Controls.OfType<DataGridView>().Single();
            int row = Enumerable.Range(0, view.RowCount).Single(i => ((KeywordModel)view.GetRow(i)).Keyword == keyword);
            int column = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == caption).Index;
            // OnCellMouseClick is protected, so reflection raises it with the row and column
            // index, as a left click on that cell would.
            typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(column, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) });
        }

        /// <summary>Presses the button, then pumps messages until the condition holds, answering each message box (noted in Ui.Said) OK or Yes.</summary>
        static bool Press(UcKeywordsManage panel, string button, Func<bool> until, int seconds = 40)
        {
            // Said is cleared first, so the condition and assertions see only this press's boxes.
            Ui.Said.Clear();
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                // The timer answers boxes opened inside the click's own modal loop; the loop below
                // answers those shown between pumps.
                timer.Tick += delegate { AnswerBoxes(); };
                timer.Start();
                if (button != null) Ui.Get<SimpleButton>(panel, button).PerformClick();
                // Polls every 20 ms until the condition holds, returning false once the seconds
                // have passed.
                for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(20))
                {
                    AnswerBoxes();
                    if (until()) return true;
                    Application.DoEvents();
                }
                return false;
            }
        }

        static void AnswerBoxes()
        {
            const BindingFlags field = BindingFlags.NonPublic | BindingFlags.Instance;
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                FieldInfo text = form.GetType().GetField("msgbox_text", field);
                // Skips forms that aren't message boxes, hidden ones and boxes already answered,
                // so each box is noted once.
                if (text == null || !form.Visible || form.DialogResult != DialogResult.None) continue;
                Ui.Said.Add((string)text.GetValue(form));
                var buttons = (MessageBoxButtons)form.GetType().GetField("msgbox_buttons", field).GetValue(form);
                // Setting DialogResult closes the modal box, with Yes for YesNo boxes and OK for
                // all others.
                form.DialogResult = buttons == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
            }
        }

        static List<Form> Alerts()
        {
            // Alerts are recognised by type name; tests compare the list before and after to see
            // the alert a new account refresh shows.
            return Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "AlertForm").ToList();
        }

        [Fact]
        public void PickingASiteLoadsItsKeywordsAndTheStatusComboAsksTheServerForThatStatus()
        {
            UcKeywordsManage panel = Loaded("北京旅游", "酒店预订", "不存在的词");
            Stored("酒店预订").Status = KeywordsType.正在优化;
            Choose(panel, "cmbStatus", "正在优化");
            // The status combo asks the server again, so a status set on the server after loading
            // shows up.
            Assert.True(Ui.Pump(() => Rows(panel).Count == 1 && Rows(panel)[0].Keyword == "酒店预订"));
            Choose(panel, "cmbStatus", "停止优化");
            // The other two keywords remain 停止优化.
            Assert.True(Ui.Pump(() => Rows(panel).Count == 2 && Rows(panel).All(r => r.KeywordType == KeywordsType.停止优化)));
        }

        [Fact]
        public void AnOutsideLoadWithAnotherEngineFillsTheListOnceThoughItAlsoChangesTheEngineCombo()
        {
            // rows of many pages, so that a load spends a while on the page list
            string[] keywords = Enumerable.Range(1, 400).Select(i => "酒店" + i).ToArray();
            // Every keyword is independent with its own page and rank 0.
            UcKeywordsManage panel = Loaded(keywords.Select(k => k + "|0|http://" + Site + "/" + k + "/").ToArray());
            // Repeated four times, since a double fill depends on timing.
            for (int i = 0; i < 4; i++)
            {
                Choose(panel, "cmbSearchEngine", "奇虎360");
                // 奇虎360 has no orders, so the grid empties first.
                Assert.True(Ui.Pump(() => Rows(panel).Count == 0));
                // the replies are held back a moment, so that both loads (the combo's and the call's) get theirs together
                var held = new ManualResetEvent(false);
                new Thread(() => { lock (Server.Store.Lock) { held.Set(); Thread.Sleep(500); } }).Start();
                // held is set inside the lock, so WaitOne returns only once the server is blocked.
                held.WaitOne();
                Ui.Said.Clear();
                // The call switches back to 百度, which changes the engine combo and so starts the
                // combo's own load as well.
                panel.SelectedLoadingKeywords("百度", Site);
                Ui.Pump(() => false, 3);
                // After three seconds the list holds each keyword once, in order, and no message
                // box was shown.
                Assert.Equal(keywords, Rows(panel).Select(r => r.Keyword));
                Assert.Empty(Ui.Said);
            }
        }

        [Fact]
        public void UrlRankingRangeAndFindBoxNarrowTheLoadedRows()
        {
            UcKeywordsManage panel = Loaded("北京旅游|3", "酒店预订|15|http://www.hotel-jd.com/beijing/", "不存在的词|0");
            // With ranks 3, 15 and 0, the combo lists 全部排名 and the two ranges those ranks fall in.
            Assert.Equal(new[] { "全部排名", "1-10", "11-20" }, Ui.Get<ComboBox>(panel, "cmbRanking").Items.Cast<string>());
            Choose(panel, "cmbRanking", "11-20");
            Assert.Equal("酒店预订", Rows(panel).Single().Keyword);
            Choose(panel, "cmbRanking", "全部排名");
            Choose(panel, "cmbUrl", "http://www.hotel-jd.com");
            // The URL filter keeps the rows addressed to the site itself and leaves out the
            // independent row with its own page.
            Assert.Equal(new[] { "北京旅游", "不存在的词" }, Rows(panel).Select(r => r.Keyword));

            Ui.Click(panel, "btnShowFind_Click");
            Assert.Equal("隐藏查找栏", Text(panel, "btnShowFind"));
            // The find box is a TextBox inside gridKeywords; typing narrows the view's row count
            // while the bound list stays whole.
            Ui.Get<Control>(panel, "gridKeywords").Controls.OfType<TextBox>().Single().Text = "北京";
            Assert.Equal(1, Ui.Get<DevExpress.XtraGrid.Views.Grid.GridView>(panel, "gridView").RowCount);
        }

        [Fact]
        public void TickedRowsArePricedAtTheRateTimesRowsTimesAmountTimesDays()
        {
            UcKeywordsManage panel = Loaded("北京旅游", "酒店预订", "不存在的词");
            ClickCell(panel, "北京旅游", "选择");
            ClickCell(panel, "酒店预订", "选择");
            // Two ticks at the default amount 1 for 1 day give 2.
            Assert.Equal("当前选中：2 次", Text(panel, "lblSelectedScore"));
            Ui.Get<TextEdit>(panel, "txtAdd").Text = "3";
            Choose(panel, "cmbDays", "7");
            // 2 rows × amount 3 × 7 days = 42.
            Assert.Equal("当前选中：42 次", Text(panel, "lblSelectedScore"));
            Ui.Get<CheckEdit>(panel, "chkSelectAll").Checked = true;
            // Select-all makes 3 rows: 3 × 3 × 7 = 63.
            Assert.Equal("当前选中：63 次", Text(panel, "lblSelectedScore"));
        }

        [Fact]
        public void OptimiseCostingMoreThanTheBalanceIsRefusedAndTheAccountIsRefreshed()
        {
            UcKeywordsManage panel = Loaded("北京旅游", "酒店预订");
            ClickCell(panel, "北京旅游", "选择");
            ClickCell(panel, "酒店预订", "选择");
            // A local balance of 1 is below the cost of 2, so the confirmation is followed by the
            // low-balance question.
            ClientConfig.Instance.BaseConfig.UserInfo.Score = 1;
            Assert.True(Press(panel, "btnOptimize", () => Ui.Said.Count == 2));
            Assert.Equal(new[] { "当前选中：2 次需要消耗 2 积分 ，优化 关键词 2 个 ，1天\r\n确定提交吗？", "您的账户余额可能不足，是否立即刷新账户查看余额" }, Ui.Said);
            // Answering Yes refreshes the account, which reads the server's balance of 0.
            Assert.Equal(0, ClientConfig.Instance.BaseConfig.UserInfo.Score);
            // Nothing was sent, so the keyword stays stopped.
            Assert.Equal(KeywordsType.停止优化, Stored("北京旅游").Status);
        }

        [Fact]
        public void WithABalanceOptimiseLooksUpFreshRanksSendsTheRankedRowsDeductsThePointsAndReloads()
        {
            UcKeywordsManage panel = Loaded("北京旅游", "不存在的词");
            // The press ends as soon as the balance moves from 100.
            ClientConfig.Instance.BaseConfig.UserInfo.Score = 100;
            List<Form> alerts = Alerts();
            ClickCell(panel, "北京旅游", "选择");
            ClickCell(panel, "不存在的词", "选择");
            Assert.True(Press(panel, "btnOptimize", () => ClientConfig.Instance.BaseConfig.UserInfo.Score != 100));
            // Two points are deducted for the two ticked rows.
            Assert.Equal(98, ClientConfig.Instance.BaseConfig.UserInfo.Score);
            Assert.Equal("本次生成排名结束，共计 2 个关键词，成功生成 1 个。", Ui.Said[1]);
            // Only 北京旅游 got a rank; the server then refused the paid order, and its reply is the
            // third box.
            Assert.Equal("积分不足：本地替身服务不计费，付费操作不会执行。", Ui.Said[2]);
            // The grid reloads with no ticks left.
            Assert.True(Ui.Pump(() => Rows(panel).Count == 2 && Rows(panel).All(r => !r.IsSelected)));
            // The refresh then reads the balance 0 from the server and a new alert appears.
            Assert.True(Ui.Pump(() => ClientConfig.Instance.BaseConfig.UserInfo.Score == 0 && Alerts().Except(alerts).Any()), "the account and its sites are read again");
            // The wait window is a visible form whose only control is a Label.
            Assert.True(Ui.Pump(() => !Application.OpenForms.Cast<Form>().Any(f => f.Visible && f.Controls.Count == 1 && f.Controls[0] is Label)), "the wait window is closed");
        }

        [Fact]
        public void StopThenDeleteChangeTheStatusOnTheServerAndInTheGrid()
        {
            UcKeywordsManage panel = Loaded("北京旅游", "酒店预订");
            Optimizing(panel, "北京旅游");
            ClickCell(panel, "北京旅游", "选择");
            Assert.True(Press(panel, "btnDelete", () => Ui.Said.Count == 1));
            // Delete accepts only 停止优化 rows, so on a running keyword it only warns.
            Assert.Equal("请选择状态等于【停止优化】的关键词", Ui.Said[0]);

            List<Form> alerts = Alerts();
            // The timer confirms the stop; the wait ends once the grid reloads with the row
            // stopped.
            Assert.True(Press(panel, "btnStop", () => Rows(panel).Count == 2 && Row(panel, "北京旅游").KeywordType == KeywordsType.停止优化));
            Assert.Equal(KeywordsType.停止优化, Stored("北京旅游").Status);
            Assert.True(Ui.Pump(() => Alerts().Except(alerts).Any()), "the account and its sites are read again");
            ClickCell(panel, "北京旅游", "选择");
            Assert.True(Press(panel, "btnDelete", () => Rows(panel).Count == 2 && Row(panel, "北京旅游").KeywordType == KeywordsType.已经删除));
            // Delete asks one question and then marks the row 已经删除 on the server and in the grid.
            Assert.Equal(new[] { "确定删除选中的关键词吗？" }, Ui.Said);
            Assert.Equal(KeywordsType.已经删除, Stored("北京旅游").Status);
        }

        [Fact]
        public void AStopIsQuotedAtNothingAndItsWaitWindowClosesWithTheReply()
        {
            UcKeywordsManage panel = Loaded("北京旅游", "酒店预订");
            Optimizing(panel, "北京旅游", "酒店预订");
            ClickCell(panel, "北京旅游", "选择");
            ClickCell(panel, "酒店预订", "选择");
            Ui.Get<TextEdit>(panel, "txtAdd").Text = "3";
            Choose(panel, "cmbDays", "7");
            List<Form> alerts = Alerts();
            Assert.True(Press(panel, "btnStop", () => Rows(panel).Count == 2 && Rows(panel).All(r => r.KeywordType == KeywordsType.停止优化)));
            // A stop is quoted at 0 whatever the amount says, while the 7 days are still echoed.
            Assert.Equal(new[] { "当前选中：0 次需要消耗 0 积分 ，停止 关键词 2 个 ，7天\r\n确定提交吗？" }, Ui.Said);
            // Checked at once without pumping: the wait window is already closed when the reply
            // arrives.
            Assert.False(Application.OpenForms.Cast<Form>().Any(f => f.Visible && f.Controls.Count == 1 && f.Controls[0] is Label), "the wait window is closed");
            Assert.True(Ui.Pump(() => Alerts().Except(alerts).Any()), "the account and its sites are read again");
        }

        [Fact]
        public void AStopOrDeleteThatCannotReachTheServerSaysSoAndClosesItsWaitWindow()
        {
            UcKeywordsManage panel = Loaded("北京旅游", "酒店预订");
            Optimizing(panel, "北京旅游");
            ClickCell(panel, "北京旅游", "选择");
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            // Nothing is expected to listen on port 1, so the stop and delete requests fail.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
            try
            {
                Assert.True(Press(panel, "btnStop", () => Ui.Said.Count == 2));
                // Said[0] is the confirmation and Said[1] the unknown-error text.
                Assert.Equal("很抱歉，出现了未知错误，请重试操作．．．", Ui.Said[1]);
                ClickCell(panel, "北京旅游", "选择");
                ClickCell(panel, "酒店预订", "选择");
                Assert.True(Press(panel, "btnDelete", () => Ui.Said.Count == 2));
                Assert.Equal(new[] { "确定删除选中的关键词吗？", "很抱歉，出现了未知错误，请重试操作．．．" }, Ui.Said);
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
            }
            Assert.True(Ui.Pump(() => !Application.OpenForms.Cast<Form>().Any(f => f.Visible && f.Controls.Count == 1 && f.Controls[0] is Label)), "the wait window is closed");
            // Neither change reached the server: the running keyword still runs and the other
            // stays stopped.
            Assert.Equal(new[] { KeywordsType.正在优化, KeywordsType.停止优化 }, new[] { Stored("北京旅游").Status, Stored("酒店预订").Status });
        }

        [Fact]
        public void RefreshRankingsLooksUpEveryRowAndReportsTheRanksThatChanged()
        {
            UcKeywordsManage panel = Loaded("北京旅游|12", "酒店预订|9", "不存在的词|0");
            // an earlier report left the engine's link of 酒店预订; the lookup still compares the row's own address
            Stored("酒店预订").LinkUrl = "http://www.baidu.com/link?url=hotel";
            KeywordModel before = Row(panel, "酒店预订");
            Ui.Click(panel, "btnRestore_Click");
            // Restore builds new row objects, so once the old one is gone the grid shows the
            // changed record.
            Assert.True(Ui.Pump(() => Rows(panel).Count == 3 && !Rows(panel).Contains(before)));
            // The button text returns to 刷新排名 when the run ends.
            Assert.True(Press(panel, "btnRefreshRanking", () => Text(panel, "btnRefreshRanking") == "刷新排名"));
            // The server's pages put 北京旅游 at 3 and 酒店预订 at 1, while 不存在的词 stays 0.
            Assert.Equal(new object[] { 3, "刷新完成", 1, 0, "刷新完成" }, new object[] { Row(panel, "北京旅游").CurrentRanking, Row(panel, "北京旅游").UpdateKeyStatue, Row(panel, "酒店预订").CurrentRanking, Row(panel, "不存在的词").CurrentRanking, Row(panel, "不存在的词").UpdateKeyStatue });
            // A changed rank adds a history entry (12 then 3, 9 then 1); the unchanged 0 gets
            // none.
            Assert.Equal(new[] { 12, 3 }, Stored("北京旅游").History.Select(h => h.Rank));
            Assert.Equal(new[] { 9, 1 }, Stored("酒店预订").History.Select(h => h.Rank));
            Assert.Equal(new[] { 0 }, Stored("不存在的词").History.Select(h => h.Rank));

            // a 360 row
            var row = new DataType.Send_Keywords.Model { Keywords = "北京旅游", Ranking = 9, UrlPrefix = "http://", KeywordType = KeywordType.普通关键词 };
            // A second order for the same keyword under 奇虎360, ranked 9.
            Assert.True(new Keywords().AddTaskKeyWord(new User().Login(user, "pw-m", Guid.Empty).BaseConfig.UserInfo, new List<DataType.Send_Keywords.Model> { row }, 10, Site, "奇虎360", 1).CanAdd);
            Choose(panel, "cmbSearchEngine", "奇虎360");
            Assert.True(Ui.Pump(() => Rows(panel).Count == 1));
            // UpdateKeyStatue being set shows the 360 row itself was looked up.
            Assert.True(Press(panel, "btnRefreshRanking", () => Text(panel, "btnRefreshRanking") == "刷新排名" && Row(panel, "北京旅游").UpdateKeyStatue != null));
            Assert.Equal(3, Row(panel, "北京旅游").CurrentRanking);
        }

        [Fact]
        public void RefreshInTheWaitingForDeleteViewSendsNothingAndItsHintOutlastsTheGridsMouseMove()
        {
            UcKeywordsManage panel = Loaded("北京旅游|12");
            Choose(panel, "cmbStatus", "等待删除");
            Assert.True(Ui.Pump(() => Rows(panel).Count == 0));
            // The 等待删除 view is empty, so refresh only hints to pick 正在优化 keywords.
            Assert.True(Press(panel, "btnRefreshRanking", () => Ui.Hints().Contains("请选择正在优化状态的关键词")));
            // the pointer left on the grid as the message box closes hides only the grid's own hover hint
            DataGridView grid = Ui.Get<Control>(panel, "gridKeywords").Controls.OfType<DataGridView>().Single();
            // OnMouseMove is protected; a move near the grid's lower right corner is raised as the
            // pointer would be.
            typeof(Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.None, 0, grid.Width - 2, grid.Height - 2, 0) });
            Ui.Pump(() => false, 1);
            Assert.Contains("请选择正在优化状态的关键词", Ui.Hints());
            // Nothing was sent: the history holds only the first 12.
            Assert.Equal(new[] { 12 }, Stored("北京旅游").History.Select(h => h.Rank));
        }

        [Fact]
        public void DisposingThePanelReleasesItsHintControllerAndBindingSource()
        {
            UcKeywordsManage panel = Loaded("北京旅游");
            var released = new List<string>();
            // Each component must fire Disposed when the panel does; the names are sorted because
            // the order isn't checked.
            foreach (string part in new[] { "toolTipController", "bindingSource" })
                Ui.Get<System.ComponentModel.Component>(panel, part).Disposed += delegate { released.Add(part); };
            panel.Dispose();
            // Both parts released, in name order.
            Assert.Equal(new[] { "bindingSource", "toolTipController" }, released.OrderBy(p => p));
        }

        [Fact]
        public void AnAccountOtherThanTheSiteOwnerRefreshesOnlyTheRowsInOptimisation()
        {
            UcKeywordsManage panel = Loaded("北京旅游|12", "酒店预订|9");
            Stored("酒店预订").Status = KeywordsType.正在优化;
            Ui.Click(panel, "btnRestore_Click");
            Assert.True(Ui.Pump(() => Rows(panel).Count == 2 && Row(panel, "酒店预订").IsOptimization));
            // 客服 is a role other than the site owner; 网站主 is put back right after the refresh.
            ClientConfig.Instance.BaseConfig.UserInfo.Role = UserRole.客服;
            Assert.True(Press(panel, "btnRefreshRanking", () => Text(panel, "btnRefreshRanking") == "刷新排名"));
            ClientConfig.Instance.BaseConfig.UserInfo.Role = UserRole.网站主;
            // Only the running 酒店预订 was refreshed; 北京旅游 keeps 12 and no status.
            Assert.Equal(new object[] { 12, null, 1, "刷新完成" }, new object[] { Row(panel, "北京旅游").CurrentRanking, Row(panel, "北京旅游").UpdateKeyStatue, Row(panel, "酒店预订").CurrentRanking, Row(panel, "酒店预订").UpdateKeyStatue });
        }

        [Fact]
        public void ARowWhoseLookupFailedIsQueriedAgainFromItsCellAndItsResultViewsOpen()
        {
            UcKeywordsManage panel = Loaded("北京旅游|12");
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            // With the proxy on port 1 every lookup fails; the proxy is put back before the retry.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
            Assert.True(Press(panel, "btnRefreshRanking", () => Text(panel, "btnRefreshRanking") == "刷新排名"));
            WebRequest.DefaultWebProxy = proxy;
            // Clicking the 更新 cell queries that row alone again.
            ClickCell(panel, "北京旅游", "更新");
            Assert.True(Ui.Pump(() => Stored("北京旅游").CurrentRanking == 3));
            Assert.True(Ui.Pump(() => Row(panel, "北京旅游").UpdateKeyStatue == "刷新完成"));

            ClickCell(panel, "北京旅游", "关键词");
            // The keyword cell opens the result page and the trend cell a window titled with the
            // keyword.
            ClickCell(panel, "北京旅游", "排名趋势");
            Assert.True(Ui.Pump(() => Application.OpenForms.Cast<Form>().Any(f => f.Text == "最新趋势北京旅游")));
            // The result page is titled with the query URL: the keyword UTF-8 encoded and pn=0 for
            // the first page.
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.Text == "http://www.baidu.com/s?wd=%e5%8c%97%e4%ba%ac%e6%97%85%e6%b8%b8&pn=0");
            // The views are closed so they don't stay open into later tests.
            foreach (Form view in Application.OpenForms.Cast<Form>().Where(f => f.Controls.OfType<UcSeeRank>().Any()).ToList()) view.Close();
        }

        [Fact]
        public void ExportWritesTheShownRowsToTheChosenFile()
        {
            UcKeywordsManage panel = Loaded("北京旅游|3", "酒店预订|15");
            string file = Path.Combine(Path.GetTempPath(), "kw" + Guid.NewGuid().ToString("N") + ".xls");
            // SaveAs gives the temp file as the save path for this press only.
            using (Panel.SaveAs("选择文件保存位置", "关键词", file))
                Assert.True(Press(panel, "btnExport", () => Ui.Said.Count == 1));
            Assert.Equal("导出成功", Ui.Said[0]);
            Assert.Contains("酒店预订", File.ReadAllText(file));
            File.Delete(file);
        }

        [Fact]
        public void CaseQueryLoadsTheKeywordsMatchingTheSearchBoxAndTakesNoOrders()
        {
            UcKeywordsManage panel = Open("CaseQuery", "北京旅游", "酒店预订");
            Ui.Set(panel, "txtSearch", "北京");
            Ui.Click(panel, "btnShowFind_Click");
            // The case tool loads by the search box, sent through the find button's handler, and
            // matches part of the keyword.
            Assert.True(Ui.Pump(() => Rows(panel).Count == 1 && Rows(panel)[0].Keyword == "北京旅游"));
            ClickCell(panel, "北京旅游", "选择");
            // Stop and delete show nothing within two seconds, since the case view takes no
            // orders.
            Assert.False(Press(panel, "btnStop", () => Ui.Said.Count > 0, 2));
            Assert.False(Press(panel, "btnDelete", () => Ui.Said.Count > 0, 2));
        }

        [Fact]
        public void GoogleTurnsOptimiseOffAndAnotherEngineTurnsItBackOn()
        {
            UcKeywordsManage panel = Loaded("北京旅游");
            Choose(panel, "cmbSearchEngine", "谷歌");
            // 谷歌 disables btnOptimize and loads no rows.
            Assert.False(Ui.Get<SimpleButton>(panel, "btnOptimize").Enabled);
            Assert.True(Ui.Pump(() => Rows(panel).Count == 0));
            Choose(panel, "cmbSearchEngine", "百度");
            // Another engine enables it again.
            Assert.True(Ui.Get<SimpleButton>(panel, "btnOptimize").Enabled);
            Assert.True(Ui.Pump(() => Rows(panel).Count == 1));
        }
    }
}

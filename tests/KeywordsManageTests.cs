using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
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
    /// a payment would give (a keyword in optimisation). The proxy the other tests use is put back at the end.
    /// </summary>
    public class InProcessStandIn : IDisposable
    {
        readonly IWebProxy proxy = WebRequest.DefaultWebProxy;

        public InProcessStandIn()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string data = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
            new Thread(() => Server.Program.Main(new[] { port.ToString(), "--data", data })) { IsBackground = true }.Start();
            for (int i = 0; ; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) break; }
                catch (SocketException) { if (i > 100) throw; Thread.Sleep(100); }
            }
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            ClientConfig.Instance.BaseConfig = ClientConfig.Instance.ReadConfig();
        }

        public void Dispose()
        {
            WebRequest.DefaultWebProxy = proxy;
        }
    }

    [CollectionDefinition("in-process stand-in")]
    public class InProcessStandInCollection : ICollectionFixture<InProcessStandIn> { }

    /// <summary>The keyword orders panel (UcKeywordsManage) as a user drives it, against the stand-in server and its search engine pages.</summary>
    [Collection("in-process stand-in")]
    public class KeywordsManageTests
    {
        const string Site = "www.hotel-jd.com";

        /// <summary>A new account with the site and three keywords in monitoring, logged in through the login window.</summary>
        static string LoginWithKeywords(params string[] keywords)
        {
            string name = "m" + Guid.NewGuid().ToString("N").Substring(0, 10);
            Assert.True(new User().Reg(name, "pw-m", null, name + "@mail.example", "138" + new Random().Next(10000000, 99999999), "", name, true, Guid.Empty, 2).IsReg);
            Assert.False(new Urls().AddSite(name, "pw-m", "http://" + Site + "/", "酒店", "酒店", Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty).IsError);
            Model.Client.UserInfo user = new User().Login(name, "pw-m", Guid.Empty).BaseConfig.UserInfo;
            var rows = keywords.Select(k => new DataType.Send_Keywords.Model { Keywords = k, UrlPrefix = "http://", KeywordType = KeywordType.普通关键词 }).ToList();
            Assert.True(new Keywords().AddTaskKeyWord(user, rows, 10, Site, "百度", 1).CanAdd);
            var login = new Login(false, false);
            login.Show();
            login.UserLogin(name, "pw-m");
            Assert.True(Ui.Pump(() => Application.OpenForms["Main"] != null));
            Ui.PutAwayMain();
            login.Hide();
            return name;
        }

        static UcKeywordsManage ShowPanel(KeywordsType type)
        {
            var form = new Form { Size = new System.Drawing.Size(1000, 600) };
            var panel = new UcKeywordsManage(type) { Dock = DockStyle.Fill };
            form.Controls.Add(panel);
            form.Show();
            Ui.Pump(() => panel.IsHandleCreated, 5);
            return panel;
        }

        static List<KeywordModel> Rows(UcKeywordsManage panel)
        {
            return (List<KeywordModel>)Ui.Get<BindingSource>(panel, "bindingSource").DataSource;
        }

        static void PickSite(UcKeywordsManage panel)
        {
            UcSitesList sites = Ui.Get<UcSitesList>(panel, "_sitesList");
            Ui.Get<ListView>(sites, "listSites").Items.Cast<ListViewItem>().Single(i => i.Text == Site).Selected = true;
        }

        static DataGridView Grid(UcKeywordsManage panel)
        {
            return Ui.Get<DevExpress.XtraGrid.GridControl>(panel, "gridKeywords").Controls.OfType<DataGridView>().Single();
        }

        /// <summary>Clicks the cell of the keyword's row under the column caption, as the mouse does.</summary>
        static void ClickCell(UcKeywordsManage panel, string keyword, string caption, MouseButtons button = MouseButtons.Left)
        {
            DataGridView grid = Grid(panel);
            var view = Ui.Get<DevExpress.XtraGrid.Views.Grid.GridView>(panel, "gridView");
            int row = Enumerable.Range(0, view.RowCount).Single(i => ((KeywordModel)view.GetRow(i)).Keyword == keyword);
            int col = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == caption).Index;
            typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(col, row, 1, 1, new MouseEventArgs(button, 1, 1, 1, 0)) });
        }

        /// <summary>Does the action, then pumps messages until the condition holds, answering every message box (noted in Ui.Said) with OK or Yes.</summary>
        static bool Answering(Action action, Func<bool> until, int seconds = 60)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate { AnswerBoxes(); };
            timer.Start();
            try
            {
                action();
                for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end;)
                {
                    AnswerBoxes();
                    if (until()) return true;
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                return false;
            }
            finally
            {
                timer.Dispose();
            }
        }

        static void AnswerBoxes()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text == null || !form.Visible || form.DialogResult != DialogResult.None) continue;
                Ui.Said.Add((string)text.GetValue(form));
                var buttons = (MessageBoxButtons)form.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                form.DialogResult = buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK;
            }
        }

        static void Press(UcKeywordsManage panel, string button)
        {
            Ui.Get<SimpleButton>(panel, button).PerformClick();
        }

        static Server.KeywordRec Stored(string user, string keyword)
        {
            return Server.Store.Data.Keywords.Single(k => k.User == user && k.Keyword == keyword);
        }

        static void Shot(string name)
        {
            Ui.Pump(() => false, 1);
            System.Diagnostics.Process.Start("import", "-window root /tmp/" + name + ".png").WaitForExit();
        }

        [Fact]
        public void J1_PickingASiteLoadsItsKeywordsAndTheStatusFilterReloads()
        {
            string user = LoginWithKeywords("北京旅游", "酒店预订", "不存在的词");
            Stored(user, "酒店预订").Status = KeywordsType.正在优化;
            UcKeywordsManage panel = ShowPanel(KeywordsType.全部状态);
            PickSite(panel);
            Assert.True(Ui.Pump(() => Rows(panel).Count == 3));
            Ui.Get<ComboBoxEdit>(panel, "cmbStatus").SelectedItem = "正在优化";
            Assert.True(Ui.Pump(() => Rows(panel).Count == 1));
            Assert.Equal("酒店预订", Rows(panel).Single().Keyword);
            Ui.Get<ComboBoxEdit>(panel, "cmbStatus").SelectedItem = "停止优化";
            Assert.True(Ui.Pump(() => Rows(panel).Count == 2));
        }

        [Fact]
        public void J3_SelectingRowsPricesThem()
        {
            LoginWithKeywords("北京旅游", "酒店预订", "不存在的词");
            UcKeywordsManage panel = ShowPanel(KeywordsType.全部状态);
            PickSite(panel);
            Assert.True(Ui.Pump(() => Rows(panel).Count == 3));
            ClickCell(panel, "北京旅游", "选择");
            ClickCell(panel, "酒店预订", "选择");
            var label = Ui.Get<LabelControl>(panel, "lblSelectedScore");
            Assert.Equal("当前选中：2 次", label.Text);
            Ui.Get<TextEdit>(panel, "txtAdd").Text = "3";
            Ui.Get<ComboBoxEdit>(panel, "cmbDays").SelectedItem = "7";
            Assert.Equal("当前选中：42 次", label.Text);
            Shot("cost");
        }

        [Fact]
        public void J4_OptimiseStopsAtTheBalance()
        {
            string user = LoginWithKeywords("北京旅游", "酒店预订");
            UcKeywordsManage panel = ShowPanel(KeywordsType.全部状态);
            PickSite(panel);
            Assert.True(Ui.Pump(() => Rows(panel).Count == 2));
            ClickCell(panel, "北京旅游", "选择");
            Ui.Said.Clear();
            Assert.True(Answering(() => Press(panel, "btnOptimize"), () => Ui.Said.Count >= 3, 10));
            Console.WriteLine("SAID " + string.Join(" | ", Ui.Said));
        }

        [Fact]
        public void J4_PaidOptimiseLooksUpRanksAndSendsTheRankedRows()
        {
            string user = LoginWithKeywords("北京旅游", "不存在的词");
            ClientConfig.Instance.BaseConfig.UserInfo.Score = 100;
            UcKeywordsManage panel = ShowPanel(KeywordsType.全部状态);
            PickSite(panel);
            Assert.True(Ui.Pump(() => Rows(panel).Count == 2));
            ClickCell(panel, "北京旅游", "选择");
            ClickCell(panel, "不存在的词", "选择");
            Ui.Said.Clear();
            Assert.True(Answering(() => Press(panel, "btnOptimize"), () => ClientConfig.Instance.BaseConfig.UserInfo.Score != 100, 40));
            Console.WriteLine("SAID " + string.Join(" | ", Ui.Said) + " score " + ClientConfig.Instance.BaseConfig.UserInfo.Score);
        }

        [Fact]
        public void J5_StopThenDelete()
        {
            string user = LoginWithKeywords("北京旅游", "酒店预订");
            Stored(user, "北京旅游").Status = KeywordsType.正在优化;
            UcKeywordsManage panel = ShowPanel(KeywordsType.全部状态);
            PickSite(panel);
            Assert.True(Ui.Pump(() => Rows(panel).Count == 2));
            ClickCell(panel, "北京旅游", "选择");
            Ui.Said.Clear();
            Assert.True(Answering(() => Press(panel, "btnStop"), () => Stored(user, "北京旅游").Status == KeywordsType.停止优化, 20));
            Assert.True(Answering(() => { }, () => Rows(panel).Count == 2 && Rows(panel).All(r => r.KeywordType == KeywordsType.停止优化), 20));
            Console.WriteLine("SAID " + string.Join(" | ", Ui.Said));
            ClickCell(panel, "北京旅游", "选择");
            Ui.Said.Clear();
            Assert.True(Answering(() => Press(panel, "btnDelete"), () => Stored(user, "北京旅游").Status == KeywordsType.已经删除, 20));
            Assert.True(Answering(() => { }, () => Rows(panel).Any(r => r.KeywordType == KeywordsType.已经删除), 20));
            Console.WriteLine("SAID " + string.Join(" | ", Ui.Said));
            Shot("deleted");
        }

        [Fact]
        public void J6_RefreshRankingsReportsChangedRanks()
        {
            string user = LoginWithKeywords("北京旅游", "不存在的词");
            UcKeywordsManage panel = ShowPanel(KeywordsType.全部状态);
            PickSite(panel);
            Assert.True(Ui.Pump(() => Rows(panel).Count == 2));
            Ui.Said.Clear();
            Assert.True(Answering(() => Press(panel, "btnRefreshRanking"), () => Stored(user, "北京旅游").CurrentRanking == 3, 40));
            Assert.True(Answering(() => { }, () => Ui.Get<SimpleButton>(panel, "btnRefreshRanking").Enabled, 40));
            Console.WriteLine("SAID " + string.Join(" | ", Ui.Said) + string.Join(",", Rows(panel).Select(r => r.Keyword + r.CurrentRanking + r.UpdateKeyStatue)));
            Shot("refresh");
        }

        [Fact]
        public void J7_RowViews()
        {
            string user = LoginWithKeywords("北京旅游");
            UcKeywordsManage panel = ShowPanel(KeywordsType.全部状态);
            PickSite(panel);
            Assert.True(Ui.Pump(() => Rows(panel).Count == 1));
            Ui.Said.Clear();
            Answering(() => ClickCell(panel, "北京旅游", "关键词"), () => false, 3);
            Shot("seerank");
            Answering(() => ClickCell(panel, "北京旅游", "排名趋势"), () => false, 3);
            Answering(() => ClickCell(panel, "北京旅游", "更新"), () => false, 3);
            Console.WriteLine("SAID " + string.Join(" | ", Ui.Said) + " forms " + string.Join(",", Application.OpenForms.Cast<Form>().Select(f => f.Text)));
        }

        [Fact]
        public void J9_CaseQuery()
        {
            string user = LoginWithKeywords("北京旅游", "酒店预订");
            UcKeywordsManage panel = ShowPanel(KeywordsType.案例查询);
            Ui.Get<TextEdit>(panel, "txtSearch").Text = "北京";
            Press(panel, "btnShowFind");
            Assert.True(Ui.Pump(() => Rows(panel).Count == 1));
            Ui.Said.Clear();
            ClickCell(panel, "北京旅游", "选择");
            Answering(() => Press(panel, "btnOptimize"), () => false, 2);
            Console.WriteLine("SAID " + string.Join(" | ", Ui.Said));
            Shot("case");
        }
    }
}

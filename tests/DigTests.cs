/*
 * Drives the keyword mining panel UcKeywordsDig through its controls, read and set by field name
 * with the Ui helpers, against the StandIn server. The constructor signs a free user in once
 * through the Login window and keeps that Main window in a static field for the whole class;
 * Dispose hides the windows and resets the user level and the saved account, so each test begins
 * as a free user. A test opens a panel of one dig type, fills fields, presses start, waits in
 * Finish for the result panel and checks the rows in bindingSourceKeywords, with message boxes and
 * hints read through Ui.Said and Ui.Hints.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Common;
using DevExpress.XtraEditors;
using SEO;
using SEO.Seting;
using SEO.UserControls;
using Xunit;
using Row = DataType.Send_Keywords.Model;

namespace Tests
{
    /// <summary>
    /// The keyword mining panel (UcKeywordsDig) as a signed-in free user drives it, against the stand-in server and
    /// its pages: each dig type from its own panel, then the result panel's jobs.
    /// </summary>
    [Collection("stand-in")]
    public class DigTests : IDisposable
    {
        /// <summary>
        /// The site every dig targets; the tests expect it ranked for 北京旅游 and 故宫门票 but not for
        /// 特价机票.
        /// </summary>
        const string Site = "www.lvyou-bj.com";
        readonly StandIn standIn;
        /// <summary>
        /// Holds panels opened by Open; it is only hidden between tests, never disposed.
        /// </summary>
        readonly Form form = new Form { Width = 1000, Height = 700 };
        /// <summary>
        /// Static, so one login serves every test of the class; its Tag records the username it was
        /// opened for.
        /// </summary>
        static Main main;
        /// <summary>
        /// The running test's panel, set by Open, OpenInMain or Dig and read by Get, Set and Rows.
        /// </summary>
        UcKeywordsDig dig;

        /// <summary>Signs a new free user in through the login window, unless this class's user still is.</summary>
        public DigTests(StandIn standIn)
        {
            this.standIn = standIn;
            // A new login is needed on the first test, or when another test class has since signed
            // a different user into the shared client config.
            if (main == null || Config.UserInfo.Username != main.Tag as string)
            {
                Model.Client.UserInfo user = standIn.NewUser("dig-pw");
                var login = new Login(false, false);
                login.Show();
                login.UserLogin(user.Username, "dig-pw");
                // The login opens Main while messages are pumped, so the test pumps until it
                // exists.
                Assert.True(Ui.Pump(() => Application.OpenForms["Main"] != null));
                main = (Main)Application.OpenForms["Main"];
                // Tag holds the username that the check above compares on later constructions.
                main.Tag = user.Username;
                Ui.PutAwayMain();
            }
            // Said collects the texts of message boxes; clearing it keeps a test from seeing an
            // earlier test's messages.
            Ui.Said.Clear();
        }

        /// <summary>Hides the windows (the panel's own threads, ReLogin's list refresh, may still use them), makes the user free again and forgets the account the login saved.</summary>
        public void Dispose()
        {
            form.Hide();
            main.Hide();
            // Tests raise the user to 企业用户; without this, later tests would run as paid users.
            Config.UserInfo.UserLevel = UserLevel.免费用户;
            ClientConfig.Instance.WriteConfig("", "");
        }

        static Model.Client.BaseConfigInfo Config { get { return ClientConfig.Instance.BaseConfig; } }

        void Open(KeywordsDigType type)
        {
            dig = new UcKeywordsDig(type) { Dock = DockStyle.Fill };
            form.Controls.Add(dig);
            form.Show();
            // Waits up to five seconds; the result isn't asserted, so a missing handle shows up in
            // later steps instead.
            Ui.Pump(() => dig.IsHandleCreated, 5);
        }

        /// <summary>Shows the dig type's tool in the main window, as its entry in the tool tree does.</summary>
        void OpenInMain(KeywordsDigType type)
        {
            main.Show();
            main.OnlyShowPannel(ClientPannelName.KeywordsDig, (int)type);
            // The panel is found among Main's controls rather than created, so it is the instance
            // Main itself shows.
            dig = (UcKeywordsDig)main.FindControl(typeof(UcKeywordsDig), "");
            Assert.True(Ui.Pump(() => dig.IsHandleCreated && dig.Visible, 5));
        }

        T Get<T>(string field) { return Ui.Get<T>(dig, field); }

        void Set(string field, string text) { Ui.Set(dig, field, text); }

        /// <summary>Clicks the button (closing message boxes); false when it can't be clicked.</summary>
        void Press(string button) { Ui.Pump(() => { Get<SimpleButton>(button).PerformClick(); return true; }); }

        /// <summary>
        /// Null until a run has filled the binding source; the BatchCache test relies on that to
        /// see a refused run left nothing.
        /// </summary>
        List<Row> Rows { get { return Get<BindingSource>("bindingSourceKeywords").DataSource as List<Row>; } }

        /// <summary>Waits until the run ended: the result panel is shown and its buttons are usable again.</summary>
        void Finish()
        {
            // Waits up to 60 seconds for both conditions together.
            Assert.True(Ui.Pump(() => Get<Control>("panelResult").Visible && Get<Control>("btnAddKeywords").Enabled, 60));
        }

        bool Hint(string text) { return Ui.Pump(() => Ui.Hints().Contains(text), 5); }

        /// <summary>
        /// A row with rank 0 was not found in the results, so a positive Ranking marks a ranked
        /// row.
        /// </summary>
        static Row[] Ranked(IEnumerable<Row> rows) { return rows.Where(r => r.Ranking > 0).ToArray(); }

        [Fact]
        public void FromSiteRanksTheSitesOwnKeywordsOnTheChosenEngine()
        {
            Open(KeywordsDigType.FromSite);
            Press("btnFromSiteStart");
            // With no site, start only shows the empty-input hint and runs nothing.
            Assert.True(Hint("关键词不能为空"));

            Set("lookUpFromSiteUrl", Site);
            Press("btnFromSiteStart");
            Finish();
            Assert.NotEmpty(Rows);
            // Nothing else was chosen, so rows carry the defaults: engine 百度, PC (IsMobile false)
            // and the site as typed.
            Assert.All(Rows, r => Assert.Equal(new object[] { "百度", Site, false }, new object[] { r.SearchEngine, r.Url, r.IsMobile }));
            Assert.All(Rows, r => Assert.StartsWith("检测完毕", r.Status));
            Assert.NotEmpty(Ranked(Rows));
            Assert.Equal(Site, Get<Control>("labelResultTarget").Text);
        }

        [Fact]
        public void BatchRanksEachLineAndAFreeUserMayNotAddAnEleventhSite()
        {
            Open(KeywordsDigType.Batch);
            Set("comboBatchUrl", Site);
            Set("memoBatchKeywords", "北京旅游\r\n故宫门票\r\n特价机票");
            var sites = Config.UrlList;
            // Eleven bound sites exceed a free user's limit of ten, so start is refused with the
            // upgrade hint; the real list is put back at once.
            Config.UrlList = Enumerable.Range(0, 11).Select(i => new Model.Client.UrlInfo { Url = "www.site" + i + ".example" }).ToList();
            Press("btnBatchStart");
            Assert.True(Hint("免费用户最多只能绑定10个站点，升级为无限站点用户才能绑定超过10个以上的站点。"));
            Config.UrlList = sites;

            // With the list restored, the same press runs.
            Press("btnBatchStart");
            Finish();
            Assert.Equal(new[] { "北京旅游", "故宫门票", "特价机票" }, Rows.Select(r => r.Keywords));
            // Each memo line becomes one row in input order; only the first two keywords rank the
            // site.
            Assert.True(Rows[0].Ranking > 0 && Rows[1].Ranking > 0);
            Assert.Equal(0, Rows[2].Ranking);
        }

        [Fact]
        public void FromWebTakesTheKeywordsTheRankingSitesListAndRanksThem()
        {
            Open(KeywordsDigType.FromWeb);
            Set("lookUpFromWebUrl", Site);
            Press("btnFromWebStart");
            // With no source box ticked the run is refused.
            Assert.True(Hint("请至少选择一种关键词来源"));

            Get<CheckEdit>("checkFromWebAizhan").Checked = true;
            Get<CheckEdit>("checkFromWebChinaz").Checked = true;
            Press("btnFromWebStart");
            // The wait panel shows while the sources are being read.
            Assert.True(Get<Control>("panelFromWebWait").Visible);
            Finish();
            // A keyword listed by both sources appears once.
            Assert.Equal(Rows.Count, Rows.Select(r => r.Keywords).Distinct().Count());
            Assert.Contains("故宫门票", Rows.Select(r => r.Keywords));
            Assert.NotEmpty(Ranked(Rows));
        }

        [Fact]
        public void KeywordExpandsTheSeedThroughTheCheckedSourcesAndRanksTheSite()
        {
            Open(KeywordsDigType.Keyword);
            Set("lookUpKeywordUrl", Site);
            Press("btnKeywordStart");
            Assert.True(Hint("请填写关键词"));

            Set("textKeywordSeed", "北京旅游");
            Press("btnKeywordStart");
            Finish();
            Assert.True(Rows.Count > 1);
            Assert.NotEmpty(Ranked(Rows));
            // Each source's progress bar must end full, with a maximum above 2, so it stepped
            // through more than a trivial count.
            foreach (string bar in new[] { "progressKeywordBaidu", "progressKeywordSogou" })
                Assert.True(Get<ProgressBarControl>(bar).Value == Get<ProgressBarControl>(bar).Properties.Maximum && Get<ProgressBarControl>(bar).Properties.Maximum > 2);
        }

        [Fact]
        public void KeywordStillEndsItsRunWhenTheEnginesRelatedLookupFails()
        {
            Open(KeywordsDigType.Keyword);
            Set("lookUpKeywordUrl", Site);
            Set("textKeywordSeed", "北京旅游");
            // A free port on which nothing listens makes every web request through the default
            // proxy fail, the engine lookups included.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + StandIn.FreePort());
            // The finally block points the proxy back at the server's port even if the wait fails,
            // so later tests still reach it.
            try
            {
                Press("btnKeywordStart");
                // The wait panel must still close when the lookups fail.
                Assert.True(Ui.Pump(() => !Get<Control>("panelKeywordWait").Visible, 20));
            }
            finally { WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + standIn.Port); }
            Finish();
            // With every lookup failed there are no rows, yet the run still ends through Finish.
            Assert.Empty(Rows);
        }

        [Fact]
        public void IndependentListsEveryResultOfTheSiteUncheckedAndRefusesEmptyInput()
        {
            Open(KeywordsDigType.Independent);
            Press("btnIndependentStart");
            Assert.True(Hint("请输入关键词或网址"));

            Set("comboIndependentUrl", Site);
            Set("textIndependentKeyword", "北京旅游");
            Press("btnIndependentStart");
            Finish();
            int[] ranks = Rows.Select(r => r.Ranking).ToArray();
            // More than one row, all ranked, ranks ascending, e.g. 1, 2, 5.
            Assert.True(ranks.Length > 1 && ranks.All(r => r > 0) && ranks.SequenceEqual(ranks.OrderBy(r => r)));
            // Independent rows arrive unticked and typed 独立关键词.
            Assert.All(Rows, r => Assert.Equal(new object[] { "北京旅游", Site, false, KeywordType.独立关键词 }, new object[] { r.Keywords, r.Url, r.IsChecked, r.KeywordType }));
            // The summary counts one keyword queried, one done, and the number of ranked rows.
            Assert.Equal("共查询1个关键词，已完成1个，其中有效排名" + ranks.Length + "个", Get<Control>("labelResultSummary").Text);
        }

        [Fact]
        public void BatchCacheIsRefusedToFreeUsersAndRanksEveryLineForPaidOnes()
        {
            Open(KeywordsDigType.BatchCache);
            Set("comboBatchCacheUrl", Site);
            Set("memoBatchCacheKeywords", "北京旅游\r\n故宫门票");
            Press("btnBatchCacheStart");
            Assert.True(Hint("免费版暂不支持批量挖掘功能，请购买专业版！"));
            // The refusal leaves the binding source without a list.
            Assert.Null(Rows);

            // Raising the level in the shared config is enough for the same press to be accepted;
            // Dispose sets it back.
            Config.UserInfo.UserLevel = UserLevel.企业用户;
            Press("btnBatchCacheStart");
            Finish();
            // Distinct, since a keyword may give several rows.
            Assert.Equal(new[] { "北京旅游", "故宫门票" }, Rows.Select(r => r.Keywords).Distinct());
            Assert.All(Rows, r => Assert.True(r.Ranking > 0));
        }

        [Fact]
        public void BatchCacheImportIsRefusedToFreeUsersAndReadsKeywordSitePairsForPaidOnes()
        {
            // A unique name keeps a file left over from another run from being read.
            string file = Path.Combine(Path.GetTempPath(), "dig-" + Guid.NewGuid().ToString("N") + ".txt");
            // Keyword and site are split by a comma or a tab; the line without a site and the line
            // with a third field are expected to be dropped.
            File.WriteAllText(file, "北京旅游," + Site + "\n酒店预订\twww.hotel-jd.com\n没有网址\n特价机票,www.jipiao-go.com,多余\n");
            Open(KeywordsDigType.BatchCacheImport);
            Set("textBatchCacheImportPath", file);
            Press("btnBatchCacheImportStart");
            Assert.True(Hint("免费版暂不支持文件导入功能，请购买专业版！"));

            Config.UserInfo.UserLevel = UserLevel.企业用户;
            Press("btnBatchCacheImportStart");
            Finish();
            // Rows compare as keyword|site pairs, distinct and sorted, so several rows per pair
            // and their order don't matter.
            Assert.Equal(new[] { "北京旅游|" + Site, "酒店预订|www.hotel-jd.com" }, Rows.Select(r => r.Keywords + "|" + r.Url).Distinct().OrderBy(s => s));
            File.Delete(file);
        }

        /// <summary>An Independent run for the result panel's jobs.</summary>
        void Dig(bool inMain = false)
        {
            if (inMain) OpenInMain(KeywordsDigType.Independent); else Open(KeywordsDigType.Independent);
            Set("comboIndependentUrl", Site);
            Set("textIndependentKeyword", "北京旅游");
            Press("btnIndependentStart");
            Finish();
        }

        [Fact]
        public void TickingCostsPointsPerDayTimesRankedRowsDaysAndDepthAndFreeUsersCantTickPast50OrRuleWords()
        {
            Dig();
            // Days and depth start empty.
            Assert.Equal(new[] { "", "" }, new[] { Get<Control>("textDays").Text, Get<Control>("comboDepth").Text });
            Rows[0].Ranking = 51;
            Rows.Add(new Row { Keywords = "网络赌博", Ranking = 3 });
            Rows.Add(new Row { Keywords = "未排名", Ranking = 0 });
            Get<CheckEdit>("checkSelectAll").Checked = true;
            // Select-all ticks only rows ranked 1 to 50 whose keyword isn't the rule word 网络赌博:
            // row 0 set to 51, the 网络赌博 row and the unranked row stay unticked.
            Assert.All(Rows, r => Assert.Equal(r.Ranking > 0 && r.Ranking <= 50 && r.Keywords != "网络赌博", r.IsChecked));

            Get<ComboBoxEdit>("comboDepth").SelectedIndex = 2;
            Set("textDays", "10");
            int ticked = Rows.Count(r => r.IsChecked);
            // Cost is ScoreUsedPerDay × ticked rows × days × depth, with depth index 2 counting as
            // 3; at a rate of 1 with 2 ticked rows, 1×2×10×3 = 60.
            Assert.Equal((Config.ScoreUsedPerDay * ticked * 10 * 3).ToString(), Get<Label>("labelCost").Text);

            // The grid's cell-changed handler is private, so reflection calls it as the grid would
            // when row 0's check cell turns true.
            MethodInfo changed = typeof(UcKeywordsDig).GetMethod("gridView_CellValueChanged", BindingFlags.NonPublic | BindingFlags.Instance);
            var check = Get<DevExpress.XtraGrid.Columns.GridColumn>("colCheck");
            changed.Invoke(dig, new object[] { null, new DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs(0, check, true) });
            Assert.False(Rows[0].IsChecked);
            // For a free user the tick on rank 51 is undone and the hint shown.
            Assert.True(Hint("非体验制用户关键词排名50名以内监控功能永久关闭"));
            Config.UserInfo.UserLevel = UserLevel.企业用户;
            // The same call as a 企业用户 keeps the tick, and the cost grows by one row.
            changed.Invoke(dig, new object[] { null, new DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs(0, check, true) });
            Assert.True(Rows[0].IsChecked);
            Assert.Equal((Config.ScoreUsedPerDay * (ticked + 1) * 10 * 3).ToString(), Get<Label>("labelCost").Text);
        }

        /// <summary>Pumps with message boxes answered OK (noting their texts) until the condition holds.</summary>
        static bool PumpAnsweringOk(Func<bool> until)
        {
            // A WinForms timer ticks on the UI thread during Ui.Pump, so boxes opened inside the
            // click are answered while the click waits on them.
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Message boxes are recognised by their private msgbox_text field, which also
                // holds their text.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance) != null).ToList())
                {
                    Ui.Said.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    Button ok = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "OK");
                    // A box without an OK button is closed instead.
                    if (ok != null) ok.PerformClick(); else box.Close();
                }
            };
            timer.Start();
            try { return Ui.Pump(until, 30); }
            finally { timer.Dispose(); }
        }

        [Fact]
        public void AddingSendsTheTickedRankedRowsToMonitoring()
        {
            Dig(true);
            // the 普通关键词 order of the keyword (as 站内挖掘 adds it) stays apart from its independent ones, one a page
            new SEO.Dal.Keywords().AddTaskKeyWord(Config.UserInfo, new List<Row> { new Row { Keywords = "北京旅游", Ranking = 1 } }, 0, Site, "百度", 0);
            int ranked = Ranked(Rows).Length;
            Get<CheckEdit>("checkSelectAll").Checked = true;
            Get<ComboBoxEdit>("comboDepth").SelectedIndex = 1;
            Set("textDays", "7");
            // The first pump clicks once and returns; the timer answers the confirmation the click
            // raises.
            Assert.True(PumpAnsweringOk(() => { Get<SimpleButton>("btnAddKeywords").PerformClick(); return true; }));
            // The second pump waits until the success message has been seen.
            Assert.True(PumpAnsweringOk(() => Ui.Said.Contains("关键词已添加到本地挖掘工具中！")));
            // The start message counts only the ranked rows, so unranked ones are not sent.
            Assert.Contains("开始检测" + ranked + "个「独立关键词」关键词\r\n引擎：百度\r\n域名：" + Site + "\r\n数据源：「Independent」\r\n检测类型：PC端", Ui.Said);
            var keys = new SEO.Dal.Keywords().GetKeywords(Site, "百度", Config.UserInfo, GetKeywordsType.GetKeywords, KeywordsType.全部状态).ModelList;
            // The 普通关键词 order comes first, then one 独立关键词 order per ranked row.
            Assert.Equal(new[] { KeywordType.普通关键词 }.Concat(Enumerable.Repeat(KeywordType.独立关键词, ranked)), keys.Select(k => k.KeywordClass));
            // Each independent order keeps its row's page, in row order.
            Assert.Equal(Ranked(Rows).Select(r => RequestPlus.GetDryUrl(r.LinkUrl)), keys.Skip(1).Select(k => RequestPlus.GetDryUrl(k.FullUrl)));
            // Every order carries the keyword and is stored as 停止优化.
            Assert.All(keys, key => Assert.Equal(new object[] { "北京旅游", KeywordsType.停止优化 }, new object[] { key.Keyword, key.KeywordType }));
        }

        [Fact]
        public void PopularityFillsEachRowsIndexAndGivesTheButtonBack()
        {
            Dig();
            Press("btnPopularity");
            // The button is disabled while the run lasts and must be given back within 30 seconds.
            Assert.False(Get<Control>("btnPopularity").Enabled);
            Assert.True(Ui.Pump(() => Get<Control>("btnPopularity").Enabled, 30));
            // Index is text; every row's must parse to a positive number.
            Assert.All(Rows, r => Assert.True(int.Parse(r.Index) > 0));
        }

        [Fact]
        public void ExportWritesTheShownRowsAndItsButtonIsHiddenBelowTheServiceRole()
        {
            Dig();
            // A free user is below the service role, so the button is hidden and its handler is
            // called directly.
            Assert.False(Get<Control>("btnExport").Visible);
            string file = Path.Combine(Path.GetTempPath(), "dig-" + Guid.NewGuid().ToString("N") + ".xls");
            // The save path is set up through Panel.SaveAs for the span of the click only.
            using (Panel.SaveAs("选择文件保存位置", "关键词", file)) Ui.Click(dig, "btnExport_Click");
            Assert.Contains("导出成功", Ui.Said);
            string sheet = File.ReadAllText(file);
            Assert.Contains("网站常规排名", sheet);
            // The sheet holds one <ss:Row> per shown row plus a header row, so splitting on the
            // tag gives Rows.Count + 2 pieces.
            Assert.Equal(Rows.Count + 1, sheet.Split(new[] { "<ss:Row>" }, StringSplitOptions.None).Length - 1);
            File.Delete(file);
        }

        [Fact]
        public void StartingOverClearsTheResultAndShowsTheInputPanelAgain()
        {
            Dig();
            Press("btnClear");
            // Clearing drops the result and the list but keeps the keyword typed in the input
            // panel.
            Assert.Null(Rows);
            Assert.False(Get<Control>("panelResult").Visible);
            Assert.True(Get<Control>("panelIndependent").Visible);
            Assert.Equal("北京旅游", Get<Control>("textIndependentKeyword").Text);
        }

        [Fact]
        public void TheRankCellOpensTheResultPageAndTheMobileRankCellSaysUnknownWhenTheSiteIsMissing()
        {
            Dig();
            MethodInfo click = typeof(UcKeywordsDig).GetMethod("gridView_RowCellClick", BindingFlags.NonPublic | BindingFlags.Instance);
            // A single left click on each rank column is raised through the private handler; the
            // rank cell opens a UcSeeRank page.
            foreach (string column in new[] { "colRank", "colMobileRank" })
                click.Invoke(dig, new object[] { null, new DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs(MouseButtons.Left, 1, 0, 0, 0, Get<DevExpress.XtraGrid.Columns.GridColumn>(column), null) });
            Form page = Application.OpenForms.Cast<Form>().Single(f => f.Controls.OfType<UcSeeRank>().Any());
            // The page title carries the query with the keyword URL-encoded as UTF-8; case is
            // ignored, since hex digits may come in either case.
            Assert.Contains("wd=" + StringHelper.UrlEncode("北京旅游", System.Text.Encoding.UTF8), page.Text, StringComparison.OrdinalIgnoreCase);
            page.Close();
            // The mobile rank click sets RankM to 未知 when the site isn't in the results.
            Assert.True(Ui.Pump(() => Rows[0].RankM == "未知"));
        }

        [Fact]
        public void OnlyTheFirstEngineHasAModeAndFreeUsersStayOnTheFirstMode()
        {
            Open(KeywordsDigType.FromSite);
            ComboBoxEdit engine = Get<ComboBoxEdit>("comboFromSiteEngine"), mode = Get<ComboBoxEdit>("comboFromSiteDevice");
            // The engine items come straight from the config's engine list.
            Assert.Equal(Config.SearchEngineList.Select(s => s.Text), engine.Items.Cast<string>());
            mode.SelectedIndex = 1;
            // A free user choosing the second mode is put back on the first, with the upgrade
            // hint.
            Assert.Equal(0, mode.SelectedIndex);
            Assert.True(Hint("当前版本不支持地区切换，如需使用请先升级软件"));
            engine.SelectedIndex = 1;
            // Only engine index 0 leaves the mode combo enabled.
            Assert.False(mode.Enabled);
            engine.SelectedIndex = 0;
            Assert.True(mode.Enabled);
        }
    }
}

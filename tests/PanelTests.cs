using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Model.Client;
using SEO.Seting;
using SEO.UserControls;
using Xunit;

namespace Tests
{
    /// <summary>The about panel: its figures, the update check and the rule-word restore.</summary>
    [Collection("stand-in")]
    public class AboutPanelTests
    {
        [Fact]
        public void LabelsShowTheConfiguredNameAndTheVersionByUserLevel()
        {
            // The name and user level live in the shared ClientConfig singleton. They are set
            // before each UcAbout is built, and the labels are read right after construction
            // without showing the panel.
            ClientConfig.Instance.BaseConfig.SoftName = "SEO帮手";
            ClientConfig.Instance.BaseConfig.UserInfo.UserLevel = UserLevel.免费用户;
            using (UcAbout free = new UcAbout("2.1"))
            {
                Assert.Equal("SEO帮手", Ui.Get<LabelControl>(free, "lbl_resname").Text);
                // The comparison is exact. The free-level text starts with three spaces that the
                // VIP text does not have.
                Assert.Equal("   当前版本：免费版V2.1", Ui.Get<LabelControl>(free, "lbl_update").Text);
                Assert.Contains("1995-" + DateTime.Now.Year, Ui.Get<LabelControl>(free, "lbl_Msg").Text);
            }
            ClientConfig.Instance.BaseConfig.UserInfo.UserLevel = UserLevel.企业用户;
            using (UcAbout vip = new UcAbout("2.1"))
            {
                Assert.Equal("当前版本：VIP版V2.1", Ui.Get<LabelControl>(vip, "lbl_update").Text);
            }
            // The free level is put back because later tests in the collection read the same
            // ClientConfig.
            ClientConfig.Instance.BaseConfig.UserInfo.UserLevel = UserLevel.免费用户;
        }

        [Fact]
        public void CheckUpdateWithoutTheUpdaterSaysSoAndKeepsRunning()
        {
            // This is a precondition: the expected message assumes that no updater executable sits
            // in the startup folder.
            Assert.False(File.Exists(Path.Combine(Application.StartupPath, "UpdateApp.exe")));
            using (UcAbout about = new UcAbout("2.1"))
            {
                // Said keeps every message-box text that Ui closes, so it is cleared first to hold
                // only this click's boxes.
                Ui.Said.Clear();
                Ui.Click(about, "btn_checkUpdate_Click");
                Assert.Contains("升级程序不存在！", Ui.Said);
            }
        }

        [Fact]
        public void RestoreDefaultDeletesTheRuleWordLibrary()
        {
            string library = Path.Combine(Application.StartupPath, "library.xml");
            // This creates the library file so that the first restore has something to delete.
            File.WriteAllText(library, "<library />");
            using (UcAbout about = new UcAbout("2.1"))
            {
                Ui.Said.Clear();
                Ui.Click(about, "btn_restore_Click");
                Assert.False(File.Exists(library));
                Assert.Contains("恢复成功！", Ui.Said);

                // A second restore runs with the file already gone, and it must show no box at
                // all.
                Ui.Said.Clear();
                Ui.Click(about, "btn_restore_Click");
                Assert.Empty(Ui.Said);
            }
        }
    }

    /// <summary>Hosts a tool panel in a shown window and runs its address bar's search.</summary>
    static class Panel
    {
        /// <summary>
        /// Puts the panel in a new 1000 by 600 form, shows the form, and pumps messages for up to
        /// five seconds until the panel has a window handle. The pump's result is not checked. The
        /// form stays open until Close disposes it.
        /// </summary>
        public static T Show<T>(T panel) where T : Control
        {
            Form form = new Form { Width = 1000, Height = 600 };
            form.Controls.Add(panel);
            form.Show();
            Ui.Pump(() => panel.IsHandleCreated, 5);
            return panel;
        }

        /// <summary>
        /// bar names the panel's private BaseBarManager field. The address goes into its URL box,
        /// and the search button is clicked as a user would click it.
        /// </summary>
        public static void Search(Control panel, string bar, string url)
        {
            BaseBarManager manager = Ui.Get<BaseBarManager>(panel, bar);
            manager.tbx_url.EditValue = url;
            manager.btn_Search.PerformClick();
        }

        /// <summary>
        /// Answers the next file dialog (titled title) with the path, as a user types it over the default name (which
        /// starts with name) and presses Save.
        /// </summary>
        public static IDisposable SaveAs(string title, string name, string path)
        {
            // The timer ticks on the window thread, and it keeps ticking while the dialog's modal
            // loop runs inside the export click that opened it.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // The dialog is found by its exact title among the visible open forms. Until that
                // dialog appears, each tick does nothing.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == title);
                if (dialog == null) return;
                // Stopping first means one timer answers at most one dialog.
                timer.Stop();
                // Single needs exactly one combo box whose text starts with name, and it replaces
                // that text with the full path.
                dialog.Controls.OfType<ComboBox>().Single(c => c.Text.StartsWith(name)).Text = path;
                dialog.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            };
            timer.Start();
            // The caller disposes the timer after the click, which also stops it if no dialog ever
            // appeared.
            return timer;
        }

        /// <summary>Hides the hints still shown, so that a hint looked for next is a new one.</summary>
        public static void HideHints()
        {
            // Hint windows are matched by type name. ToList takes a snapshot of the open forms
            // before any of them is hidden.
            foreach (Form hint in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "HintWindow").ToList()) hint.Hide();
        }

        public static void Close(Control panel)
        {
            // Disposing the hosting form also disposes the panel inside it.
            panel.FindForm().Dispose();
        }
    }

    /// <summary>The rank check (UcKeywordsSort) against the stand-in's result pages.</summary>
    [Collection("stand-in")]
    public class KeywordsSortPanelTests
    {
        /// <summary>
        /// Taking the fixture ties these tests to the shared server process; the body needs nothing
        /// from it.
        /// </summary>
        public KeywordsSortPanelTests(StandIn standIn)
        {
        }

        static List<ShotInfo> Rows(UcKeywordsSort panel)
        {
            // The cast assumes the panel's private bindingSource is bound to a List<ShotInfo>.
            return (List<ShotInfo>)Ui.Get<BindingSource>(panel, "bindingSource").DataSource;
        }

        static string[] Shown(UcKeywordsSort panel)
        {
            return Rows(panel).Select(r => r.Keyword + " " + r.Rank + " " + r.Url).OrderBy(s => s).ToArray();
        }

        static void Run(Action start)
        {
            // Old hints are hidden first so that the completion hint found afterwards belongs to
            // this run. The wait lasts up to 60 seconds.
            Panel.HideHints();
            start();
            Assert.True(Ui.Pump(() => Ui.Hints().Contains("排查完成"), 60));
        }

        [Fact]
        public void BarSearchGivesOneRowPerKeywordTheSiteRanksFor()
        {
            UcKeywordsSort panel = Panel.Show(new UcKeywordsSort());
            Ui.Set(panel, "txtKeywords", "北京旅游\r\n故宫门票\r\n机票预订");
            // Three keywords go in but only two rows come back, so a keyword the site does not
            // rank for produces no row.
            Run(() => Panel.Search(panel, "barManager", "www.lvyou-bj.com"));
            Assert.Equal(new[] { "北京旅游 1 http://www.lvyou-bj.com/", "故宫门票 1 http://www.lvyou-bj.com/jingdian/gugong.html" }, Shown(panel));

            // A site that ranks for none of the keywords leaves the list empty, which also shows
            // that the earlier rows were replaced.
            Run(() => Panel.Search(panel, "barManager", "www.nosuch-site.com"));
            Assert.Empty(Rows(panel));
            Panel.Close(panel);
        }

        [Fact]
        public void NothingStartsWithoutAnAddressAndKeywordsAreAskedFor()
        {
            UcKeywordsSort panel = Panel.Show(new UcKeywordsSort());
            // The bound list is kept so that Assert.Same can prove no search rebound it.
            object before = Ui.Get<BindingSource>(panel, "bindingSource").DataSource;
            Ui.Set(panel, "txtKeywords", "北京旅游");
            // With an empty address no search starts and no hint is awaited.
            Panel.Search(panel, "barManager", "");
            Assert.Same(before, Ui.Get<BindingSource>(panel, "bindingSource").DataSource);

            Panel.HideHints();
            Ui.Set(panel, "txtKeywords", "");
            Panel.Search(panel, "barManager", "www.lvyou-bj.com");
            Assert.True(Ui.Pump(() => Ui.Hints().Contains("请输入排查关键词"), 5));
            Assert.Same(before, Ui.Get<BindingSource>(panel, "bindingSource").DataSource);
            Panel.Close(panel);
        }

        [Fact]
        public void BatchRanksEachKeywordAgainstTheAddressOnItsLine()
        {
            UcKeywordsSort panel = Panel.Show(new UcKeywordsSort());
            // Checking batch mode shows the multi-line address panel and hides the single address
            // bar.
            Ui.Get<CheckBox>(panel, "chkBatchUrl").Checked = true;
            Assert.True(Ui.Get<Control>(panel, "panelUrls").Visible);
            Assert.False(Ui.Get<Control>(panel, "barManager").Visible);
            Panel.HideHints();
            Ui.Set(panel, "txtKeywords", "北京旅游\r\n酒店预订");
            Ui.Set(panel, "txtUrls", "www.lvyou-bj.com");
            Ui.Click(panel, "BtnBatchSearch_Click");
            // Two keywords against one address are refused with a hint that gives both counts.
            // Nothing is awaited beyond that hint.
            Assert.True(Ui.Pump(() => Ui.Hints().Contains("关键词数量为2，网址数量为1，网址数量必须与关键词数量一致"), 5));

            // In batch mode, line n of the addresses pairs with line n of the keywords.
            Ui.Set(panel, "txtUrls", "www.lvyou-bj.com\r\nwww.hotel-jd.com");
            Run(() => Ui.Click(panel, "BtnBatchSearch_Click"));
            Assert.Equal(new[] { "北京旅游 1 http://www.lvyou-bj.com/", "酒店预订 1 http://www.hotel-jd.com/" }, Shown(panel));
            Panel.Close(panel);
        }

        [Fact]
        public void BatchWorkersLeaveTheShownRowsToTheWindowThreadAndLoseNone()
        {
            UcKeywordsSort panel = Panel.Show(new UcKeywordsSort());
            Ui.Get<CheckBox>(panel, "chkBatchUrl").Checked = true;
            Ui.Set(panel, "txtKeywords", string.Join("\r\n", Enumerable.Repeat("北京旅游", 12)));
            Ui.Set(panel, "txtUrls", string.Join("\r\n", Enumerable.Repeat("www.lvyou-bj.com", 12)));
            Panel.HideHints();
            Ui.Click(panel, "BtnBatchSearch_Click");
            // The sleep blocks the window thread for three seconds. Any row a worker marshals to
            // that thread is still queued, so an empty list shows that the workers do not add to
            // the bound list from their own threads.
            System.Threading.Thread.Sleep(3000);
            Assert.Empty(Rows(panel));
            Assert.True(Ui.Pump(() => Ui.Hints().Contains("排查完成"), 60));
            // Twelve identical keyword and address pairs give twelve rows, so no result was lost
            // when the workers ran together.
            Assert.Equal(12, Rows(panel).Count);
            Panel.Close(panel);
        }

        [Fact]
        public void ASearchStartedDuringAnotherShowsOnlyItsOwnRows()
        {
            UcKeywordsSort panel = Panel.Show(new UcKeywordsSort());
            Ui.Set(panel, "txtKeywords", string.Join("\r\n", Enumerable.Repeat("北京旅游", 10)));
            Panel.Search(panel, "barManager", "www.lvyou-bj.com");
            // The wait only lasts until the first search shows some rows, so that search is still
            // running when the second starts.
            Assert.True(Ui.Pump(() => Rows(panel).Count > 0, 20));
            Ui.Set(panel, "txtKeywords", "酒店预订");
            Run(() => Panel.Search(panel, "barManager", "www.hotel-jd.com"));
            // Three more seconds of pumping give any late rows from the first search time to
            // arrive.
            Ui.Pump(() => false, 3);
            // Only the second search's row remains, with none of the first search's duplicate
            // keyword rows.
            Assert.Equal(new[] { "酒店预订 1 http://www.hotel-jd.com/" }, Shown(panel));
            Panel.Close(panel);
        }

        [Fact]
        public void ExportWritesTheRowsToTheChosenFile()
        {
            UcKeywordsSort panel = Panel.Show(new UcKeywordsSort());
            Panel.HideHints();
            Ui.Click(panel, "BtnExport_Click");
            // With no rows, export stops at a hint before any dialog opens.
            Assert.True(Ui.Pump(() => Ui.Hints().Contains("没有可导出任务"), 5));

            Ui.Set(panel, "txtKeywords", "酒店预订");
            Run(() => Panel.Search(panel, "barManager", "www.hotel-jd.com"));
            string file = Path.Combine(Path.GetTempPath(), "word" + Guid.NewGuid().ToString("N") + ".xls");
            Ui.Said.Clear();
            // The save dialog opens inside the click, so the SaveAs timer has to be running before
            // the click.
            using (Panel.SaveAs("请选择导出文件路径", "word", file)) Ui.Click(panel, "BtnExport_Click");
            Assert.Contains("导出成功", Ui.Said);
            Assert.Contains("http://www.hotel-jd.com/", File.ReadAllText(file));
            Assert.Contains("酒店预订", File.ReadAllText(file));
            File.Delete(file);
            Panel.Close(panel);
        }
    }

    /// <summary>The site comparison (UcSiteContrast): a corpus site, a second one and one the corpus lacks.</summary>
    [Collection("stand-in")]
    public class SiteContrastPanelTests
    {
        public SiteContrastPanelTests(StandIn standIn)
        {
        }

        /// <summary>
        /// The row type is not known here, so reflection finds the single row whose rowName equals
        /// name. It returns that row's row1 to row3 strings, which are one value per compared site
        /// in column order.
        /// </summary>
        static string[] Row(List<object> rows, string name)
        {
            object row = rows.Single(r => (string)r.GetType().GetProperty("rowName").GetValue(r, null) == name);
            return new[] { "row1", "row2", "row3" }.Select(p => (string)row.GetType().GetProperty(p).GetValue(row, null)).ToArray();
        }

        static string Days(string registered)
        {
            // This gives the expected registration-days cell: whole days from the parsed date to
            // today, as text.
            return (DateTime.Today - DateTime.Parse(registered)).Days.ToString();
        }

        [Fact]
        public void ComparesTheSitesRowByRowThenRanksEveryKeywordAndDropsASecondSearch()
        {
            UcSiteContrast panel = Panel.Show(new UcSiteContrast());
            Ui.Set(panel, "memo_Urls", "www.hotel-jd.com\r\nwww.nosuch-site.com");
            Panel.Search(panel, "barManager", "www.lvyou-bj.com");
            // This keeps the source bound by the first search, to compare against after the second
            // search request.
            object shown = Ui.Get<BindingSource>(panel, "BindingSiteInfo").DataSource;
            Ui.Set(panel, "memo_Urls", "www.jipiao-go.com");
            Panel.Search(panel, "barManager", "www.seo-jishu.net");
            // A search started while the first one runs must not rebind the grid, so the same
            // object stays bound.
            Assert.Same(shown, Ui.Get<BindingSource>(panel, "BindingSiteInfo").DataSource);
            // idle is the panel's private flag. The wait lasts up to 120 seconds for the whole
            // comparison to finish.
            Assert.True(Ui.Pump(() => Ui.Get<bool>(panel, "idle"), 120));

            // The first column labels the rows. After it come the main site and then each other
            // address in input order, including the one with no data.
            Assert.Equal(new[] { "网址", "www.lvyou-bj.com", "www.hotel-jd.com", "www.nosuch-site.com" }, Ui.Get<GridView>(panel, "gridView").Columns.Select(c => c.Caption));
            List<object> rows = ((System.Collections.IEnumerable)shown).Cast<object>().ToList();
            // row1 to row3 follow the site columns. The site with no data shows zero counts, and
            // its registration-days cell is empty rather than zero.
            Assert.Equal(new[] { "4", "2", "0" }, Row(rows, "百度网址收录数"));
            Assert.Equal(new[] { Days("2009-03-15"), Days("2012-07-02"), "" }, Row(rows, "域名注册天数"));
            Assert.Equal(new[] { "3", "1", "0" }, Row(rows, "站内链接数"));
            // Keyword rows hold each site's rank for that keyword. Both these and the fixed rows
            // are looked up by rowName.
            Assert.Equal(new[] { "1", "3", "0" }, Row(rows, "北京旅游"));
            Assert.Equal(new[] { "0", "1", "0" }, Row(rows, "酒店预订"));
            ProgressBar progress = Ui.Get<ProgressBar>(panel, "progressBar");
            // The progress bar must end full. Its maximum is checked against the row count less a
            // fixed number.
            Assert.Equal(rows.Count - 17, progress.Maximum);
            Assert.Equal(progress.Maximum, progress.Value);
            Panel.Close(panel);
        }

        [Fact]
        public void EmptyOrTooManyOthersAreRefusedWithAHintAndABadMainAddressStartsNothing()
        {
            UcSiteContrast panel = Panel.Show(new UcSiteContrast());
            Panel.HideHints();
            Panel.Search(panel, "barManager", "www.lvyou-bj.com");
            // With no other addresses, the search is refused with a hint.
            Assert.True(Ui.Pump(() => Ui.Hints().Contains("请输入要对比的网站URL！"), 5));

            // Five other addresses, one per line, are refused with the limit hint.
            Ui.Set(panel, "memo_Urls", "www.a1.com\r\nwww.a2.com\r\nwww.a3.com\r\nwww.a4.com\r\nwww.a5.com");
            Panel.Search(panel, "barManager", "www.lvyou-bj.com");
            Assert.True(Ui.Pump(() => Ui.Hints().Contains("最多只能对比5个网站，一行一个！"), 5));

            Ui.Set(panel, "memo_Urls", "www.hotel-jd.com");
            // An empty main address and one that is not a site address must each leave the panel
            // idle, with nothing bound and no grid columns.
            foreach (string bad in new[] { "", "北京旅游" })
            {
                Panel.Search(panel, "barManager", bad);
                Ui.Pump(() => false, 1);
                Assert.True(Ui.Get<bool>(panel, "idle"));
                Assert.Null(Ui.Get<BindingSource>(panel, "BindingSiteInfo").DataSource);
                Assert.Empty(Ui.Get<GridView>(panel, "gridView").Columns);
            }
            Panel.Close(panel);
        }
    }

    /// <summary>The whois lookup (UcWhois).</summary>
    [Collection("stand-in")]
    public class WhoisPanelTests
    {
        public WhoisPanelTests(StandIn standIn)
        {
        }

        [Fact]
        public void LookupShowsTheRecordAndAnEmptyAddressLeavesIt()
        {
            UcWhois panel = Panel.Show(new UcWhois());
            LabelControl label = Ui.Get<LabelControl>(panel, "lblResult");
            Panel.Search(panel, "barManager", "www.lvyou-bj.com");
            // Pumps for up to 20 seconds until the label carries the record's creation line.
            Assert.True(Ui.Pump(() => label.Text.Contains("Creation Date: 2009-03-15"), 20));
            Assert.Contains("北京悦游国际旅行社有限公司", label.Text);

            // An empty address must leave the previous record on the label.
            Panel.Search(panel, "barManager", "");
            Ui.Pump(() => false, 1);
            Assert.Contains("Creation Date: 2009-03-15", label.Text);

            Panel.Search(panel, "barManager", "www.nosuch-site.com");
            // An address with no record clears the label to empty text.
            Assert.True(Ui.Pump(() => label.Text == "", 20));
            Panel.Close(panel);
        }

        [Fact]
        public void ClosingThePanelDuringALookupLeavesTheProgramRunning()
        {
            UcWhois panel = Panel.Show(new UcWhois());
            Panel.Search(panel, "barManager", "www.lvyou-bj.com");
            // The form is disposed while the lookup is still pending.
            Panel.Close(panel);
            // The lookup ends meanwhile; an exception escaping its thread would end the test run.
            Ui.Pump(() => false, 3);
        }
    }
}

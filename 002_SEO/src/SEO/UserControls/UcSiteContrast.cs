/*
 * Compares one main website with up to four others. The search handler checks the main URL and the
 * one-per-line memo entries, ShowColumn builds one grid column per site plus a map from column key
 * to URL, and a fixed list of metric rows is bound to the grid. A worker thread fills each metric
 * row for every site and refreshes the binding on the UI thread after each row. It then collects
 * the sites' keywords and appends one row per keyword with each site's Baidu rank, advancing the
 * progress bar. The idle flag drops new searches while the worker is running.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using BLL;
using BLL.Client;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Common;
using Model.Client;

namespace SEO.UserControls
{
    /// <summary>
    ///  网站对比界面
    /// </summary>
    public class UcSiteContrast : BaseClientControl
    {
        public UcSiteContrast()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            // Fills the bar manager's combo dropdown with every configured URL from
            // BaseConfig.UrlList, so earlier sites can be picked as the main URL.
            foreach (UrlInfo info in BaseConfig.UrlList)
            {
                this.barManager.tbx_url.Properties.Items.Add(info.Url);
            }
            // Changes the shared search button's caption, so this control's search reads as a
            // check action.
            barManager.btn_Search.Caption = "检测";
        }

        /// <summary>
        /// 存放用于对比的网站列表
        /// </summary>
        List<string> urllist;
        /// <summary>
        /// 检查对比网站信息
        /// </summary>
        private Dictionary<string, string> columnUrls;
        /// <summary>
        /// 用于控制检测动作
        /// </summary>
        private bool idle = true;
        /// <summary>
        /// 检测
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void barManager_OnSearch(object sender, BaseBarManager.SearchEventArgs e)
        {
            // A click during a running check is dropped silently, with no message.
            if (!idle)
            {
                return;
            }
            // The memo holds the competitors, one per line. The main URL comes from the bar
            // manager's text box.
            if (memo_Urls.Lines.Length < 1)
            {
                ShowToolTip(memo_Urls, "请输入要对比的网站URL！", 5000, "友情提示");
                return;
            }
            // Five or more memo lines are refused. Four competitors plus the main URL gives the
            // limit of five sites named in the tooltip and label.
            if (memo_Urls.Lines.Length > 4)
            {
                ShowToolTip(memo_Urls, "最多只能对比5个网站，一行一个！", 5000, "友情提示");
                return;
            }
            // The grid is emptied before the main URL is checked, so an invalid main URL leaves an
            // empty grid and returns without a message.
            this.BindingSiteInfo.DataSource = null;
            if (barManager.tbx_url.EditValue == null || !RequestPlus.IsUrl(barManager.tbx_url.EditValue.ToString()))
            {
                return;
            }
            urllist = new List<string>();
            urllist.Add(barManager.tbx_url.EditValue.ToString());
            // Display list for the columns. It keeps the URLs exactly as typed and removes only
            // exact duplicates. Blank lines and entries that fail IsUrl are skipped.
            List<string> list = new List<string>();
            list.Add(barManager.tbx_url.EditValue.ToString());
            for (int i = 0; i < memo_Urls.Lines.Length; i++)
            {
                string item = memo_Urls.Lines[i];
                if (RequestPlus.IsUrl(item))
                {
                    if (!list.Contains(item))
                    {
                        list.Add(item);
                    }
                    if (!urllist.Contains(RequestPlus.GetDryUrl(item)))
                    {
                        urllist.Add(RequestPlus.GetDryUrl(item));
                    }
                }
            }
            // Must run before the thread starts, because it rebuilds columnUrls, which the
            // worker reads. For example, a main URL plus two competitors gives the columns
            // rowName, row1, row2 and row3.
            ShowColumn(list);
            if (urllist.Count < 1)
            {
                return;
            }
            // Fixed metric rows, matched by rowName in the worker's switch. The unnamed entry at
            // index 15 is a blank separator, and the keyword header at index 16 shows "--" in all
            // five columns. gridView_RowCellStyle colours these two rows by their position.
            List<ColumnData> metricRows = new List<ColumnData>()
            {
                new ColumnData(){  rowName ="Alexa排名"},
                new ColumnData(){  rowName ="Alexa日IP"},
                new ColumnData(){ rowName = "Alexa日PV" },
                new ColumnData(){  rowName ="网站PR值"},
                new ColumnData(){ rowName = "百度IP"},
                new ColumnData(){ rowName = "谷歌镜像PR值"},
                new ColumnData(){  rowName ="爱站外链结果"},
                new ColumnData(){ rowName = "网站快照时间"},
                new ColumnData(){ rowName = "百度网址收录数"},
                new ColumnData(){ rowName = "百度反向链接数"},
                new ColumnData(){rowName ="搜搜网址收录数"},
                new ColumnData(){rowName ="搜搜反向链接数"},
                new ColumnData(){ rowName = "SEO Dns"},
                new ColumnData(){rowName ="站内链接数"},
                new ColumnData(){rowName ="域名注册天数"},
                new ColumnData(),
                new ColumnData(){rowName ="百度关键词指数建议",row1="--",row2="--",row3="--",row4="--",row5="--"},
            };
            BindingSiteInfo.DataSource = metricRows;
            // The fetching runs off the UI thread because every metric is a separate network
            // lookup per site. All grid and progress bar updates go back through Invoke.
            idle = false;
            Thread th = new Thread(delegate()
            {
                try
                {
                    // Reads back the same list instance that was just bound, so filling its items
                    // and then calling ResetBindings makes the grid show the new values.
                    List<ColumnData> rows = this.BindingSiteInfo.DataSource as List<ColumnData>;
                    BLL.Baidu baidu = new BLL.Baidu();
                    BLL.Google google = new BLL.Google();
                    BLL.Soso soso = new BLL.Soso();
                    SiteHelper helper = new SiteHelper();
                    if (rows == null)
                    {
                        return;
                    }
                    // An empty name means that column does not exist, and its cell stays null.
                    // Because ShowColumn adds the keys in order, Count > k implies key
                    // "column(k+1)" is present.
                    string urlname0 = "", urlname1 = "", urlname2 = "", urlname3 = "", urlname4 = "";
                    if (columnUrls.Count > 0)
                    {
                        urlname0 = columnUrls.ContainsKey("column1") ? columnUrls["column1"] : "";
                    }
                    if (columnUrls.Count > 1)
                    {
                        urlname1 = columnUrls.ContainsKey("column2") ? columnUrls["column2"] : "";
                    }
                    if (columnUrls.Count > 2)
                    {
                        urlname2 = columnUrls.ContainsKey("column3") ? columnUrls["column3"] : "";
                    }
                    if (columnUrls.Count > 3)
                    {
                        urlname3 = columnUrls.ContainsKey("column4") ? columnUrls["column4"] : "";
                    }
                    if (columnUrls.Count > 4)
                    {
                        urlname4 = columnUrls.ContainsKey("column5") ? columnUrls["column5"] : "";
                    }
                    // Walks the metric rows in order and fills all five site cells of one row
                    // before refreshing. Values therefore appear on screen row by row. Rows not
                    // named in the switch, such as the separator and keyword header, fall through
                    // to default unchanged.
                    for (int i = 0; i < rows.Count; i++)
                    {
                        ColumnData rowdata = rows[i];
                        if (rowdata != null)
                        {
                            switch (rowdata.rowName)
                            {
                                case "Alexa排名":
                                    rowdata.row1 = urlname0 != "" ? Alexa.Alexa3month(urlname0) : null;
                                    rowdata.row2 = urlname1 != "" ? Alexa.Alexa3month(urlname1) : null;
                                    rowdata.row3 = urlname2 != "" ? Alexa.Alexa3month(urlname2) : null;
                                    rowdata.row4 = urlname3 != "" ? Alexa.Alexa3month(urlname3) : null;
                                    rowdata.row5 = urlname4 != "" ? Alexa.Alexa3month(urlname4) : null;
                                    break;
                                case "Alexa日IP":
                                    rowdata.row1 = urlname0 != "" ? Alexa.AlexaIP(urlname0) : null;
                                    rowdata.row2 = urlname1 != "" ? Alexa.AlexaIP(urlname1) : null;
                                    rowdata.row3 = urlname2 != "" ? Alexa.AlexaIP(urlname2) : null;
                                    rowdata.row4 = urlname3 != "" ? Alexa.AlexaIP(urlname3) : null;
                                    rowdata.row5 = urlname4 != "" ? Alexa.AlexaIP(urlname4) : null;
                                    break;
                                case "Alexa日PV":
                                    rowdata.row1 = urlname0 != "" ? Alexa.AlexaPV(urlname0) : null;
                                    rowdata.row2 = urlname1 != "" ? Alexa.AlexaPV(urlname1) : null;
                                    rowdata.row3 = urlname2 != "" ? Alexa.AlexaPV(urlname2) : null;
                                    rowdata.row4 = urlname3 != "" ? Alexa.AlexaPV(urlname3) : null;
                                    rowdata.row5 = urlname4 != "" ? Alexa.AlexaPV(urlname4) : null;
                                    break;
                                case "网站PR值":
                                    // The numeric results are converted to text because every
                                    // ColumnData cell is a string.
                                    rowdata.row1 = urlname0 != "" ? baidu.GetPageRank(urlname0).ToString() : null;
                                    rowdata.row2 = urlname1 != "" ? baidu.GetPageRank(urlname1).ToString() : null;
                                    rowdata.row3 = urlname2 != "" ? baidu.GetPageRank(urlname2).ToString() : null;
                                    rowdata.row4 = urlname3 != "" ? baidu.GetPageRank(urlname3).ToString() : null;
                                    rowdata.row5 = urlname4 != "" ? baidu.GetPageRank(urlname4).ToString() : null;
                                    break;
                                case "百度IP":
                                    rowdata.row1 = urlname0 != "" ? baidu.GetBaiduIp(urlname0) : null;
                                    rowdata.row2 = urlname1 != "" ? baidu.GetBaiduIp(urlname1) : null;
                                    rowdata.row3 = urlname2 != "" ? baidu.GetBaiduIp(urlname2) : null;
                                    rowdata.row4 = urlname3 != "" ? baidu.GetBaiduIp(urlname3) : null;
                                    rowdata.row5 = urlname4 != "" ? baidu.GetBaiduIp(urlname4) : null;
                                    break;
                                case "谷歌镜像PR值":
                                    rowdata.row1 = urlname0 != "" ? google.GetPageRank(urlname0).ToString() : null;
                                    rowdata.row2 = urlname1 != "" ? google.GetPageRank(urlname1).ToString() : null;
                                    rowdata.row3 = urlname2 != "" ? google.GetPageRank(urlname2).ToString() : null;
                                    rowdata.row4 = urlname3 != "" ? google.GetPageRank(urlname3).ToString() : null;
                                    rowdata.row5 = urlname4 != "" ? google.GetPageRank(urlname4).ToString() : null;
                                    break;
                                case "爱站外链结果":
                                    rowdata.row1 = urlname0 != "" ? Link.GetHomebackLinkByAizhan(urlname0) : null;
                                    rowdata.row2 = urlname1 != "" ? Link.GetHomebackLinkByAizhan(urlname1) : null;
                                    rowdata.row3 = urlname2 != "" ? Link.GetHomebackLinkByAizhan(urlname2) : null;
                                    rowdata.row4 = urlname3 != "" ? Link.GetHomebackLinkByAizhan(urlname3) : null;
                                    rowdata.row5 = urlname4 != "" ? Link.GetHomebackLinkByAizhan(urlname4) : null;
                                    break;
                                case "网站快照时间":
                                    // Only the date part of the returned DateTime is shown, in the
                                    // short date format of the current culture.
                                    rowdata.row1 = urlname0 != "" ? baidu.GetSiteShotTime(urlname0).ToShortDateString() : null;
                                    rowdata.row2 = urlname1 != "" ? baidu.GetSiteShotTime(urlname1).ToShortDateString() : null;
                                    rowdata.row3 = urlname2 != "" ? baidu.GetSiteShotTime(urlname2).ToShortDateString() : null;
                                    rowdata.row4 = urlname3 != "" ? baidu.GetSiteShotTime(urlname3).ToShortDateString() : null;
                                    rowdata.row5 = urlname4 != "" ? baidu.GetSiteShotTime(urlname4).ToShortDateString() : null;
                                    break;
                                case "百度网址收录数":
                                    rowdata.row1 = urlname0 != "" ? baidu.GetIncludeNum(urlname0).ToString() : null;
                                    rowdata.row2 = urlname1 != "" ? baidu.GetIncludeNum(urlname1).ToString() : null;
                                    rowdata.row3 = urlname2 != "" ? baidu.GetIncludeNum(urlname2).ToString() : null;
                                    rowdata.row4 = urlname3 != "" ? baidu.GetIncludeNum(urlname3).ToString() : null;
                                    rowdata.row5 = urlname4 != "" ? baidu.GetIncludeNum(urlname4).ToString() : null;
                                    break;
                                case "百度反向链接数":
                                    rowdata.row1 = urlname0 != "" ? helper.GetRefLink(urlname0, Engine.baidu) : null;
                                    rowdata.row2 = urlname1 != "" ? helper.GetRefLink(urlname1, Engine.baidu) : null;
                                    rowdata.row3 = urlname2 != "" ? helper.GetRefLink(urlname2, Engine.baidu) : null;
                                    rowdata.row4 = urlname3 != "" ? helper.GetRefLink(urlname3, Engine.baidu) : null;
                                    rowdata.row5 = urlname4 != "" ? helper.GetRefLink(urlname4, Engine.baidu) : null;
                                    break;
                                case "搜搜网址收录数":
                                    rowdata.row1 = urlname0 != "" ? helper.GetSiteInclude(urlname0, Engine.soso) : null;
                                    rowdata.row2 = urlname1 != "" ? helper.GetSiteInclude(urlname1, Engine.soso) : null;
                                    rowdata.row3 = urlname2 != "" ? helper.GetSiteInclude(urlname2, Engine.soso) : null;
                                    rowdata.row4 = urlname3 != "" ? helper.GetSiteInclude(urlname3, Engine.soso) : null;
                                    rowdata.row5 = urlname4 != "" ? helper.GetSiteInclude(urlname4, Engine.soso) : null;
                                    break;
                                case "搜搜反向链接数":
                                    rowdata.row1 = urlname0 != "" ? helper.GetRefLink(urlname0, Engine.soso) : null;
                                    rowdata.row2 = urlname1 != "" ? helper.GetRefLink(urlname1, Engine.soso) : null;
                                    rowdata.row3 = urlname2 != "" ? helper.GetRefLink(urlname2, Engine.soso) : null;
                                    rowdata.row4 = urlname3 != "" ? helper.GetRefLink(urlname3, Engine.soso) : null;
                                    rowdata.row5 = urlname4 != "" ? helper.GetRefLink(urlname4, Engine.soso) : null;
                                    break;
                                case "SEO Dns":
                                    rowdata.row1 = urlname0 != "" ? SiteDns.GetDnsNum(urlname0) : null;
                                    rowdata.row2 = urlname1 != "" ? SiteDns.GetDnsNum(urlname1) : null;
                                    rowdata.row3 = urlname2 != "" ? SiteDns.GetDnsNum(urlname2) : null;
                                    rowdata.row4 = urlname3 != "" ? SiteDns.GetDnsNum(urlname3) : null;
                                    rowdata.row5 = urlname4 != "" ? SiteDns.GetDnsNum(urlname4) : null;
                                    break;
                                case "站内链接数":
                                    // Shows how many links GetLinks returns for the site with
                                    // LinkType.内链, not the links themselves.
                                    rowdata.row1 = urlname0 != "" ? helper.GetLinks(urlname0, LinkType.内链).Count.ToString() : null;
                                    rowdata.row2 = urlname1 != "" ? helper.GetLinks(urlname1, LinkType.内链).Count.ToString() : null;
                                    rowdata.row3 = urlname2 != "" ? helper.GetLinks(urlname2, LinkType.内链).Count.ToString() : null;
                                    rowdata.row4 = urlname3 != "" ? helper.GetLinks(urlname3, LinkType.内链).Count.ToString() : null;
                                    rowdata.row5 = urlname4 != "" ? helper.GetLinks(urlname4, LinkType.内链).Count.ToString() : null;
                                    break;
                                case "域名注册天数":
                                    rowdata.row1 = urlname0 != "" ? BLL.Whois.GetShotWhois(urlname0) : null;
                                    rowdata.row2 = urlname1 != "" ? BLL.Whois.GetShotWhois(urlname1) : null;
                                    rowdata.row3 = urlname2 != "" ? BLL.Whois.GetShotWhois(urlname2) : null;
                                    rowdata.row4 = urlname3 != "" ? BLL.Whois.GetShotWhois(urlname3) : null;
                                    rowdata.row5 = urlname4 != "" ? BLL.Whois.GetShotWhois(urlname4) : null;
                                    break;
                                default:
                                    break;
                            }
                        }
                        // On the worker thread InvokeRequired is true. Invoke runs the refresh on
                        // the UI thread and blocks until it finishes, so the next row is filled
                        // only after the grid has redrawn.
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new ThreadStart(delegate
                            {
                                BindingSiteInfo.ResetBindings(false);
                            }));
                        }
                        else
                        {
                            BindingSiteInfo.ResetBindings(false);
                        }
                    }
                    // Second phase. Keywords from all sources are merged into one list without
                    // duplicates, so a keyword shared by several sites yields only one rank row.
                    ArrayList keywords = new ArrayList();
                    URLKeywords urlKeywords = new URLKeywords();
                    for (int i = 0; i < urllist.Count; i++)
                    {
                        // A null result for a source contributes no keywords and does not stop the
                        // loop.
                        URLKeywords.UrlInfo urlInfo = urlKeywords.GetKeywords(urllist[i], false);
                        if (urlInfo != null)
                        {
                            for (int j = 0; j < urlInfo.Keywords.Count; j++)
                            {
                                if (!keywords.Contains(urlInfo.Keywords[j]))
                                {
                                    keywords.Add(urlInfo.Keywords[j]);
                                }
                            }
                        }
                    }
                    // The maximum is set to the number of keywords before any value is assigned.
                    // With three keywords the value goes 1, 2, 3 against a maximum of 3. With
                    // none, the maximum is 0 and the loop below does not run.
                    if (progressBar.InvokeRequired)
                    {
                        progressBar.Invoke(new ThreadStart(delegate()
                        {
                            progressBar.Maximum = keywords.Count;
                        }));
                    }
                    else
                    {
                        progressBar.Maximum = keywords.Count;
                    }
                    // Sorted with the default comparer, so keyword rows appear in that order
                    // rather than in the order the sources gave them.
                    keywords.Sort();
                    for (int i = 0; i < keywords.Count; i++)
                    {
                        if (keywords[i] != null)
                        {
                            if (progressBar.InvokeRequired)
                            {
                                progressBar.Invoke(new ThreadStart(delegate()
                                {
                                    // Invoke is synchronous, so this delegate reads i before the
                                    // loop moves on.
                                    progressBar.Value = i + 1;
                                }));
                            }
                            else
                            {
                                progressBar.Value = i + 1;
                            }
                            // The keyword text becomes the row label and the search term.
                            string keyword = keywords[i].ToString();
                            try
                            {
                                // One result page is fetched per keyword and reused to find every
                                // site's rank, so each keyword costs a single request.
                                string html = baidu.GetBaiduHtmlSource(keyword, 0);
                                ColumnData rowdata = new ColumnData();
                                rowdata.rowName = keyword;
                                // Uses the indexer directly. The Count test alone guarantees the
                                // key, since ShowColumn adds "column1" upward without gaps.
                                rowdata.row1 = columnUrls.Count > 0 ? baidu.GetRankByHtml(html, columnUrls["column1"]).ToString() : null;
                                rowdata.row2 = columnUrls.Count > 1 ? baidu.GetRankByHtml(html, columnUrls["column2"]).ToString() : null;
                                rowdata.row3 = columnUrls.Count > 2 ? baidu.GetRankByHtml(html, columnUrls["column3"]).ToString() : null;
                                rowdata.row4 = columnUrls.Count > 3 ? baidu.GetRankByHtml(html, columnUrls["column4"]).ToString() : null;
                                rowdata.row5 = columnUrls.Count > 4 ? baidu.GetRankByHtml(html, columnUrls["column5"]).ToString() : null;
                                // Keyword rows are appended after the fixed rows, so the first one
                                // has row handle 17 in the grid. The grid reads the list on the UI
                                // thread, so the row is added there.
                                if (this.InvokeRequired)
                                {
                                    this.Invoke(new ThreadStart(delegate { rows.Add(rowdata); }));
                                }
                                else
                                {
                                    rows.Add(rowdata);
                                }
                            }
                            catch (Exception ex)
                            {
                                Logs.Error("获取关键字排名出错", ex);
                            }
                            if (this.InvokeRequired)
                            {
                                this.Invoke(new ThreadStart(delegate
                                {
                                    BindingSiteInfo.ResetBindings(false);
                                }));
                            }
                            else
                            {
                                BindingSiteInfo.ResetBindings(false);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    OprBugs.Error("网站对比出错", ex, BugProduct.客户端, BaseConfig.UserInfo.Username);
                }
                // Re-enables searching after the worker finishes normally or after the outer
                // catch.
                idle = true;
            });
            th.Start();
        }

        /// <summary>
        /// 根据检查的网站动态设置对比列表
        /// </summary>
        /// <param name="list"></param>
        private void ShowColumn(List<string> list)
        {
            // Replaced on every call, so column keys from an earlier search never carry over.
            columnUrls = new Dictionary<string, string>();
            this.gridView.Columns.Clear();
            // The first column is always the row label, either the metric name or the keyword,
            // bound to rowName.
            this.gridView.Columns.Add(
                new GridColumn()
                {
                    Caption = "网址",
                    VisibleIndex = 0,
                    FieldName = "rowName"
                });
            // Column i+1 binds to field "row(i+1)" with the URL text as its caption. For example,
            // ["a.com","b.com"] gives row1 captioned a.com and row2 captioned b.com, plus column1
            // mapped to a.com and column2 to b.com.
            for (int i = 0; i < list.Count; i++)
            {
                gridView.Columns.Add(
                new GridColumn()
                {
                    Caption = list[i],
                    VisibleIndex = i + 1,
                    FieldName = "row" + (i + 1)
                });
                if (!columnUrls.ContainsKey("column" + (i + 1)))
                {
                    columnUrls.Add("column" + (i + 1), list[i]);
                }
            }
            // Runs while the grid's data source is null (cleared by the search handler), so widths
            // fit the captions only.
            gridView.BestFitColumns();
        }

        /// <summary>
        /// One grid row. rowName is the label column, and row1..row5 match the FieldName values
        /// ShowColumn gives to the site columns. Five cells cover the main site plus up to four
        /// competitors.
        /// </summary>
        protected class ColumnData
        {
            public string rowName { get; set; }
            public string row1 { get; set; }
            public string row2 { get; set; }
            public string row3 { get; set; }
            public string row4 { get; set; }
            public string row5 { get; set; }
        }

        /// <summary>
        /// Draws 1-based row numbers in the indicator column, so row handle 0 shows "1". Negative
        /// handles belong to special rows and keep their default text.
        /// </summary>
        private void gridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator)
            {
                if (e.RowHandle >= 0)
                    e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        private void gridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {

            // Handles 15 and 16 are the blank separator and the keyword header in the fixed row
            // list, given two distinct fill colours. Sorting is disabled in the view, so these
            // handles stay on those rows. Inserting or removing a fixed row moves the colours onto
            // the wrong rows.
            if (e.RowHandle == 15)
            {
                e.Appearance.BackColor = Color.FromArgb(0, 102, 153);
            }
            else if (e.RowHandle == 16)
            {
                e.Appearance.BackColor = Color.FromArgb(0, 153, 102);
            }
        }

        /// <summary>
        /// 强制输入半角
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void memo_Urls_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Full-width characters typed into the memo are turned into their half-width forms
            // before the editor inserts them, so URLs are not entered in full-width form.
            e.KeyChar = StringPlus.FullCodeToHalfCode(e.KeyChar);
            // Raises this user control's own KeyPress with the converted character, not the
            // memo's.
            base.OnKeyPress(e);
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutRoot;
        private BaseBarManager barManager;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemBar;
        private DevExpress.XtraEditors.MemoEdit memo_Urls;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemUrls;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemGrid;
        private DevExpress.XtraEditors.PanelControl panelHint;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemHint;
        private DevExpress.XtraEditors.LabelControl lblHint;
        private System.Windows.Forms.BindingSource BindingSiteInfo;
        private System.Windows.Forms.ProgressBar progressBar;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemProgress;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It binds gridControl to BindingSiteInfo, disables sorting so fixed row
        /// positions hold, and wires the row indicator and cell style handlers, the memo's KeyPress
        /// and the bar manager's OnSearch event.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.panelHint = new DevExpress.XtraEditors.PanelControl();
            this.lblHint = new DevExpress.XtraEditors.LabelControl();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.BindingSiteInfo = new System.Windows.Forms.BindingSource(this.components);
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.memo_Urls = new DevExpress.XtraEditors.MemoEdit();
            this.barManager = new BaseBarManager();
            this.layoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItemGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemUrls = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemBar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemHint = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemProgress = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelHint)).BeginInit();
            this.panelHint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSiteInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memo_Urls.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemUrls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemHint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemProgress)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.progressBar);
            this.layoutControl.Controls.Add(this.panelHint);
            this.layoutControl.Controls.Add(this.gridControl);
            this.layoutControl.Controls.Add(this.memo_Urls);
            this.layoutControl.Controls.Add(this.barManager);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl1";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(546, 247, 250, 350);
            this.layoutControl.Root = this.layoutRoot;
            this.layoutControl.Size = new System.Drawing.Size(957, 528);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 496);
            this.progressBar.Name = "progressBar1";
            this.progressBar.Size = new System.Drawing.Size(933, 20);
            this.progressBar.TabIndex = 9;
            // 
            // panelHint
            // 
            this.panelHint.Controls.Add(this.lblHint);
            this.panelHint.Location = new System.Drawing.Point(555, 42);
            this.panelHint.Name = "panelControl1";
            this.panelHint.Size = new System.Drawing.Size(390, 88);
            this.panelHint.TabIndex = 8;
            // 
            // lblHint
            // 
            this.lblHint.Location = new System.Drawing.Point(5, 12);
            this.lblHint.Name = "labelControl1";
            this.lblHint.Size = new System.Drawing.Size(175, 56);
            this.lblHint.TabIndex = 0;
            this.lblHint.Text = "每行输入一个网址，\r\n最多对比5个网站。";
            // 
            // gridControl
            // 
            this.gridControl.DataSource = this.BindingSiteInfo;
            this.gridControl.Location = new System.Drawing.Point(12, 134);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl1";
            this.gridControl.Size = new System.Drawing.Size(933, 358);
            this.gridControl.TabIndex = 6;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.GridControl = this.gridControl;
            this.gridView.IndicatorWidth = 30;
            this.gridView.Name = "gridView1";
            this.gridView.OptionsCustomization.AllowSort = false;
            this.gridView.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView.OptionsView.EnableAppearanceOddRow = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView_CustomDrawRowIndicator);
            this.gridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView_RowCellStyle);
            // 
            // memo_Urls
            // 
            this.memo_Urls.Location = new System.Drawing.Point(191, 42);
            this.memo_Urls.Name = "memo_Keyword";
            this.memo_Urls.Size = new System.Drawing.Size(360, 88);
            this.memo_Urls.StyleController = this.layoutControl;
            this.memo_Urls.TabIndex = 5;
            this.memo_Urls.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.memo_Urls_KeyPress);
            // 
            // barManager
            // 
            this.barManager.Location = new System.Drawing.Point(12, 12);
            this.barManager.Name = "baseBarManager1";
            this.barManager.Size = new System.Drawing.Size(933, 26);
            this.barManager.TabIndex = 4;
            this.barManager.OnSearch += new BaseBarManager.Search(this.barManager_OnSearch);
            // 
            // layoutRoot
            // 
            this.layoutRoot.CustomizationFormText = "layoutControlGroup1";
            this.layoutRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutRoot.GroupBordersVisible = false;
            this.layoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItemGrid,
            this.layoutItemUrls,
            this.layoutItemBar,
            this.layoutItemHint,
            this.layoutItemProgress});
            this.layoutRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutRoot.Name = "layoutControlGroup1";
            this.layoutRoot.Size = new System.Drawing.Size(957, 528);
            this.layoutRoot.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutRoot.Text = "layoutControlGroup1";
            this.layoutRoot.TextVisible = false;
            // 
            // layoutItemGrid
            // 
            this.layoutItemGrid.Control = this.gridControl;
            this.layoutItemGrid.CustomizationFormText = "layoutControlItem3";
            this.layoutItemGrid.Location = new System.Drawing.Point(0, 122);
            this.layoutItemGrid.Name = "layoutControlItem3";
            this.layoutItemGrid.Size = new System.Drawing.Size(937, 362);
            this.layoutItemGrid.Text = "layoutControlItem3";
            this.layoutItemGrid.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemGrid.TextToControlDistance = 0;
            this.layoutItemGrid.TextVisible = false;
            // 
            // layoutItemUrls
            // 
            this.layoutItemUrls.Control = this.memo_Urls;
            this.layoutItemUrls.CustomizationFormText = "对比网站";
            this.layoutItemUrls.Location = new System.Drawing.Point(0, 30);
            this.layoutItemUrls.MaxSize = new System.Drawing.Size(0, 92);
            this.layoutItemUrls.MinSize = new System.Drawing.Size(180, 92);
            this.layoutItemUrls.Name = "layoutControlItem2";
            this.layoutItemUrls.Size = new System.Drawing.Size(543, 92);
            this.layoutItemUrls.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemUrls.Text = "对比网站（一行一个）：";
            this.layoutItemUrls.TextSize = new System.Drawing.Size(176, 14);
            // 
            // layoutItemBar
            // 
            this.layoutItemBar.Control = this.barManager;
            this.layoutItemBar.CustomizationFormText = "layoutControlItem1";
            this.layoutItemBar.Location = new System.Drawing.Point(0, 0);
            this.layoutItemBar.MaxSize = new System.Drawing.Size(0, 30);
            this.layoutItemBar.MinSize = new System.Drawing.Size(104, 30);
            this.layoutItemBar.Name = "layoutControlItem1";
            this.layoutItemBar.Size = new System.Drawing.Size(937, 30);
            this.layoutItemBar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemBar.Text = "layoutControlItem1";
            this.layoutItemBar.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemBar.TextToControlDistance = 0;
            this.layoutItemBar.TextVisible = false;
            // 
            // layoutItemHint
            // 
            this.layoutItemHint.Control = this.panelHint;
            this.layoutItemHint.CustomizationFormText = "layoutControlItem4";
            this.layoutItemHint.Location = new System.Drawing.Point(543, 30);
            this.layoutItemHint.Name = "layoutControlItem4";
            this.layoutItemHint.Size = new System.Drawing.Size(394, 92);
            this.layoutItemHint.Text = "layoutControlItem4";
            this.layoutItemHint.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemHint.TextToControlDistance = 0;
            this.layoutItemHint.TextVisible = false;
            // 
            // layoutItemProgress
            // 
            this.layoutItemProgress.Control = this.progressBar;
            this.layoutItemProgress.CustomizationFormText = "layoutControlItem5";
            this.layoutItemProgress.Location = new System.Drawing.Point(0, 484);
            this.layoutItemProgress.Name = "layoutControlItem5";
            this.layoutItemProgress.Size = new System.Drawing.Size(937, 24);
            this.layoutItemProgress.Text = "layoutControlItem5";
            this.layoutItemProgress.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemProgress.TextToControlDistance = 0;
            this.layoutItemProgress.TextVisible = false;
            // 
            // UcSiteContrast
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "UcSiteContrast";
            this.Size = new System.Drawing.Size(957, 528);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelHint)).EndInit();
            this.panelHint.ResumeLayout(false);
            this.panelHint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSiteInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memo_Urls.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemUrls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemHint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemProgress)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

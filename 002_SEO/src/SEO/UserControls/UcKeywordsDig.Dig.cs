/*
 * Collects candidate keywords for a site and then checks the site's rank for each one on a search
 * engine. Keywords come from one of two sources, each run off the UI thread. The first source is
 * ranking-site pages, gathered in a BackgroundWorker. The second is related-search suggestions for
 * a seed keyword, gathered through Common.ThreadProgress. Both completion handlers pass the
 * de-duplicated tmpkeylist to SendSiteStart, which stores the run's settings in KeywordChecker and
 * starts a ParallelProcessor. Its Started handler builds one grid row per keyword and enqueues it,
 * and its Process handler fills in each row's rank and status, with several rows handled at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BLL;
using Model.Client;
using Common;
using DataType.Send_Keywords;
using DevExpress.XtraEditors;
using System.Threading;
using System.Web;

namespace SEO.UserControls
{
    using Model = DataType.Send_Keywords.Model;

    public partial class UcKeywordsDig : BaseClientControl
    {
        /// <summary>
        /// Runs on the worker thread, so every progress-bar change is marshalled with Invoke. Each
        /// source adds its keywords to tmpkeylist, which is cleared first, and RunWorkerCompleted
        /// later reads that list.
        /// </summary>
        private void WebKeywords_DoWork(object sender, DoWorkEventArgs e)
        {
            string url = Common.RequestPlus.GetDryUrl(lookUpFromWebUrl.Text.Trim());

            // Both sources merge into this one list, so a keyword found by both appears once, kept
            // in first-seen order.
            tmpkeylist.Clear();
            if (checkFromWebAizhan.Checked)
            {
                // Each source has its own try block, so a failure in one is logged and the other
                // still runs. Keywords from a failing source are merged only after all its pages
                // are read, so an exception loses everything gathered from that source.
                try
                {
                    string newURL = string.Format(@"http://baidurank.aizhan.com/baidu/{0}/", url);
                    // The first page is fetched twice: GetHtmlKeywords reads its keywords, and the
                    // URL-decoded HTML is used only to find links to further result pages.
                    string htmls = HttpUtility.UrlDecode(new HttpClient(newURL).GetString(), Encoding.UTF8);
                    List<string> keyList = BLL.Client.Keywords.GetHtmlKeywords(newURL, BLL.Client.Keywords.WebType.Aizhan);
                    List<string> pagelist = BLL.Client.Keywords.GetUrlList(htmls, BLL.Client.Keywords.WebType.Aizhan);
                    // The maximum counts the first page plus each further page. For example, 4
                    // further pages give a maximum of 5, and each later page advances the bar one
                    // step.
                    this.progressFromWebAizhan.Invoke(new MethodInvoker(delegate () { this.progressFromWebAizhan.Maximum = pagelist.Count + 1; }));
                    for (int i = 0; i < pagelist.Count; i++)
                    {
                        keyList.AddRange(BLL.Client.Keywords.GetHtmlKeywords(pagelist[i], BLL.Client.Keywords.WebType.Aizhan));
                        this.progressFromWebAizhan.Invoke(new MethodInvoker(delegate () { this.progressFromWebAizhan.PerformStep(); }));
                        // Pauses one second between page requests, so N further pages add about N
                        // seconds to the run.
                        Thread.Sleep(1000);
                    }
                    for (int i = 0; i < keyList.Count; i++)
                    {
                        string keyword = keyList[i];
                        if (!tmpkeylist.Contains(keyword))
                        {
                            tmpkeylist.Add(keyword);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logs.Error("爱站关键词获取出错", ex);
                }
            }

            if (checkFromWebChinaz.Checked)
            {
                try
                {
                    // Same flow as the block above, but for the second ranking site with its own
                    // page parser and progress bar.
                    string newURL = string.Format(@"http://rank.chinaz.com/all/{0}.html", url);
                    string htmls = HttpUtility.UrlDecode(new HttpClient(newURL).GetString(), Encoding.UTF8);
                    List<string> keyList = BLL.Client.Keywords.GetHtmlKeywords(newURL, BLL.Client.Keywords.WebType.Chinaz);
                    List<string> pagelist = BLL.Client.Keywords.GetUrlList(htmls, BLL.Client.Keywords.WebType.Chinaz);
                    this.progressFromWebChinaz.Invoke(new MethodInvoker(delegate () { this.progressFromWebChinaz.Maximum = pagelist.Count + 1; }));
                    for (int i = 0; i < pagelist.Count; i++)
                    {
                        keyList.AddRange(BLL.Client.Keywords.GetHtmlKeywords(pagelist[i], BLL.Client.Keywords.WebType.Chinaz));
                        this.progressFromWebChinaz.Invoke(new MethodInvoker(delegate () { this.progressFromWebChinaz.PerformStep(); }));
                        Thread.Sleep(1000);
                    }
                    for (int i = 0; i < keyList.Count; i++)
                    {
                        string keyword = keyList[i];
                        if (!tmpkeylist.Contains(keyword))
                        {
                            tmpkeylist.Add(keyword);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logs.Error("站长关键词获取出错", ex);
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread once DoWork ends, including when both sources failed and
        /// tmpkeylist is empty. It passes isMobile as true only when the second device entry (index
        /// 1) is selected.
        /// </summary>
        private void WebKeywords_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            panelFromWebWait.Visible = false;
            SendSiteStart(this.comboFromWebEngine.SelectedItem.ToString(), Common.RequestPlus.GetDryUrl(lookUpFromWebUrl.Text.Trim()), tmpkeylist.ToArray(), comboFromWebDevice.SelectedIndex == 1, Common.KeywordType.普通关键词);
        }

        /// <summary>
        /// Zeroes the four progress bars that AddKeywordThreadWorker drives. It is used when the
        /// keyword-suggestion panel is shown again.
        /// </summary>
        private void ResetKeywordProgress()
        {
            progressKeywordBaidu.EditValue = 0;
            progressKeywordSogou.EditValue = 0;
            progressKeywordAizhan.EditValue = 0;
            progressKeywordChinaz.EditValue = 0;
        }

        /// <summary>
        /// Checks the inputs in a fixed order and shows a tooltip on the first one that fails. Only
        /// then does it switch to the wait panel and start AddKeywordThreadWorker on a
        /// ThreadProgress, whose OnCompleted handler continues the flow.
        /// </summary>
        private void btnKeywordStart_Click(object sender, EventArgs e)
        {
            string url = lookUpKeywordUrl.Text.Trim().ToLower().Replace("http://", "");
            if (comboKeywordEngine.SelectedIndex < 0)
            {
                ShowToolTip(comboKeywordEngine, "请选择网站", 5000, "提示");
                return;
            }
            if (url.Length < 4)
            {
                ShowToolTip(lookUpKeywordUrl, "请填写网址", 5000, "提示");
                return;
            }
            if (textKeywordSeed.Text.Trim().Length < 1)
            {
                ShowToolTip(textKeywordSeed, "请填写关键词", 5000, "提示");
                return;
            }
            if (!checkKeywordSogou.Checked && !checkKeywordBaidu.Checked && !checkKeywordAizhan.Checked && !checkKeywordChinaz.Checked)
            {
                ShowToolTip(checkKeywordSogou, "请选择数据源", 5000, "提示");
                return;
            }
            // The pattern is anchored only at the start, so anything after a host like "abc.com"
            // is accepted. For example, "abc.com/page" passes and "abc" fails.
            if (!Common.StringHelper.IsMatch(url, @"^[a-z0-9\-\.]+\.[a-z]{2,}", RegexOptions.IgnoreCase))
            {
                ShowToolTip(lookUpKeywordUrl, "网址格式不正确", 5000, "提示");
                return;
            }
            panelKeyword.Visible = false;
            panelKeywordWait.Visible = true;
            Common.ThreadProgress threadProgress = new Common.ThreadProgress();
            threadProgress.OnCompleted += new Common.ThreadProgress.CompletedDelegate(threadProgress_OnCompleted);
            threadProgress.Progress(new Common.ThreadProgress.Function(delegate { AddKeywordThreadWorker(threadProgress); }));
        }

        /// <summary>
        /// Gathers related keywords from every checked source in the order 搜狗, 百度, 爱站, 站长. Results
        /// accumulate in gatheredKeywords and are de-duplicated into tmpkeylist, which is a fresh list
        /// so that threadProgress_OnCompleted sees only this run's keywords.
        /// </summary>
        private void AddKeywordThreadWorker(Common.ThreadProgress progress)
        {
            string seed = textKeywordSeed.Text.Trim();
            List<BLL.Client.Keywords.SearchType> searchTypes = new List<BLL.Client.Keywords.SearchType>();
            if (checkKeywordSogou.Checked)
                searchTypes.Add(BLL.Client.Keywords.SearchType.搜狗);
            if (checkKeywordBaidu.Checked)
                searchTypes.Add(BLL.Client.Keywords.SearchType.百度);
            if (checkKeywordAizhan.Checked)
                searchTypes.Add(BLL.Client.Keywords.SearchType.爱站);
            if (checkKeywordChinaz.Checked)
                searchTypes.Add(BLL.Client.Keywords.SearchType.站长);
            tmpkeylist = new List<string>();
            List<string> gatheredKeywords = new List<string>();
            foreach (BLL.Client.Keywords.SearchType searchType in searchTypes)
            {
                if (searchType == BLL.Client.Keywords.SearchType.搜狗 || searchType == BLL.Client.Keywords.SearchType.百度)
                {
                    // For 搜狗 and 百度 there are two passes: suggestions for the seed keyword, then
                    // suggestions for one randomly chosen result, appended to the same list. With
                    // 10 first-pass results the index is drawn from 0 to 9. An empty first pass
                    // skips the second. A failing lookup is logged and keeps what was gathered
                    // before it, so the other sources still run and progress.End is reached.
                    List<string> sourceKeywords = new List<string>();
                    try
                    {
                        sourceKeywords.AddRange(BLL.Client.Keywords.GetRelatedKey(seed, searchType));
                        if (sourceKeywords.Count > 0)
                            sourceKeywords.AddRange(BLL.Client.Keywords.GetRelatedKey(sourceKeywords[new Random().Next(0, sourceKeywords.Count)], searchType));
                    }
                    catch (Exception ex)
                    {
                        Logs.Error("搜狗、百度获取关键词出错", ex);
                    }
                    gatheredKeywords.AddRange(sourceKeywords);
                    ProgressBarControl bar = searchType == BLL.Client.Keywords.SearchType.百度 ? progressKeywordBaidu : progressKeywordSogou;
                    bar.Invoke(new MethodInvoker(delegate { bar.Properties.Maximum = gatheredKeywords.Count; }));
                }
                else
                {
                    // 爱站 and 站长 lookups are wrapped so that a failure is logged and the other
                    // sources still run. The source's bar is stepped whether or not the lookup
                    // succeeded.
                    try
                    {
                        List<string> sourceKeywords = BLL.Client.Keywords.GetRelatedKeyAizhanChinaz(seed, searchType);
                        if (sourceKeywords.Count > 0)
                            gatheredKeywords.AddRange(sourceKeywords);
                    }
                    catch (Exception ex)
                    {
                        Logs.Error("爱站、站长获取关键词出错", ex);
                    }

                    if (searchType == BLL.Client.Keywords.SearchType.爱站)
                        progressKeywordAizhan.Invoke(new MethodInvoker(delegate { progressKeywordAizhan.PerformStep(); }));
                    else
                        progressKeywordChinaz.Invoke(new MethodInvoker(delegate { progressKeywordChinaz.PerformStep(); }));
                }
                // gatheredKeywords is never cleared between sources, so this loop walks every keyword
                // gathered so far. For example, if 搜狗 returned 12 and 百度 then returned 8, the 百度
                // bar is set up to 20.
                for (int i = 0; i < gatheredKeywords.Count; i++)
                {
                    if (!tmpkeylist.Contains(gatheredKeywords[i]))
                    {
                        tmpkeylist.Add(gatheredKeywords[i]);
                    }

                    // The position is copied into a local, so the delegate passed to Invoke shows
                    // this step's value rather than reading the shared loop variable.
                    int position = i + 1;

                    switch (searchType)
                    {
                        case BLL.Client.Keywords.SearchType.百度:
                            progressKeywordBaidu.Invoke(new MethodInvoker(delegate
                            {
                                progressKeywordBaidu.EditValue = position;
                            }));
                            break;
                        case BLL.Client.Keywords.SearchType.搜狗:
                            progressKeywordSogou.Invoke(new MethodInvoker(delegate
                            {
                                progressKeywordSogou.EditValue = position;
                            }));
                            break;
                        case BLL.Client.Keywords.SearchType.爱站:
                            progressKeywordAizhan.Invoke(new MethodInvoker(delegate
                            {
                                progressKeywordAizhan.EditValue = position;
                            }));
                            break;
                        case BLL.Client.Keywords.SearchType.站长:
                            progressKeywordChinaz.Invoke(new MethodInvoker(delegate
                            {
                                progressKeywordChinaz.EditValue = position;
                            }));
                            break;
                    }
                }
            }
            // Ends the ThreadProgress run started in btnKeywordStart_Click, whose OnCompleted
            // handler was registered there to hand tmpkeylist on to SendSiteStart.
            progress.End(this.ParentForm, null);
        }

        /// <summary>
        /// isMobile is true only when the search-engine combo's second entry (index 1) is selected.
        /// </summary>
        private void threadProgress_OnCompleted(object sender, EventArgs e)
        {
            panelKeywordWait.Visible = false;
            SendSiteStart(this.comboKeywordEngine.EditValue.ToString(), Common.RequestPlus.GetDryUrl(lookUpKeywordUrl.Text.Trim()), tmpkeylist.ToArray(), comboKeywordDevice.SelectedIndex == 1, Common.KeywordType.普通关键词);
        }

        /// <summary>
        /// Holds the settings of the current rank-check run. SendSiteStart replaces it on every
        /// start, and the processor handlers read it from their own calls.
        /// </summary>
        private KeywordCheckerInfo KeywordChecker { get; set; }

        #region 关键词排名检测

        /// <summary>
        /// Keywords are trimmed and null or empty entries are dropped. A null keyword list leaves
        /// YourKeywordList null, and processor_Started then loads keywords for the URL itself.
        /// Concurrency is 3 by default and 1 when exactly one keyword is given.
        /// </summary>
        private void SendSiteStart(string engine, string url, string[] keywords, bool isMobile, KeywordType keywordType = KeywordType.普通关键词)
        {
            var mission = new Mission();
            mission.SetKeywordType(keywordType);
            mission.SetMission(keywordType.ToString());
            mission.Url = url;
            mission.SetMobile(isMobile);
            mission.SetSearchEngineName(engine);
            SetMission(mission);
            ResetDigView();
            checkSelectAll.Checked = false;
            KeywordChecker = new KeywordCheckerInfo();
            KeywordChecker.Title = engine;
            KeywordChecker.KeywordEngineType = engine;
            KeywordChecker.Url = url;
            KeywordChecker.KeywordType = keywordType;
            KeywordChecker.IsMobile = isMobile;
            if (keywords != null)
            {
                this.KeywordChecker.YourKeywordList = new List<string>();
                for (int i = 0; i < keywords.Length; i++)
                {
                    if (string.IsNullOrEmpty(keywords[i]))
                        continue;
                    this.KeywordChecker.YourKeywordList.Add(keywords[i].Trim());
                }
            }
            colRank.Caption = isMobile ? "移动端" : "电脑端";
            System.Threading.Thread.Sleep(100);
            Common.ParallelProcessor<Model> processor = new Common.ParallelProcessor<Model>(100);
            processor.Started += processor_Started;
            processor.Process += processor_Process;
            processor.Stoped += processor_Stoped;
            processor.ConcurrencyLevel = 3;
            if (this.KeywordChecker.YourKeywordList == null)
            {
                processor.ConcurrencyLevel = 3;
            }
            else if (this.KeywordChecker.YourKeywordList.Count == 1)
            {
                //只有一个关键词的时候，进入单线程
                processor.ConcurrencyLevel = 1;
            }
            processor.Start();
        }

        /// <summary>
        /// Runs when the processor starts. It builds the row models and enqueues them, then marks
        /// the queue complete so the workers know no more items will come.
        /// </summary>
        void processor_Started(Common.ParallelProcessor<Model> sender)
        {
            if (KeywordChecker.YourKeywordList == null)
            {
                this.KeywordChecker.YourKeywordList = new List<string>();
                BLL.Client.URLKeywords urlClient = new BLL.Client.URLKeywords();
                BLL.Client.URLKeywords.UrlInfo info = urlClient.GetKeywords(this.KeywordChecker.Url, false);
                // When the site lookup finds no keyword (it then lists the URL itself), it is tried
                // again with the URL in the form GetHttpWWWUrl gives, and that second result
                // replaces the first.
                if (info.Keywords.Count == 1 && info.Keywords[0].ToString() == KeywordChecker.Url)
                {
                    info = urlClient.GetKeywords(Common.RequestPlus.GetHttpWWWUrl(KeywordChecker.Url), false);
                }
                this.KeywordChecker.YourKeywordList = new List<string>();
                foreach (string keyword in info.Keywords)
                {
                    this.KeywordChecker.YourKeywordList.Add(keyword.Trim());
                }
            }

            #region 获取关键词列表

            // New rows are appended to the grid's list only when the grid is bound to a
            // List<Model>. The processor queue receives them either way.
            List<Model> rows = bindingSourceKeywords.DataSource as List<Model>;

            foreach (string keywordStr in this.KeywordChecker.YourKeywordList)
            {
                // Every row starts with rank 0, status "等待检测" and the root URL and prefix taken
                // from the checker's URL. processor_Process later overwrites the rank and status.
                Model model = new Model
                {
                    IsMobile = this.KeywordChecker.IsMobile,
                    Keywords = keywordStr,
                    Ranking = 0,
                    SearchEngine = this.KeywordChecker.KeywordEngineType,
                    Url = Common.RequestPlus.GetRootUrl(this.KeywordChecker.Url),
                    Title = "",
                    UrlPrefix = Common.RequestPlus.GetUrlPrefix(this.KeywordChecker.Url),
                    IncludeNum = 0,
                    KeywordType = this.KeywordChecker.KeywordType,
                    PageTitle = "",
                    Status = "等待检测",
                    Index = "添加到队列"
                };
                if (rows != null)
                    rows.Add(model);
                sender.Enqueue(model);
                // The total counter and its label change only when this handler runs off the UI
                // thread, and the label text is set through Invoke.
                if (InvokeRequired)
                {
                    this.stepAllAmount++;
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        this.labelStatus.Text = "正在检测（" + this.stepAllAmount + "）";
                    }));
                }
            }
            // Must follow the last Enqueue, since it signals that the queue is final. The keyword
            // list is then cleared, leaving it empty for the rest of the run.
            sender.SetAllDataEnqueued();
            this.KeywordChecker.YourKeywordList.Clear();

            #endregion
        }

        /// <summary>
        /// Called for each queued row, possibly on several threads at once (ConcurrencyLevel up to
        /// 3). It writes the result straight into the row object the grid holds. Rows with an empty
        /// root URL and rows whose check throws get rank -1. An engine other than "百度" or "神马"
        /// leaves rankInfo null, which gives the status "检测失败".
        /// </summary>
        void processor_Process(Common.ParallelProcessor<Model> sender, Model row)
        {
            try
            {
                DateTime start = DateTime.Now;
                string wwwUrl = Common.RequestPlus.GetRootUrl(row.Url);
                if (string.IsNullOrEmpty(wwwUrl))
                {
                    row.Status = "网址有误";
                    row.Ranking = -1;
                }
                else
                {
                    KeywordRankInfo rankInfo = null;
                    switch (row.SearchEngine)
                    {
                        case "百度":
                            rankInfo = new KeywordRankInfo();
                            if (!row.IsMobile)
                            {
                                // Desktop check: the row's PageTitle is passed only for
                                // non-ordinary keyword types. Rank is set to 0 first, so a search
                                // that does not find the site still yields a result with rank 0.
                                BaiduResult baidu = new BLL.NewBaidu().GetRank(row.Keywords, wwwUrl, row.KeywordType != KeywordType.普通关键词 ? row.PageTitle : "", true, 10, false, false);
                                rankInfo.Rank = 0;
                                if (baidu.Current != null)
                                {
                                    rankInfo.Keyword = row.Keywords;
                                    rankInfo.E = baidu.E;
                                    rankInfo.KeywordTitle = baidu.Current.Title;
                                    rankInfo.LinkUrl = baidu.Current.BaiduUrl;
                                    rankInfo.Rank = baidu.Current.Rank;
                                    rankInfo.Competitor = baidu.ItemList.Count;
                                    rankInfo.IncludeNum = baidu.Nums;
                                }
                            }
                            else
                            {
                                // Mobile check: uses the full row URL rather than the root URL.
                                // Link, competitor count and index count are set to fixed empty or
                                // zero values.
                                MbaiduResult baidu = new BLL.Mbaidu().GetBaiduModelRank(row.Keywords, row.Url, "", false, false, 9, BLL.Mbaidu.MbaiduRankType.兼容模式);
                                if (baidu.Current != null)
                                {
                                    rankInfo.Keyword = row.Keywords;
                                    rankInfo.KeywordTitle = baidu.Current.Title;
                                    rankInfo.LinkUrl = "";
                                    rankInfo.Rank = baidu.Current.Rank;
                                    rankInfo.Competitor = 0;
                                    rankInfo.IncludeNum = 0;
                                }
                            }
                            break;
                        case "神马":
                            rankInfo = new BLL.So().GetRankInfo(row.Keywords, wwwUrl, KeywordType.普通关键词, "", 0);
                            break;
                    }
                    TimeSpan timeSpan = DateTime.Now - start;
                    // Several workers finish at once, so the shared counters and row updates
                    // happen under this lock. Only a rank above 0 counts as a success.
                    lock (this)
                    {
                        this.stepAmount++;
                        if (rankInfo != null)
                        {
                            if (rankInfo.Rank > 0)
                            {
                                successAmount++;
                            }
                            row.Ranking = rankInfo.Rank;
                            row.PageTitle = rankInfo.KeywordTitle;
                            row.E = rankInfo.E;
                            row.Competitor = rankInfo.Competitor;
                            // Elapsed time is rounded to two decimals. For example, 3.456 seconds
                            // shows as "检测完毕(3.46s)".
                            row.Status = string.Format("检测完毕({0}s)", Math.Round(timeSpan.TotalSeconds, 2));
                        }
                        else
                        {
                            row.Status = "检测失败";
                        }
                    }
                }
                if (InvokeRequired)
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        ShowResult();
                    }));
            }
            catch (Exception ex)
            {
                // Any exception marks just this row as failed with rank -1 and logs it. The other
                // queued rows keep being processed.
                row.Ranking = -1;
                row.Status = "过程出错";
                Logs.Error("获取关键词排名出错咯(TopKeyword)：", ex);
            }
        }

        /// <summary>
        /// Posts to the UI thread only when the control has a window handle, because BeginInvoke
        /// needs one.
        /// </summary>
        void processor_Stoped(Common.ParallelProcessor<Model> sender)
        {
            if (this.IsHandleCreated)
            {
                this.BeginInvoke(new MethodInvoker(delegate ()
                {
                    OnDigCompleted();
                }));
            }
        }
        #endregion

        /// <summary>
        /// Resets the counters, input defaults, grid data and keyword list. It then shows again the
        /// input panel for the current dig type; FromWeb also resets the engine choice, and Keyword
        /// also zeroes its progress bars through ResetKeywordProgress.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            panelResult.Visible = false;
            stepAllAmount = 0;
            successAmount = 0;
            stepAmount = 0;

            bindingSourceKeywords.DataSource = null;
            tmpkeylist.Clear();

            progressKeywordAizhan.EditValue = 0;
            progressKeywordChinaz.EditValue = 0;

            switch (keywordsDigType)
            {
                default:
                    break;
                case Common.KeywordsDigType.FromSite:
                    this.panelFromSite.Visible = true;
                    break;
                case Common.KeywordsDigType.Batch:
                    this.panelBatch.Visible = true;
                    break;
                case Common.KeywordsDigType.FromWeb:
                    ResetKeywordEngine();
                    this.panelFromWeb.Visible = true;
                    break;
                case Common.KeywordsDigType.Keyword:
                    ResetKeywordProgress();
                    this.panelKeyword.Visible = true;
                    break;
                case Common.KeywordsDigType.Independent:
                    this.panelIndependent.Visible = true;
                    break;
                case Common.KeywordsDigType.BatchCache:
                    this.panelBatchCache.Visible = true;
                    break;
                case Common.KeywordsDigType.BatchCacheImport:
                    this.panelBatchCacheImport.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// When the grid holds a List&lt;Model&gt;, at least one row must be ticked and the user
        /// must confirm the summary dialog. That dialog reads the current mission, so it relies
        /// on a run having set one. When the grid is not bound to such a list,
        /// the run starts with no prompt.
        /// </summary>
        private void btnAddKeywords_Click(object sender, EventArgs e)
        {
            List<Model> models = bindingSourceKeywords.DataSource as List<Model>;

            if (models != null)
            {
                int checkedCount = models.FindAll(p => p.IsChecked == true).Count;
                if (checkedCount == 0)
                {
                    XtraMessageBox.Show("请勾选要检测的关键词！", "提示");
                    return;
                }
                DialogResult dialogResult = XtraMessageBox.Show(string.Format("开始检测{0}个「{1}」关键词\r\n引擎：{2}\r\n域名：{3}\r\n数据源：「{4}」\r\n检测类型：{5}"
                   , checkedCount, GetMission().GetSiteName(), GetMission().GetSearchEngineName(), labelResultTarget.Text, keywordsDigType, (GetMission().IsMobile() ? "移动端" : "PC端")), "提示",
                   MessageBoxButtons.OKCancel);
                if (dialogResult == DialogResult.Cancel)
                {
                    return;
                }
            }

            // Clears the seed keyword, then runs AddKeywords_DoWork on a new BackgroundWorker, with
            // AddKeywords_RunWorkerCompleted called when it finishes.
            textKeywordSeed.Text = "";
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += AddKeywords_DoWork;
            worker.RunWorkerCompleted += AddKeywords_RunWorkerCompleted;
            worker.RunWorkerAsync();
        }
    }
}

/*
 * A keyword-mining screen that shows one input panel out of several, chosen by the KeywordsDigType
 * passed to the constructor, and starts a mining run from that panel. The constructor fills the
 * four engine boxes from BaseConfig.SearchEngineList and attaches their change handlers. It then
 * docks every panel to fill the control, hides them all, loads the bound site addresses into three
 * combo boxes and reveals only the panel for the chosen type. Each click handler checks its inputs
 * in a fixed order and stops at the first failure with a tooltip or message box; free users also
 * face a site-count limit and blacklist and registration checks. Once the inputs pass, the handler
 * swaps panel visibility and passes the engine, target and mode to SearchKeywords, or starts a
 * BackgroundWorker for web extraction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using DevExpress.XtraEditors.Repository;
using Common;
using DevExpress.Utils;

namespace SEO.UserControls
{
    /// <summary>
    /// 挖掘关键词页面
    /// </summary>
    public partial class UcKeywordsDig : BaseClientControl
    {

        #region 变量

        /// <summary>
        /// 批量关键词数
        /// </summary>
        int allsecno = 0;

        /// <summary>
        /// 已处理关键词数
        /// </summary>
        int nowsecno = 0;

        /// <summary>
        /// 已保存关键词数
        /// </summary>
        int opsecno = 0;

        List<string> senUrl = new List<string>();

        #endregion


        #region 控件

        /// <summary>
        /// Designer-declared controls; they exist only after InitializeComponent has run, so any
        /// constructor code that touches them must come after that call.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDetail;
        private DevExpress.XtraGrid.Columns.GridColumn colDetailCheck;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colDetailKeyword;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colDetailCount;
        private DevExpress.XtraGrid.Columns.GridColumn colDetailRank;
        private DevExpress.XtraGrid.Columns.GridColumn colDetailLink;
        private DevExpress.XtraGrid.GridControl gridControlKeywords;
        private System.Windows.Forms.BindingSource bindingSourceKeywords;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewKeywords;
        private DevExpress.XtraGrid.Columns.GridColumn colCheck;
        private DevExpress.XtraGrid.Columns.GridColumn colKeyword;
        private DevExpress.XtraGrid.Columns.GridColumn colCount;
        private DevExpress.XtraGrid.Columns.GridColumn colExtra;
        private DevExpress.XtraGrid.Columns.GridColumn colLinkUrl;
        private DevExpress.XtraGrid.Columns.GridColumn colRank;
        private DevExpress.XtraGrid.Columns.GridColumn colMobileRank;
        private DevExpress.XtraGrid.Columns.GridColumn colHiddenLink;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit2;
        private System.Windows.Forms.Panel panelFromWeb;
        private DevExpress.XtraEditors.ComboBoxEdit comboFromWebDevice;
        private DevExpress.XtraEditors.ComboBoxEdit comboFromWebEngine;
        private DevExpress.XtraEditors.LabelControl labelFromWebTip;
        private DevExpress.XtraEditors.CheckEdit checkFromWebAizhan;
        private DevExpress.XtraEditors.CheckEdit checkFromWebChinaz;
        private DevExpress.XtraEditors.SimpleButton btnFromWebStart;
        private DevExpress.XtraEditors.LabelControl labelFromWebSources;
        private DevExpress.XtraEditors.LabelControl labelFromWebUrl;
        private DevExpress.XtraEditors.LabelControl labelFromWebEngine;
        private DevExpress.XtraEditors.LookUpEdit lookUpFromWebUrl;
        private System.Windows.Forms.BindingSource bindingSourceUrlInfo;
        private System.Windows.Forms.Panel panelFromWebWait;
        private DevExpress.XtraEditors.ProgressBarControl progressFromWebChinaz;
        private DevExpress.XtraEditors.ProgressBarControl progressFromWebAizhan;
        private DevExpress.XtraEditors.LabelControl labelFromWebChinazProgress;
        private DevExpress.XtraEditors.LabelControl labelFromWebAizhanProgress;
        private DevExpress.XtraEditors.LabelControl labelFromWebChinaz;
        private DevExpress.XtraEditors.LabelControl labelFromWebAizhan;
        private System.Windows.Forms.Panel panelFromSite;
        private DevExpress.XtraEditors.ComboBoxEdit comboFromSiteDevice;
        private DevExpress.XtraEditors.LabelControl labelFromSiteHelp;
        private DevExpress.XtraEditors.LabelControl labelFromSiteWarning;
        private DevExpress.XtraEditors.LabelControl labelFromSiteTip;
        private DevExpress.XtraEditors.SimpleButton btnFromSiteStart;
        private DevExpress.XtraEditors.LabelControl labelFromSiteUrl;
        private DevExpress.XtraEditors.LabelControl labelFromSiteEngine;
        private DevExpress.XtraEditors.LookUpEdit lookUpFromSiteUrl;
        private DevExpress.XtraEditors.ComboBoxEdit comboFromSiteEngine;
        private System.Windows.Forms.Panel panelBatch;
        private DevExpress.XtraEditors.ComboBoxEdit comboBatchDevice;
        private DevExpress.XtraEditors.LabelControl labelBatchNote;
        private DevExpress.XtraEditors.LabelControl labelBatchHelp;
        private DevExpress.XtraEditors.MemoEdit memoBatchKeywords;
        private DevExpress.XtraEditors.LabelControl labelBatchKeywords;
        private DevExpress.XtraEditors.LabelControl labelBatchUrl;
        private DevExpress.XtraEditors.LabelControl labelBatchEngine;
        private DevExpress.XtraEditors.SimpleButton btnBatchStart;
        private DevExpress.XtraEditors.ComboBoxEdit comboBatchUrl;
        private DevExpress.XtraEditors.ComboBoxEdit comboBatchEngine;
        private System.Windows.Forms.Panel panelKeyword;
        private DevExpress.XtraEditors.ComboBoxEdit comboKeywordDevice;
        private DevExpress.XtraEditors.CheckEdit checkKeywordChinaz;
        private DevExpress.XtraEditors.CheckEdit checkKeywordAizhan;
        private DevExpress.XtraEditors.LabelControl labelKeywordTip;
        private DevExpress.XtraEditors.CheckEdit checkKeywordSogou;
        private DevExpress.XtraEditors.CheckEdit checkKeywordBaidu;
        private DevExpress.XtraEditors.LabelControl labelKeywordUrl;
        private DevExpress.XtraEditors.SimpleButton btnKeywordStart;
        private DevExpress.XtraEditors.TextEdit textKeywordSeed;
        private DevExpress.XtraEditors.LabelControl labelKeywordSources;
        private DevExpress.XtraEditors.LabelControl labelKeywordSeed;
        private DevExpress.XtraEditors.LabelControl labelKeywordEngine;
        private DevExpress.XtraEditors.LookUpEdit lookUpKeywordUrl;
        private DevExpress.XtraEditors.ComboBoxEdit comboKeywordEngine;
        private System.Windows.Forms.Panel panelKeywordWait;
        private DevExpress.XtraEditors.LabelControl labelKeywordChinaz;
        private DevExpress.XtraEditors.LabelControl labelKeywordAizhan;
        private DevExpress.XtraEditors.ProgressBarControl progressKeywordChinaz;
        private DevExpress.XtraEditors.ProgressBarControl progressKeywordAizhan;
        private DevExpress.XtraEditors.LabelControl labelKeywordSogouProgress;
        private DevExpress.XtraEditors.LabelControl labelKeywordBaiduProgress;
        private DevExpress.XtraEditors.ProgressBarControl progressKeywordSogou;
        private DevExpress.XtraEditors.ProgressBarControl progressKeywordBaidu;
        private DevExpress.XtraEditors.LabelControl labelKeywordSogou;
        private DevExpress.XtraEditors.LabelControl labelKeywordBaidu;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumnKeyword;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumnCount;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Label labelCost;
        private DevExpress.XtraEditors.LabelControl labelResultTargetCaption;
        private DevExpress.XtraEditors.LabelControl labelResultTarget;
        private DevExpress.XtraEditors.LabelControl labelResultSummary;
        private DevExpress.XtraEditors.ProgressBarControl progressResult;
        private DevExpress.XtraEditors.LabelControl labelResultHelp;
        private DevExpress.XtraEditors.LabelControl labelDays;
        private DevExpress.XtraEditors.CheckEdit checkSelectAll;
        private DevExpress.XtraEditors.SimpleButton btnAddKeywords;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private DevExpress.XtraEditors.LabelControl labelCostCaption;
        private DevExpress.XtraEditors.ComboBoxEdit comboDepth;
        private DevExpress.XtraEditors.LabelControl labelDepth;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraEditors.SimpleButton btnPopularity;
        private DevExpress.XtraEditors.TextEdit textDays;
        private DevExpress.XtraEditors.LabelControl labelResultMission;
        private System.Windows.Forms.Panel panelResult;
        private DevExpress.XtraEditors.LabelControl labelResultWarning;
        private DevExpress.XtraEditors.LabelControl labelResultTip;
        private DevExpress.XtraEditors.PanelControl panelIndependent;
        private DevExpress.XtraEditors.ComboBoxEdit comboIndependentDevice;
        private DevExpress.XtraEditors.RadioGroup radioIndependentEngine;
        private DevExpress.XtraEditors.LabelControl labelIndependentTip;
        private DevExpress.XtraEditors.LabelControl labelIndependentUrl;
        private DevExpress.XtraEditors.LabelControl labelIndependentKeyword;
        private DevExpress.XtraEditors.LabelControl labelIndependentEngine;
        private DevExpress.XtraEditors.SimpleButton btnIndependentStart;
        private DevExpress.XtraEditors.TextEdit textIndependentKeyword;
        private DevExpress.XtraEditors.ComboBoxEdit comboIndependentUrl;
        private DevExpress.XtraEditors.PanelControl panelBatchCache;
        private DevExpress.XtraEditors.ComboBoxEdit comboBatchCacheDevice;
        private DevExpress.XtraEditors.LabelControl labelBatchCacheWarning;
        private DevExpress.XtraEditors.SimpleButton btnBatchCacheStart;
        private DevExpress.XtraEditors.ComboBoxEdit comboBatchCacheUrl;
        private DevExpress.XtraEditors.MemoEdit memoBatchCacheKeywords;
        private DevExpress.XtraEditors.LabelControl labelBatchCacheKeywords;
        private DevExpress.XtraEditors.LabelControl labelBatchCacheEngine;
        private DevExpress.XtraEditors.RadioGroup radioBatchCacheEngine;
        private DevExpress.XtraEditors.LabelControl labelBatchCacheUrl;
        private DevExpress.XtraEditors.PanelControl panelBatchCacheImport;
        private DevExpress.XtraEditors.LabelControl labelBatchCacheImportWarning;
        private DevExpress.XtraEditors.LabelControl labelBatchCacheImportFormatTip;
        private DevExpress.XtraEditors.SimpleButton btnBatchCacheImportStart;
        private DevExpress.XtraEditors.SimpleButton btnBatchCacheImportBrowse;
        private DevExpress.XtraEditors.TextEdit textBatchCacheImportPath;
        private DevExpress.XtraEditors.LabelControl labelBatchCacheImportPath;
        private DevExpress.XtraEditors.LabelControl labelBatchCacheImportFormat;
        private DevExpress.XtraEditors.LabelControl labelBatchCacheImportEngine;
        private DevExpress.XtraEditors.RadioGroup radioBatchCacheImportEngine;
        private DevExpress.XtraEditors.HyperLinkEdit linkBatchCacheImportFormat;

        // The run's state: the total, finished and ranked counts, the keywords gathered for a run,
        // and the current mission.
        private int stepAllAmount;
        private int stepAmount;
        private int successAmount;
        private List<string> tmpkeylist = new List<string>();
        private Mission mission;

        #endregion


        #region 属性
        /// <summary>
        /// 挖掘类型
        /// </summary>
        Common.KeywordsDigType keywordsDigType { set; get; }

        #endregion


        #region 关键词挖掘介绍情况
        /// <summary>
        /// 初始化挖掘关键词页面
        /// </summary>
        /// <param name="keywordsDigType">挖掘关键词类型</param>
        public UcKeywordsDig(Common.KeywordsDigType keywordsDigType)
        {
            // Must run first: every statement below reads or writes controls that
            // InitializeComponent creates.
            InitializeComponent();

            // The property must be set before InitSearchEngineList, because that method's panel
            // switch reads keywordsDigType rather than taking it as a parameter.
            this.keywordsDigType = keywordsDigType;
            InitSearchEngineList();

        }

        /// <summary>
        /// 引擎类型加载
        /// </summary>
        void InitSearchEngineList()
        {
            // Every engine is added to all four boxes in the same order, so a given index means
            // the same engine in each box.
            foreach (var item in BaseConfig.SearchEngineList)
            {
                comboFromSiteEngine.Properties.Items.Add(item.Text);
                comboBatchEngine.Properties.Items.Add(item.Text);
                comboFromWebEngine.Properties.Items.Add(item.Text);
                comboKeywordEngine.Properties.Items.Add(item.Text);
            }
            // The handlers are attached before the SelectedIndex = 0 assignment below, so the
            // initial selection is raised through engineCombo_SelectedIndexChanged just like a
            // user choice.
            comboFromSiteEngine.SelectedIndexChanged += engineCombo_SelectedIndexChanged;
            comboBatchEngine.SelectedIndexChanged += engineCombo_SelectedIndexChanged;
            comboFromWebEngine.SelectedIndexChanged += engineCombo_SelectedIndexChanged;
            comboKeywordEngine.SelectedIndexChanged += engineCombo_SelectedIndexChanged;

            // The import-mode handlers are attached only for free users; for other levels,
            // changing comboIndependentDevice or comboBatchCacheDevice triggers nothing from this control.
            if (BaseConfig.UserInfo.UserLevel == Common.UserLevel.免费用户)
            {
                comboIndependentDevice.SelectedIndexChanged += deviceCombo_SelectedIndexChanged;
                comboBatchCacheDevice.SelectedIndexChanged += deviceCombo_SelectedIndexChanged;
            }
            // Chained assignment: all four engine boxes start on the first engine in
            // BaseConfig.SearchEngineList.
            comboFromSiteEngine.SelectedIndex = comboBatchEngine.SelectedIndex = comboFromWebEngine.SelectedIndex = comboKeywordEngine.SelectedIndex = 0;

            //所有面板铺满
            panelBatchCacheImport.Dock = DockStyle.Fill;
            // All panels share the whole client area and are stacked on top of each other, so
            // visibility alone decides which one the user sees.
            panelFromSite.Dock = panelBatch.Dock = panelFromWeb.Dock = panelFromWebWait.Dock = panelKeyword.Dock = panelKeywordWait.Dock = panelResult.Dock = panelIndependent.Dock = panelBatchCache.Dock = DockStyle.Fill;

            //默认不显示任何panel
            panelFromSite.Visible = panelBatch.Visible = panelFromWeb.Visible = panelFromWebWait.Visible = panelKeyword.Visible = panelKeywordWait.Visible = panelResult.Visible = panelIndependent.Visible = panelBatchCache.Visible = panelBatchCacheImport.Visible = false;

            // The binding source and the three site combo boxes both draw on BaseConfig.UrlList.
            // SetUrlBox fills the combos and then refreshes the binding.
            bindingSourceUrlInfo.DataSource = BaseConfig.UrlList;
            SetUrlBox();

            //如果urllist不为空则设置默认选项
            if (BaseConfig.UrlList.Count > 0)
            {
                // Guarded by the count check, because selecting index 0 of an empty item list
                // would point at no entry.
                comboIndependentUrl.SelectedIndex = comboBatchUrl.SelectedIndex = comboBatchCacheUrl.SelectedIndex = 0;
            }

            //显示当前选择面板
            switch (keywordsDigType)
            {
                case Common.KeywordsDigType.FromSite:
                    panelFromSite.Visible = true;
                    break;

                case Common.KeywordsDigType.Batch:
                    panelBatch.Visible = true;
                    break;

                case Common.KeywordsDigType.Independent:
                    panelIndependent.Visible = true;
                    break;

                case Common.KeywordsDigType.FromWeb:
                    panelFromWeb.Visible = true;
                    break;

                case Common.KeywordsDigType.Keyword:
                    panelKeyword.Visible = true;
                    break;

                case Common.KeywordsDigType.BatchCache:
                    panelBatchCache.Visible = true;
                    break;

                case Common.KeywordsDigType.BatchCacheImport:
                    panelBatchCacheImport.Visible = true;
                    break;
            }
            // The role is compared as an integer: any role whose numeric value is below 3 loses
            // the admin button; 3 and above keep it.
            if ((int)BaseConfig.UserInfo.Role < 3)
            {
                btnExport.Visible = false;
            }
        }

        #endregion


        #region 通用方法
        /// <summary>
        /// 域名设置
        /// </summary>
        private void SetUrlBox()
        {
            // Only the counts are compared. If comboIndependentUrl already holds as many items as
            // BaseConfig.UrlList, the boxes are left as they are, even if the entries differ.
            if (comboIndependentUrl.Properties.Items.Count != BaseConfig.UrlList.Count)
            {
                // All three boxes are cleared and refilled together from the same list, so they
                // stay in step item for item.
                comboIndependentUrl.Properties.Items.Clear();
                comboBatchUrl.Properties.Items.Clear();
                comboBatchCacheUrl.Properties.Items.Clear();
                BaseConfig.UrlList.ForEach(it =>
                {
                    comboIndependentUrl.Properties.Items.Add(it.Url);
                    comboBatchUrl.Properties.Items.Add(it.Url);
                    comboBatchCacheUrl.Properties.Items.Add(it.Url);
                });
                // The argument false means only the items changed, not the data shape, so bound
                // controls re-read the values.
                bindingSourceUrlInfo.ResetBindings(false);
            }
        }

        /// <summary>
        /// 进度条归零
        /// </summary>
        void ResetProgress()
        {
            // Only the web-extraction bars are zeroed; the other progress bars keep their last values.
            progressFromWebAizhan.EditValue = 0;
            progressFromWebChinaz.EditValue = 0;

        }
        #endregion


        #region 按行业挖词

        /// <summary>
        /// 行业挖词
        /// </summary>
        private void btnFromSiteStart_Click(object sender, EventArgs e)
        {
            // A SelectedIndex below zero means no engine is selected, which can happen if the user
            // clears the box.
            if (comboFromSiteEngine.SelectedIndex < 0)
            {
                ShowToolTip(comboFromSiteEngine, "请选择挖掘的搜索引擎", 5000, "友情提示");
                return;
            }

            // An address made only of spaces counts as empty after Trim.
            if (string.IsNullOrEmpty(lookUpFromSiteUrl.Text.Trim()))
            {
                ShowToolTip(lookUpFromSiteUrl, "关键词不能为空", 5000, "友情提示");
                lookUpFromSiteUrl.Focus();
                return;
            }
            string site = lookUpFromSiteUrl.Text.Trim();

            // The trimmed address must match RegularStr.RegUrl, ignoring case. If it does not
            // match, the tooltip is shown and no mining starts.
            if (!StringHelper.IsMatch(site, RegularStr.RegUrl, RegexOptions.IgnoreCase))
            {
                ShowToolTip(lookUpFromSiteUrl, "关键词不支持空格、标点符号符号等无效字符", 5000, "友情提示");
                lookUpFromSiteUrl.Focus();
                return;
            }

            // The entry panel is swapped for the result panel before the search starts, and
            // labelResultTarget echoes the trimmed address.
            panelFromSite.Visible = false;
            panelResult.Visible = true;
            labelResultTarget.Text = lookUpFromSiteUrl.Text.Trim();

            // The device box maps to a flag: index 1 gives true, and any other index, including
            // none, gives false. No keyword list is passed (null): the site is the target, and its
            // own keywords are ranked.
            SearchKeywords(comboFromSiteEngine.Text, site, null, comboFromSiteDevice.SelectedIndex == 1, KeywordType.普通关键词);
        }
        #endregion


        #region 按地区挖词

        /// <summary>
        /// 地区挖词
        /// </summary>
        private void btnBatchStart_Click(object sender, EventArgs e)
        {
            // The checks run in order (engine, site address, keyword list, address format, site
            // count, free-user safety); the first failure shows its message and returns.
            if (comboBatchEngine.SelectedIndex < 0)
            {
                ShowToolTip(comboBatchEngine, "请选择挖掘的搜索引擎", 5000, "友情提示");
                return;
            }
            if (string.IsNullOrEmpty(comboBatchUrl.Text.Trim()))
            {
                ShowToolTip(comboBatchUrl, "请输入或选择网站地址", 5000, "友情提示");
                comboBatchUrl.Focus();
                return;
            }
            // Text containing the placeholder hint 每行输入一个 counts as empty. The hint is wiped and
            // the font reset to black so that the user's own typing is not shown in the hint
            // colour.
            if (string.IsNullOrEmpty(memoBatchKeywords.Text.Trim()) || memoBatchKeywords.Text.Contains("每行输入一个"))
            {
                ShowToolTip(comboBatchUrl, "请输入关键词", 5000, "友情提示");
                memoBatchKeywords.Text = "";
                memoBatchKeywords.ForeColor = Color.Black;
                memoBatchKeywords.Focus();
                return;
            }

            // The box text is replaced with the result of RequestPlus.GetDryUrl before validation,
            // so the regex, the site-count lookup, the safety checks and SearchKeywords all see
            // that same form.
            comboBatchUrl.Text = RequestPlus.GetDryUrl(comboBatchUrl.Text);

            if (!StringHelper.IsMatch(comboBatchUrl.Text.Trim(), RegularStr.RegUrl, RegexOptions.IgnoreCase))
            {
                ShowToolTip(comboBatchUrl, "网站的地址格式不正确", 5000, "友情提示");
                comboBatchUrl.Focus();
                return;
            }

            // This blocks only free users who already have more than 10 bound sites and enter an
            // address that is not among them. For example, with 11 bound sites a new address is
            // refused, while an address already in the list still passes.
            if (BaseConfig.UrlList.Count > 10 && BaseConfig.UserInfo.UserLevel == Common.UserLevel.免费用户 && BaseConfig.UrlList.FindAll(it => it.Url.ToString() == comboBatchUrl.Text.Trim()).Count == 0)
            {
                ShowToolTip(comboBatchUrl, "免费用户最多只能绑定10个站点，升级为无限站点用户才能绑定超过10个以上的站点。", 5000, "友情提示");
                comboBatchUrl.Focus();
                return;
            }

            // Two remote checks apply to free users only: the blacklist check first, then the
            // registration check. Either one ends the click with a warning box.
            if (BaseConfig.UserInfo.UserLevel == Common.UserLevel.免费用户)
            {
                try
                {
                    if (BLL.SiteSafe.IsPhish(comboBatchUrl.Text.Trim(), BLL.SiteSafe.TimeStamp))
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("免费用户挖掘功能不允许输入黑名单域名。", "友情提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    if (!BLL.SiteSafe.IsSafe(comboBatchUrl.Text.Trim()))
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("免费用户挖掘功能只允许输入带有备案信息的域名。", "友情提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                catch (Exception ext)
                {
                    // If NetWorkErrorMessage returns true, the exception is absorbed and execution
                    // continues to the panel switch and SearchKeywords; if it returns false, the
                    // exception is thrown again.
                    if (!NetWorkErrorMessage("安全数据获取失败", ext)) throw ext;
                }
            }

            // Only panelBatch is hidden here, and labelResultTarget takes the normalized address.
            panelBatch.Visible = false;
            labelResultTarget.Text = comboBatchUrl.Text.Trim();

            // Each line of the memo becomes one keyword, in order, and index 1 of comboBatchDevice
            // selects the alternate mode, as in the From-site search.
            SearchKeywords(comboBatchEngine.Text, comboBatchUrl.Text, memoBatchKeywords.Lines, comboBatchDevice.SelectedIndex == 1, KeywordType.普通关键词);
        }

        #endregion


        #region 从网页提取词

        /// <summary>
        /// 从网页提取词
        /// </summary>
        private void btnFromWebStart_Click(object sender, EventArgs e)
        {
            string url = lookUpFromWebUrl.Text.Trim().ToLower().Replace("http://", "");
            if (url.Length < 3)
            {
                ShowToolTip(lookUpFromWebUrl, "请输入网址", 5000, "友情提示");
                return;
            }

            // At least one of the two source checkboxes must be ticked; their values are not read
            // here.
            if (!checkFromWebAizhan.Checked && !checkFromWebChinaz.Checked)
            {
                ShowToolTip(checkFromWebAizhan, "请至少选择一种关键词来源", 5000, "友情提示");
                return;
            }

            if (!StringHelper.IsMatch(url, RegularStr.RegUrl, RegexOptions.IgnoreCase))
            {
                ShowToolTip(lookUpFromWebUrl, "网站的地址格式不正确", 5000, "友情提示");
                return;
            }

            // The progress panel replaces the input panel, and its two bars are zeroed before the
            // worker starts, so a previous run's values are not shown.
            panelFromWeb.Visible = false;
            panelFromWebWait.Visible = true;
            ResetProgress();


            // A new worker is created on each click. WebKeywords_DoWork runs on a thread-pool
            // thread, so it must not touch controls directly, while RunWorkerCompleted is raised
            // back on the UI thread that started it.
            var backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += WebKeywords_DoWork;
            backgroundWorker.RunWorkerCompleted += WebKeywords_RunWorkerCompleted;
            backgroundWorker.RunWorkerAsync();

        }
        #endregion


        #region 挖掘任务

        /// <summary>
        /// Ranks the target site for the keywords (null: the site's own keywords) on the engine;
        /// the rank check itself is SendSiteStart's.
        /// </summary>
        private void SearchKeywords(string engine, string target, string[] keywords, bool isMobile, KeywordType keywordType)
        {
            SendSiteStart(engine, target, keywords, isMobile, keywordType);
        }

        /// <summary>The current mission (site, engine, mode and keyword type of the run).</summary>
        private Mission GetMission()
        {
            return mission;
        }

        private void SetMission(Mission value)
        {
            mission = value;
        }

        /// <summary>
        /// False while a run goes on, true when it has ended: the result buttons, days and depth follow,
        /// on the UI thread.
        /// </summary>
        private void SetDoStarting(bool status)
        {
            MethodInvoker apply = new ButtonStateApplier { owner = this, status = status }.Apply;
            if (InvokeRequired)
                Invoke(apply);
            else
                apply();
        }

        /// <summary>After each finished query: counts the ranked rows, shows the new rows and the progress.</summary>
        private void ShowResult()
        {
            var rows = bindingSourceKeywords.DataSource as List<DataType.Send_Keywords.Model>;
            successAmount = rows == null ? 0 : rows.FindAll(it => it.Ranking > 0).Count;
            RefreshKeywordBindings();
            ShowProgress();
        }

        /// <summary>Raised once checked keywords have been sent to monitoring, whatever the reply.</summary>
        public event EventHandler AddCompleted;

        private void OnAddCompleted(object sender, EventArgs e)
        {
            AddCompleted?.Invoke(this, e);
        }

        /// <summary>Puts the web-extraction panel's engine and mode back on their first entries.</summary>
        private void ResetKeywordEngine()
        {
            comboFromWebEngine.SelectedIndex = 0;
            comboFromWebDevice.SelectedIndex = 0;
        }

        /// <summary>A click in a site box opens its list.</summary>
        private void siteUrl_Click(object sender, EventArgs e)
        {
            (sender as PopupBaseEdit)?.ShowPopup();
        }

        /// <summary>A click in the keyword list clears the hint, as the batch start does.</summary>
        private void memoBatchKeywords_Click(object sender, EventArgs e)
        {
            if (memoBatchKeywords.Text.Contains("每行输入一个"))
            {
                memoBatchKeywords.Text = "";
                memoBatchKeywords.ForeColor = Color.Black;
            }
        }

        /// <summary>Shows the format the file import (btnBatchCacheImportStart_Click) reads.</summary>
        private void linkBatchCacheImportFormat_Click(object sender, EventArgs e)
        {
            ShowToolTip(linkBatchCacheImportFormat, "文本文件(*.txt)，每行一个“关键词,网址”，逗号或Tab分隔", 5000, "工具提示");
        }

        #endregion

    }
}

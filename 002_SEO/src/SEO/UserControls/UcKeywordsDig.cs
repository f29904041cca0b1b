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
        private System.Windows.Forms.Panel panelFromWeb;
        private System.Windows.Forms.Panel panelProgress;
        private System.Windows.Forms.Panel panelFromSite;
        private System.Windows.Forms.Panel panelBatch;
        private System.Windows.Forms.Panel panelKeyword;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.CheckEdit chkSource2;
        private DevExpress.XtraEditors.CheckEdit chkSource1;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl2;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl3;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl4;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl lblDigTarget;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl5;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private System.Windows.Forms.Panel panelResult;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraEditors.PanelControl panelIndependent;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private System.Windows.Forms.BindingSource urlInfoBindingSource;
        private DevExpress.XtraEditors.LookUpEdit lueIndustryKeyword;
        private DevExpress.XtraEditors.LookUpEdit lueWebUrl;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
        private DevExpress.XtraEditors.ComboBoxEdit cmbSiteUrl;
        private DevExpress.XtraEditors.ComboBoxEdit cmbRegionSiteUrl;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.LabelControl labelControl34;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraEditors.CheckEdit checkEdit4;
        private DevExpress.XtraEditors.CheckEdit checkEdit5;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl6;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl7;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private DevExpress.XtraEditors.SimpleButton simpleButton8;
        private DevExpress.XtraEditors.PanelControl panelBatchCache;
        private DevExpress.XtraEditors.PanelControl panelBatchCacheImport;
        private DevExpress.XtraEditors.LabelControl labelControl37;
        private DevExpress.XtraEditors.RadioGroup radioGroup2;
        private DevExpress.XtraEditors.RadioGroup radioGroup3;
        private DevExpress.XtraEditors.LabelControl labelControl38;
        private DevExpress.XtraEditors.LabelControl labelControl39;
        private DevExpress.XtraEditors.LabelControl labelControl40;
        private DevExpress.XtraEditors.LabelControl labelControl41;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl42;
        private DevExpress.XtraEditors.ComboBoxEdit cmbCacheSiteUrl;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraEditors.SimpleButton simpleButton9;
        private DevExpress.XtraEditors.SimpleButton simpleButton10;
        private DevExpress.XtraEditors.SimpleButton simpleButton11;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl43;
        private DevExpress.XtraEditors.LabelControl labelControl44;
        private DevExpress.XtraEditors.LabelControl labelControl45;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraEditors.LabelControl labelControl46;
        private DevExpress.XtraEditors.LabelControl labelControl47;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.SimpleButton btnAdmin;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraEditors.LabelControl labelControl48;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl49;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl50;
        private DevExpress.XtraEditors.MemoEdit memoRegionKeywords;
        private DevExpress.XtraEditors.LabelControl labelControl51;
        private DevExpress.XtraEditors.ComboBoxEdit cmbIndustryEngine;
        private DevExpress.XtraEditors.ComboBoxEdit cmbRegionEngine;
        private DevExpress.XtraEditors.ComboBoxEdit cmbEngine3;
        private DevExpress.XtraEditors.ComboBoxEdit cmbIndustryMode;
        private DevExpress.XtraEditors.ComboBoxEdit cmbRegionMode;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2;
        private DevExpress.XtraEditors.ComboBoxEdit cmbImportMode2;
        private DevExpress.XtraEditors.ComboBoxEdit cmbImportMode1;
        private DevExpress.XtraEditors.ComboBoxEdit cmbEngine4;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit3;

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
                cmbIndustryEngine.Properties.Items.Add(item.Text);
                cmbRegionEngine.Properties.Items.Add(item.Text);
                cmbEngine3.Properties.Items.Add(item.Text);
                cmbEngine4.Properties.Items.Add(item.Text);
            }
            // The handlers are attached before the SelectedIndex = 0 assignment below, so the
            // initial selection is raised through SearchEngine_SelectedIndexChanged just like a
            // user choice.
            cmbIndustryEngine.SelectedIndexChanged += SearchEngine_SelectedIndexChanged;
            cmbRegionEngine.SelectedIndexChanged += SearchEngine_SelectedIndexChanged;
            cmbEngine3.SelectedIndexChanged += SearchEngine_SelectedIndexChanged;
            cmbEngine4.SelectedIndexChanged += SearchEngine_SelectedIndexChanged;

            // The import-mode handlers are attached only for free users; for other levels,
            // changing cmbImportMode1 or cmbImportMode2 triggers nothing from this control.
            if (BaseConfig.UserInfo.UserLevel == Common.UserLevel.免费用户)
            {
                cmbImportMode1.SelectedIndexChanged += SearchKeywordsImport_SelectedIndexChanged;
                cmbImportMode2.SelectedIndexChanged += SearchKeywordsImport_SelectedIndexChanged;
            }
            // Chained assignment: all four engine boxes start on the first engine in
            // BaseConfig.SearchEngineList.
            cmbIndustryEngine.SelectedIndex = cmbRegionEngine.SelectedIndex = cmbEngine3.SelectedIndex = cmbEngine4.SelectedIndex = 0;

            //所有面板铺满
            panelBatchCacheImport.Dock = DockStyle.Fill;
            // All panels share the whole client area and are stacked on top of each other, so
            // visibility alone decides which one the user sees.
            panelFromSite.Dock = panelBatch.Dock = panelFromWeb.Dock = panelProgress.Dock = panelKeyword.Dock = panel1.Dock = panelResult.Dock = panelIndependent.Dock = panelBatchCache.Dock = DockStyle.Fill;

            //默认不显示任何panel
            panelFromSite.Visible = panelBatch.Visible = panelFromWeb.Visible = panelProgress.Visible = panelKeyword.Visible = panel1.Visible = panelResult.Visible = panelIndependent.Visible = panelBatchCache.Visible = panelBatchCacheImport.Visible = false;

            // The binding source and the three site combo boxes both draw on BaseConfig.UrlList.
            // SetUrlBox fills the combos and then refreshes the binding.
            urlInfoBindingSource.DataSource = BaseConfig.UrlList;
            SetUrlBox();

            //如果urllist不为空则设置默认选项
            if (BaseConfig.UrlList.Count > 0)
            {
                // Guarded by the count check, because selecting index 0 of an empty item list
                // would point at no entry.
                cmbSiteUrl.SelectedIndex = cmbRegionSiteUrl.SelectedIndex = cmbCacheSiteUrl.SelectedIndex = 0;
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
                btnAdmin.Visible = false;
            }
        }

        #endregion


        #region 通用方法
        /// <summary>
        /// 域名设置
        /// </summary>
        private void SetUrlBox()
        {
            // Only the counts are compared. If cmbSiteUrl already holds as many items as
            // BaseConfig.UrlList, the boxes are left as they are, even if the entries differ.
            if (cmbSiteUrl.Properties.Items.Count != BaseConfig.UrlList.Count)
            {
                // All three boxes are cleared and refilled together from the same list, so they
                // stay in step item for item.
                cmbSiteUrl.Properties.Items.Clear();
                cmbRegionSiteUrl.Properties.Items.Clear();
                cmbCacheSiteUrl.Properties.Items.Clear();
                BaseConfig.UrlList.ForEach(it =>
                {
                    cmbSiteUrl.Properties.Items.Add(it.Url);
                    cmbRegionSiteUrl.Properties.Items.Add(it.Url);
                    cmbCacheSiteUrl.Properties.Items.Add(it.Url);
                });
                // The argument false means only the items changed, not the data shape, so bound
                // controls re-read the values.
                urlInfoBindingSource.ResetBindings(false);
            }
        }

        /// <summary>
        /// 进度条归零
        /// </summary>
        void ResetProgress()
        {
            // Only bars 1 and 2 are zeroed; the other progress bars keep their last values.
            progressBarControl1.EditValue = 0;
            progressBarControl2.EditValue = 0;

        }
        #endregion


        #region 按行业挖词

        /// <summary>
        /// 行业挖词
        /// </summary>
        private void IndustryDig_Click(object sender, EventArgs e)
        {
            // A SelectedIndex below zero means no engine is selected, which can happen if the user
            // clears the box.
            if (cmbIndustryEngine.SelectedIndex < 0)
            {
                ShowToolTip(cmbIndustryEngine, "请选择挖掘的搜索引擎", 5000, "友情提示");
                return;
            }

            // A keyword made only of spaces counts as empty after Trim.
            if (string.IsNullOrEmpty(lueIndustryKeyword.Text.Trim()))
            {
                ShowToolTip(lueIndustryKeyword, "关键词不能为空", 5000, "友情提示");
                lueIndustryKeyword.Focus();
                return;
            }
            string keyword = lueIndustryKeyword.Text.Trim();

            // The trimmed keyword must match RegularStr.RegUrl, ignoring case. If it does not
            // match, the tooltip is shown and no mining starts.
            if (!StringHelper.IsMatch(keyword, RegularStr.RegUrl, RegexOptions.IgnoreCase))
            {
                ShowToolTip(lueIndustryKeyword, "关键词不支持空格、标点符号符号等无效字符", 5000, "友情提示");
                lueIndustryKeyword.Focus();
                return;
            }

            // The entry panel is swapped for the result panel before the search starts, and
            // lblDigTarget echoes the trimmed keyword.
            panelFromSite.Visible = false;
            panelResult.Visible = true;
            lblDigTarget.Text = lueIndustryKeyword.Text.Trim();

            // The mode box maps to a flag: index 1 gives true, and any other index, including
            // none, gives false. No keyword list is passed (null) because the single keyword is
            // the target itself.
            SearchKeywords(cmbIndustryEngine.Text, keyword, null, cmbIndustryMode.SelectedIndex == 1, KeywordType.普通关键词);
        }
        #endregion


        #region 按地区挖词

        /// <summary>
        /// 地区挖词
        /// </summary>
        private void RegionDig_Click(object sender, EventArgs e)
        {
            // The checks run in order (engine, site address, keyword list, address format, site
            // count, free-user safety); the first failure shows its message and returns.
            if (cmbRegionEngine.SelectedIndex < 0)
            {
                ShowToolTip(cmbRegionEngine, "请选择挖掘的搜索引擎", 5000, "友情提示");
                return;
            }
            if (string.IsNullOrEmpty(cmbRegionSiteUrl.Text.Trim()))
            {
                ShowToolTip(cmbRegionSiteUrl, "请输入或选择网站地址", 5000, "友情提示");
                cmbRegionSiteUrl.Focus();
                return;
            }
            // Text containing the placeholder hint 每行输入一个 counts as empty. The hint is wiped and
            // the font reset to black so that the user's own typing is not shown in the hint
            // colour.
            if (string.IsNullOrEmpty(memoRegionKeywords.Text.Trim()) || memoRegionKeywords.Text.Contains("每行输入一个"))
            {
                ShowToolTip(cmbRegionSiteUrl, "请输入关键词", 5000, "友情提示");
                memoRegionKeywords.Text = "";
                memoRegionKeywords.ForeColor = Color.Black;
                memoRegionKeywords.Focus();
                return;
            }

            // The box text is replaced with the result of RequestPlus.GetDryUrl before validation,
            // so the regex, the site-count lookup, the safety checks and SearchKeywords all see
            // that same form.
            cmbRegionSiteUrl.Text = RequestPlus.GetDryUrl(cmbRegionSiteUrl.Text);

            if (!StringHelper.IsMatch(cmbRegionSiteUrl.Text.Trim(), RegularStr.RegUrl, RegexOptions.IgnoreCase))
            {
                ShowToolTip(cmbRegionSiteUrl, "网站的地址格式不正确", 5000, "友情提示");
                cmbRegionSiteUrl.Focus();
                return;
            }

            // This blocks only free users who already have more than 10 bound sites and enter an
            // address that is not among them. For example, with 11 bound sites a new address is
            // refused, while an address already in the list still passes.
            if (BaseConfig.UrlList.Count > 10 && BaseConfig.UserInfo.UserLevel == Common.UserLevel.免费用户 && BaseConfig.UrlList.FindAll(it => it.Url.ToString() == cmbRegionSiteUrl.Text.Trim()).Count == 0)
            {
                ShowToolTip(cmbRegionSiteUrl, "免费用户最多只能绑定10个站点，升级为无限站点用户才能绑定超过10个以上的站点。", 5000, "友情提示");
                cmbRegionSiteUrl.Focus();
                return;
            }

            // Two remote checks apply to free users only: the blacklist check first, then the
            // registration check. Either one ends the click with a warning box.
            if (BaseConfig.UserInfo.UserLevel == Common.UserLevel.免费用户)
            {
                try
                {
                    if (BLL.SiteSafe.IsPhish(cmbRegionSiteUrl.Text.Trim(), BLL.SiteSafe.TimeStamp))
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("免费用户挖掘功能不允许输入黑名单域名。", "友情提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    if (!BLL.SiteSafe.IsSafe(cmbRegionSiteUrl.Text.Trim()))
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

            // Only panelBatch is hidden here, and lblDigTarget takes the normalized address.
            panelBatch.Visible = false;
            lblDigTarget.Text = cmbRegionSiteUrl.Text.Trim();

            // Each line of the memo becomes one keyword, in order, and index 1 of cmbRegionMode
            // selects the alternate mode, as in the industry search.
            SearchKeywords(cmbRegionEngine.Text, cmbRegionSiteUrl.Text, memoRegionKeywords.Lines, cmbRegionMode.SelectedIndex == 1, KeywordType.普通关键词);
        }

        #endregion


        #region 从网页提取词

        /// <summary>
        /// 从网页提取词
        /// </summary>
        private void WebExtract_Click(object sender, EventArgs e)
        {
            string url = lueWebUrl.Text.Trim().ToLower().Replace("http://", "");
            if (url.Length < 3)
            {
                ShowToolTip(lueWebUrl, "请输入网址", 5000, "友情提示");
                return;
            }

            // At least one of the two source checkboxes must be ticked; their values are not read
            // here.
            if (!chkSource1.Checked && !chkSource2.Checked)
            {
                ShowToolTip(chkSource1, "请至少选择一种关键词来源", 5000, "友情提示");
                return;
            }

            if (!StringHelper.IsMatch(url, RegularStr.RegUrl, RegexOptions.IgnoreCase))
            {
                ShowToolTip(lueWebUrl, "网站的地址格式不正确", 5000, "友情提示");
                return;
            }

            // The progress panel replaces the input panel, and bars 1 and 2 are zeroed before the
            // worker starts, so a previous run's values are not shown.
            panelFromWeb.Visible = false;
            panelProgress.Visible = true;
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

    }
}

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
        private DevExpress.XtraGrid.Columns.GridColumn colDetailValue;
        private DevExpress.XtraGrid.Columns.GridColumn colDetailLink;
        private DevExpress.XtraGrid.GridControl gridControlKeywords;
        private System.Windows.Forms.BindingSource bindingSourceKeywords;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewKeywords;
        private DevExpress.XtraGrid.Columns.GridColumn colCheck;
        private DevExpress.XtraGrid.Columns.GridColumn colKeyword;
        private DevExpress.XtraGrid.Columns.GridColumn colCount;
        private DevExpress.XtraGrid.Columns.GridColumn colExtra;
        private DevExpress.XtraGrid.Columns.GridColumn colLinkValue;
        private DevExpress.XtraGrid.Columns.GridColumn colFirstValue;
        private DevExpress.XtraGrid.Columns.GridColumn colSecondValue;
        private DevExpress.XtraGrid.Columns.GridColumn colHiddenLink;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit2;
        private System.Windows.Forms.Panel panelFromWeb;
        private DevExpress.XtraEditors.ComboBoxEdit comboEngineRelated;
        private DevExpress.XtraEditors.ComboBoxEdit comboSiteRelated;
        private DevExpress.XtraEditors.LabelControl labelRelatedTip;
        private DevExpress.XtraEditors.CheckEdit checkRelatedOption1;
        private DevExpress.XtraEditors.CheckEdit checkRelatedOption2;
        private DevExpress.XtraEditors.SimpleButton btnRelatedStart;
        private DevExpress.XtraEditors.LabelControl labelRelatedOption;
        private DevExpress.XtraEditors.LabelControl labelRelatedKeyword;
        private DevExpress.XtraEditors.LabelControl labelRelatedSite;
        private DevExpress.XtraEditors.LookUpEdit lookUpRelatedKeyword;
        private System.Windows.Forms.BindingSource bindingSourceKeywordList;
        private System.Windows.Forms.Panel panelFromWebWait;
        private DevExpress.XtraEditors.ProgressBarControl progressSecond;
        private DevExpress.XtraEditors.ProgressBarControl progressFirst;
        private DevExpress.XtraEditors.LabelControl labelSecondProgress;
        private DevExpress.XtraEditors.LabelControl labelFirstProgress;
        private DevExpress.XtraEditors.LabelControl labelSecondCaption;
        private DevExpress.XtraEditors.LabelControl labelFirstCaption;
        private System.Windows.Forms.Panel panelFromSite;
        private DevExpress.XtraEditors.ComboBoxEdit comboEngineDig;
        private DevExpress.XtraEditors.LabelControl labelDigHelp;
        private DevExpress.XtraEditors.LabelControl labelDigWarning;
        private DevExpress.XtraEditors.LabelControl labelDigTip;
        private DevExpress.XtraEditors.SimpleButton btnDigStart;
        private DevExpress.XtraEditors.LabelControl labelDigKeyword;
        private DevExpress.XtraEditors.LabelControl labelDigSite;
        private DevExpress.XtraEditors.LookUpEdit lookUpDigKeyword;
        private DevExpress.XtraEditors.ComboBoxEdit comboSiteDig;
        private System.Windows.Forms.Panel panelBatch;
        private DevExpress.XtraEditors.ComboBoxEdit comboEngineBatch;
        private DevExpress.XtraEditors.LabelControl labelBatchNote;
        private DevExpress.XtraEditors.LabelControl labelBatchHelp;
        private DevExpress.XtraEditors.MemoEdit memoBatchKeywords;
        private DevExpress.XtraEditors.LabelControl labelBatchKeywords;
        private DevExpress.XtraEditors.LabelControl labelBatchKeyword;
        private DevExpress.XtraEditors.LabelControl labelBatchSite;
        private DevExpress.XtraEditors.SimpleButton btnBatchStart;
        private DevExpress.XtraEditors.ComboBoxEdit comboBatchKeyword;
        private DevExpress.XtraEditors.ComboBoxEdit comboSiteBatch;
        private System.Windows.Forms.Panel panelKeyword;
        private DevExpress.XtraEditors.ComboBoxEdit comboEngineUrl;
        private DevExpress.XtraEditors.CheckEdit checkUrlOption4;
        private DevExpress.XtraEditors.CheckEdit checkUrlOption3;
        private DevExpress.XtraEditors.LabelControl labelUrlTip;
        private DevExpress.XtraEditors.CheckEdit checkUrlOption1;
        private DevExpress.XtraEditors.CheckEdit checkUrlOption2;
        private DevExpress.XtraEditors.LabelControl labelUrlKeyword;
        private DevExpress.XtraEditors.SimpleButton btnUrlStart;
        private DevExpress.XtraEditors.TextEdit textUrl;
        private DevExpress.XtraEditors.LabelControl labelUrlOptions;
        private DevExpress.XtraEditors.LabelControl labelUrl;
        private DevExpress.XtraEditors.LabelControl labelUrlSite;
        private DevExpress.XtraEditors.LookUpEdit lookUpUrlKeyword;
        private DevExpress.XtraEditors.ComboBoxEdit comboSiteUrl;
        private System.Windows.Forms.Panel panelKeywordWait;
        private DevExpress.XtraEditors.LabelControl labelBatchProgress4;
        private DevExpress.XtraEditors.LabelControl labelBatchProgress3;
        private DevExpress.XtraEditors.ProgressBarControl progressBatch4;
        private DevExpress.XtraEditors.ProgressBarControl progressBatch3;
        private DevExpress.XtraEditors.LabelControl labelBatchProgressValue2;
        private DevExpress.XtraEditors.LabelControl labelBatchProgressValue1;
        private DevExpress.XtraEditors.ProgressBarControl progressBatch2;
        private DevExpress.XtraEditors.ProgressBarControl progressBatch1;
        private DevExpress.XtraEditors.LabelControl labelBatchProgress2;
        private DevExpress.XtraEditors.LabelControl labelBatchProgress1;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumnKeyword;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumnCount;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Label labelPageSeparator;
        private DevExpress.XtraEditors.LabelControl labelResultKeyword;
        private DevExpress.XtraEditors.LabelControl labelResultKeywordValue;
        private DevExpress.XtraEditors.LabelControl labelResultSummary;
        private DevExpress.XtraEditors.ProgressBarControl progressResult;
        private DevExpress.XtraEditors.LabelControl labelResultHelp;
        private DevExpress.XtraEditors.LabelControl labelPageSize;
        private DevExpress.XtraEditors.CheckEdit checkSelectAll;
        private DevExpress.XtraEditors.SimpleButton btnResultTop1;
        private DevExpress.XtraEditors.SimpleButton btnResultTop2;
        private DevExpress.XtraEditors.LabelControl labelPageCount;
        private DevExpress.XtraEditors.ComboBoxEdit comboPage;
        private DevExpress.XtraEditors.LabelControl labelPage;
        private DevExpress.XtraEditors.SimpleButton btnResultBottom2;
        private DevExpress.XtraEditors.SimpleButton btnResultBottom1;
        private DevExpress.XtraEditors.TextEdit textPageSize;
        private DevExpress.XtraEditors.LabelControl labelResultCount;
        private System.Windows.Forms.Panel panelResult;
        private DevExpress.XtraEditors.LabelControl labelResultWarning;
        private DevExpress.XtraEditors.LabelControl labelResultTip;
        private DevExpress.XtraEditors.PanelControl panelIndependent;
        private DevExpress.XtraEditors.ComboBoxEdit comboEngineSingle;
        private DevExpress.XtraEditors.RadioGroup radioSingleSource;
        private DevExpress.XtraEditors.LabelControl labelSingleTip;
        private DevExpress.XtraEditors.LabelControl labelSingleKeyword;
        private DevExpress.XtraEditors.LabelControl labelSingleUrl;
        private DevExpress.XtraEditors.LabelControl labelSingleSite;
        private DevExpress.XtraEditors.SimpleButton btnSingleStart;
        private DevExpress.XtraEditors.TextEdit textSingleUrl;
        private DevExpress.XtraEditors.ComboBoxEdit comboSingleKeyword;
        private DevExpress.XtraEditors.PanelControl panelBatchCache;
        private DevExpress.XtraEditors.ComboBoxEdit comboEngineMulti;
        private DevExpress.XtraEditors.LabelControl labelMultiWarning;
        private DevExpress.XtraEditors.SimpleButton btnMultiStart;
        private DevExpress.XtraEditors.ComboBoxEdit comboMultiKeyword;
        private DevExpress.XtraEditors.MemoEdit memoMultiUrls;
        private DevExpress.XtraEditors.LabelControl labelMultiUrls;
        private DevExpress.XtraEditors.LabelControl labelMultiSite;
        private DevExpress.XtraEditors.RadioGroup radioMultiSource;
        private DevExpress.XtraEditors.LabelControl labelMultiKeyword;
        private DevExpress.XtraEditors.PanelControl panelBatchCacheImport;
        private DevExpress.XtraEditors.LabelControl labelFileWarning;
        private DevExpress.XtraEditors.LabelControl labelFileKeywordTip;
        private DevExpress.XtraEditors.SimpleButton btnFileStart;
        private DevExpress.XtraEditors.SimpleButton btnBrowseFile;
        private DevExpress.XtraEditors.TextEdit textFilePath;
        private DevExpress.XtraEditors.LabelControl labelFilePath;
        private DevExpress.XtraEditors.LabelControl labelFileKeyword;
        private DevExpress.XtraEditors.LabelControl labelFileSite;
        private DevExpress.XtraEditors.RadioGroup radioFileSource;
        private DevExpress.XtraEditors.HyperLinkEdit linkFileKeyword;

        // The names the other pieces give these controls (.2 is another layout's, .3/.4/.6 the obfuscated ones).
        private DevExpress.XtraEditors.ComboBoxEdit cmbIndustryEngine => comboSiteDig;
        private DevExpress.XtraEditors.ComboBoxEdit cmbIndustryMode => comboEngineDig;
        private DevExpress.XtraEditors.ComboBoxEdit cmbRegionEngine => comboSiteBatch;
        private DevExpress.XtraEditors.ComboBoxEdit cmbRegionMode => comboEngineBatch;
        private DevExpress.XtraEditors.ComboBoxEdit cmbEngine3 => comboSiteRelated;
        private DevExpress.XtraEditors.ComboBoxEdit cmbEngine4 => comboSiteUrl;
        private DevExpress.XtraEditors.ComboBoxEdit cmbImportMode1 => comboEngineSingle;
        private DevExpress.XtraEditors.ComboBoxEdit cmbImportMode2 => comboEngineMulti;
        private DevExpress.XtraEditors.ComboBoxEdit cmbSiteUrl => comboSingleKeyword;
        private DevExpress.XtraEditors.ComboBoxEdit cmbRegionSiteUrl => comboBatchKeyword;
        private DevExpress.XtraEditors.ComboBoxEdit cmbCacheSiteUrl => comboMultiKeyword;
        private DevExpress.XtraEditors.LookUpEdit lueIndustryKeyword => lookUpDigKeyword;
        private DevExpress.XtraEditors.LookUpEdit lueWebUrl => lookUpRelatedKeyword;
        private DevExpress.XtraEditors.MemoEdit memoRegionKeywords => memoBatchKeywords;
        private DevExpress.XtraEditors.CheckEdit chkSource1 => checkRelatedOption1;
        private DevExpress.XtraEditors.CheckEdit chkSource2 => checkRelatedOption2;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1 => progressFirst;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl2 => progressSecond;
        private DevExpress.XtraEditors.LabelControl lblDigTarget => labelResultKeywordValue;
        private System.Windows.Forms.BindingSource urlInfoBindingSource => bindingSourceKeywordList;
        private DevExpress.XtraEditors.SimpleButton btnAdmin => btnResultBottom2;
        private DevExpress.XtraEditors.LookUpEdit txtAutoDigSite => lookUpRelatedKeyword;
        private DevExpress.XtraEditors.CheckEdit checkBox4 => checkRelatedOption1;
        private DevExpress.XtraEditors.CheckEdit checkBox5 => checkRelatedOption2;
        private DevExpress.XtraEditors.ComboBoxEdit cboFromSiteTitle => comboSiteRelated;
        private DevExpress.XtraEditors.ComboBoxEdit cboFromSiteDevice => comboEngineRelated;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl3 => progressFirst;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl4 => progressSecond;
        private DevExpress.XtraEditors.LookUpEdit txtKeywordSite => lookUpUrlKeyword;
        private DevExpress.XtraEditors.ComboBoxEdit cboKeywordSite => comboSiteUrl;
        private DevExpress.XtraEditors.ComboBoxEdit cboSearchEngine2 => comboEngineUrl;
        private DevExpress.XtraEditors.TextEdit txtKeyword => textUrl;
        private DevExpress.XtraEditors.CheckEdit chkKeywordSogou => checkUrlOption1;
        private DevExpress.XtraEditors.CheckEdit chkKeywordBaidu => checkUrlOption2;
        private DevExpress.XtraEditors.CheckEdit chkKeywordAizhan => checkUrlOption3;
        private DevExpress.XtraEditors.CheckEdit chkKeywordChinaz => checkUrlOption4;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl5 => progressBatch1;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl6 => progressBatch3;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl7 => progressBatch4;
        private DevExpress.XtraEditors.CheckEdit checkBox1 => checkSelectAll;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDevice => colFirstValue;
        private System.Windows.Forms.Label lbtotal => labelStatus;
        private DevExpress.XtraGrid.GridControl gYxd8PZp9B => gridControlKeywords;
        private System.Windows.Forms.BindingSource KYLhhcLx6q => bindingSourceKeywords;
        private DevExpress.XtraGrid.Views.Grid.GridView TlEdZhwyOI => gridViewKeywords;
        private DevExpress.XtraGrid.Columns.GridColumn uWadQIgoOy => colCheck;
        private DevExpress.XtraGrid.Columns.GridColumn L8adBZvaD4 => colDetailCheck;
        private DevExpress.XtraGrid.Columns.GridColumn odhh3HO5oQ => colKeyword;
        private DevExpress.XtraGrid.Columns.GridColumn uArdvQTX9b => colLinkValue;
        private DevExpress.XtraGrid.Columns.GridColumn kl4dlX6iMu => colFirstValue;
        private DevExpress.XtraGrid.Columns.GridColumn jK8d6cufGs => colDetailValue;
        private DevExpress.XtraGrid.Columns.GridColumn qTmhZApQRQ => colSecondValue;
        private DevExpress.XtraGrid.Columns.GridColumn dyhd9tpaxj => colFirstValue;
        private DevExpress.XtraGrid.Columns.GridColumn EvTdGEYkJX => colCount;
        private DevExpress.XtraEditors.ComboBoxEdit TNpdKcNUft => comboSingleKeyword;
        private DevExpress.XtraEditors.ComboBoxEdit a7vda8waoq => comboSingleKeyword;
        private DevExpress.XtraEditors.ComboBoxEdit Ifjh9Mg3Op => comboSingleKeyword;
        private DevExpress.XtraEditors.TextEdit NJGd4iAmVc => textSingleUrl;
        private DevExpress.XtraEditors.ComboBoxEdit jDwh4tcPOh => comboEngineSingle;
        private DevExpress.XtraEditors.ComboBoxEdit tQfdDXLLKS => comboBatchKeyword;
        private DevExpress.XtraEditors.ComboBoxEdit TCGhi7lQFf => comboMultiKeyword;
        private DevExpress.XtraEditors.MemoEdit Xw9hxhcaQO => memoMultiUrls;
        private DevExpress.XtraEditors.ComboBoxEdit hlGhnuaNrB => comboEngineMulti;
        private DevExpress.XtraEditors.TextEdit hLWhJZGXer => textFilePath;
        private DevExpress.XtraEditors.ComboBoxEdit EJYhvmENQq => comboSiteDig;
        private DevExpress.XtraEditors.ComboBoxEdit xvchS2VIHi => comboEngineDig;
        private DevExpress.XtraEditors.ComboBoxEdit tdehoQ2goL => comboSiteBatch;
        private DevExpress.XtraEditors.ComboBoxEdit NCRhmPWRuA => comboEngineBatch;
        private DevExpress.XtraEditors.ComboBoxEdit sjbhIXL1j2 => comboSiteRelated;
        private DevExpress.XtraEditors.ComboBoxEdit QmnherZYV9 => comboEngineRelated;
        private DevExpress.XtraEditors.ComboBoxEdit X7QhafRpeL => comboSiteUrl;
        private DevExpress.XtraEditors.ComboBoxEdit DnDh1De4mQ => comboEngineUrl;
        private DevExpress.XtraEditors.ProgressBarControl H6dFC8ARxG => progressFirst;
        private DevExpress.XtraEditors.ProgressBarControl EbWF5NOVUT => progressSecond;
        private DevExpress.XtraEditors.ProgressBarControl fKqdOkp94W => progressBatch1;
        private DevExpress.XtraEditors.ProgressBarControl EO9dMOBq5j => progressBatch2;
        private DevExpress.XtraEditors.ProgressBarControl Pb8dCF4ZLC => progressBatch3;
        private DevExpress.XtraEditors.ProgressBarControl lsndTK8DyX => progressBatch4;
        private DevExpress.XtraEditors.LabelControl oGsdXa6XcE => labelResultKeywordValue;
        private DevExpress.XtraEditors.LabelControl QxldiwO181 => labelResultCount;
        private DevExpress.XtraEditors.LabelControl KhPdpa58Vp => labelResultSummary;
        private DevExpress.XtraEditors.LabelControl rQ2dPZmVvC => labelResultTip;
        private System.Windows.Forms.Label v3udJE5eHW => labelPageSeparator;
        private DevExpress.XtraEditors.ProgressBarControl ykqduAKpJ9 => progressResult;
        private DevExpress.XtraEditors.CheckEdit ODXdcELjpy => checkSelectAll;
        private DevExpress.XtraEditors.TextEdit fDZdhy93Li => textPageSize;
        private DevExpress.XtraEditors.ComboBoxEdit Pd6dqfiRC8 => comboPage;
        private DevExpress.XtraEditors.SimpleButton KCtdkNPUfS => btnResultTop1;
        private DevExpress.XtraEditors.SimpleButton xhEdHCdMdk => btnResultTop2;
        private DevExpress.XtraEditors.SimpleButton cY7dRINZMg => btnResultBottom2;
        private DevExpress.XtraEditors.SimpleButton WS9h8oRMbL => btnResultBottom1;
        private System.ComponentModel.IContainer aT0FqyXK78 => components;

        // The run's state: the total, finished and ranked counts (.2 calls them stepAllAmount,
        // stepAmount and successAmount), the keywords gathered for a run, and the current mission.
        private int BIOFYEXGcy;
        private int iuZFlwkODR;
        private int nUUFGy81NN;
        private int stepAllAmount { get => BIOFYEXGcy; set => BIOFYEXGcy = value; }
        private int stepAmount { get => iuZFlwkODR; set => iuZFlwkODR = value; }
        private int successAmount { get => nUUFGy81NN; set => nUUFGy81NN = value; }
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
                cmbIndustryEngine.Properties.Items.Add(item.Text);
                cmbRegionEngine.Properties.Items.Add(item.Text);
                cmbEngine3.Properties.Items.Add(item.Text);
                cmbEngine4.Properties.Items.Add(item.Text);
            }
            // The handlers are attached before the SelectedIndex = 0 assignment below, so the
            // initial selection is raised through cbxSearchType_SelectedIndexChanged just like a
            // user choice.
            cmbIndustryEngine.SelectedIndexChanged += cbxSearchType_SelectedIndexChanged;
            cmbRegionEngine.SelectedIndexChanged += cbxSearchType_SelectedIndexChanged;
            cmbEngine3.SelectedIndexChanged += cbxSearchType_SelectedIndexChanged;
            cmbEngine4.SelectedIndexChanged += cbxSearchType_SelectedIndexChanged;

            // The import-mode handlers are attached only for free users; for other levels,
            // changing cmbImportMode1 or cmbImportMode2 triggers nothing from this control.
            if (BaseConfig.UserInfo.UserLevel == Common.UserLevel.免费用户)
            {
                cmbImportMode1.SelectedIndexChanged += ddlSearchCity_SelectedIndexChanged;
                cmbImportMode2.SelectedIndexChanged += ddlSearchCity_SelectedIndexChanged;
            }
            // Chained assignment: all four engine boxes start on the first engine in
            // BaseConfig.SearchEngineList.
            cmbIndustryEngine.SelectedIndex = cmbRegionEngine.SelectedIndex = cmbEngine3.SelectedIndex = cmbEngine4.SelectedIndex = 0;

            //所有面板铺满
            panelBatchCacheImport.Dock = DockStyle.Fill;
            // All panels share the whole client area and are stacked on top of each other, so
            // visibility alone decides which one the user sees.
            panelFromSite.Dock = panelBatch.Dock = panelFromWeb.Dock = panelFromWebWait.Dock = panelKeyword.Dock = panelKeywordWait.Dock = panelResult.Dock = panelIndependent.Dock = panelBatchCache.Dock = DockStyle.Fill;

            //默认不显示任何panel
            panelFromSite.Visible = panelBatch.Visible = panelFromWeb.Visible = panelFromWebWait.Visible = panelKeyword.Visible = panelKeywordWait.Visible = panelResult.Visible = panelIndependent.Visible = panelBatchCache.Visible = panelBatchCacheImport.Visible = false;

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
        private Mission Engines()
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
            var rows = KYLhhcLx6q.DataSource as List<DataType.Send_Keywords.Model>;
            nUUFGy81NN = rows == null ? 0 : rows.FindAll(it => it.Ranking > 0).Count;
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
            cmbEngine3.SelectedIndex = 0;
            cboFromSiteDevice.SelectedIndex = 0;
        }

        /// <summary>A click in a site box opens its list.</summary>
        private void keywordEdit_Click(object sender, EventArgs e)
        {
            (sender as PopupBaseEdit)?.ShowPopup();
        }

        /// <summary>A click in the keyword list clears the hint, as the batch start does.</summary>
        private void memoBatchKeywords_Click(object sender, EventArgs e)
        {
            if (memoRegionKeywords.Text.Contains("每行输入一个"))
            {
                memoRegionKeywords.Text = "";
                memoRegionKeywords.ForeColor = Color.Black;
            }
        }

        /// <summary>Shows the format the file import (button4_Click) reads.</summary>
        private void linkFileKeyword_Click(object sender, EventArgs e)
        {
            ShowToolTip(linkFileKeyword, "文本文件(*.txt)，每行一个“关键词,网址”，逗号或Tab分隔", 5000, "工具提示");
        }

        #endregion

    }
}

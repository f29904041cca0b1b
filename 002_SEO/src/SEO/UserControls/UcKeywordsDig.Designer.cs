/*
 * Builds every control on the keyword research screen: the task panels, the progress panels and a
 * result grid whose main and detail views share click and row-indicator handlers.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Text;
using SEO.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils;
using log4net;
using log4net.Appender;

namespace SEO.UserControls
{
    public partial class UcKeywordsDig : BaseClientControl
    {
        /// <summary>
        /// Each editor and panel is put on hold before its properties are set and released at the
        /// end, so nothing recalculates layout partway through setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcKeywordsDig));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gridViewDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDetailCheck = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colDetailKeyword = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.colDetailCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDetailRank = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDetailLink = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControlKeywords = new DevExpress.XtraGrid.GridControl();
            this.bindingSourceKeywords = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewKeywords = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCheck = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKeyword = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExtra = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLinkUrl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRank = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMobileRank = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHiddenLink = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.panelFromWeb = new System.Windows.Forms.Panel();
            this.comboFromWebDevice = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboFromWebEngine = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelFromWebTip = new DevExpress.XtraEditors.LabelControl();
            this.checkFromWebAizhan = new DevExpress.XtraEditors.CheckEdit();
            this.checkFromWebChinaz = new DevExpress.XtraEditors.CheckEdit();
            this.btnFromWebStart = new DevExpress.XtraEditors.SimpleButton();
            this.labelFromWebSources = new DevExpress.XtraEditors.LabelControl();
            this.labelFromWebUrl = new DevExpress.XtraEditors.LabelControl();
            this.labelFromWebEngine = new DevExpress.XtraEditors.LabelControl();
            this.lookUpFromWebUrl = new DevExpress.XtraEditors.LookUpEdit();
            this.bindingSourceUrlInfo = new System.Windows.Forms.BindingSource(this.components);
            this.panelFromWebWait = new System.Windows.Forms.Panel();
            this.progressFromWebChinaz = new DevExpress.XtraEditors.ProgressBarControl();
            this.progressFromWebAizhan = new DevExpress.XtraEditors.ProgressBarControl();
            this.labelFromWebChinazProgress = new DevExpress.XtraEditors.LabelControl();
            this.labelFromWebAizhanProgress = new DevExpress.XtraEditors.LabelControl();
            this.labelFromWebChinaz = new DevExpress.XtraEditors.LabelControl();
            this.labelFromWebAizhan = new DevExpress.XtraEditors.LabelControl();
            this.panelFromSite = new System.Windows.Forms.Panel();
            this.comboFromSiteDevice = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelFromSiteHelp = new DevExpress.XtraEditors.LabelControl();
            this.labelFromSiteWarning = new DevExpress.XtraEditors.LabelControl();
            this.labelFromSiteTip = new DevExpress.XtraEditors.LabelControl();
            this.btnFromSiteStart = new DevExpress.XtraEditors.SimpleButton();
            this.labelFromSiteUrl = new DevExpress.XtraEditors.LabelControl();
            this.labelFromSiteEngine = new DevExpress.XtraEditors.LabelControl();
            this.lookUpFromSiteUrl = new DevExpress.XtraEditors.LookUpEdit();
            this.comboFromSiteEngine = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelBatch = new System.Windows.Forms.Panel();
            this.comboBatchDevice = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelBatchNote = new DevExpress.XtraEditors.LabelControl();
            this.labelBatchHelp = new DevExpress.XtraEditors.LabelControl();
            this.memoBatchKeywords = new DevExpress.XtraEditors.MemoEdit();
            this.labelBatchKeywords = new DevExpress.XtraEditors.LabelControl();
            this.labelBatchUrl = new DevExpress.XtraEditors.LabelControl();
            this.labelBatchEngine = new DevExpress.XtraEditors.LabelControl();
            this.btnBatchStart = new DevExpress.XtraEditors.SimpleButton();
            this.comboBatchUrl = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBatchEngine = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelKeyword = new System.Windows.Forms.Panel();
            this.comboKeywordDevice = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkKeywordChinaz = new DevExpress.XtraEditors.CheckEdit();
            this.checkKeywordAizhan = new DevExpress.XtraEditors.CheckEdit();
            this.labelKeywordTip = new DevExpress.XtraEditors.LabelControl();
            this.checkKeywordSogou = new DevExpress.XtraEditors.CheckEdit();
            this.checkKeywordBaidu = new DevExpress.XtraEditors.CheckEdit();
            this.labelKeywordUrl = new DevExpress.XtraEditors.LabelControl();
            this.btnKeywordStart = new DevExpress.XtraEditors.SimpleButton();
            this.textKeywordSeed = new DevExpress.XtraEditors.TextEdit();
            this.labelKeywordSources = new DevExpress.XtraEditors.LabelControl();
            this.labelKeywordSeed = new DevExpress.XtraEditors.LabelControl();
            this.labelKeywordEngine = new DevExpress.XtraEditors.LabelControl();
            this.lookUpKeywordUrl = new DevExpress.XtraEditors.LookUpEdit();
            this.comboKeywordEngine = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelKeywordWait = new System.Windows.Forms.Panel();
            this.labelKeywordChinaz = new DevExpress.XtraEditors.LabelControl();
            this.labelKeywordAizhan = new DevExpress.XtraEditors.LabelControl();
            this.progressKeywordChinaz = new DevExpress.XtraEditors.ProgressBarControl();
            this.progressKeywordAizhan = new DevExpress.XtraEditors.ProgressBarControl();
            this.labelKeywordSogouProgress = new DevExpress.XtraEditors.LabelControl();
            this.labelKeywordBaiduProgress = new DevExpress.XtraEditors.LabelControl();
            this.progressKeywordSogou = new DevExpress.XtraEditors.ProgressBarControl();
            this.progressKeywordBaidu = new DevExpress.XtraEditors.ProgressBarControl();
            this.labelKeywordSogou = new DevExpress.XtraEditors.LabelControl();
            this.labelKeywordBaidu = new DevExpress.XtraEditors.LabelControl();
            this.dataGridViewLinkColumnKeyword = new System.Windows.Forms.DataGridViewLinkColumn();
            this.dataGridViewTextBoxColumnCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelStatus = new System.Windows.Forms.Label();
            this.labelCost = new System.Windows.Forms.Label();
            this.labelResultTargetCaption = new DevExpress.XtraEditors.LabelControl();
            this.labelResultTarget = new DevExpress.XtraEditors.LabelControl();
            this.labelResultSummary = new DevExpress.XtraEditors.LabelControl();
            this.progressResult = new DevExpress.XtraEditors.ProgressBarControl();
            this.labelResultHelp = new DevExpress.XtraEditors.LabelControl();
            this.labelDays = new DevExpress.XtraEditors.LabelControl();
            this.checkSelectAll = new DevExpress.XtraEditors.CheckEdit();
            this.btnAddKeywords = new DevExpress.XtraEditors.SimpleButton();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.labelCostCaption = new DevExpress.XtraEditors.LabelControl();
            this.comboDepth = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelDepth = new DevExpress.XtraEditors.LabelControl();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.btnPopularity = new DevExpress.XtraEditors.SimpleButton();
            this.textDays = new DevExpress.XtraEditors.TextEdit();
            this.labelResultMission = new DevExpress.XtraEditors.LabelControl();
            this.panelResult = new System.Windows.Forms.Panel();
            this.labelResultWarning = new DevExpress.XtraEditors.LabelControl();
            this.labelResultTip = new DevExpress.XtraEditors.LabelControl();
            this.panelIndependent = new DevExpress.XtraEditors.PanelControl();
            this.comboIndependentDevice = new DevExpress.XtraEditors.ComboBoxEdit();
            this.radioIndependentEngine = new DevExpress.XtraEditors.RadioGroup();
            this.labelIndependentTip = new DevExpress.XtraEditors.LabelControl();
            this.labelIndependentUrl = new DevExpress.XtraEditors.LabelControl();
            this.labelIndependentKeyword = new DevExpress.XtraEditors.LabelControl();
            this.labelIndependentEngine = new DevExpress.XtraEditors.LabelControl();
            this.btnIndependentStart = new DevExpress.XtraEditors.SimpleButton();
            this.textIndependentKeyword = new DevExpress.XtraEditors.TextEdit();
            this.comboIndependentUrl = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelBatchCache = new DevExpress.XtraEditors.PanelControl();
            this.comboBatchCacheDevice = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelBatchCacheWarning = new DevExpress.XtraEditors.LabelControl();
            this.btnBatchCacheStart = new DevExpress.XtraEditors.SimpleButton();
            this.comboBatchCacheUrl = new DevExpress.XtraEditors.ComboBoxEdit();
            this.memoBatchCacheKeywords = new DevExpress.XtraEditors.MemoEdit();
            this.labelBatchCacheKeywords = new DevExpress.XtraEditors.LabelControl();
            this.labelBatchCacheEngine = new DevExpress.XtraEditors.LabelControl();
            this.radioBatchCacheEngine = new DevExpress.XtraEditors.RadioGroup();
            this.labelBatchCacheUrl = new DevExpress.XtraEditors.LabelControl();
            this.panelBatchCacheImport = new DevExpress.XtraEditors.PanelControl();
            this.labelBatchCacheImportWarning = new DevExpress.XtraEditors.LabelControl();
            this.labelBatchCacheImportFormatTip = new DevExpress.XtraEditors.LabelControl();
            this.btnBatchCacheImportStart = new DevExpress.XtraEditors.SimpleButton();
            this.btnBatchCacheImportBrowse = new DevExpress.XtraEditors.SimpleButton();
            this.textBatchCacheImportPath = new DevExpress.XtraEditors.TextEdit();
            this.labelBatchCacheImportPath = new DevExpress.XtraEditors.LabelControl();
            this.labelBatchCacheImportFormat = new DevExpress.XtraEditors.LabelControl();
            this.labelBatchCacheImportEngine = new DevExpress.XtraEditors.LabelControl();
            this.radioBatchCacheImportEngine = new DevExpress.XtraEditors.RadioGroup();
            this.linkBatchCacheImportFormat = new DevExpress.XtraEditors.HyperLinkEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlKeywords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceKeywords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKeywords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit2)).BeginInit();
            this.panelFromWeb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboFromWebDevice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboFromWebEngine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkFromWebAizhan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkFromWebChinaz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpFromWebUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceUrlInfo)).BeginInit();
            this.panelFromWebWait.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressFromWebChinaz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressFromWebAizhan.Properties)).BeginInit();
            this.panelFromSite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboFromSiteDevice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpFromSiteUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboFromSiteEngine.Properties)).BeginInit();
            this.panelBatch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBatchDevice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoBatchKeywords.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBatchUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBatchEngine.Properties)).BeginInit();
            this.panelKeyword.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboKeywordDevice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkKeywordChinaz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkKeywordAizhan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkKeywordSogou.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkKeywordBaidu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textKeywordSeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpKeywordUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboKeywordEngine.Properties)).BeginInit();
            this.panelKeywordWait.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressKeywordChinaz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressKeywordAizhan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressKeywordSogou.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressKeywordBaidu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressResult.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSelectAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDepth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDays.Properties)).BeginInit();
            this.panelResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelIndependent)).BeginInit();
            this.panelIndependent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboIndependentDevice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioIndependentEngine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textIndependentKeyword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboIndependentUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBatchCache)).BeginInit();
            this.panelBatchCache.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBatchCacheDevice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBatchCacheUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoBatchCacheKeywords.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioBatchCacheEngine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBatchCacheImport)).BeginInit();
            this.panelBatchCacheImport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBatchCacheImportPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioBatchCacheImportEngine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkBatchCacheImportFormat.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridViewDetail
            // 
            this.gridViewDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDetailCheck,
            this.colDetailKeyword,
            this.colDetailCount,
            this.colDetailRank,
            this.colDetailLink});
            this.gridViewDetail.GridControl = this.gridControlKeywords;
            this.gridViewDetail.IndicatorWidth = 40;
            this.gridViewDetail.Name = "";
            this.gridViewDetail.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewDetail.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewDetail.OptionsCustomization.AllowFilter = false;
            this.gridViewDetail.OptionsMenu.EnableColumnMenu = false;
            this.gridViewDetail.OptionsSelection.MultiSelect = true;
            this.gridViewDetail.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewDetail.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewDetail.OptionsView.ShowGroupPanel = false;
            this.gridViewDetail.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gridView_RowCellClick);
            this.gridViewDetail.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView_CustomDrawRowIndicator);
            this.gridViewDetail.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView_CellValueChanged);
            // 
            // colDetailCheck
            // 
            this.colDetailCheck.Caption = "";
            this.colDetailCheck.ColumnEdit = this.repositoryItemCheckEdit1;
            this.colDetailCheck.FieldName = "";
            this.colDetailCheck.MaxWidth = 35;
            this.colDetailCheck.MinWidth = 35;
            this.colDetailCheck.Name = "";
            this.colDetailCheck.OptionsColumn.AllowMove = false;
            this.colDetailCheck.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colDetailCheck.Visible = true;
            this.colDetailCheck.VisibleIndex = 0;
            this.colDetailCheck.Width = 35;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "";
            // 
            // colDetailKeyword
            // 
            this.colDetailKeyword.Caption = "";
            this.colDetailKeyword.ColumnEdit = this.repositoryItemHyperLinkEdit1;
            this.colDetailKeyword.FieldName = "";
            this.colDetailKeyword.Name = "";
            this.colDetailKeyword.OptionsColumn.AllowEdit = false;
            this.colDetailKeyword.Visible = true;
            this.colDetailKeyword.VisibleIndex = 1;
            this.colDetailKeyword.Width = 135;
            // 
            // repositoryItemHyperLinkEdit1
            // 
            this.repositoryItemHyperLinkEdit1.AutoHeight = false;
            this.repositoryItemHyperLinkEdit1.Name = "";
            // 
            // colDetailCount
            // 
            this.colDetailCount.AppearanceCell.Options.UseTextOptions = true;
            this.colDetailCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colDetailCount.Caption = "";
            this.colDetailCount.FieldName = "";
            this.colDetailCount.Name = "";
            this.colDetailCount.OptionsColumn.AllowEdit = false;
            this.colDetailCount.Visible = true;
            this.colDetailCount.VisibleIndex = 2;
            this.colDetailCount.Width = 69;
            // 
            // colDetailRank
            // 
            this.colDetailRank.Caption = "";
            this.colDetailRank.FieldName = "";
            this.colDetailRank.Name = "";
            this.colDetailRank.OptionsColumn.AllowEdit = false;
            this.colDetailRank.Visible = true;
            this.colDetailRank.VisibleIndex = 3;
            this.colDetailRank.Width = 150;
            // 
            // colDetailLink
            // 
            this.colDetailLink.Caption = "";
            this.colDetailLink.ColumnEdit = this.repositoryItemHyperLinkEdit1;
            this.colDetailLink.FieldName = "";
            this.colDetailLink.Name = "";
            this.colDetailLink.OptionsColumn.AllowEdit = false;
            this.colDetailLink.Visible = true;
            this.colDetailLink.VisibleIndex = 4;
            this.colDetailLink.Width = 164;
            // 
            // gridControlKeywords
            // 
            this.gridControlKeywords.DataSource = this.bindingSourceKeywords;
            gridLevelNode1.LevelTemplate = this.gridViewDetail;
            gridLevelNode1.RelationName = "";
            this.gridControlKeywords.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControlKeywords.Location = new System.Drawing.Point(32, 73);
            this.gridControlKeywords.MainView = this.gridViewKeywords;
            this.gridControlKeywords.Name = "";
            this.gridControlKeywords.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHyperLinkEdit2});
            this.gridControlKeywords.Size = new System.Drawing.Size(595, 260);
            this.gridControlKeywords.TabIndex = 55;
            this.gridControlKeywords.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewKeywords,
            this.gridViewDetail});
            // 
            // gridViewKeywords
            // 
            this.gridViewKeywords.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCheck,
            this.colKeyword,
            this.colCount,
            this.colExtra,
            this.colLinkUrl,
            this.colRank,
            this.colMobileRank,
            this.colHiddenLink});
            this.gridViewKeywords.CustomizationFormBounds = new System.Drawing.Rectangle(404, 511, 216, 187);
            this.gridViewKeywords.GridControl = this.gridControlKeywords;
            this.gridViewKeywords.IndicatorWidth = 40;
            this.gridViewKeywords.Name = "";
            this.gridViewKeywords.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewKeywords.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewKeywords.OptionsCustomization.AllowFilter = false;
            this.gridViewKeywords.OptionsMenu.EnableColumnMenu = false;
            this.gridViewKeywords.OptionsSelection.MultiSelect = true;
            this.gridViewKeywords.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewKeywords.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewKeywords.OptionsView.ShowGroupPanel = false;
            this.gridViewKeywords.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gridView_RowCellClick);
            this.gridViewKeywords.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView_CustomDrawRowIndicator);
            this.gridViewKeywords.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView_CellValueChanged);
            // 
            // colCheck
            // 
            this.colCheck.Caption = "";
            this.colCheck.ColumnEdit = this.repositoryItemCheckEdit1;
            this.colCheck.FieldName = "";
            this.colCheck.MaxWidth = 35;
            this.colCheck.MinWidth = 35;
            this.colCheck.Name = "";
            this.colCheck.OptionsColumn.AllowMove = false;
            this.colCheck.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colCheck.OptionsFilter.AllowAutoFilter = false;
            this.colCheck.OptionsFilter.AllowFilter = false;
            this.colCheck.Visible = true;
            this.colCheck.VisibleIndex = 0;
            this.colCheck.Width = 35;
            // 
            // colKeyword
            // 
            this.colKeyword.Caption = "";
            this.colKeyword.ColumnEdit = this.repositoryItemHyperLinkEdit1;
            this.colKeyword.FieldName = "";
            this.colKeyword.Name = "";
            this.colKeyword.OptionsColumn.AllowEdit = false;
            this.colKeyword.OptionsColumn.ReadOnly = true;
            this.colKeyword.Visible = true;
            this.colKeyword.VisibleIndex = 1;
            this.colKeyword.Width = 158;
            // 
            // colCount
            // 
            this.colCount.AppearanceCell.Options.UseTextOptions = true;
            this.colCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colCount.Caption = "";
            this.colCount.FieldName = "";
            this.colCount.Name = "";
            this.colCount.OptionsColumn.AllowEdit = false;
            this.colCount.OptionsColumn.ReadOnly = true;
            this.colCount.Visible = true;
            this.colCount.VisibleIndex = 2;
            // 
            // colExtra
            // 
            this.colExtra.Caption = "";
            this.colExtra.FieldName = "";
            this.colExtra.Name = "";
            this.colExtra.OptionsColumn.AllowEdit = false;
            this.colExtra.Visible = true;
            this.colExtra.VisibleIndex = 6;
            this.colExtra.Width = 86;
            // 
            // colLinkUrl
            // 
            this.colLinkUrl.Caption = "";
            this.colLinkUrl.ColumnEdit = this.repositoryItemHyperLinkEdit1;
            this.colLinkUrl.FieldName = "";
            this.colLinkUrl.Name = "";
            this.colLinkUrl.OptionsColumn.AllowEdit = false;
            this.colLinkUrl.Visible = true;
            this.colLinkUrl.VisibleIndex = 5;
            this.colLinkUrl.Width = 42;
            // 
            // colRank
            // 
            this.colRank.Caption = "";
            this.colRank.FieldName = "";
            this.colRank.Name = "";
            this.colRank.OptionsColumn.AllowEdit = false;
            this.colRank.Visible = true;
            this.colRank.VisibleIndex = 3;
            this.colRank.Width = 53;
            // 
            // colMobileRank
            // 
            this.colMobileRank.Caption = "";
            this.colMobileRank.FieldName = "";
            this.colMobileRank.Name = "";
            this.colMobileRank.OptionsColumn.AllowEdit = false;
            this.colMobileRank.Visible = true;
            this.colMobileRank.VisibleIndex = 4;
            this.colMobileRank.Width = 41;
            // 
            // colHiddenLink
            // 
            this.colHiddenLink.Caption = "";
            this.colHiddenLink.ColumnEdit = this.repositoryItemHyperLinkEdit2;
            this.colHiddenLink.FieldName = "";
            this.colHiddenLink.Name = "";
            this.colHiddenLink.OptionsColumn.AllowEdit = false;
            this.colHiddenLink.Width = 63;
            // 
            // repositoryItemHyperLinkEdit2
            // 
            this.repositoryItemHyperLinkEdit2.AutoHeight = false;
            this.repositoryItemHyperLinkEdit2.Name = "";
            this.repositoryItemHyperLinkEdit2.NullText = "";
            // 
            // panelFromWeb
            // 
            this.panelFromWeb.Controls.Add(this.comboFromWebDevice);
            this.panelFromWeb.Controls.Add(this.comboFromWebEngine);
            this.panelFromWeb.Controls.Add(this.labelFromWebTip);
            this.panelFromWeb.Controls.Add(this.checkFromWebAizhan);
            this.panelFromWeb.Controls.Add(this.checkFromWebChinaz);
            this.panelFromWeb.Controls.Add(this.btnFromWebStart);
            this.panelFromWeb.Controls.Add(this.labelFromWebSources);
            this.panelFromWeb.Controls.Add(this.labelFromWebUrl);
            this.panelFromWeb.Controls.Add(this.labelFromWebEngine);
            this.panelFromWeb.Controls.Add(this.lookUpFromWebUrl);
            this.panelFromWeb.Location = new System.Drawing.Point(468, 21);
            this.panelFromWeb.Name = "";
            this.panelFromWeb.Size = new System.Drawing.Size(425, 141);
            this.panelFromWeb.TabIndex = 0;
            // 
            // comboFromWebDevice
            // 
            this.comboFromWebDevice.EditValue = "";
            this.comboFromWebDevice.Location = new System.Drawing.Point(196, 28);
            this.comboFromWebDevice.Name = "";
            this.comboFromWebDevice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboFromWebDevice.Properties.Items.AddRange(new object[] {
            "",
            ""});
            this.comboFromWebDevice.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboFromWebDevice.Size = new System.Drawing.Size(100, 21);
            this.comboFromWebDevice.TabIndex = 107;
            // 
            // comboFromWebEngine
            // 
            this.comboFromWebEngine.Location = new System.Drawing.Point(88, 28);
            this.comboFromWebEngine.Name = "";
            this.comboFromWebEngine.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.comboFromWebEngine.Properties.Appearance.Options.UseBackColor = true;
            this.comboFromWebEngine.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboFromWebEngine.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboFromWebEngine.Size = new System.Drawing.Size(87, 21);
            this.comboFromWebEngine.TabIndex = 41;
            // 
            // labelFromWebTip
            // 
            this.labelFromWebTip.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labelFromWebTip.Location = new System.Drawing.Point(84, 141);
            this.labelFromWebTip.Name = "";
            this.labelFromWebTip.Size = new System.Drawing.Size(420, 70);
            this.labelFromWebTip.TabIndex = 39;
            this.labelFromWebTip.Text = "";
            // 
            // checkFromWebAizhan
            // 
            this.checkFromWebAizhan.Location = new System.Drawing.Point(86, 101);
            this.checkFromWebAizhan.Name = "";
            this.checkFromWebAizhan.Properties.Caption = "";
            this.checkFromWebAizhan.Size = new System.Drawing.Size(84, 19);
            this.checkFromWebAizhan.TabIndex = 32;
            // 
            // checkFromWebChinaz
            // 
            this.checkFromWebChinaz.Location = new System.Drawing.Point(182, 101);
            this.checkFromWebChinaz.Name = "";
            this.checkFromWebChinaz.Properties.Caption = "";
            this.checkFromWebChinaz.Size = new System.Drawing.Size(84, 19);
            this.checkFromWebChinaz.TabIndex = 34;
            // 
            // btnFromWebStart
            // 
            this.btnFromWebStart.Location = new System.Drawing.Point(350, 232);
            this.btnFromWebStart.Name = "";
            this.btnFromWebStart.Size = new System.Drawing.Size(87, 23);
            this.btnFromWebStart.TabIndex = 11;
            this.btnFromWebStart.Text = "";
            this.btnFromWebStart.Click += new System.EventHandler(this.btnFromWebStart_Click);
            // 
            // labelFromWebSources
            // 
            this.labelFromWebSources.Location = new System.Drawing.Point(20, 103);
            this.labelFromWebSources.Name = "";
            this.labelFromWebSources.Size = new System.Drawing.Size(60, 14);
            this.labelFromWebSources.TabIndex = 38;
            this.labelFromWebSources.Text = "";
            // 
            // labelFromWebUrl
            // 
            this.labelFromWebUrl.Location = new System.Drawing.Point(44, 67);
            this.labelFromWebUrl.Name = "";
            this.labelFromWebUrl.Size = new System.Drawing.Size(36, 14);
            this.labelFromWebUrl.TabIndex = 37;
            this.labelFromWebUrl.Text = "";
            // 
            // labelFromWebEngine
            // 
            this.labelFromWebEngine.Location = new System.Drawing.Point(20, 31);
            this.labelFromWebEngine.Name = "";
            this.labelFromWebEngine.Size = new System.Drawing.Size(60, 14);
            this.labelFromWebEngine.TabIndex = 36;
            this.labelFromWebEngine.Text = "";
            // 
            // lookUpFromWebUrl
            // 
            this.lookUpFromWebUrl.Location = new System.Drawing.Point(86, 65);
            this.lookUpFromWebUrl.Name = "";
            this.lookUpFromWebUrl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lookUpFromWebUrl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpFromWebUrl.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("", "")});
            this.lookUpFromWebUrl.Properties.DataSource = this.bindingSourceUrlInfo;
            this.lookUpFromWebUrl.Properties.DisplayMember = "";
            this.lookUpFromWebUrl.Properties.NullText = "";
            this.lookUpFromWebUrl.Properties.NullValuePrompt = "";
            this.lookUpFromWebUrl.Properties.NullValuePromptShowForEmptyValue = true;
            this.lookUpFromWebUrl.Properties.ValueMember = "";
            this.lookUpFromWebUrl.Size = new System.Drawing.Size(351, 21);
            this.lookUpFromWebUrl.TabIndex = 31;
            this.lookUpFromWebUrl.Click += new System.EventHandler(this.siteUrl_Click);
            // 
            // panelFromWebWait
            // 
            this.panelFromWebWait.Controls.Add(this.progressFromWebChinaz);
            this.panelFromWebWait.Controls.Add(this.progressFromWebAizhan);
            this.panelFromWebWait.Controls.Add(this.labelFromWebChinazProgress);
            this.panelFromWebWait.Controls.Add(this.labelFromWebAizhanProgress);
            this.panelFromWebWait.Controls.Add(this.labelFromWebChinaz);
            this.panelFromWebWait.Controls.Add(this.labelFromWebAizhan);
            this.panelFromWebWait.Location = new System.Drawing.Point(940, 16);
            this.panelFromWebWait.Name = "";
            this.panelFromWebWait.Size = new System.Drawing.Size(534, 140);
            this.panelFromWebWait.TabIndex = 1;
            // 
            // progressFromWebChinaz
            // 
            this.progressFromWebChinaz.Location = new System.Drawing.Point(92, 69);
            this.progressFromWebChinaz.Name = "";
            this.progressFromWebChinaz.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.progressFromWebChinaz.Properties.Step = 1;
            this.progressFromWebChinaz.Size = new System.Drawing.Size(280, 27);
            this.progressFromWebChinaz.TabIndex = 41;
            // 
            // progressFromWebAizhan
            // 
            this.progressFromWebAizhan.Location = new System.Drawing.Point(91, 25);
            this.progressFromWebAizhan.Name = "";
            this.progressFromWebAizhan.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.progressFromWebAizhan.Properties.Step = 1;
            this.progressFromWebAizhan.Size = new System.Drawing.Size(280, 27);
            this.progressFromWebAizhan.TabIndex = 40;
            // 
            // labelFromWebChinazProgress
            // 
            this.labelFromWebChinazProgress.Location = new System.Drawing.Point(408, 75);
            this.labelFromWebChinazProgress.Name = "";
            this.labelFromWebChinazProgress.Size = new System.Drawing.Size(108, 14);
            this.labelFromWebChinazProgress.TabIndex = 39;
            this.labelFromWebChinazProgress.Text = "";
            // 
            // labelFromWebAizhanProgress
            // 
            this.labelFromWebAizhanProgress.Location = new System.Drawing.Point(408, 31);
            this.labelFromWebAizhanProgress.Name = "";
            this.labelFromWebAizhanProgress.Size = new System.Drawing.Size(72, 14);
            this.labelFromWebAizhanProgress.TabIndex = 38;
            this.labelFromWebAizhanProgress.Text = "";
            // 
            // labelFromWebChinaz
            // 
            this.labelFromWebChinaz.Location = new System.Drawing.Point(20, 75);
            this.labelFromWebChinaz.Name = "";
            this.labelFromWebChinaz.Size = new System.Drawing.Size(67, 14);
            this.labelFromWebChinaz.TabIndex = 37;
            this.labelFromWebChinaz.Text = "";
            // 
            // labelFromWebAizhan
            // 
            this.labelFromWebAizhan.Location = new System.Drawing.Point(20, 31);
            this.labelFromWebAizhan.Name = "";
            this.labelFromWebAizhan.Size = new System.Drawing.Size(68, 14);
            this.labelFromWebAizhan.TabIndex = 36;
            this.labelFromWebAizhan.Text = "";
            // 
            // panelFromSite
            // 
            this.panelFromSite.BackColor = System.Drawing.Color.Transparent;
            this.panelFromSite.Controls.Add(this.comboFromSiteDevice);
            this.panelFromSite.Controls.Add(this.labelFromSiteHelp);
            this.panelFromSite.Controls.Add(this.labelFromSiteWarning);
            this.panelFromSite.Controls.Add(this.labelFromSiteTip);
            this.panelFromSite.Controls.Add(this.btnFromSiteStart);
            this.panelFromSite.Controls.Add(this.labelFromSiteUrl);
            this.panelFromSite.Controls.Add(this.labelFromSiteEngine);
            this.panelFromSite.Controls.Add(this.lookUpFromSiteUrl);
            this.panelFromSite.Controls.Add(this.comboFromSiteEngine);
            this.panelFromSite.Location = new System.Drawing.Point(10, 14);
            this.panelFromSite.Name = "";
            this.panelFromSite.Size = new System.Drawing.Size(386, 148);
            this.panelFromSite.TabIndex = 13;
            // 
            // comboFromSiteDevice
            // 
            this.comboFromSiteDevice.EditValue = "";
            this.comboFromSiteDevice.Location = new System.Drawing.Point(196, 28);
            this.comboFromSiteDevice.Name = "";
            this.comboFromSiteDevice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboFromSiteDevice.Properties.Items.AddRange(new object[] {
            "",
            ""});
            this.comboFromSiteDevice.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboFromSiteDevice.Size = new System.Drawing.Size(100, 21);
            this.comboFromSiteDevice.TabIndex = 105;
            // 
            // labelFromSiteHelp
            // 
            this.labelFromSiteHelp.AllowHtmlString = true;
            this.labelFromSiteHelp.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelFromSiteHelp.Location = new System.Drawing.Point(458, 24);
            this.labelFromSiteHelp.Name = "";
            this.labelFromSiteHelp.Size = new System.Drawing.Size(484, 390);
            this.labelFromSiteHelp.TabIndex = 26;
            this.labelFromSiteHelp.Text = resources.GetString("");
            // 
            // labelFromSiteWarning
            // 
            this.labelFromSiteWarning.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelFromSiteWarning.Location = new System.Drawing.Point(59, 180);
            this.labelFromSiteWarning.Name = "";
            this.labelFromSiteWarning.Size = new System.Drawing.Size(240, 14);
            this.labelFromSiteWarning.TabIndex = 7;
            this.labelFromSiteWarning.Text = "";
            // 
            // labelFromSiteTip
            // 
            this.labelFromSiteTip.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labelFromSiteTip.Location = new System.Drawing.Point(59, 106);
            this.labelFromSiteTip.Name = "";
            this.labelFromSiteTip.Size = new System.Drawing.Size(378, 42);
            this.labelFromSiteTip.TabIndex = 6;
            this.labelFromSiteTip.Text = "";
            // 
            // btnFromSiteStart
            // 
            this.btnFromSiteStart.Location = new System.Drawing.Point(350, 235);
            this.btnFromSiteStart.Name = "";
            this.btnFromSiteStart.Size = new System.Drawing.Size(87, 23);
            this.btnFromSiteStart.TabIndex = 13;
            this.btnFromSiteStart.Text = "";
            this.btnFromSiteStart.Click += new System.EventHandler(this.btnFromSiteStart_Click);
            // 
            // labelFromSiteUrl
            // 
            this.labelFromSiteUrl.Location = new System.Drawing.Point(44, 67);
            this.labelFromSiteUrl.Name = "";
            this.labelFromSiteUrl.Size = new System.Drawing.Size(36, 14);
            this.labelFromSiteUrl.TabIndex = 23;
            this.labelFromSiteUrl.Text = "";
            // 
            // labelFromSiteEngine
            // 
            this.labelFromSiteEngine.Location = new System.Drawing.Point(20, 31);
            this.labelFromSiteEngine.Name = "";
            this.labelFromSiteEngine.Size = new System.Drawing.Size(60, 14);
            this.labelFromSiteEngine.TabIndex = 22;
            this.labelFromSiteEngine.Text = "";
            // 
            // lookUpFromSiteUrl
            // 
            this.lookUpFromSiteUrl.Location = new System.Drawing.Point(86, 65);
            this.lookUpFromSiteUrl.Name = "";
            this.lookUpFromSiteUrl.Properties.AutoHeight = false;
            this.lookUpFromSiteUrl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lookUpFromSiteUrl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpFromSiteUrl.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("", "")});
            this.lookUpFromSiteUrl.Properties.DataSource = this.bindingSourceUrlInfo;
            this.lookUpFromSiteUrl.Properties.DisplayMember = "";
            this.lookUpFromSiteUrl.Properties.NullText = "";
            this.lookUpFromSiteUrl.Properties.NullValuePrompt = "";
            this.lookUpFromSiteUrl.Properties.NullValuePromptShowForEmptyValue = true;
            this.lookUpFromSiteUrl.Properties.ValueMember = "";
            this.lookUpFromSiteUrl.Size = new System.Drawing.Size(351, 21);
            this.lookUpFromSiteUrl.TabIndex = 25;
            this.lookUpFromSiteUrl.Click += new System.EventHandler(this.siteUrl_Click);
            // 
            // comboFromSiteEngine
            // 
            this.comboFromSiteEngine.Location = new System.Drawing.Point(88, 28);
            this.comboFromSiteEngine.Name = "";
            this.comboFromSiteEngine.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.comboFromSiteEngine.Properties.Appearance.Options.UseBackColor = true;
            this.comboFromSiteEngine.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboFromSiteEngine.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboFromSiteEngine.Size = new System.Drawing.Size(87, 21);
            this.comboFromSiteEngine.TabIndex = 11;
            // 
            // panelBatch
            // 
            this.panelBatch.BackColor = System.Drawing.Color.Transparent;
            this.panelBatch.Controls.Add(this.comboBatchDevice);
            this.panelBatch.Controls.Add(this.labelBatchNote);
            this.panelBatch.Controls.Add(this.labelBatchHelp);
            this.panelBatch.Controls.Add(this.memoBatchKeywords);
            this.panelBatch.Controls.Add(this.labelBatchKeywords);
            this.panelBatch.Controls.Add(this.labelBatchUrl);
            this.panelBatch.Controls.Add(this.labelBatchEngine);
            this.panelBatch.Controls.Add(this.btnBatchStart);
            this.panelBatch.Controls.Add(this.comboBatchUrl);
            this.panelBatch.Controls.Add(this.comboBatchEngine);
            this.panelBatch.Location = new System.Drawing.Point(10, 201);
            this.panelBatch.Name = "";
            this.panelBatch.Size = new System.Drawing.Size(500, 134);
            this.panelBatch.TabIndex = 14;
            // 
            // comboBatchDevice
            // 
            this.comboBatchDevice.EditValue = "";
            this.comboBatchDevice.Location = new System.Drawing.Point(196, 28);
            this.comboBatchDevice.Name = "";
            this.comboBatchDevice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBatchDevice.Properties.Items.AddRange(new object[] {
            "",
            ""});
            this.comboBatchDevice.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBatchDevice.Size = new System.Drawing.Size(100, 21);
            this.comboBatchDevice.TabIndex = 106;
            // 
            // labelBatchNote
            // 
            this.labelBatchNote.Location = new System.Drawing.Point(86, 247);
            this.labelBatchNote.Name = "";
            this.labelBatchNote.Size = new System.Drawing.Size(182, 14);
            this.labelBatchNote.TabIndex = 104;
            this.labelBatchNote.Text = "";
            // 
            // labelBatchHelp
            // 
            this.labelBatchHelp.AllowHtmlString = true;
            this.labelBatchHelp.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelBatchHelp.Location = new System.Drawing.Point(458, 24);
            this.labelBatchHelp.Name = "";
            this.labelBatchHelp.Size = new System.Drawing.Size(426, 255);
            this.labelBatchHelp.TabIndex = 102;
            this.labelBatchHelp.Text = resources.GetString("");
            // 
            // memoBatchKeywords
            // 
            this.memoBatchKeywords.EditValue = "";
            this.memoBatchKeywords.Location = new System.Drawing.Point(86, 102);
            this.memoBatchKeywords.Name = "";
            this.memoBatchKeywords.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.memoBatchKeywords.Properties.Appearance.Options.UseForeColor = true;
            this.memoBatchKeywords.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.memoBatchKeywords.Properties.NullValuePrompt = "";
            this.memoBatchKeywords.Properties.NullValuePromptShowForEmptyValue = true;
            this.memoBatchKeywords.Size = new System.Drawing.Size(351, 137);
            this.memoBatchKeywords.TabIndex = 23;
            this.memoBatchKeywords.Click += new System.EventHandler(this.memoBatchKeywords_Click);
            // 
            // labelBatchKeywords
            // 
            this.labelBatchKeywords.Location = new System.Drawing.Point(32, 103);
            this.labelBatchKeywords.Name = "";
            this.labelBatchKeywords.Size = new System.Drawing.Size(48, 14);
            this.labelBatchKeywords.TabIndex = 101;
            this.labelBatchKeywords.Text = "";
            // 
            // labelBatchUrl
            // 
            this.labelBatchUrl.Location = new System.Drawing.Point(44, 67);
            this.labelBatchUrl.Name = "";
            this.labelBatchUrl.Size = new System.Drawing.Size(36, 14);
            this.labelBatchUrl.TabIndex = 26;
            this.labelBatchUrl.Text = "";
            // 
            // labelBatchEngine
            // 
            this.labelBatchEngine.Location = new System.Drawing.Point(20, 31);
            this.labelBatchEngine.Name = "";
            this.labelBatchEngine.Size = new System.Drawing.Size(60, 14);
            this.labelBatchEngine.TabIndex = 25;
            this.labelBatchEngine.Text = "";
            // 
            // btnBatchStart
            // 
            this.btnBatchStart.Location = new System.Drawing.Point(350, 245);
            this.btnBatchStart.Name = "";
            this.btnBatchStart.Size = new System.Drawing.Size(87, 23);
            this.btnBatchStart.TabIndex = 24;
            this.btnBatchStart.Text = "";
            this.btnBatchStart.Click += new System.EventHandler(this.btnBatchStart_Click);
            // 
            // comboBatchUrl
            // 
            this.comboBatchUrl.Location = new System.Drawing.Point(86, 65);
            this.comboBatchUrl.Name = "";
            this.comboBatchUrl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.comboBatchUrl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBatchUrl.Properties.NullValuePrompt = "";
            this.comboBatchUrl.Properties.NullValuePromptShowForEmptyValue = true;
            this.comboBatchUrl.Size = new System.Drawing.Size(351, 21);
            this.comboBatchUrl.TabIndex = 22;
            this.comboBatchUrl.Click += new System.EventHandler(this.siteUrl_Click);
            this.comboBatchUrl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.siteUrl_KeyPress);
            // 
            // comboBatchEngine
            // 
            this.comboBatchEngine.Location = new System.Drawing.Point(88, 28);
            this.comboBatchEngine.Name = "";
            this.comboBatchEngine.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.comboBatchEngine.Properties.Appearance.Options.UseBackColor = true;
            this.comboBatchEngine.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBatchEngine.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBatchEngine.Size = new System.Drawing.Size(87, 21);
            this.comboBatchEngine.TabIndex = 21;
            // 
            // panelKeyword
            // 
            this.panelKeyword.Controls.Add(this.comboKeywordDevice);
            this.panelKeyword.Controls.Add(this.checkKeywordChinaz);
            this.panelKeyword.Controls.Add(this.checkKeywordAizhan);
            this.panelKeyword.Controls.Add(this.labelKeywordTip);
            this.panelKeyword.Controls.Add(this.checkKeywordSogou);
            this.panelKeyword.Controls.Add(this.checkKeywordBaidu);
            this.panelKeyword.Controls.Add(this.labelKeywordUrl);
            this.panelKeyword.Controls.Add(this.btnKeywordStart);
            this.panelKeyword.Controls.Add(this.textKeywordSeed);
            this.panelKeyword.Controls.Add(this.labelKeywordSources);
            this.panelKeyword.Controls.Add(this.labelKeywordSeed);
            this.panelKeyword.Controls.Add(this.labelKeywordEngine);
            this.panelKeyword.Controls.Add(this.lookUpKeywordUrl);
            this.panelKeyword.Controls.Add(this.comboKeywordEngine);
            this.panelKeyword.Location = new System.Drawing.Point(585, 201);
            this.panelKeyword.Name = "";
            this.panelKeyword.Size = new System.Drawing.Size(482, 171);
            this.panelKeyword.TabIndex = 15;
            // 
            // comboKeywordDevice
            // 
            this.comboKeywordDevice.EditValue = "";
            this.comboKeywordDevice.Location = new System.Drawing.Point(196, 28);
            this.comboKeywordDevice.Name = "";
            this.comboKeywordDevice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboKeywordDevice.Properties.Items.AddRange(new object[] {
            "",
            ""});
            this.comboKeywordDevice.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboKeywordDevice.Size = new System.Drawing.Size(100, 21);
            this.comboKeywordDevice.TabIndex = 106;
            // 
            // checkKeywordChinaz
            // 
            this.checkKeywordChinaz.Location = new System.Drawing.Point(314, 137);
            this.checkKeywordChinaz.Name = "";
            this.checkKeywordChinaz.Properties.Caption = "";
            this.checkKeywordChinaz.Size = new System.Drawing.Size(84, 19);
            this.checkKeywordChinaz.TabIndex = 49;
            // 
            // checkKeywordAizhan
            // 
            this.checkKeywordAizhan.Location = new System.Drawing.Point(222, 137);
            this.checkKeywordAizhan.Name = "";
            this.checkKeywordAizhan.Properties.Caption = "";
            this.checkKeywordAizhan.Size = new System.Drawing.Size(86, 19);
            this.checkKeywordAizhan.TabIndex = 48;
            // 
            // labelKeywordTip
            // 
            this.labelKeywordTip.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labelKeywordTip.Location = new System.Drawing.Point(44, 168);
            this.labelKeywordTip.Name = "";
            this.labelKeywordTip.Size = new System.Drawing.Size(444, 42);
            this.labelKeywordTip.TabIndex = 47;
            this.labelKeywordTip.Text = "";
            // 
            // checkKeywordSogou
            // 
            this.checkKeywordSogou.EditValue = true;
            this.checkKeywordSogou.Location = new System.Drawing.Point(86, 137);
            this.checkKeywordSogou.Name = "";
            this.checkKeywordSogou.Properties.Caption = "";
            this.checkKeywordSogou.Size = new System.Drawing.Size(56, 19);
            this.checkKeywordSogou.TabIndex = 44;
            // 
            // checkKeywordBaidu
            // 
            this.checkKeywordBaidu.EditValue = true;
            this.checkKeywordBaidu.Location = new System.Drawing.Point(159, 137);
            this.checkKeywordBaidu.Name = "";
            this.checkKeywordBaidu.Properties.Caption = "";
            this.checkKeywordBaidu.Size = new System.Drawing.Size(57, 19);
            this.checkKeywordBaidu.TabIndex = 45;
            // 
            // labelKeywordUrl
            // 
            this.labelKeywordUrl.Location = new System.Drawing.Point(44, 67);
            this.labelKeywordUrl.Name = "";
            this.labelKeywordUrl.Size = new System.Drawing.Size(36, 14);
            this.labelKeywordUrl.TabIndex = 46;
            this.labelKeywordUrl.Text = "";
            // 
            // btnKeywordStart
            // 
            this.btnKeywordStart.Location = new System.Drawing.Point(350, 216);
            this.btnKeywordStart.Name = "";
            this.btnKeywordStart.Size = new System.Drawing.Size(87, 23);
            this.btnKeywordStart.TabIndex = 46;
            this.btnKeywordStart.Text = "";
            this.btnKeywordStart.Click += new System.EventHandler(this.btnKeywordStart_Click);
            // 
            // textKeywordSeed
            // 
            this.textKeywordSeed.Location = new System.Drawing.Point(86, 102);
            this.textKeywordSeed.Name = "";
            this.textKeywordSeed.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.textKeywordSeed.Size = new System.Drawing.Size(351, 21);
            this.textKeywordSeed.TabIndex = 43;
            // 
            // labelKeywordSources
            // 
            this.labelKeywordSources.Location = new System.Drawing.Point(44, 139);
            this.labelKeywordSources.Name = "";
            this.labelKeywordSources.Size = new System.Drawing.Size(36, 14);
            this.labelKeywordSources.TabIndex = 43;
            this.labelKeywordSources.Text = "";
            // 
            // labelKeywordSeed
            // 
            this.labelKeywordSeed.Location = new System.Drawing.Point(32, 103);
            this.labelKeywordSeed.Name = "";
            this.labelKeywordSeed.Size = new System.Drawing.Size(48, 14);
            this.labelKeywordSeed.TabIndex = 42;
            this.labelKeywordSeed.Text = "";
            // 
            // labelKeywordEngine
            // 
            this.labelKeywordEngine.Location = new System.Drawing.Point(20, 31);
            this.labelKeywordEngine.Name = "";
            this.labelKeywordEngine.Size = new System.Drawing.Size(60, 14);
            this.labelKeywordEngine.TabIndex = 40;
            this.labelKeywordEngine.Text = "";
            // 
            // lookUpKeywordUrl
            // 
            this.lookUpKeywordUrl.Location = new System.Drawing.Point(86, 65);
            this.lookUpKeywordUrl.Name = "";
            this.lookUpKeywordUrl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lookUpKeywordUrl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpKeywordUrl.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("", "")});
            this.lookUpKeywordUrl.Properties.DataSource = this.bindingSourceUrlInfo;
            this.lookUpKeywordUrl.Properties.DisplayMember = "";
            this.lookUpKeywordUrl.Properties.NullText = "";
            this.lookUpKeywordUrl.Properties.PopupSizeable = false;
            this.lookUpKeywordUrl.Properties.ValueMember = "";
            this.lookUpKeywordUrl.Size = new System.Drawing.Size(351, 21);
            this.lookUpKeywordUrl.TabIndex = 42;
            this.lookUpKeywordUrl.Click += new System.EventHandler(this.siteUrl_Click);
            // 
            // comboKeywordEngine
            // 
            this.comboKeywordEngine.Location = new System.Drawing.Point(88, 28);
            this.comboKeywordEngine.Name = "";
            this.comboKeywordEngine.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.comboKeywordEngine.Properties.Appearance.Options.UseBackColor = true;
            this.comboKeywordEngine.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboKeywordEngine.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboKeywordEngine.Size = new System.Drawing.Size(87, 21);
            this.comboKeywordEngine.TabIndex = 41;
            // 
            // panelKeywordWait
            // 
            this.panelKeywordWait.Controls.Add(this.labelKeywordChinaz);
            this.panelKeywordWait.Controls.Add(this.labelKeywordAizhan);
            this.panelKeywordWait.Controls.Add(this.progressKeywordChinaz);
            this.panelKeywordWait.Controls.Add(this.progressKeywordAizhan);
            this.panelKeywordWait.Controls.Add(this.labelKeywordSogouProgress);
            this.panelKeywordWait.Controls.Add(this.labelKeywordBaiduProgress);
            this.panelKeywordWait.Controls.Add(this.progressKeywordSogou);
            this.panelKeywordWait.Controls.Add(this.progressKeywordBaidu);
            this.panelKeywordWait.Controls.Add(this.labelKeywordSogou);
            this.panelKeywordWait.Controls.Add(this.labelKeywordBaidu);
            this.panelKeywordWait.Location = new System.Drawing.Point(1122, 194);
            this.panelKeywordWait.Name = "";
            this.panelKeywordWait.Size = new System.Drawing.Size(510, 213);
            this.panelKeywordWait.TabIndex = 16;
            // 
            // labelKeywordChinaz
            // 
            this.labelKeywordChinaz.Location = new System.Drawing.Point(27, 139);
            this.labelKeywordChinaz.Name = "";
            this.labelKeywordChinaz.Size = new System.Drawing.Size(32, 14);
            this.labelKeywordChinaz.TabIndex = 45;
            this.labelKeywordChinaz.Text = "";
            // 
            // labelKeywordAizhan
            // 
            this.labelKeywordAizhan.Location = new System.Drawing.Point(28, 103);
            this.labelKeywordAizhan.Name = "";
            this.labelKeywordAizhan.Size = new System.Drawing.Size(31, 14);
            this.labelKeywordAizhan.TabIndex = 44;
            this.labelKeywordAizhan.Text = "";
            // 
            // progressKeywordChinaz
            // 
            this.progressKeywordChinaz.Location = new System.Drawing.Point(72, 137);
            this.progressKeywordChinaz.Name = "";
            this.progressKeywordChinaz.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.progressKeywordChinaz.Size = new System.Drawing.Size(280, 22);
            this.progressKeywordChinaz.TabIndex = 43;
            // 
            // progressKeywordAizhan
            // 
            this.progressKeywordAizhan.Location = new System.Drawing.Point(72, 101);
            this.progressKeywordAizhan.Name = "";
            this.progressKeywordAizhan.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.progressKeywordAizhan.Size = new System.Drawing.Size(280, 22);
            this.progressKeywordAizhan.TabIndex = 42;
            // 
            // labelKeywordSogouProgress
            // 
            this.labelKeywordSogouProgress.Location = new System.Drawing.Point(371, 68);
            this.labelKeywordSogouProgress.Name = "";
            this.labelKeywordSogouProgress.Size = new System.Drawing.Size(84, 14);
            this.labelKeywordSogouProgress.TabIndex = 41;
            this.labelKeywordSogouProgress.Text = "";
            // 
            // labelKeywordBaiduProgress
            // 
            this.labelKeywordBaiduProgress.Location = new System.Drawing.Point(371, 29);
            this.labelKeywordBaiduProgress.Name = "";
            this.labelKeywordBaiduProgress.Size = new System.Drawing.Size(84, 14);
            this.labelKeywordBaiduProgress.TabIndex = 40;
            this.labelKeywordBaiduProgress.Text = "";
            // 
            // progressKeywordSogou
            // 
            this.progressKeywordSogou.Location = new System.Drawing.Point(72, 65);
            this.progressKeywordSogou.Name = "";
            this.progressKeywordSogou.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.progressKeywordSogou.Properties.Maximum = 2;
            this.progressKeywordSogou.Properties.Step = 1;
            this.progressKeywordSogou.Size = new System.Drawing.Size(280, 22);
            this.progressKeywordSogou.TabIndex = 39;
            // 
            // progressKeywordBaidu
            // 
            this.progressKeywordBaidu.Location = new System.Drawing.Point(72, 29);
            this.progressKeywordBaidu.Name = "";
            this.progressKeywordBaidu.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.progressKeywordBaidu.Properties.Maximum = 2;
            this.progressKeywordBaidu.Properties.Step = 1;
            this.progressKeywordBaidu.Size = new System.Drawing.Size(280, 22);
            this.progressKeywordBaidu.TabIndex = 38;
            // 
            // labelKeywordSogou
            // 
            this.labelKeywordSogou.Location = new System.Drawing.Point(23, 68);
            this.labelKeywordSogou.Name = "";
            this.labelKeywordSogou.Size = new System.Drawing.Size(36, 14);
            this.labelKeywordSogou.TabIndex = 37;
            this.labelKeywordSogou.Text = "";
            // 
            // labelKeywordBaidu
            // 
            this.labelKeywordBaidu.Location = new System.Drawing.Point(23, 33);
            this.labelKeywordBaidu.Name = "";
            this.labelKeywordBaidu.Size = new System.Drawing.Size(36, 14);
            this.labelKeywordBaidu.TabIndex = 36;
            this.labelKeywordBaidu.Text = "";
            // 
            // dataGridViewLinkColumnKeyword
            // 
            this.dataGridViewLinkColumnKeyword.DataPropertyName = "";
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridViewLinkColumnKeyword.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewLinkColumnKeyword.HeaderText = "";
            this.dataGridViewLinkColumnKeyword.Name = "";
            this.dataGridViewLinkColumnKeyword.ReadOnly = true;
            this.dataGridViewLinkColumnKeyword.Width = 175;
            // 
            // dataGridViewTextBoxColumnCount
            // 
            this.dataGridViewTextBoxColumnCount.DataPropertyName = "";
            this.dataGridViewTextBoxColumnCount.HeaderText = "";
            this.dataGridViewTextBoxColumnCount.Name = "";
            this.dataGridViewTextBoxColumnCount.ReadOnly = true;
            this.dataGridViewTextBoxColumnCount.Width = 175;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.ForeColor = System.Drawing.Color.Green;
            this.labelStatus.Location = new System.Drawing.Point(29, 28);
            this.labelStatus.Name = "";
            this.labelStatus.Size = new System.Drawing.Size(31, 14);
            this.labelStatus.TabIndex = 10;
            this.labelStatus.Text = "";
            // 
            // labelCost
            // 
            this.labelCost.AutoSize = true;
            this.labelCost.Font = new System.Drawing.Font("", 9F);
            this.labelCost.Location = new System.Drawing.Point(229, 410);
            this.labelCost.Name = "";
            this.labelCost.Size = new System.Drawing.Size(14, 14);
            this.labelCost.TabIndex = 23;
            this.labelCost.Text = "";
            // 
            // labelResultTargetCaption
            // 
            this.labelResultTargetCaption.Location = new System.Drawing.Point(32, 5);
            this.labelResultTargetCaption.Name = "";
            this.labelResultTargetCaption.Size = new System.Drawing.Size(36, 14);
            this.labelResultTargetCaption.TabIndex = 41;
            this.labelResultTargetCaption.Text = "";
            // 
            // labelResultTarget
            // 
            this.labelResultTarget.Location = new System.Drawing.Point(88, 6);
            this.labelResultTarget.Name = "";
            this.labelResultTarget.Size = new System.Drawing.Size(85, 14);
            this.labelResultTarget.TabIndex = 42;
            this.labelResultTarget.Text = "";
            // 
            // labelResultSummary
            // 
            this.labelResultSummary.AllowHtmlString = true;
            this.labelResultSummary.Location = new System.Drawing.Point(87, 28);
            this.labelResultSummary.Name = "";
            this.labelResultSummary.Size = new System.Drawing.Size(107, 15);
            this.labelResultSummary.TabIndex = 44;
            this.labelResultSummary.Text = "";
            // 
            // progressResult
            // 
            this.progressResult.Location = new System.Drawing.Point(32, 49);
            this.progressResult.Name = "";
            this.progressResult.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.progressResult.Size = new System.Drawing.Size(595, 18);
            this.progressResult.TabIndex = 45;
            // 
            // labelResultHelp
            // 
            this.labelResultHelp.AllowHtmlString = true;
            this.labelResultHelp.Location = new System.Drawing.Point(633, 54);
            this.labelResultHelp.Name = "";
            this.labelResultHelp.Size = new System.Drawing.Size(331, 360);
            this.labelResultHelp.TabIndex = 68;
            this.labelResultHelp.Text = resources.GetString("");
            // 
            // labelDays
            // 
            this.labelDays.Location = new System.Drawing.Point(32, 375);
            this.labelDays.Name = "";
            this.labelDays.Size = new System.Drawing.Size(60, 14);
            this.labelDays.TabIndex = 49;
            this.labelDays.Text = "";
            // 
            // checkSelectAll
            // 
            this.checkSelectAll.Location = new System.Drawing.Point(81, 74);
            this.checkSelectAll.Name = "";
            this.checkSelectAll.Properties.Caption = "";
            this.checkSelectAll.Size = new System.Drawing.Size(18, 19);
            this.checkSelectAll.TabIndex = 64;
            this.checkSelectAll.CheckedChanged += new System.EventHandler(this.checkSelectAll_CheckedChanged);
            // 
            // btnAddKeywords
            // 
            this.btnAddKeywords.Location = new System.Drawing.Point(447, 370);
            this.btnAddKeywords.Name = "";
            this.btnAddKeywords.Size = new System.Drawing.Size(87, 23);
            this.btnAddKeywords.TabIndex = 67;
            this.btnAddKeywords.Text = "";
            this.btnAddKeywords.Click += new System.EventHandler(this.btnAddKeywords_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(540, 370);
            this.btnClear.Name = "";
            this.btnClear.Size = new System.Drawing.Size(87, 23);
            this.btnClear.TabIndex = 65;
            this.btnClear.Text = "";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // labelCostCaption
            // 
            this.labelCostCaption.Location = new System.Drawing.Point(163, 410);
            this.labelCostCaption.Name = "";
            this.labelCostCaption.Size = new System.Drawing.Size(60, 14);
            this.labelCostCaption.TabIndex = 50;
            this.labelCostCaption.Text = "";
            // 
            // comboDepth
            // 
            this.comboDepth.EditValue = "";
            this.comboDepth.Enabled = false;
            this.comboDepth.Location = new System.Drawing.Point(98, 407);
            this.comboDepth.Name = "";
            this.comboDepth.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.comboDepth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboDepth.Properties.Items.AddRange(new object[] {
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            ""});
            this.comboDepth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboDepth.Size = new System.Drawing.Size(48, 21);
            this.comboDepth.TabIndex = 62;
            this.comboDepth.EditValueChanged += new System.EventHandler(this.comboDepth_EditValueChanged);
            // 
            // labelDepth
            // 
            this.labelDepth.Location = new System.Drawing.Point(32, 410);
            this.labelDepth.Name = "";
            this.labelDepth.Size = new System.Drawing.Size(60, 14);
            this.labelDepth.TabIndex = 51;
            this.labelDepth.Text = "";
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(540, 407);
            this.btnExport.Name = "";
            this.btnExport.Size = new System.Drawing.Size(87, 23);
            this.btnExport.TabIndex = 63;
            this.btnExport.Text = "";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnPopularity
            // 
            this.btnPopularity.Location = new System.Drawing.Point(447, 407);
            this.btnPopularity.Name = "";
            this.btnPopularity.Size = new System.Drawing.Size(87, 23);
            this.btnPopularity.TabIndex = 57;
            this.btnPopularity.Text = "";
            this.btnPopularity.Click += new System.EventHandler(this.btnPopularity_Click);
            // 
            // textDays
            // 
            this.textDays.EditValue = "";
            this.textDays.Enabled = false;
            this.textDays.Location = new System.Drawing.Point(98, 372);
            this.textDays.Name = "";
            this.textDays.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.textDays.Properties.Mask.BeepOnError = true;
            this.textDays.Properties.Mask.EditMask = "";
            this.textDays.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textDays.Properties.NullText = "";
            this.textDays.Size = new System.Drawing.Size(48, 21);
            this.textDays.TabIndex = 61;
            this.textDays.EditValueChanged += new System.EventHandler(this.textDays_EditValueChanged);
            this.textDays.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textDays_KeyPress);
            // 
            // labelResultMission
            // 
            this.labelResultMission.AllowHtmlString = true;
            this.labelResultMission.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelResultMission.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelResultMission.Location = new System.Drawing.Point(320, 28);
            this.labelResultMission.Name = "";
            this.labelResultMission.Size = new System.Drawing.Size(96, 15);
            this.labelResultMission.TabIndex = 56;
            this.labelResultMission.Text = "";
            // 
            // panelResult
            // 
            this.panelResult.BackColor = System.Drawing.Color.Transparent;
            this.panelResult.Controls.Add(this.labelResultWarning);
            this.panelResult.Controls.Add(this.checkSelectAll);
            this.panelResult.Controls.Add(this.gridControlKeywords);
            this.panelResult.Controls.Add(this.labelResultTip);
            this.panelResult.Controls.Add(this.labelResultHelp);
            this.panelResult.Controls.Add(this.labelResultMission);
            this.panelResult.Controls.Add(this.labelDays);
            this.panelResult.Controls.Add(this.progressResult);
            this.panelResult.Controls.Add(this.btnAddKeywords);
            this.panelResult.Controls.Add(this.labelStatus);
            this.panelResult.Controls.Add(this.labelCost);
            this.panelResult.Controls.Add(this.labelResultTargetCaption);
            this.panelResult.Controls.Add(this.btnClear);
            this.panelResult.Controls.Add(this.labelResultSummary);
            this.panelResult.Controls.Add(this.labelCostCaption);
            this.panelResult.Controls.Add(this.labelResultTarget);
            this.panelResult.Controls.Add(this.comboDepth);
            this.panelResult.Controls.Add(this.textDays);
            this.panelResult.Controls.Add(this.labelDepth);
            this.panelResult.Controls.Add(this.btnPopularity);
            this.panelResult.Controls.Add(this.btnExport);
            this.panelResult.Location = new System.Drawing.Point(10, 369);
            this.panelResult.Name = "";
            this.panelResult.Size = new System.Drawing.Size(569, 450);
            this.panelResult.TabIndex = 12;
            this.panelResult.Visible = false;
            // 
            // labelResultWarning
            // 
            this.labelResultWarning.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelResultWarning.Location = new System.Drawing.Point(32, 439);
            this.labelResultWarning.Name = "";
            this.labelResultWarning.Size = new System.Drawing.Size(592, 14);
            this.labelResultWarning.TabIndex = 70;
            this.labelResultWarning.Text = "";
            // 
            // labelResultTip
            // 
            this.labelResultTip.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.labelResultTip.Location = new System.Drawing.Point(28, 346);
            this.labelResultTip.Name = "";
            this.labelResultTip.Size = new System.Drawing.Size(492, 14);
            this.labelResultTip.TabIndex = 69;
            this.labelResultTip.Text = "";
            // 
            // panelIndependent
            // 
            this.panelIndependent.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelIndependent.Controls.Add(this.comboIndependentDevice);
            this.panelIndependent.Controls.Add(this.radioIndependentEngine);
            this.panelIndependent.Controls.Add(this.labelIndependentTip);
            this.panelIndependent.Controls.Add(this.labelIndependentUrl);
            this.panelIndependent.Controls.Add(this.labelIndependentKeyword);
            this.panelIndependent.Controls.Add(this.labelIndependentEngine);
            this.panelIndependent.Controls.Add(this.btnIndependentStart);
            this.panelIndependent.Controls.Add(this.textIndependentKeyword);
            this.panelIndependent.Controls.Add(this.comboIndependentUrl);
            this.panelIndependent.Location = new System.Drawing.Point(617, 417);
            this.panelIndependent.Name = "";
            this.panelIndependent.Size = new System.Drawing.Size(488, 264);
            this.panelIndependent.TabIndex = 17;
            // 
            // comboIndependentDevice
            // 
            this.comboIndependentDevice.EditValue = "";
            this.comboIndependentDevice.Location = new System.Drawing.Point(179, 28);
            this.comboIndependentDevice.Name = "";
            this.comboIndependentDevice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboIndependentDevice.Properties.Items.AddRange(new object[] {
            "",
            ""});
            this.comboIndependentDevice.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboIndependentDevice.Size = new System.Drawing.Size(100, 21);
            this.comboIndependentDevice.TabIndex = 106;
            // 
            // radioIndependentEngine
            // 
            this.radioIndependentEngine.EditValue = "";
            this.radioIndependentEngine.Location = new System.Drawing.Point(86, 24);
            this.radioIndependentEngine.Name = "";
            this.radioIndependentEngine.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioIndependentEngine.Properties.Appearance.Options.UseBackColor = true;
            this.radioIndependentEngine.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioIndependentEngine.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("", "")});
            this.radioIndependentEngine.Size = new System.Drawing.Size(54, 28);
            this.radioIndependentEngine.TabIndex = 41;
            // 
            // labelIndependentTip
            // 
            this.labelIndependentTip.AllowHtmlString = true;
            this.labelIndependentTip.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labelIndependentTip.Location = new System.Drawing.Point(86, 140);
            this.labelIndependentTip.Name = "";
            this.labelIndependentTip.Size = new System.Drawing.Size(420, 60);
            this.labelIndependentTip.TabIndex = 54;
            this.labelIndependentTip.Text = "";
            // 
            // labelIndependentUrl
            // 
            this.labelIndependentUrl.Location = new System.Drawing.Point(44, 67);
            this.labelIndependentUrl.Name = "";
            this.labelIndependentUrl.Size = new System.Drawing.Size(36, 14);
            this.labelIndependentUrl.TabIndex = 41;
            this.labelIndependentUrl.Text = "";
            // 
            // labelIndependentKeyword
            // 
            this.labelIndependentKeyword.Location = new System.Drawing.Point(32, 103);
            this.labelIndependentKeyword.Name = "";
            this.labelIndependentKeyword.Size = new System.Drawing.Size(48, 14);
            this.labelIndependentKeyword.TabIndex = 40;
            this.labelIndependentKeyword.Text = "";
            // 
            // labelIndependentEngine
            // 
            this.labelIndependentEngine.Location = new System.Drawing.Point(20, 31);
            this.labelIndependentEngine.Name = "";
            this.labelIndependentEngine.Size = new System.Drawing.Size(60, 14);
            this.labelIndependentEngine.TabIndex = 38;
            this.labelIndependentEngine.Text = "";
            // 
            // btnIndependentStart
            // 
            this.btnIndependentStart.Location = new System.Drawing.Point(350, 210);
            this.btnIndependentStart.Name = "";
            this.btnIndependentStart.Size = new System.Drawing.Size(87, 23);
            this.btnIndependentStart.TabIndex = 53;
            this.btnIndependentStart.Text = "";
            this.btnIndependentStart.Click += new System.EventHandler(this.btnIndependentStart_Click);
            // 
            // textIndependentKeyword
            // 
            this.textIndependentKeyword.Location = new System.Drawing.Point(86, 102);
            this.textIndependentKeyword.Name = "";
            this.textIndependentKeyword.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.textIndependentKeyword.Properties.NullValuePrompt = "";
            this.textIndependentKeyword.Properties.NullValuePromptShowForEmptyValue = true;
            this.textIndependentKeyword.Size = new System.Drawing.Size(351, 21);
            this.textIndependentKeyword.TabIndex = 52;
            // 
            // comboIndependentUrl
            // 
            this.comboIndependentUrl.Location = new System.Drawing.Point(86, 65);
            this.comboIndependentUrl.Name = "";
            this.comboIndependentUrl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.comboIndependentUrl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboIndependentUrl.Properties.NullValuePrompt = "";
            this.comboIndependentUrl.Properties.NullValuePromptShowForEmptyValue = true;
            this.comboIndependentUrl.Properties.PopupSizeable = true;
            this.comboIndependentUrl.Size = new System.Drawing.Size(351, 21);
            this.comboIndependentUrl.TabIndex = 51;
            this.comboIndependentUrl.Click += new System.EventHandler(this.siteUrl_Click);
            this.comboIndependentUrl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.siteUrl_KeyPress);
            // 
            // panelBatchCache
            // 
            this.panelBatchCache.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelBatchCache.Controls.Add(this.comboBatchCacheDevice);
            this.panelBatchCache.Controls.Add(this.labelBatchCacheWarning);
            this.panelBatchCache.Controls.Add(this.btnBatchCacheStart);
            this.panelBatchCache.Controls.Add(this.comboBatchCacheUrl);
            this.panelBatchCache.Controls.Add(this.memoBatchCacheKeywords);
            this.panelBatchCache.Controls.Add(this.labelBatchCacheKeywords);
            this.panelBatchCache.Controls.Add(this.labelBatchCacheEngine);
            this.panelBatchCache.Controls.Add(this.radioBatchCacheEngine);
            this.panelBatchCache.Controls.Add(this.labelBatchCacheUrl);
            this.panelBatchCache.Location = new System.Drawing.Point(1132, 423);
            this.panelBatchCache.Name = "";
            this.panelBatchCache.Size = new System.Drawing.Size(485, 281);
            this.panelBatchCache.TabIndex = 18;
            // 
            // comboBatchCacheDevice
            // 
            this.comboBatchCacheDevice.EditValue = "";
            this.comboBatchCacheDevice.Location = new System.Drawing.Point(239, 28);
            this.comboBatchCacheDevice.Name = "";
            this.comboBatchCacheDevice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBatchCacheDevice.Properties.Items.AddRange(new object[] {
            "",
            ""});
            this.comboBatchCacheDevice.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBatchCacheDevice.Size = new System.Drawing.Size(100, 21);
            this.comboBatchCacheDevice.TabIndex = 106;
            // 
            // labelBatchCacheWarning
            // 
            this.labelBatchCacheWarning.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelBatchCacheWarning.Location = new System.Drawing.Point(86, 205);
            this.labelBatchCacheWarning.Name = "";
            this.labelBatchCacheWarning.Size = new System.Drawing.Size(360, 28);
            this.labelBatchCacheWarning.TabIndex = 58;
            this.labelBatchCacheWarning.Text = "";
            // 
            // btnBatchCacheStart
            // 
            this.btnBatchCacheStart.Location = new System.Drawing.Point(362, 239);
            this.btnBatchCacheStart.Name = "";
            this.btnBatchCacheStart.Size = new System.Drawing.Size(75, 23);
            this.btnBatchCacheStart.TabIndex = 53;
            this.btnBatchCacheStart.Text = "";
            this.btnBatchCacheStart.Click += new System.EventHandler(this.btnBatchCacheStart_Click);
            // 
            // comboBatchCacheUrl
            // 
            this.comboBatchCacheUrl.Location = new System.Drawing.Point(86, 65);
            this.comboBatchCacheUrl.Name = "";
            this.comboBatchCacheUrl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.comboBatchCacheUrl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBatchCacheUrl.Properties.PopupSizeable = true;
            this.comboBatchCacheUrl.Size = new System.Drawing.Size(351, 21);
            this.comboBatchCacheUrl.TabIndex = 52;
            this.comboBatchCacheUrl.Click += new System.EventHandler(this.siteUrl_Click);
            // 
            // memoBatchCacheKeywords
            // 
            this.memoBatchCacheKeywords.Location = new System.Drawing.Point(86, 102);
            this.memoBatchCacheKeywords.Name = "";
            this.memoBatchCacheKeywords.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.memoBatchCacheKeywords.Size = new System.Drawing.Size(351, 96);
            this.memoBatchCacheKeywords.TabIndex = 44;
            // 
            // labelBatchCacheKeywords
            // 
            this.labelBatchCacheKeywords.Location = new System.Drawing.Point(32, 103);
            this.labelBatchCacheKeywords.Name = "";
            this.labelBatchCacheKeywords.Size = new System.Drawing.Size(48, 14);
            this.labelBatchCacheKeywords.TabIndex = 43;
            this.labelBatchCacheKeywords.Text = "";
            // 
            // labelBatchCacheEngine
            // 
            this.labelBatchCacheEngine.Location = new System.Drawing.Point(20, 31);
            this.labelBatchCacheEngine.Name = "";
            this.labelBatchCacheEngine.Size = new System.Drawing.Size(60, 14);
            this.labelBatchCacheEngine.TabIndex = 42;
            this.labelBatchCacheEngine.Text = "";
            // 
            // radioBatchCacheEngine
            // 
            this.radioBatchCacheEngine.EditValue = "";
            this.radioBatchCacheEngine.Location = new System.Drawing.Point(86, 25);
            this.radioBatchCacheEngine.Name = "";
            this.radioBatchCacheEngine.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioBatchCacheEngine.Properties.Appearance.Options.UseBackColor = true;
            this.radioBatchCacheEngine.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioBatchCacheEngine.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("", "")});
            this.radioBatchCacheEngine.Size = new System.Drawing.Size(54, 28);
            this.radioBatchCacheEngine.TabIndex = 41;
            // 
            // labelBatchCacheUrl
            // 
            this.labelBatchCacheUrl.Location = new System.Drawing.Point(44, 67);
            this.labelBatchCacheUrl.Name = "";
            this.labelBatchCacheUrl.Size = new System.Drawing.Size(36, 14);
            this.labelBatchCacheUrl.TabIndex = 1;
            this.labelBatchCacheUrl.Text = "";
            // 
            // panelBatchCacheImport
            // 
            this.panelBatchCacheImport.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelBatchCacheImport.Controls.Add(this.labelBatchCacheImportWarning);
            this.panelBatchCacheImport.Controls.Add(this.labelBatchCacheImportFormatTip);
            this.panelBatchCacheImport.Controls.Add(this.btnBatchCacheImportStart);
            this.panelBatchCacheImport.Controls.Add(this.btnBatchCacheImportBrowse);
            this.panelBatchCacheImport.Controls.Add(this.textBatchCacheImportPath);
            this.panelBatchCacheImport.Controls.Add(this.labelBatchCacheImportPath);
            this.panelBatchCacheImport.Controls.Add(this.labelBatchCacheImportFormat);
            this.panelBatchCacheImport.Controls.Add(this.labelBatchCacheImportEngine);
            this.panelBatchCacheImport.Controls.Add(this.radioBatchCacheImportEngine);
            this.panelBatchCacheImport.Controls.Add(this.linkBatchCacheImportFormat);
            this.panelBatchCacheImport.Location = new System.Drawing.Point(1688, 430);
            this.panelBatchCacheImport.Name = "";
            this.panelBatchCacheImport.Size = new System.Drawing.Size(498, 293);
            this.panelBatchCacheImport.TabIndex = 19;
            // 
            // labelBatchCacheImportWarning
            // 
            this.labelBatchCacheImportWarning.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelBatchCacheImportWarning.Location = new System.Drawing.Point(86, 140);
            this.labelBatchCacheImportWarning.Name = "";
            this.labelBatchCacheImportWarning.Size = new System.Drawing.Size(372, 28);
            this.labelBatchCacheImportWarning.TabIndex = 57;
            this.labelBatchCacheImportWarning.Text = "";
            // 
            // labelBatchCacheImportFormatTip
            // 
            this.labelBatchCacheImportFormatTip.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelBatchCacheImportFormatTip.Location = new System.Drawing.Point(181, 67);
            this.labelBatchCacheImportFormatTip.Name = "";
            this.labelBatchCacheImportFormatTip.Size = new System.Drawing.Size(276, 14);
            this.labelBatchCacheImportFormatTip.TabIndex = 56;
            this.labelBatchCacheImportFormatTip.Text = "";
            // 
            // btnBatchCacheImportStart
            // 
            this.btnBatchCacheImportStart.Location = new System.Drawing.Point(401, 250);
            this.btnBatchCacheImportStart.Name = "";
            this.btnBatchCacheImportStart.Size = new System.Drawing.Size(75, 23);
            this.btnBatchCacheImportStart.TabIndex = 55;
            this.btnBatchCacheImportStart.Text = "";
            this.btnBatchCacheImportStart.Click += new System.EventHandler(this.btnBatchCacheImportStart_Click);
            // 
            // btnBatchCacheImportBrowse
            // 
            this.btnBatchCacheImportBrowse.Location = new System.Drawing.Point(382, 100);
            this.btnBatchCacheImportBrowse.Name = "";
            this.btnBatchCacheImportBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBatchCacheImportBrowse.TabIndex = 54;
            this.btnBatchCacheImportBrowse.Text = "";
            this.btnBatchCacheImportBrowse.Click += new System.EventHandler(this.btnBatchCacheImportBrowse_Click);
            // 
            // textBatchCacheImportPath
            // 
            this.textBatchCacheImportPath.Enabled = false;
            this.textBatchCacheImportPath.Location = new System.Drawing.Point(86, 102);
            this.textBatchCacheImportPath.Name = "";
            this.textBatchCacheImportPath.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.textBatchCacheImportPath.Size = new System.Drawing.Size(290, 21);
            this.textBatchCacheImportPath.TabIndex = 53;
            // 
            // labelBatchCacheImportPath
            // 
            this.labelBatchCacheImportPath.Location = new System.Drawing.Point(20, 103);
            this.labelBatchCacheImportPath.Name = "";
            this.labelBatchCacheImportPath.Size = new System.Drawing.Size(60, 14);
            this.labelBatchCacheImportPath.TabIndex = 45;
            this.labelBatchCacheImportPath.Text = "";
            // 
            // labelBatchCacheImportFormat
            // 
            this.labelBatchCacheImportFormat.Location = new System.Drawing.Point(44, 67);
            this.labelBatchCacheImportFormat.Name = "";
            this.labelBatchCacheImportFormat.Size = new System.Drawing.Size(36, 14);
            this.labelBatchCacheImportFormat.TabIndex = 44;
            this.labelBatchCacheImportFormat.Text = "";
            // 
            // labelBatchCacheImportEngine
            // 
            this.labelBatchCacheImportEngine.Location = new System.Drawing.Point(20, 31);
            this.labelBatchCacheImportEngine.Name = "";
            this.labelBatchCacheImportEngine.Size = new System.Drawing.Size(60, 14);
            this.labelBatchCacheImportEngine.TabIndex = 43;
            this.labelBatchCacheImportEngine.Text = "";
            // 
            // radioBatchCacheImportEngine
            // 
            this.radioBatchCacheImportEngine.EditValue = "";
            this.radioBatchCacheImportEngine.Location = new System.Drawing.Point(86, 24);
            this.radioBatchCacheImportEngine.Name = "";
            this.radioBatchCacheImportEngine.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioBatchCacheImportEngine.Properties.Appearance.Options.UseBackColor = true;
            this.radioBatchCacheImportEngine.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioBatchCacheImportEngine.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("", "")});
            this.radioBatchCacheImportEngine.Size = new System.Drawing.Size(54, 28);
            this.radioBatchCacheImportEngine.TabIndex = 42;
            // 
            // linkBatchCacheImportFormat
            // 
            this.linkBatchCacheImportFormat.EditValue = "";
            this.linkBatchCacheImportFormat.Location = new System.Drawing.Point(86, 65);
            this.linkBatchCacheImportFormat.Name = "";
            this.linkBatchCacheImportFormat.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.linkBatchCacheImportFormat.Properties.Appearance.Options.UseBackColor = true;
            this.linkBatchCacheImportFormat.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.linkBatchCacheImportFormat.Size = new System.Drawing.Size(54, 19);
            this.linkBatchCacheImportFormat.TabIndex = 0;
            this.linkBatchCacheImportFormat.Click += new System.EventHandler(this.linkBatchCacheImportFormat_Click);
            // 
            // UcKeywordsDig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelFromSite);
            this.Controls.Add(this.panelResult);
            this.Controls.Add(this.panelBatch);
            this.Controls.Add(this.panelFromWeb);
            this.Controls.Add(this.panelIndependent);
            this.Controls.Add(this.panelBatchCache);
            this.Controls.Add(this.panelFromWebWait);
            this.Controls.Add(this.panelBatchCacheImport);
            this.Controls.Add(this.panelKeywordWait);
            this.Controls.Add(this.panelKeyword);
            this.Name = "";
            this.Size = new System.Drawing.Size(1620, 822);
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlKeywords)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceKeywords)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKeywords)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit2)).EndInit();
            this.panelFromWeb.ResumeLayout(false);
            this.panelFromWeb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboFromWebDevice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboFromWebEngine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkFromWebAizhan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkFromWebChinaz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpFromWebUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceUrlInfo)).EndInit();
            this.panelFromWebWait.ResumeLayout(false);
            this.panelFromWebWait.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressFromWebChinaz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressFromWebAizhan.Properties)).EndInit();
            this.panelFromSite.ResumeLayout(false);
            this.panelFromSite.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboFromSiteDevice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpFromSiteUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboFromSiteEngine.Properties)).EndInit();
            this.panelBatch.ResumeLayout(false);
            this.panelBatch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBatchDevice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoBatchKeywords.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBatchUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBatchEngine.Properties)).EndInit();
            this.panelKeyword.ResumeLayout(false);
            this.panelKeyword.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboKeywordDevice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkKeywordChinaz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkKeywordAizhan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkKeywordSogou.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkKeywordBaidu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textKeywordSeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpKeywordUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboKeywordEngine.Properties)).EndInit();
            this.panelKeywordWait.ResumeLayout(false);
            this.panelKeywordWait.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressKeywordChinaz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressKeywordAizhan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressKeywordSogou.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressKeywordBaidu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressResult.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSelectAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDepth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDays.Properties)).EndInit();
            this.panelResult.ResumeLayout(false);
            this.panelResult.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelIndependent)).EndInit();
            this.panelIndependent.ResumeLayout(false);
            this.panelIndependent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboIndependentDevice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioIndependentEngine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textIndependentKeyword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboIndependentUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBatchCache)).EndInit();
            this.panelBatchCache.ResumeLayout(false);
            this.panelBatchCache.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBatchCacheDevice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBatchCacheUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoBatchCacheKeywords.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioBatchCacheEngine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBatchCacheImport)).EndInit();
            this.panelBatchCacheImport.ResumeLayout(false);
            this.panelBatchCacheImport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBatchCacheImportPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioBatchCacheImportEngine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkBatchCacheImportFormat.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

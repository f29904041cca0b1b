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
            this.colDetailValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDetailLink = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControlKeywords = new DevExpress.XtraGrid.GridControl();
            this.bindingSourceKeywords = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewKeywords = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCheck = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKeyword = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExtra = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLinkValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFirstValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSecondValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHiddenLink = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.panelFromWeb = new System.Windows.Forms.Panel();
            this.comboEngineRelated = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboSiteRelated = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelRelatedTip = new DevExpress.XtraEditors.LabelControl();
            this.checkRelatedOption1 = new DevExpress.XtraEditors.CheckEdit();
            this.checkRelatedOption2 = new DevExpress.XtraEditors.CheckEdit();
            this.btnRelatedStart = new DevExpress.XtraEditors.SimpleButton();
            this.labelRelatedOption = new DevExpress.XtraEditors.LabelControl();
            this.labelRelatedKeyword = new DevExpress.XtraEditors.LabelControl();
            this.labelRelatedSite = new DevExpress.XtraEditors.LabelControl();
            this.lookUpRelatedKeyword = new DevExpress.XtraEditors.LookUpEdit();
            this.bindingSourceKeywordList = new System.Windows.Forms.BindingSource(this.components);
            this.panelFromWebWait = new System.Windows.Forms.Panel();
            this.progressSecond = new DevExpress.XtraEditors.ProgressBarControl();
            this.progressFirst = new DevExpress.XtraEditors.ProgressBarControl();
            this.labelSecondProgress = new DevExpress.XtraEditors.LabelControl();
            this.labelFirstProgress = new DevExpress.XtraEditors.LabelControl();
            this.labelSecondCaption = new DevExpress.XtraEditors.LabelControl();
            this.labelFirstCaption = new DevExpress.XtraEditors.LabelControl();
            this.panelFromSite = new System.Windows.Forms.Panel();
            this.comboEngineDig = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelDigHelp = new DevExpress.XtraEditors.LabelControl();
            this.labelDigWarning = new DevExpress.XtraEditors.LabelControl();
            this.labelDigTip = new DevExpress.XtraEditors.LabelControl();
            this.btnDigStart = new DevExpress.XtraEditors.SimpleButton();
            this.labelDigKeyword = new DevExpress.XtraEditors.LabelControl();
            this.labelDigSite = new DevExpress.XtraEditors.LabelControl();
            this.lookUpDigKeyword = new DevExpress.XtraEditors.LookUpEdit();
            this.comboSiteDig = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelBatch = new System.Windows.Forms.Panel();
            this.comboEngineBatch = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelBatchNote = new DevExpress.XtraEditors.LabelControl();
            this.labelBatchHelp = new DevExpress.XtraEditors.LabelControl();
            this.memoBatchKeywords = new DevExpress.XtraEditors.MemoEdit();
            this.labelBatchKeywords = new DevExpress.XtraEditors.LabelControl();
            this.labelBatchKeyword = new DevExpress.XtraEditors.LabelControl();
            this.labelBatchSite = new DevExpress.XtraEditors.LabelControl();
            this.btnBatchStart = new DevExpress.XtraEditors.SimpleButton();
            this.comboBatchKeyword = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboSiteBatch = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelKeyword = new System.Windows.Forms.Panel();
            this.comboEngineUrl = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkUrlOption4 = new DevExpress.XtraEditors.CheckEdit();
            this.checkUrlOption3 = new DevExpress.XtraEditors.CheckEdit();
            this.labelUrlTip = new DevExpress.XtraEditors.LabelControl();
            this.checkUrlOption1 = new DevExpress.XtraEditors.CheckEdit();
            this.checkUrlOption2 = new DevExpress.XtraEditors.CheckEdit();
            this.labelUrlKeyword = new DevExpress.XtraEditors.LabelControl();
            this.btnUrlStart = new DevExpress.XtraEditors.SimpleButton();
            this.textUrl = new DevExpress.XtraEditors.TextEdit();
            this.labelUrlOptions = new DevExpress.XtraEditors.LabelControl();
            this.labelUrl = new DevExpress.XtraEditors.LabelControl();
            this.labelUrlSite = new DevExpress.XtraEditors.LabelControl();
            this.lookUpUrlKeyword = new DevExpress.XtraEditors.LookUpEdit();
            this.comboSiteUrl = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelKeywordWait = new System.Windows.Forms.Panel();
            this.labelBatchProgress4 = new DevExpress.XtraEditors.LabelControl();
            this.labelBatchProgress3 = new DevExpress.XtraEditors.LabelControl();
            this.progressBatch4 = new DevExpress.XtraEditors.ProgressBarControl();
            this.progressBatch3 = new DevExpress.XtraEditors.ProgressBarControl();
            this.labelBatchProgressValue2 = new DevExpress.XtraEditors.LabelControl();
            this.labelBatchProgressValue1 = new DevExpress.XtraEditors.LabelControl();
            this.progressBatch2 = new DevExpress.XtraEditors.ProgressBarControl();
            this.progressBatch1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.labelBatchProgress2 = new DevExpress.XtraEditors.LabelControl();
            this.labelBatchProgress1 = new DevExpress.XtraEditors.LabelControl();
            this.dataGridViewLinkColumnKeyword = new System.Windows.Forms.DataGridViewLinkColumn();
            this.dataGridViewTextBoxColumnCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelStatus = new System.Windows.Forms.Label();
            this.labelPageSeparator = new System.Windows.Forms.Label();
            this.labelResultKeyword = new DevExpress.XtraEditors.LabelControl();
            this.labelResultKeywordValue = new DevExpress.XtraEditors.LabelControl();
            this.labelResultSummary = new DevExpress.XtraEditors.LabelControl();
            this.progressResult = new DevExpress.XtraEditors.ProgressBarControl();
            this.labelResultHelp = new DevExpress.XtraEditors.LabelControl();
            this.labelPageSize = new DevExpress.XtraEditors.LabelControl();
            this.checkSelectAll = new DevExpress.XtraEditors.CheckEdit();
            this.btnResultTop1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnResultTop2 = new DevExpress.XtraEditors.SimpleButton();
            this.labelPageCount = new DevExpress.XtraEditors.LabelControl();
            this.comboPage = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelPage = new DevExpress.XtraEditors.LabelControl();
            this.btnResultBottom2 = new DevExpress.XtraEditors.SimpleButton();
            this.btnResultBottom1 = new DevExpress.XtraEditors.SimpleButton();
            this.textPageSize = new DevExpress.XtraEditors.TextEdit();
            this.labelResultCount = new DevExpress.XtraEditors.LabelControl();
            this.panelResult = new System.Windows.Forms.Panel();
            this.labelResultWarning = new DevExpress.XtraEditors.LabelControl();
            this.labelResultTip = new DevExpress.XtraEditors.LabelControl();
            this.panelIndependent = new DevExpress.XtraEditors.PanelControl();
            this.comboEngineSingle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.radioSingleSource = new DevExpress.XtraEditors.RadioGroup();
            this.labelSingleTip = new DevExpress.XtraEditors.LabelControl();
            this.labelSingleKeyword = new DevExpress.XtraEditors.LabelControl();
            this.labelSingleUrl = new DevExpress.XtraEditors.LabelControl();
            this.labelSingleSite = new DevExpress.XtraEditors.LabelControl();
            this.btnSingleStart = new DevExpress.XtraEditors.SimpleButton();
            this.textSingleUrl = new DevExpress.XtraEditors.TextEdit();
            this.comboSingleKeyword = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelBatchCache = new DevExpress.XtraEditors.PanelControl();
            this.comboEngineMulti = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelMultiWarning = new DevExpress.XtraEditors.LabelControl();
            this.btnMultiStart = new DevExpress.XtraEditors.SimpleButton();
            this.comboMultiKeyword = new DevExpress.XtraEditors.ComboBoxEdit();
            this.memoMultiUrls = new DevExpress.XtraEditors.MemoEdit();
            this.labelMultiUrls = new DevExpress.XtraEditors.LabelControl();
            this.labelMultiSite = new DevExpress.XtraEditors.LabelControl();
            this.radioMultiSource = new DevExpress.XtraEditors.RadioGroup();
            this.labelMultiKeyword = new DevExpress.XtraEditors.LabelControl();
            this.panelBatchCacheImport = new DevExpress.XtraEditors.PanelControl();
            this.labelFileWarning = new DevExpress.XtraEditors.LabelControl();
            this.labelFileKeywordTip = new DevExpress.XtraEditors.LabelControl();
            this.btnFileStart = new DevExpress.XtraEditors.SimpleButton();
            this.btnBrowseFile = new DevExpress.XtraEditors.SimpleButton();
            this.textFilePath = new DevExpress.XtraEditors.TextEdit();
            this.labelFilePath = new DevExpress.XtraEditors.LabelControl();
            this.labelFileKeyword = new DevExpress.XtraEditors.LabelControl();
            this.labelFileSite = new DevExpress.XtraEditors.LabelControl();
            this.radioFileSource = new DevExpress.XtraEditors.RadioGroup();
            this.linkFileKeyword = new DevExpress.XtraEditors.HyperLinkEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlKeywords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceKeywords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKeywords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit2)).BeginInit();
            this.panelFromWeb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboEngineRelated.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSiteRelated.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkRelatedOption1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkRelatedOption2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpRelatedKeyword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceKeywordList)).BeginInit();
            this.panelFromWebWait.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressSecond.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressFirst.Properties)).BeginInit();
            this.panelFromSite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboEngineDig.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpDigKeyword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSiteDig.Properties)).BeginInit();
            this.panelBatch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboEngineBatch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoBatchKeywords.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBatchKeyword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSiteBatch.Properties)).BeginInit();
            this.panelKeyword.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboEngineUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkUrlOption4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkUrlOption3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkUrlOption1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkUrlOption2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpUrlKeyword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSiteUrl.Properties)).BeginInit();
            this.panelKeywordWait.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBatch4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBatch3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBatch2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBatch1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressResult.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSelectAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPageSize.Properties)).BeginInit();
            this.panelResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelIndependent)).BeginInit();
            this.panelIndependent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboEngineSingle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioSingleSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textSingleUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSingleKeyword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBatchCache)).BeginInit();
            this.panelBatchCache.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboEngineMulti.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboMultiKeyword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoMultiUrls.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioMultiSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBatchCacheImport)).BeginInit();
            this.panelBatchCacheImport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textFilePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioFileSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkFileKeyword.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridViewDetail
            // 
            this.gridViewDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDetailCheck,
            this.colDetailKeyword,
            this.colDetailCount,
            this.colDetailValue,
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
            this.gridViewDetail.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvKeywordsList_RowCellClick);
            this.gridViewDetail.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView1_CustomDrawRowIndicator);
            this.gridViewDetail.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.testDataOra_ColumnChanged);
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
            // colDetailValue
            // 
            this.colDetailValue.Caption = "";
            this.colDetailValue.FieldName = "";
            this.colDetailValue.Name = "";
            this.colDetailValue.OptionsColumn.AllowEdit = false;
            this.colDetailValue.Visible = true;
            this.colDetailValue.VisibleIndex = 3;
            this.colDetailValue.Width = 150;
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
            this.colLinkValue,
            this.colFirstValue,
            this.colSecondValue,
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
            this.gridViewKeywords.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvKeywordsList_RowCellClick);
            this.gridViewKeywords.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView1_CustomDrawRowIndicator);
            this.gridViewKeywords.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.testDataOra_ColumnChanged);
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
            // colLinkValue
            // 
            this.colLinkValue.Caption = "";
            this.colLinkValue.ColumnEdit = this.repositoryItemHyperLinkEdit1;
            this.colLinkValue.FieldName = "";
            this.colLinkValue.Name = "";
            this.colLinkValue.OptionsColumn.AllowEdit = false;
            this.colLinkValue.Visible = true;
            this.colLinkValue.VisibleIndex = 5;
            this.colLinkValue.Width = 42;
            // 
            // colFirstValue
            // 
            this.colFirstValue.Caption = "";
            this.colFirstValue.FieldName = "";
            this.colFirstValue.Name = "";
            this.colFirstValue.OptionsColumn.AllowEdit = false;
            this.colFirstValue.Visible = true;
            this.colFirstValue.VisibleIndex = 3;
            this.colFirstValue.Width = 53;
            // 
            // colSecondValue
            // 
            this.colSecondValue.Caption = "";
            this.colSecondValue.FieldName = "";
            this.colSecondValue.Name = "";
            this.colSecondValue.OptionsColumn.AllowEdit = false;
            this.colSecondValue.Visible = true;
            this.colSecondValue.VisibleIndex = 4;
            this.colSecondValue.Width = 41;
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
            this.panelFromWeb.Controls.Add(this.comboEngineRelated);
            this.panelFromWeb.Controls.Add(this.comboSiteRelated);
            this.panelFromWeb.Controls.Add(this.labelRelatedTip);
            this.panelFromWeb.Controls.Add(this.checkRelatedOption1);
            this.panelFromWeb.Controls.Add(this.checkRelatedOption2);
            this.panelFromWeb.Controls.Add(this.btnRelatedStart);
            this.panelFromWeb.Controls.Add(this.labelRelatedOption);
            this.panelFromWeb.Controls.Add(this.labelRelatedKeyword);
            this.panelFromWeb.Controls.Add(this.labelRelatedSite);
            this.panelFromWeb.Controls.Add(this.lookUpRelatedKeyword);
            this.panelFromWeb.Location = new System.Drawing.Point(468, 21);
            this.panelFromWeb.Name = "";
            this.panelFromWeb.Size = new System.Drawing.Size(425, 141);
            this.panelFromWeb.TabIndex = 0;
            // 
            // comboEngineRelated
            // 
            this.comboEngineRelated.EditValue = "";
            this.comboEngineRelated.Location = new System.Drawing.Point(196, 28);
            this.comboEngineRelated.Name = "";
            this.comboEngineRelated.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboEngineRelated.Properties.Items.AddRange(new object[] {
            "",
            ""});
            this.comboEngineRelated.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboEngineRelated.Size = new System.Drawing.Size(100, 21);
            this.comboEngineRelated.TabIndex = 107;
            // 
            // comboSiteRelated
            // 
            this.comboSiteRelated.Location = new System.Drawing.Point(88, 28);
            this.comboSiteRelated.Name = "";
            this.comboSiteRelated.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.comboSiteRelated.Properties.Appearance.Options.UseBackColor = true;
            this.comboSiteRelated.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboSiteRelated.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboSiteRelated.Size = new System.Drawing.Size(87, 21);
            this.comboSiteRelated.TabIndex = 41;
            // 
            // labelRelatedTip
            // 
            this.labelRelatedTip.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labelRelatedTip.Location = new System.Drawing.Point(84, 141);
            this.labelRelatedTip.Name = "";
            this.labelRelatedTip.Size = new System.Drawing.Size(420, 70);
            this.labelRelatedTip.TabIndex = 39;
            this.labelRelatedTip.Text = "";
            // 
            // checkRelatedOption1
            // 
            this.checkRelatedOption1.Location = new System.Drawing.Point(86, 101);
            this.checkRelatedOption1.Name = "";
            this.checkRelatedOption1.Properties.Caption = "";
            this.checkRelatedOption1.Size = new System.Drawing.Size(84, 19);
            this.checkRelatedOption1.TabIndex = 32;
            // 
            // checkRelatedOption2
            // 
            this.checkRelatedOption2.Location = new System.Drawing.Point(182, 101);
            this.checkRelatedOption2.Name = "";
            this.checkRelatedOption2.Properties.Caption = "";
            this.checkRelatedOption2.Size = new System.Drawing.Size(84, 19);
            this.checkRelatedOption2.TabIndex = 34;
            // 
            // btnRelatedStart
            // 
            this.btnRelatedStart.Location = new System.Drawing.Point(350, 232);
            this.btnRelatedStart.Name = "";
            this.btnRelatedStart.Size = new System.Drawing.Size(87, 23);
            this.btnRelatedStart.TabIndex = 11;
            this.btnRelatedStart.Text = "";
            this.btnRelatedStart.Click += new System.EventHandler(this.WebExtract_Click);
            // 
            // labelRelatedOption
            // 
            this.labelRelatedOption.Location = new System.Drawing.Point(20, 103);
            this.labelRelatedOption.Name = "";
            this.labelRelatedOption.Size = new System.Drawing.Size(60, 14);
            this.labelRelatedOption.TabIndex = 38;
            this.labelRelatedOption.Text = "";
            // 
            // labelRelatedKeyword
            // 
            this.labelRelatedKeyword.Location = new System.Drawing.Point(44, 67);
            this.labelRelatedKeyword.Name = "";
            this.labelRelatedKeyword.Size = new System.Drawing.Size(36, 14);
            this.labelRelatedKeyword.TabIndex = 37;
            this.labelRelatedKeyword.Text = "";
            // 
            // labelRelatedSite
            // 
            this.labelRelatedSite.Location = new System.Drawing.Point(20, 31);
            this.labelRelatedSite.Name = "";
            this.labelRelatedSite.Size = new System.Drawing.Size(60, 14);
            this.labelRelatedSite.TabIndex = 36;
            this.labelRelatedSite.Text = "";
            // 
            // lookUpRelatedKeyword
            // 
            this.lookUpRelatedKeyword.Location = new System.Drawing.Point(86, 65);
            this.lookUpRelatedKeyword.Name = "";
            this.lookUpRelatedKeyword.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lookUpRelatedKeyword.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpRelatedKeyword.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("", "")});
            this.lookUpRelatedKeyword.Properties.DataSource = this.bindingSourceKeywordList;
            this.lookUpRelatedKeyword.Properties.DisplayMember = "";
            this.lookUpRelatedKeyword.Properties.NullText = "";
            this.lookUpRelatedKeyword.Properties.NullValuePrompt = "";
            this.lookUpRelatedKeyword.Properties.NullValuePromptShowForEmptyValue = true;
            this.lookUpRelatedKeyword.Properties.ValueMember = "";
            this.lookUpRelatedKeyword.Size = new System.Drawing.Size(351, 21);
            this.lookUpRelatedKeyword.TabIndex = 31;
            this.lookUpRelatedKeyword.Click += new System.EventHandler(this.keywordEdit_Click);
            // 
            // panelFromWebWait
            // 
            this.panelFromWebWait.Controls.Add(this.progressSecond);
            this.panelFromWebWait.Controls.Add(this.progressFirst);
            this.panelFromWebWait.Controls.Add(this.labelSecondProgress);
            this.panelFromWebWait.Controls.Add(this.labelFirstProgress);
            this.panelFromWebWait.Controls.Add(this.labelSecondCaption);
            this.panelFromWebWait.Controls.Add(this.labelFirstCaption);
            this.panelFromWebWait.Location = new System.Drawing.Point(940, 16);
            this.panelFromWebWait.Name = "";
            this.panelFromWebWait.Size = new System.Drawing.Size(534, 140);
            this.panelFromWebWait.TabIndex = 1;
            // 
            // progressSecond
            // 
            this.progressSecond.Location = new System.Drawing.Point(92, 69);
            this.progressSecond.Name = "";
            this.progressSecond.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.progressSecond.Properties.Step = 1;
            this.progressSecond.Size = new System.Drawing.Size(280, 27);
            this.progressSecond.TabIndex = 41;
            // 
            // progressFirst
            // 
            this.progressFirst.Location = new System.Drawing.Point(91, 25);
            this.progressFirst.Name = "";
            this.progressFirst.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.progressFirst.Properties.Step = 1;
            this.progressFirst.Size = new System.Drawing.Size(280, 27);
            this.progressFirst.TabIndex = 40;
            // 
            // labelSecondProgress
            // 
            this.labelSecondProgress.Location = new System.Drawing.Point(408, 75);
            this.labelSecondProgress.Name = "";
            this.labelSecondProgress.Size = new System.Drawing.Size(108, 14);
            this.labelSecondProgress.TabIndex = 39;
            this.labelSecondProgress.Text = "";
            // 
            // labelFirstProgress
            // 
            this.labelFirstProgress.Location = new System.Drawing.Point(408, 31);
            this.labelFirstProgress.Name = "";
            this.labelFirstProgress.Size = new System.Drawing.Size(72, 14);
            this.labelFirstProgress.TabIndex = 38;
            this.labelFirstProgress.Text = "";
            // 
            // labelSecondCaption
            // 
            this.labelSecondCaption.Location = new System.Drawing.Point(20, 75);
            this.labelSecondCaption.Name = "";
            this.labelSecondCaption.Size = new System.Drawing.Size(67, 14);
            this.labelSecondCaption.TabIndex = 37;
            this.labelSecondCaption.Text = "";
            // 
            // labelFirstCaption
            // 
            this.labelFirstCaption.Location = new System.Drawing.Point(20, 31);
            this.labelFirstCaption.Name = "";
            this.labelFirstCaption.Size = new System.Drawing.Size(68, 14);
            this.labelFirstCaption.TabIndex = 36;
            this.labelFirstCaption.Text = "";
            // 
            // panelFromSite
            // 
            this.panelFromSite.BackColor = System.Drawing.Color.Transparent;
            this.panelFromSite.Controls.Add(this.comboEngineDig);
            this.panelFromSite.Controls.Add(this.labelDigHelp);
            this.panelFromSite.Controls.Add(this.labelDigWarning);
            this.panelFromSite.Controls.Add(this.labelDigTip);
            this.panelFromSite.Controls.Add(this.btnDigStart);
            this.panelFromSite.Controls.Add(this.labelDigKeyword);
            this.panelFromSite.Controls.Add(this.labelDigSite);
            this.panelFromSite.Controls.Add(this.lookUpDigKeyword);
            this.panelFromSite.Controls.Add(this.comboSiteDig);
            this.panelFromSite.Location = new System.Drawing.Point(10, 14);
            this.panelFromSite.Name = "";
            this.panelFromSite.Size = new System.Drawing.Size(386, 148);
            this.panelFromSite.TabIndex = 13;
            // 
            // comboEngineDig
            // 
            this.comboEngineDig.EditValue = "";
            this.comboEngineDig.Location = new System.Drawing.Point(196, 28);
            this.comboEngineDig.Name = "";
            this.comboEngineDig.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboEngineDig.Properties.Items.AddRange(new object[] {
            "",
            ""});
            this.comboEngineDig.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboEngineDig.Size = new System.Drawing.Size(100, 21);
            this.comboEngineDig.TabIndex = 105;
            // 
            // labelDigHelp
            // 
            this.labelDigHelp.AllowHtmlString = true;
            this.labelDigHelp.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelDigHelp.Location = new System.Drawing.Point(458, 24);
            this.labelDigHelp.Name = "";
            this.labelDigHelp.Size = new System.Drawing.Size(484, 390);
            this.labelDigHelp.TabIndex = 26;
            this.labelDigHelp.Text = resources.GetString("");
            // 
            // labelDigWarning
            // 
            this.labelDigWarning.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelDigWarning.Location = new System.Drawing.Point(59, 180);
            this.labelDigWarning.Name = "";
            this.labelDigWarning.Size = new System.Drawing.Size(240, 14);
            this.labelDigWarning.TabIndex = 7;
            this.labelDigWarning.Text = "";
            // 
            // labelDigTip
            // 
            this.labelDigTip.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labelDigTip.Location = new System.Drawing.Point(59, 106);
            this.labelDigTip.Name = "";
            this.labelDigTip.Size = new System.Drawing.Size(378, 42);
            this.labelDigTip.TabIndex = 6;
            this.labelDigTip.Text = "";
            // 
            // btnDigStart
            // 
            this.btnDigStart.Location = new System.Drawing.Point(350, 235);
            this.btnDigStart.Name = "";
            this.btnDigStart.Size = new System.Drawing.Size(87, 23);
            this.btnDigStart.TabIndex = 13;
            this.btnDigStart.Text = "";
            this.btnDigStart.Click += new System.EventHandler(this.IndustryDig_Click);
            // 
            // labelDigKeyword
            // 
            this.labelDigKeyword.Location = new System.Drawing.Point(44, 67);
            this.labelDigKeyword.Name = "";
            this.labelDigKeyword.Size = new System.Drawing.Size(36, 14);
            this.labelDigKeyword.TabIndex = 23;
            this.labelDigKeyword.Text = "";
            // 
            // labelDigSite
            // 
            this.labelDigSite.Location = new System.Drawing.Point(20, 31);
            this.labelDigSite.Name = "";
            this.labelDigSite.Size = new System.Drawing.Size(60, 14);
            this.labelDigSite.TabIndex = 22;
            this.labelDigSite.Text = "";
            // 
            // lookUpDigKeyword
            // 
            this.lookUpDigKeyword.Location = new System.Drawing.Point(86, 65);
            this.lookUpDigKeyword.Name = "";
            this.lookUpDigKeyword.Properties.AutoHeight = false;
            this.lookUpDigKeyword.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lookUpDigKeyword.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpDigKeyword.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("", "")});
            this.lookUpDigKeyword.Properties.DataSource = this.bindingSourceKeywordList;
            this.lookUpDigKeyword.Properties.DisplayMember = "";
            this.lookUpDigKeyword.Properties.NullText = "";
            this.lookUpDigKeyword.Properties.NullValuePrompt = "";
            this.lookUpDigKeyword.Properties.NullValuePromptShowForEmptyValue = true;
            this.lookUpDigKeyword.Properties.ValueMember = "";
            this.lookUpDigKeyword.Size = new System.Drawing.Size(351, 21);
            this.lookUpDigKeyword.TabIndex = 25;
            this.lookUpDigKeyword.Click += new System.EventHandler(this.keywordEdit_Click);
            // 
            // comboSiteDig
            // 
            this.comboSiteDig.Location = new System.Drawing.Point(88, 28);
            this.comboSiteDig.Name = "";
            this.comboSiteDig.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.comboSiteDig.Properties.Appearance.Options.UseBackColor = true;
            this.comboSiteDig.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboSiteDig.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboSiteDig.Size = new System.Drawing.Size(87, 21);
            this.comboSiteDig.TabIndex = 11;
            // 
            // panelBatch
            // 
            this.panelBatch.BackColor = System.Drawing.Color.Transparent;
            this.panelBatch.Controls.Add(this.comboEngineBatch);
            this.panelBatch.Controls.Add(this.labelBatchNote);
            this.panelBatch.Controls.Add(this.labelBatchHelp);
            this.panelBatch.Controls.Add(this.memoBatchKeywords);
            this.panelBatch.Controls.Add(this.labelBatchKeywords);
            this.panelBatch.Controls.Add(this.labelBatchKeyword);
            this.panelBatch.Controls.Add(this.labelBatchSite);
            this.panelBatch.Controls.Add(this.btnBatchStart);
            this.panelBatch.Controls.Add(this.comboBatchKeyword);
            this.panelBatch.Controls.Add(this.comboSiteBatch);
            this.panelBatch.Location = new System.Drawing.Point(10, 201);
            this.panelBatch.Name = "";
            this.panelBatch.Size = new System.Drawing.Size(500, 134);
            this.panelBatch.TabIndex = 14;
            // 
            // comboEngineBatch
            // 
            this.comboEngineBatch.EditValue = "";
            this.comboEngineBatch.Location = new System.Drawing.Point(196, 28);
            this.comboEngineBatch.Name = "";
            this.comboEngineBatch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboEngineBatch.Properties.Items.AddRange(new object[] {
            "",
            ""});
            this.comboEngineBatch.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboEngineBatch.Size = new System.Drawing.Size(100, 21);
            this.comboEngineBatch.TabIndex = 106;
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
            // labelBatchKeyword
            // 
            this.labelBatchKeyword.Location = new System.Drawing.Point(44, 67);
            this.labelBatchKeyword.Name = "";
            this.labelBatchKeyword.Size = new System.Drawing.Size(36, 14);
            this.labelBatchKeyword.TabIndex = 26;
            this.labelBatchKeyword.Text = "";
            // 
            // labelBatchSite
            // 
            this.labelBatchSite.Location = new System.Drawing.Point(20, 31);
            this.labelBatchSite.Name = "";
            this.labelBatchSite.Size = new System.Drawing.Size(60, 14);
            this.labelBatchSite.TabIndex = 25;
            this.labelBatchSite.Text = "";
            // 
            // btnBatchStart
            // 
            this.btnBatchStart.Location = new System.Drawing.Point(350, 245);
            this.btnBatchStart.Name = "";
            this.btnBatchStart.Size = new System.Drawing.Size(87, 23);
            this.btnBatchStart.TabIndex = 24;
            this.btnBatchStart.Text = "";
            this.btnBatchStart.Click += new System.EventHandler(this.RegionDig_Click);
            // 
            // comboBatchKeyword
            // 
            this.comboBatchKeyword.Location = new System.Drawing.Point(86, 65);
            this.comboBatchKeyword.Name = "";
            this.comboBatchKeyword.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.comboBatchKeyword.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBatchKeyword.Properties.NullValuePrompt = "";
            this.comboBatchKeyword.Properties.NullValuePromptShowForEmptyValue = true;
            this.comboBatchKeyword.Size = new System.Drawing.Size(351, 21);
            this.comboBatchKeyword.TabIndex = 22;
            this.comboBatchKeyword.Click += new System.EventHandler(this.keywordEdit_Click);
            this.comboBatchKeyword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMyKeyword_KeyPress);
            // 
            // comboSiteBatch
            // 
            this.comboSiteBatch.Location = new System.Drawing.Point(88, 28);
            this.comboSiteBatch.Name = "";
            this.comboSiteBatch.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.comboSiteBatch.Properties.Appearance.Options.UseBackColor = true;
            this.comboSiteBatch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboSiteBatch.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboSiteBatch.Size = new System.Drawing.Size(87, 21);
            this.comboSiteBatch.TabIndex = 21;
            // 
            // panelKeyword
            // 
            this.panelKeyword.Controls.Add(this.comboEngineUrl);
            this.panelKeyword.Controls.Add(this.checkUrlOption4);
            this.panelKeyword.Controls.Add(this.checkUrlOption3);
            this.panelKeyword.Controls.Add(this.labelUrlTip);
            this.panelKeyword.Controls.Add(this.checkUrlOption1);
            this.panelKeyword.Controls.Add(this.checkUrlOption2);
            this.panelKeyword.Controls.Add(this.labelUrlKeyword);
            this.panelKeyword.Controls.Add(this.btnUrlStart);
            this.panelKeyword.Controls.Add(this.textUrl);
            this.panelKeyword.Controls.Add(this.labelUrlOptions);
            this.panelKeyword.Controls.Add(this.labelUrl);
            this.panelKeyword.Controls.Add(this.labelUrlSite);
            this.panelKeyword.Controls.Add(this.lookUpUrlKeyword);
            this.panelKeyword.Controls.Add(this.comboSiteUrl);
            this.panelKeyword.Location = new System.Drawing.Point(585, 201);
            this.panelKeyword.Name = "";
            this.panelKeyword.Size = new System.Drawing.Size(482, 171);
            this.panelKeyword.TabIndex = 15;
            // 
            // comboEngineUrl
            // 
            this.comboEngineUrl.EditValue = "";
            this.comboEngineUrl.Location = new System.Drawing.Point(196, 28);
            this.comboEngineUrl.Name = "";
            this.comboEngineUrl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboEngineUrl.Properties.Items.AddRange(new object[] {
            "",
            ""});
            this.comboEngineUrl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboEngineUrl.Size = new System.Drawing.Size(100, 21);
            this.comboEngineUrl.TabIndex = 106;
            // 
            // checkUrlOption4
            // 
            this.checkUrlOption4.Location = new System.Drawing.Point(314, 137);
            this.checkUrlOption4.Name = "";
            this.checkUrlOption4.Properties.Caption = "";
            this.checkUrlOption4.Size = new System.Drawing.Size(84, 19);
            this.checkUrlOption4.TabIndex = 49;
            // 
            // checkUrlOption3
            // 
            this.checkUrlOption3.Location = new System.Drawing.Point(222, 137);
            this.checkUrlOption3.Name = "";
            this.checkUrlOption3.Properties.Caption = "";
            this.checkUrlOption3.Size = new System.Drawing.Size(86, 19);
            this.checkUrlOption3.TabIndex = 48;
            // 
            // labelUrlTip
            // 
            this.labelUrlTip.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labelUrlTip.Location = new System.Drawing.Point(44, 168);
            this.labelUrlTip.Name = "";
            this.labelUrlTip.Size = new System.Drawing.Size(444, 42);
            this.labelUrlTip.TabIndex = 47;
            this.labelUrlTip.Text = "";
            // 
            // checkUrlOption1
            // 
            this.checkUrlOption1.EditValue = true;
            this.checkUrlOption1.Location = new System.Drawing.Point(86, 137);
            this.checkUrlOption1.Name = "";
            this.checkUrlOption1.Properties.Caption = "";
            this.checkUrlOption1.Size = new System.Drawing.Size(56, 19);
            this.checkUrlOption1.TabIndex = 44;
            // 
            // checkUrlOption2
            // 
            this.checkUrlOption2.EditValue = true;
            this.checkUrlOption2.Location = new System.Drawing.Point(159, 137);
            this.checkUrlOption2.Name = "";
            this.checkUrlOption2.Properties.Caption = "";
            this.checkUrlOption2.Size = new System.Drawing.Size(57, 19);
            this.checkUrlOption2.TabIndex = 45;
            // 
            // labelUrlKeyword
            // 
            this.labelUrlKeyword.Location = new System.Drawing.Point(44, 67);
            this.labelUrlKeyword.Name = "";
            this.labelUrlKeyword.Size = new System.Drawing.Size(36, 14);
            this.labelUrlKeyword.TabIndex = 46;
            this.labelUrlKeyword.Text = "";
            // 
            // btnUrlStart
            // 
            this.btnUrlStart.Location = new System.Drawing.Point(350, 216);
            this.btnUrlStart.Name = "";
            this.btnUrlStart.Size = new System.Drawing.Size(87, 23);
            this.btnUrlStart.TabIndex = 46;
            this.btnUrlStart.Text = "";
            this.btnUrlStart.Click += new System.EventHandler(this.toolBarButton15_Click);
            // 
            // textUrl
            // 
            this.textUrl.Location = new System.Drawing.Point(86, 102);
            this.textUrl.Name = "";
            this.textUrl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.textUrl.Size = new System.Drawing.Size(351, 21);
            this.textUrl.TabIndex = 43;
            // 
            // labelUrlOptions
            // 
            this.labelUrlOptions.Location = new System.Drawing.Point(44, 139);
            this.labelUrlOptions.Name = "";
            this.labelUrlOptions.Size = new System.Drawing.Size(36, 14);
            this.labelUrlOptions.TabIndex = 43;
            this.labelUrlOptions.Text = "";
            // 
            // labelUrl
            // 
            this.labelUrl.Location = new System.Drawing.Point(32, 103);
            this.labelUrl.Name = "";
            this.labelUrl.Size = new System.Drawing.Size(48, 14);
            this.labelUrl.TabIndex = 42;
            this.labelUrl.Text = "";
            // 
            // labelUrlSite
            // 
            this.labelUrlSite.Location = new System.Drawing.Point(20, 31);
            this.labelUrlSite.Name = "";
            this.labelUrlSite.Size = new System.Drawing.Size(60, 14);
            this.labelUrlSite.TabIndex = 40;
            this.labelUrlSite.Text = "";
            // 
            // lookUpUrlKeyword
            // 
            this.lookUpUrlKeyword.Location = new System.Drawing.Point(86, 65);
            this.lookUpUrlKeyword.Name = "";
            this.lookUpUrlKeyword.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lookUpUrlKeyword.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpUrlKeyword.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("", "")});
            this.lookUpUrlKeyword.Properties.DataSource = this.bindingSourceKeywordList;
            this.lookUpUrlKeyword.Properties.DisplayMember = "";
            this.lookUpUrlKeyword.Properties.NullText = "";
            this.lookUpUrlKeyword.Properties.PopupSizeable = false;
            this.lookUpUrlKeyword.Properties.ValueMember = "";
            this.lookUpUrlKeyword.Size = new System.Drawing.Size(351, 21);
            this.lookUpUrlKeyword.TabIndex = 42;
            this.lookUpUrlKeyword.Click += new System.EventHandler(this.keywordEdit_Click);
            // 
            // comboSiteUrl
            // 
            this.comboSiteUrl.Location = new System.Drawing.Point(88, 28);
            this.comboSiteUrl.Name = "";
            this.comboSiteUrl.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.comboSiteUrl.Properties.Appearance.Options.UseBackColor = true;
            this.comboSiteUrl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboSiteUrl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboSiteUrl.Size = new System.Drawing.Size(87, 21);
            this.comboSiteUrl.TabIndex = 41;
            // 
            // panelKeywordWait
            // 
            this.panelKeywordWait.Controls.Add(this.labelBatchProgress4);
            this.panelKeywordWait.Controls.Add(this.labelBatchProgress3);
            this.panelKeywordWait.Controls.Add(this.progressBatch4);
            this.panelKeywordWait.Controls.Add(this.progressBatch3);
            this.panelKeywordWait.Controls.Add(this.labelBatchProgressValue2);
            this.panelKeywordWait.Controls.Add(this.labelBatchProgressValue1);
            this.panelKeywordWait.Controls.Add(this.progressBatch2);
            this.panelKeywordWait.Controls.Add(this.progressBatch1);
            this.panelKeywordWait.Controls.Add(this.labelBatchProgress2);
            this.panelKeywordWait.Controls.Add(this.labelBatchProgress1);
            this.panelKeywordWait.Location = new System.Drawing.Point(1122, 194);
            this.panelKeywordWait.Name = "";
            this.panelKeywordWait.Size = new System.Drawing.Size(510, 213);
            this.panelKeywordWait.TabIndex = 16;
            // 
            // labelBatchProgress4
            // 
            this.labelBatchProgress4.Location = new System.Drawing.Point(27, 139);
            this.labelBatchProgress4.Name = "";
            this.labelBatchProgress4.Size = new System.Drawing.Size(32, 14);
            this.labelBatchProgress4.TabIndex = 45;
            this.labelBatchProgress4.Text = "";
            // 
            // labelBatchProgress3
            // 
            this.labelBatchProgress3.Location = new System.Drawing.Point(28, 103);
            this.labelBatchProgress3.Name = "";
            this.labelBatchProgress3.Size = new System.Drawing.Size(31, 14);
            this.labelBatchProgress3.TabIndex = 44;
            this.labelBatchProgress3.Text = "";
            // 
            // progressBatch4
            // 
            this.progressBatch4.Location = new System.Drawing.Point(72, 137);
            this.progressBatch4.Name = "";
            this.progressBatch4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.progressBatch4.Size = new System.Drawing.Size(280, 22);
            this.progressBatch4.TabIndex = 43;
            // 
            // progressBatch3
            // 
            this.progressBatch3.Location = new System.Drawing.Point(72, 101);
            this.progressBatch3.Name = "";
            this.progressBatch3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.progressBatch3.Size = new System.Drawing.Size(280, 22);
            this.progressBatch3.TabIndex = 42;
            // 
            // labelBatchProgressValue2
            // 
            this.labelBatchProgressValue2.Location = new System.Drawing.Point(371, 68);
            this.labelBatchProgressValue2.Name = "";
            this.labelBatchProgressValue2.Size = new System.Drawing.Size(84, 14);
            this.labelBatchProgressValue2.TabIndex = 41;
            this.labelBatchProgressValue2.Text = "";
            // 
            // labelBatchProgressValue1
            // 
            this.labelBatchProgressValue1.Location = new System.Drawing.Point(371, 29);
            this.labelBatchProgressValue1.Name = "";
            this.labelBatchProgressValue1.Size = new System.Drawing.Size(84, 14);
            this.labelBatchProgressValue1.TabIndex = 40;
            this.labelBatchProgressValue1.Text = "";
            // 
            // progressBatch2
            // 
            this.progressBatch2.Location = new System.Drawing.Point(72, 65);
            this.progressBatch2.Name = "";
            this.progressBatch2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.progressBatch2.Properties.Maximum = 2;
            this.progressBatch2.Properties.Step = 1;
            this.progressBatch2.Size = new System.Drawing.Size(280, 22);
            this.progressBatch2.TabIndex = 39;
            // 
            // progressBatch1
            // 
            this.progressBatch1.Location = new System.Drawing.Point(72, 29);
            this.progressBatch1.Name = "";
            this.progressBatch1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.progressBatch1.Properties.Maximum = 2;
            this.progressBatch1.Properties.Step = 1;
            this.progressBatch1.Size = new System.Drawing.Size(280, 22);
            this.progressBatch1.TabIndex = 38;
            // 
            // labelBatchProgress2
            // 
            this.labelBatchProgress2.Location = new System.Drawing.Point(23, 68);
            this.labelBatchProgress2.Name = "";
            this.labelBatchProgress2.Size = new System.Drawing.Size(36, 14);
            this.labelBatchProgress2.TabIndex = 37;
            this.labelBatchProgress2.Text = "";
            // 
            // labelBatchProgress1
            // 
            this.labelBatchProgress1.Location = new System.Drawing.Point(23, 33);
            this.labelBatchProgress1.Name = "";
            this.labelBatchProgress1.Size = new System.Drawing.Size(36, 14);
            this.labelBatchProgress1.TabIndex = 36;
            this.labelBatchProgress1.Text = "";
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
            // labelPageSeparator
            // 
            this.labelPageSeparator.AutoSize = true;
            this.labelPageSeparator.Font = new System.Drawing.Font("", 9F);
            this.labelPageSeparator.Location = new System.Drawing.Point(229, 410);
            this.labelPageSeparator.Name = "";
            this.labelPageSeparator.Size = new System.Drawing.Size(14, 14);
            this.labelPageSeparator.TabIndex = 23;
            this.labelPageSeparator.Text = "";
            // 
            // labelResultKeyword
            // 
            this.labelResultKeyword.Location = new System.Drawing.Point(32, 5);
            this.labelResultKeyword.Name = "";
            this.labelResultKeyword.Size = new System.Drawing.Size(36, 14);
            this.labelResultKeyword.TabIndex = 41;
            this.labelResultKeyword.Text = "";
            // 
            // labelResultKeywordValue
            // 
            this.labelResultKeywordValue.Location = new System.Drawing.Point(88, 6);
            this.labelResultKeywordValue.Name = "";
            this.labelResultKeywordValue.Size = new System.Drawing.Size(85, 14);
            this.labelResultKeywordValue.TabIndex = 42;
            this.labelResultKeywordValue.Text = "";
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
            // labelPageSize
            // 
            this.labelPageSize.Location = new System.Drawing.Point(32, 375);
            this.labelPageSize.Name = "";
            this.labelPageSize.Size = new System.Drawing.Size(60, 14);
            this.labelPageSize.TabIndex = 49;
            this.labelPageSize.Text = "";
            // 
            // checkSelectAll
            // 
            this.checkSelectAll.Location = new System.Drawing.Point(81, 74);
            this.checkSelectAll.Name = "";
            this.checkSelectAll.Properties.Caption = "";
            this.checkSelectAll.Size = new System.Drawing.Size(18, 19);
            this.checkSelectAll.TabIndex = 64;
            this.checkSelectAll.CheckedChanged += new System.EventHandler(this.chkIsCheckedAll_CheckedChanged);
            // 
            // btnResultTop1
            // 
            this.btnResultTop1.Location = new System.Drawing.Point(447, 370);
            this.btnResultTop1.Name = "";
            this.btnResultTop1.Size = new System.Drawing.Size(87, 23);
            this.btnResultTop1.TabIndex = 67;
            this.btnResultTop1.Text = "";
            this.btnResultTop1.Click += new System.EventHandler(this.btnautostart_Click);
            // 
            // btnResultTop2
            // 
            this.btnResultTop2.Location = new System.Drawing.Point(540, 370);
            this.btnResultTop2.Name = "";
            this.btnResultTop2.Size = new System.Drawing.Size(87, 23);
            this.btnResultTop2.TabIndex = 65;
            this.btnResultTop2.Text = "";
            this.btnResultTop2.Click += new System.EventHandler(this.btnautoclear_Click);
            // 
            // labelPageCount
            // 
            this.labelPageCount.Location = new System.Drawing.Point(163, 410);
            this.labelPageCount.Name = "";
            this.labelPageCount.Size = new System.Drawing.Size(60, 14);
            this.labelPageCount.TabIndex = 50;
            this.labelPageCount.Text = "";
            // 
            // comboPage
            // 
            this.comboPage.EditValue = "";
            this.comboPage.Enabled = false;
            this.comboPage.Location = new System.Drawing.Point(98, 407);
            this.comboPage.Name = "";
            this.comboPage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.comboPage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboPage.Properties.Items.AddRange(new object[] {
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
            this.comboPage.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboPage.Size = new System.Drawing.Size(48, 21);
            this.comboPage.TabIndex = 62;
            this.comboPage.EditValueChanged += new System.EventHandler(this.cboDigDepths_SelectedIndexChanged);
            // 
            // labelPage
            // 
            this.labelPage.Location = new System.Drawing.Point(32, 410);
            this.labelPage.Name = "";
            this.labelPage.Size = new System.Drawing.Size(60, 14);
            this.labelPage.TabIndex = 51;
            this.labelPage.Text = "";
            // 
            // btnResultBottom2
            // 
            this.btnResultBottom2.Location = new System.Drawing.Point(540, 407);
            this.btnResultBottom2.Name = "";
            this.btnResultBottom2.Size = new System.Drawing.Size(87, 23);
            this.btnResultBottom2.TabIndex = 63;
            this.btnResultBottom2.Text = "";
            this.btnResultBottom2.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnResultBottom1
            // 
            this.btnResultBottom1.Location = new System.Drawing.Point(447, 407);
            this.btnResultBottom1.Name = "";
            this.btnResultBottom1.Size = new System.Drawing.Size(87, 23);
            this.btnResultBottom1.TabIndex = 57;
            this.btnResultBottom1.Text = "";
            this.btnResultBottom1.Click += new System.EventHandler(this.btnAnalysis_Click);
            // 
            // textPageSize
            // 
            this.textPageSize.EditValue = "";
            this.textPageSize.Enabled = false;
            this.textPageSize.Location = new System.Drawing.Point(98, 372);
            this.textPageSize.Name = "";
            this.textPageSize.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.textPageSize.Properties.Mask.BeepOnError = true;
            this.textPageSize.Properties.Mask.EditMask = "";
            this.textPageSize.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textPageSize.Properties.NullText = "";
            this.textPageSize.Size = new System.Drawing.Size(48, 21);
            this.textPageSize.TabIndex = 61;
            this.textPageSize.EditValueChanged += new System.EventHandler(this.cboDigDepths_Leave);
            this.textPageSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMyWebSite_KeyPress);
            // 
            // labelResultCount
            // 
            this.labelResultCount.AllowHtmlString = true;
            this.labelResultCount.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelResultCount.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelResultCount.Location = new System.Drawing.Point(320, 28);
            this.labelResultCount.Name = "";
            this.labelResultCount.Size = new System.Drawing.Size(96, 15);
            this.labelResultCount.TabIndex = 56;
            this.labelResultCount.Text = "";
            // 
            // panelResult
            // 
            this.panelResult.BackColor = System.Drawing.Color.Transparent;
            this.panelResult.Controls.Add(this.labelResultWarning);
            this.panelResult.Controls.Add(this.checkSelectAll);
            this.panelResult.Controls.Add(this.gridControlKeywords);
            this.panelResult.Controls.Add(this.labelResultTip);
            this.panelResult.Controls.Add(this.labelResultHelp);
            this.panelResult.Controls.Add(this.labelResultCount);
            this.panelResult.Controls.Add(this.labelPageSize);
            this.panelResult.Controls.Add(this.progressResult);
            this.panelResult.Controls.Add(this.btnResultTop1);
            this.panelResult.Controls.Add(this.labelStatus);
            this.panelResult.Controls.Add(this.labelPageSeparator);
            this.panelResult.Controls.Add(this.labelResultKeyword);
            this.panelResult.Controls.Add(this.btnResultTop2);
            this.panelResult.Controls.Add(this.labelResultSummary);
            this.panelResult.Controls.Add(this.labelPageCount);
            this.panelResult.Controls.Add(this.labelResultKeywordValue);
            this.panelResult.Controls.Add(this.comboPage);
            this.panelResult.Controls.Add(this.textPageSize);
            this.panelResult.Controls.Add(this.labelPage);
            this.panelResult.Controls.Add(this.btnResultBottom1);
            this.panelResult.Controls.Add(this.btnResultBottom2);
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
            this.panelIndependent.Controls.Add(this.comboEngineSingle);
            this.panelIndependent.Controls.Add(this.radioSingleSource);
            this.panelIndependent.Controls.Add(this.labelSingleTip);
            this.panelIndependent.Controls.Add(this.labelSingleKeyword);
            this.panelIndependent.Controls.Add(this.labelSingleUrl);
            this.panelIndependent.Controls.Add(this.labelSingleSite);
            this.panelIndependent.Controls.Add(this.btnSingleStart);
            this.panelIndependent.Controls.Add(this.textSingleUrl);
            this.panelIndependent.Controls.Add(this.comboSingleKeyword);
            this.panelIndependent.Location = new System.Drawing.Point(617, 417);
            this.panelIndependent.Name = "";
            this.panelIndependent.Size = new System.Drawing.Size(488, 264);
            this.panelIndependent.TabIndex = 17;
            // 
            // comboEngineSingle
            // 
            this.comboEngineSingle.EditValue = "";
            this.comboEngineSingle.Location = new System.Drawing.Point(179, 28);
            this.comboEngineSingle.Name = "";
            this.comboEngineSingle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboEngineSingle.Properties.Items.AddRange(new object[] {
            "",
            ""});
            this.comboEngineSingle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboEngineSingle.Size = new System.Drawing.Size(100, 21);
            this.comboEngineSingle.TabIndex = 106;
            // 
            // radioSingleSource
            // 
            this.radioSingleSource.EditValue = "";
            this.radioSingleSource.Location = new System.Drawing.Point(86, 24);
            this.radioSingleSource.Name = "";
            this.radioSingleSource.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioSingleSource.Properties.Appearance.Options.UseBackColor = true;
            this.radioSingleSource.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioSingleSource.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("", "")});
            this.radioSingleSource.Size = new System.Drawing.Size(54, 28);
            this.radioSingleSource.TabIndex = 41;
            // 
            // labelSingleTip
            // 
            this.labelSingleTip.AllowHtmlString = true;
            this.labelSingleTip.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labelSingleTip.Location = new System.Drawing.Point(86, 140);
            this.labelSingleTip.Name = "";
            this.labelSingleTip.Size = new System.Drawing.Size(420, 60);
            this.labelSingleTip.TabIndex = 54;
            this.labelSingleTip.Text = "";
            // 
            // labelSingleKeyword
            // 
            this.labelSingleKeyword.Location = new System.Drawing.Point(44, 67);
            this.labelSingleKeyword.Name = "";
            this.labelSingleKeyword.Size = new System.Drawing.Size(36, 14);
            this.labelSingleKeyword.TabIndex = 41;
            this.labelSingleKeyword.Text = "";
            // 
            // labelSingleUrl
            // 
            this.labelSingleUrl.Location = new System.Drawing.Point(32, 103);
            this.labelSingleUrl.Name = "";
            this.labelSingleUrl.Size = new System.Drawing.Size(48, 14);
            this.labelSingleUrl.TabIndex = 40;
            this.labelSingleUrl.Text = "";
            // 
            // labelSingleSite
            // 
            this.labelSingleSite.Location = new System.Drawing.Point(20, 31);
            this.labelSingleSite.Name = "";
            this.labelSingleSite.Size = new System.Drawing.Size(60, 14);
            this.labelSingleSite.TabIndex = 38;
            this.labelSingleSite.Text = "";
            // 
            // btnSingleStart
            // 
            this.btnSingleStart.Location = new System.Drawing.Point(350, 210);
            this.btnSingleStart.Name = "";
            this.btnSingleStart.Size = new System.Drawing.Size(87, 23);
            this.btnSingleStart.TabIndex = 53;
            this.btnSingleStart.Text = "";
            this.btnSingleStart.Click += new System.EventHandler(this.cboDOne_Click);
            // 
            // textSingleUrl
            // 
            this.textSingleUrl.Location = new System.Drawing.Point(86, 102);
            this.textSingleUrl.Name = "";
            this.textSingleUrl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.textSingleUrl.Properties.NullValuePrompt = "";
            this.textSingleUrl.Properties.NullValuePromptShowForEmptyValue = true;
            this.textSingleUrl.Size = new System.Drawing.Size(351, 21);
            this.textSingleUrl.TabIndex = 52;
            // 
            // comboSingleKeyword
            // 
            this.comboSingleKeyword.Location = new System.Drawing.Point(86, 65);
            this.comboSingleKeyword.Name = "";
            this.comboSingleKeyword.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.comboSingleKeyword.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboSingleKeyword.Properties.NullValuePrompt = "";
            this.comboSingleKeyword.Properties.NullValuePromptShowForEmptyValue = true;
            this.comboSingleKeyword.Properties.PopupSizeable = true;
            this.comboSingleKeyword.Size = new System.Drawing.Size(351, 21);
            this.comboSingleKeyword.TabIndex = 51;
            this.comboSingleKeyword.Click += new System.EventHandler(this.keywordEdit_Click);
            this.comboSingleKeyword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMyKeyword_KeyPress);
            // 
            // panelBatchCache
            // 
            this.panelBatchCache.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelBatchCache.Controls.Add(this.comboEngineMulti);
            this.panelBatchCache.Controls.Add(this.labelMultiWarning);
            this.panelBatchCache.Controls.Add(this.btnMultiStart);
            this.panelBatchCache.Controls.Add(this.comboMultiKeyword);
            this.panelBatchCache.Controls.Add(this.memoMultiUrls);
            this.panelBatchCache.Controls.Add(this.labelMultiUrls);
            this.panelBatchCache.Controls.Add(this.labelMultiSite);
            this.panelBatchCache.Controls.Add(this.radioMultiSource);
            this.panelBatchCache.Controls.Add(this.labelMultiKeyword);
            this.panelBatchCache.Location = new System.Drawing.Point(1132, 423);
            this.panelBatchCache.Name = "";
            this.panelBatchCache.Size = new System.Drawing.Size(485, 281);
            this.panelBatchCache.TabIndex = 18;
            // 
            // comboEngineMulti
            // 
            this.comboEngineMulti.EditValue = "";
            this.comboEngineMulti.Location = new System.Drawing.Point(239, 28);
            this.comboEngineMulti.Name = "";
            this.comboEngineMulti.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboEngineMulti.Properties.Items.AddRange(new object[] {
            "",
            ""});
            this.comboEngineMulti.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboEngineMulti.Size = new System.Drawing.Size(100, 21);
            this.comboEngineMulti.TabIndex = 106;
            // 
            // labelMultiWarning
            // 
            this.labelMultiWarning.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelMultiWarning.Location = new System.Drawing.Point(86, 205);
            this.labelMultiWarning.Name = "";
            this.labelMultiWarning.Size = new System.Drawing.Size(360, 28);
            this.labelMultiWarning.TabIndex = 58;
            this.labelMultiWarning.Text = "";
            // 
            // btnMultiStart
            // 
            this.btnMultiStart.Location = new System.Drawing.Point(362, 239);
            this.btnMultiStart.Name = "";
            this.btnMultiStart.Size = new System.Drawing.Size(75, 23);
            this.btnMultiStart.TabIndex = 53;
            this.btnMultiStart.Text = "";
            this.btnMultiStart.Click += new System.EventHandler(this.button4_Click_1);
            // 
            // comboMultiKeyword
            // 
            this.comboMultiKeyword.Location = new System.Drawing.Point(86, 65);
            this.comboMultiKeyword.Name = "";
            this.comboMultiKeyword.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.comboMultiKeyword.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboMultiKeyword.Properties.PopupSizeable = true;
            this.comboMultiKeyword.Size = new System.Drawing.Size(351, 21);
            this.comboMultiKeyword.TabIndex = 52;
            this.comboMultiKeyword.Click += new System.EventHandler(this.keywordEdit_Click);
            // 
            // memoMultiUrls
            // 
            this.memoMultiUrls.Location = new System.Drawing.Point(86, 102);
            this.memoMultiUrls.Name = "";
            this.memoMultiUrls.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.memoMultiUrls.Size = new System.Drawing.Size(351, 96);
            this.memoMultiUrls.TabIndex = 44;
            // 
            // labelMultiUrls
            // 
            this.labelMultiUrls.Location = new System.Drawing.Point(32, 103);
            this.labelMultiUrls.Name = "";
            this.labelMultiUrls.Size = new System.Drawing.Size(48, 14);
            this.labelMultiUrls.TabIndex = 43;
            this.labelMultiUrls.Text = "";
            // 
            // labelMultiSite
            // 
            this.labelMultiSite.Location = new System.Drawing.Point(20, 31);
            this.labelMultiSite.Name = "";
            this.labelMultiSite.Size = new System.Drawing.Size(60, 14);
            this.labelMultiSite.TabIndex = 42;
            this.labelMultiSite.Text = "";
            // 
            // radioMultiSource
            // 
            this.radioMultiSource.EditValue = "";
            this.radioMultiSource.Location = new System.Drawing.Point(86, 25);
            this.radioMultiSource.Name = "";
            this.radioMultiSource.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioMultiSource.Properties.Appearance.Options.UseBackColor = true;
            this.radioMultiSource.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioMultiSource.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("", "")});
            this.radioMultiSource.Size = new System.Drawing.Size(54, 28);
            this.radioMultiSource.TabIndex = 41;
            // 
            // labelMultiKeyword
            // 
            this.labelMultiKeyword.Location = new System.Drawing.Point(44, 67);
            this.labelMultiKeyword.Name = "";
            this.labelMultiKeyword.Size = new System.Drawing.Size(36, 14);
            this.labelMultiKeyword.TabIndex = 1;
            this.labelMultiKeyword.Text = "";
            // 
            // panelBatchCacheImport
            // 
            this.panelBatchCacheImport.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelBatchCacheImport.Controls.Add(this.labelFileWarning);
            this.panelBatchCacheImport.Controls.Add(this.labelFileKeywordTip);
            this.panelBatchCacheImport.Controls.Add(this.btnFileStart);
            this.panelBatchCacheImport.Controls.Add(this.btnBrowseFile);
            this.panelBatchCacheImport.Controls.Add(this.textFilePath);
            this.panelBatchCacheImport.Controls.Add(this.labelFilePath);
            this.panelBatchCacheImport.Controls.Add(this.labelFileKeyword);
            this.panelBatchCacheImport.Controls.Add(this.labelFileSite);
            this.panelBatchCacheImport.Controls.Add(this.radioFileSource);
            this.panelBatchCacheImport.Controls.Add(this.linkFileKeyword);
            this.panelBatchCacheImport.Location = new System.Drawing.Point(1688, 430);
            this.panelBatchCacheImport.Name = "";
            this.panelBatchCacheImport.Size = new System.Drawing.Size(498, 293);
            this.panelBatchCacheImport.TabIndex = 19;
            // 
            // labelFileWarning
            // 
            this.labelFileWarning.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelFileWarning.Location = new System.Drawing.Point(86, 140);
            this.labelFileWarning.Name = "";
            this.labelFileWarning.Size = new System.Drawing.Size(372, 28);
            this.labelFileWarning.TabIndex = 57;
            this.labelFileWarning.Text = "";
            // 
            // labelFileKeywordTip
            // 
            this.labelFileKeywordTip.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelFileKeywordTip.Location = new System.Drawing.Point(181, 67);
            this.labelFileKeywordTip.Name = "";
            this.labelFileKeywordTip.Size = new System.Drawing.Size(276, 14);
            this.labelFileKeywordTip.TabIndex = 56;
            this.labelFileKeywordTip.Text = "";
            // 
            // btnFileStart
            // 
            this.btnFileStart.Location = new System.Drawing.Point(401, 250);
            this.btnFileStart.Name = "";
            this.btnFileStart.Size = new System.Drawing.Size(75, 23);
            this.btnFileStart.TabIndex = 55;
            this.btnFileStart.Text = "";
            this.btnFileStart.Click += new System.EventHandler(this.button4_Click);
            // 
            // btnBrowseFile
            // 
            this.btnBrowseFile.Location = new System.Drawing.Point(382, 100);
            this.btnBrowseFile.Name = "";
            this.btnBrowseFile.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseFile.TabIndex = 54;
            this.btnBrowseFile.Text = "";
            this.btnBrowseFile.Click += new System.EventHandler(this.buttonEdit1_Click);
            // 
            // textFilePath
            // 
            this.textFilePath.Enabled = false;
            this.textFilePath.Location = new System.Drawing.Point(86, 102);
            this.textFilePath.Name = "";
            this.textFilePath.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.textFilePath.Size = new System.Drawing.Size(290, 21);
            this.textFilePath.TabIndex = 53;
            // 
            // labelFilePath
            // 
            this.labelFilePath.Location = new System.Drawing.Point(20, 103);
            this.labelFilePath.Name = "";
            this.labelFilePath.Size = new System.Drawing.Size(60, 14);
            this.labelFilePath.TabIndex = 45;
            this.labelFilePath.Text = "";
            // 
            // labelFileKeyword
            // 
            this.labelFileKeyword.Location = new System.Drawing.Point(44, 67);
            this.labelFileKeyword.Name = "";
            this.labelFileKeyword.Size = new System.Drawing.Size(36, 14);
            this.labelFileKeyword.TabIndex = 44;
            this.labelFileKeyword.Text = "";
            // 
            // labelFileSite
            // 
            this.labelFileSite.Location = new System.Drawing.Point(20, 31);
            this.labelFileSite.Name = "";
            this.labelFileSite.Size = new System.Drawing.Size(60, 14);
            this.labelFileSite.TabIndex = 43;
            this.labelFileSite.Text = "";
            // 
            // radioFileSource
            // 
            this.radioFileSource.EditValue = "";
            this.radioFileSource.Location = new System.Drawing.Point(86, 24);
            this.radioFileSource.Name = "";
            this.radioFileSource.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioFileSource.Properties.Appearance.Options.UseBackColor = true;
            this.radioFileSource.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioFileSource.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("", "")});
            this.radioFileSource.Size = new System.Drawing.Size(54, 28);
            this.radioFileSource.TabIndex = 42;
            // 
            // linkFileKeyword
            // 
            this.linkFileKeyword.EditValue = "";
            this.linkFileKeyword.Location = new System.Drawing.Point(86, 65);
            this.linkFileKeyword.Name = "";
            this.linkFileKeyword.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.linkFileKeyword.Properties.Appearance.Options.UseBackColor = true;
            this.linkFileKeyword.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.linkFileKeyword.Size = new System.Drawing.Size(54, 19);
            this.linkFileKeyword.TabIndex = 0;
            this.linkFileKeyword.Click += new System.EventHandler(this.linkFileKeyword_Click);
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
            ((System.ComponentModel.ISupportInitialize)(this.comboEngineRelated.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSiteRelated.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkRelatedOption1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkRelatedOption2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpRelatedKeyword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceKeywordList)).EndInit();
            this.panelFromWebWait.ResumeLayout(false);
            this.panelFromWebWait.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressSecond.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressFirst.Properties)).EndInit();
            this.panelFromSite.ResumeLayout(false);
            this.panelFromSite.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboEngineDig.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpDigKeyword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSiteDig.Properties)).EndInit();
            this.panelBatch.ResumeLayout(false);
            this.panelBatch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboEngineBatch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoBatchKeywords.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBatchKeyword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSiteBatch.Properties)).EndInit();
            this.panelKeyword.ResumeLayout(false);
            this.panelKeyword.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboEngineUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkUrlOption4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkUrlOption3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkUrlOption1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkUrlOption2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpUrlKeyword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSiteUrl.Properties)).EndInit();
            this.panelKeywordWait.ResumeLayout(false);
            this.panelKeywordWait.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBatch4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBatch3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBatch2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBatch1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressResult.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSelectAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPageSize.Properties)).EndInit();
            this.panelResult.ResumeLayout(false);
            this.panelResult.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelIndependent)).EndInit();
            this.panelIndependent.ResumeLayout(false);
            this.panelIndependent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboEngineSingle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioSingleSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textSingleUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSingleKeyword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBatchCache)).EndInit();
            this.panelBatchCache.ResumeLayout(false);
            this.panelBatchCache.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboEngineMulti.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboMultiKeyword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoMultiUrls.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioMultiSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBatchCacheImport)).EndInit();
            this.panelBatchCacheImport.ResumeLayout(false);
            this.panelBatchCacheImport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textFilePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioFileSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkFileKeyword.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

namespace SEO.UserControls {
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;

    partial class UcKeywordsManage
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.pnlTop = new DevExpress.XtraEditors.PanelControl();
            this.chkTenPages = new DevExpress.XtraEditors.CheckEdit();
            this.toolTipController = new DevExpress.Utils.ToolTipController();
            this.components.Add(this.toolTipController);
            this.chkRegion = new DevExpress.XtraEditors.CheckEdit();
            this.chkAutoUpdate = new DevExpress.XtraEditors.CheckEdit();
            this.btnRefreshRanking = new DevExpress.XtraEditors.SimpleButton();
            this.cmbStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbUrl = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbRanking = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbSearchEngine = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtSearch = new DevExpress.XtraEditors.TextEdit();
            this.btnShowFind = new DevExpress.XtraEditors.SimpleButton();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.pnlBottom = new DevExpress.XtraEditors.PanelControl();
            this.btnStop = new DevExpress.XtraEditors.SimpleButton();
            this.chkSelectAll = new DevExpress.XtraEditors.CheckEdit();
            this.lblDays = new DevExpress.XtraEditors.LabelControl();
            this.cmbDays = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnRestore = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnOptimize = new DevExpress.XtraEditors.SimpleButton();
            this.btnRenew = new DevExpress.XtraEditors.SimpleButton();
            this.lblSelectedScore = new DevExpress.XtraEditors.LabelControl();
            this.txtAdd = new DevExpress.XtraEditors.TextEdit();
            this.lblAdd = new DevExpress.XtraEditors.LabelControl();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.gridKeywords = new DevExpress.XtraGrid.GridControl();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIsSelected = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKeyword = new DevExpress.XtraGrid.Columns.GridColumn();
            this.hyperLinkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.colTerminal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUpdateStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.hyperLinkEditUpdate = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.colKeywordClass = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRankingChange = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCurrentRanking = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLocation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFullUrl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOptimization = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pictureEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGenerateDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTrend = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStartRanking = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItemTop = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemBottom = new DevExpress.XtraLayout.LayoutControlItem();
            this.pnlSites = new DevExpress.XtraEditors.PanelControl();
            this.splitContainer = new DevExpress.XtraEditors.SplitContainerControl();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkTenPages.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRegion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoUpdate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRanking.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSearchEngine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSelectAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridKeywords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditUpdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSites)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.chkTenPages);
            this.pnlTop.Controls.Add(this.chkRegion);
            this.pnlTop.Controls.Add(this.chkAutoUpdate);
            this.pnlTop.Controls.Add(this.btnRefreshRanking);
            this.pnlTop.Controls.Add(this.cmbStatus);
            this.pnlTop.Controls.Add(this.cmbUrl);
            this.pnlTop.Controls.Add(this.cmbRanking);
            this.pnlTop.Controls.Add(this.cmbSearchEngine);
            this.pnlTop.Controls.Add(this.txtSearch);
            this.pnlTop.Controls.Add(this.btnShowFind);
            this.pnlTop.Controls.Add(this.progressBar);
            this.pnlTop.Location = new System.Drawing.Point(12, 12);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(841, 45);
            this.pnlTop.TabIndex = 0;
            // 
            // chkTenPages
            // 
            this.chkTenPages.Location = new System.Drawing.Point(310, 7);
            this.chkTenPages.Name = "chkTenPages";
            this.chkTenPages.Properties.Caption = "查询10页";
            this.chkTenPages.Size = new System.Drawing.Size(76, 19);
            this.chkTenPages.TabIndex = 80;
            this.chkTenPages.ToolTip = "勾选查找排名更快速（自动更新才起作用）";
            this.chkTenPages.ToolTipController = this.toolTipController;
            this.chkTenPages.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            // 
            // toolTipController
            // 
            this.toolTipController.AllowHtmlText = true;
            this.toolTipController.Rounded = true;
            this.toolTipController.ShowBeak = true;
            // 
            // chkRegion
            // 
            this.chkRegion.EditValue = true;
            this.chkRegion.Location = new System.Drawing.Point(392, 7);
            this.chkRegion.Name = "chkRegion";
            this.chkRegion.Properties.Caption = "地域";
            this.chkRegion.Size = new System.Drawing.Size(73, 19);
            this.chkRegion.TabIndex = 79;
            this.chkRegion.ToolTip = "勾选显示关键词排名地域（自动更新才起作用）";
            this.chkRegion.ToolTipController = this.toolTipController;
            this.chkRegion.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            this.chkRegion.ToolTipTitle = "获取排名地域";
            // 
            // chkAutoUpdate
            // 
            this.chkAutoUpdate.Location = new System.Drawing.Point(471, 7);
            this.chkAutoUpdate.Name = "chkAutoUpdate";
            this.chkAutoUpdate.Properties.Caption = "自动更新";
            this.chkAutoUpdate.Size = new System.Drawing.Size(76, 19);
            this.chkAutoUpdate.TabIndex = 78;
            this.chkAutoUpdate.ToolTip = "勾选自动更新排名";
            this.chkAutoUpdate.ToolTipController = this.toolTipController;
            this.chkAutoUpdate.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            this.chkAutoUpdate.CheckStateChanged += new System.EventHandler(this.chkAutoUpdate_CheckStateChanged);
            // 
            // btnRefreshRanking
            // 
            this.btnRefreshRanking.Appearance.ForeColor = System.Drawing.Color.Green;
            this.btnRefreshRanking.Appearance.Options.UseForeColor = true;
            this.btnRefreshRanking.Location = new System.Drawing.Point(545, 5);
            this.btnRefreshRanking.Name = "btnRefreshRanking";
            this.btnRefreshRanking.Size = new System.Drawing.Size(75, 23);
            this.btnRefreshRanking.TabIndex = 77;
            this.btnRefreshRanking.Text = "刷新排名";
            this.btnRefreshRanking.Click += new System.EventHandler(this.btnRefreshRanking_Click);
            // 
            // cmbStatus
            // 
            this.cmbStatus.EditValue = "全部状态";
            this.cmbStatus.Location = new System.Drawing.Point(228, 5);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.cmbStatus.Properties.Appearance.Options.UseForeColor = true;
            this.cmbStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbStatus.Properties.Items.AddRange(new object[] {
            "全部状态",
            "正在优化",
            "停止优化",
            "等待删除"});
            this.cmbStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbStatus.Size = new System.Drawing.Size(76, 21);
            this.cmbStatus.TabIndex = 76;
            this.cmbStatus.SelectedIndexChanged += new System.EventHandler(this.cmbStatus_SelectedIndexChanged);
            // 
            // cmbUrl
            // 
            this.cmbUrl.EditValue = "全部网址";
            this.cmbUrl.Location = new System.Drawing.Point(92, 6);
            this.cmbUrl.Name = "cmbUrl";
            this.cmbUrl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbUrl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbUrl.Size = new System.Drawing.Size(71, 21);
            this.cmbUrl.TabIndex = 73;
            this.cmbUrl.SelectedIndexChanged += new System.EventHandler(this.cmbUrl_SelectedIndexChanged);
            // 
            // cmbRanking
            // 
            this.cmbRanking.EditValue = "全部排名";
            this.cmbRanking.Location = new System.Drawing.Point(7, 6);
            this.cmbRanking.Name = "cmbRanking";
            this.cmbRanking.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbRanking.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbRanking.Size = new System.Drawing.Size(79, 21);
            this.cmbRanking.TabIndex = 72;
            this.cmbRanking.SelectedIndexChanged += new System.EventHandler(this.cmbRanking_SelectedIndexChanged);
            // 
            // cmbSearchEngine
            // 
            this.cmbSearchEngine.EditValue = "";
            this.cmbSearchEngine.Location = new System.Drawing.Point(169, 5);
            this.cmbSearchEngine.Name = "cmbSearchEngine";
            this.cmbSearchEngine.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.cmbSearchEngine.Properties.Appearance.Options.UseForeColor = true;
            this.cmbSearchEngine.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSearchEngine.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbSearchEngine.Size = new System.Drawing.Size(53, 21);
            this.cmbSearchEngine.TabIndex = 71;
            this.cmbSearchEngine.SelectedIndexChanged += new System.EventHandler(this.cmbSearchEngine_SelectedIndexChanged);
            // 
            // txtSearch
            // 
            this.txtSearch.EditValue = "按回车键开始查找";
            this.txtSearch.Location = new System.Drawing.Point(553, 7);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Properties.Appearance.ForeColor = System.Drawing.Color.DarkGray;
            this.txtSearch.Properties.Appearance.Options.UseForeColor = true;
            this.txtSearch.Size = new System.Drawing.Size(89, 21);
            this.txtSearch.TabIndex = 74;
            this.txtSearch.Visible = false;
            this.txtSearch.Click += new System.EventHandler(this.txtSearch_Click);
            // 
            // btnShowFind
            // 
            this.btnShowFind.Location = new System.Drawing.Point(648, 5);
            this.btnShowFind.Name = "btnShowFind";
            this.btnShowFind.Size = new System.Drawing.Size(57, 23);
            this.btnShowFind.TabIndex = 75;
            this.btnShowFind.Text = "显示查找栏";
            this.btnShowFind.Click += new System.EventHandler(this.btnShowFind_Click);
            // 
            // progressBar
            // 
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar.Location = new System.Drawing.Point(2, 32);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(837, 11);
            this.progressBar.Step = 1;
            this.progressBar.TabIndex = 4;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnStop);
            this.pnlBottom.Controls.Add(this.chkSelectAll);
            this.pnlBottom.Controls.Add(this.lblDays);
            this.pnlBottom.Controls.Add(this.cmbDays);
            this.pnlBottom.Controls.Add(this.btnRestore);
            this.pnlBottom.Controls.Add(this.btnDelete);
            this.pnlBottom.Controls.Add(this.btnOptimize);
            this.pnlBottom.Controls.Add(this.btnRenew);
            this.pnlBottom.Controls.Add(this.lblSelectedScore);
            this.pnlBottom.Controls.Add(this.txtAdd);
            this.pnlBottom.Controls.Add(this.lblAdd);
            this.pnlBottom.Controls.Add(this.btnExport);
            this.pnlBottom.Location = new System.Drawing.Point(12, 383);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(841, 36);
            this.pnlBottom.TabIndex = 1;
            // 
            // btnStop
            // 
            this.btnStop.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
            this.btnStop.Appearance.Options.UseForeColor = true;
            this.btnStop.Location = new System.Drawing.Point(463, 7);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(53, 23);
            this.btnStop.TabIndex = 12;
            this.btnStop.Text = "停止优化";
            this.btnStop.Click += new System.EventHandler(this.btnUpdateKeywords_Click);
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.Location = new System.Drawing.Point(5, 9);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Properties.Caption = "全选";
            this.chkSelectAll.Size = new System.Drawing.Size(50, 19);
            this.chkSelectAll.TabIndex = 0;
            this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
            // 
            // lblDays
            // 
            this.lblDays.Location = new System.Drawing.Point(141, 11);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(36, 14);
            this.lblDays.TabIndex = 11;
            this.lblDays.Text = "天 数:";
            // 
            // cmbDays
            // 
            this.cmbDays.EditValue = "1";
            this.cmbDays.Location = new System.Drawing.Point(183, 8);
            this.cmbDays.Name = "cmbDays";
            this.cmbDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbDays.Properties.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "30"});
            this.cmbDays.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbDays.Size = new System.Drawing.Size(45, 21);
            this.cmbDays.TabIndex = 10;
            this.cmbDays.SelectedIndexChanged += new System.EventHandler(this.cmbDays_SelectedIndexChanged);
            // 
            // btnRestore
            // 
            this.btnRestore.Location = new System.Drawing.Point(581, 7);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(53, 23);
            this.btnRestore.TabIndex = 9;
            this.btnRestore.Text = "恢复关键词";
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Appearance.ForeColor = System.Drawing.Color.Red;
            this.btnDelete.Appearance.Options.UseForeColor = true;
            this.btnDelete.Location = new System.Drawing.Point(522, 7);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(53, 23);
            this.btnDelete.TabIndex = 8;
            this.btnDelete.Text = "删除选中";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnOptimize
            // 
            this.btnOptimize.Appearance.ForeColor = System.Drawing.Color.Green;
            this.btnOptimize.Appearance.Options.UseForeColor = true;
            this.btnOptimize.Location = new System.Drawing.Point(404, 7);
            this.btnOptimize.Name = "btnOptimize";
            this.btnOptimize.Size = new System.Drawing.Size(53, 23);
            this.btnOptimize.TabIndex = 7;
            this.btnOptimize.Text = "优化选中";
            this.btnOptimize.Click += new System.EventHandler(this.btnUpdateKeywords_Click);
            // 
            // btnRenew
            // 
            this.btnRenew.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.btnRenew.Appearance.Options.UseForeColor = true;
            this.btnRenew.Location = new System.Drawing.Point(345, 7);
            this.btnRenew.Name = "btnRenew";
            this.btnRenew.Size = new System.Drawing.Size(53, 23);
            this.btnRenew.TabIndex = 6;
            this.btnRenew.Text = "续期选中";
            this.btnRenew.Click += new System.EventHandler(this.btnUpdateKeywords_Click);
            // 
            // lblSelectedScore
            // 
            this.lblSelectedScore.Location = new System.Drawing.Point(239, 11);
            this.lblSelectedScore.Name = "lblSelectedScore";
            this.lblSelectedScore.Size = new System.Drawing.Size(67, 14);
            this.lblSelectedScore.TabIndex = 5;
            this.lblSelectedScore.Text = "当前选中：0 次";
            // 
            // txtAdd
            // 
            this.txtAdd.EditValue = "1";
            this.txtAdd.Location = new System.Drawing.Point(101, 8);
            this.txtAdd.Name = "txtAdd";
            this.txtAdd.Properties.Mask.EditMask = "[1-9][0-9]{0,2}";
            this.txtAdd.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAdd.Properties.Mask.ShowPlaceHolders = false;
            this.txtAdd.Size = new System.Drawing.Size(35, 21);
            this.txtAdd.TabIndex = 3;
            this.txtAdd.EditValueChanged += new System.EventHandler(this.txtAdd_EditValueChanged);
            this.txtAdd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAdd_KeyPress);
            // 
            // lblAdd
            // 
            this.lblAdd.Location = new System.Drawing.Point(61, 11);
            this.lblAdd.Name = "lblAdd";
            this.lblAdd.Size = new System.Drawing.Size(36, 14);
            this.lblAdd.TabIndex = 2;
            this.lblAdd.Text = "增加：";
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(640, 6);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(79, 23);
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "导出到EXCEL";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // gridKeywords
            // 
            this.gridKeywords.DataSource = this.bindingSource;
            // 
            // 
            // 
            this.gridKeywords.EmbeddedNavigator.Buttons.Append.Enabled = false;
            this.gridKeywords.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridKeywords.EmbeddedNavigator.Buttons.CancelEdit.Enabled = false;
            this.gridKeywords.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridKeywords.EmbeddedNavigator.Buttons.Edit.Enabled = false;
            this.gridKeywords.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridKeywords.EmbeddedNavigator.Buttons.EndEdit.Enabled = false;
            this.gridKeywords.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridKeywords.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gridKeywords.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gridKeywords.EmbeddedNavigator.Buttons.Remove.Enabled = false;
            this.gridKeywords.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gridKeywords.Location = new System.Drawing.Point(12, 61);
            this.gridKeywords.MainView = this.gridView;
            this.gridKeywords.Name = "gridKeywords";
            this.gridKeywords.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.hyperLinkEdit,
            this.pictureEdit,
            this.hyperLinkEditUpdate});
            this.gridKeywords.Size = new System.Drawing.Size(841, 318);
            this.gridKeywords.TabIndex = 2;
            this.gridKeywords.UseEmbeddedNavigator = true;
            this.gridKeywords.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(221)))), ((int)(((byte)(208)))));
            this.gridView.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(221)))), ((int)(((byte)(208)))));
            this.gridView.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.Black;
            this.gridView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.gridView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.gridView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.gridView.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(226)))), ((int)(((byte)(216)))));
            this.gridView.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(226)))), ((int)(((byte)(216)))));
            this.gridView.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Black;
            this.gridView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.gridView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.gridView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.gridView.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(236)))));
            this.gridView.Appearance.Empty.BackColor2 = System.Drawing.Color.White;
            this.gridView.Appearance.Empty.Options.UseBackColor = true;
            this.gridView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(227)))), ((int)(((byte)(245)))));
            this.gridView.Appearance.EvenRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(227)))), ((int)(((byte)(245)))));
            this.gridView.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.gridView.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView.Appearance.EvenRow.Options.UseBorderColor = true;
            this.gridView.Appearance.EvenRow.Options.UseForeColor = true;
            this.gridView.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(221)))), ((int)(((byte)(208)))));
            this.gridView.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(221)))), ((int)(((byte)(208)))));
            this.gridView.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
            this.gridView.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.gridView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.gridView.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.gridView.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(236)))));
            this.gridView.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.White;
            this.gridView.Appearance.FilterPanel.ForeColor = System.Drawing.Color.Black;
            this.gridView.Appearance.FilterPanel.Options.UseBackColor = true;
            this.gridView.Appearance.FilterPanel.Options.UseForeColor = true;
            this.gridView.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(136)))), ((int)(((byte)(122)))));
            this.gridView.Appearance.FixedLine.Options.UseBackColor = true;
            this.gridView.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
            this.gridView.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.gridView.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridView.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(171)))), ((int)(((byte)(177)))));
            this.gridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            this.gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridView.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(221)))), ((int)(((byte)(208)))));
            this.gridView.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(221)))), ((int)(((byte)(208)))));
            this.gridView.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this.gridView.Appearance.FooterPanel.Options.UseBackColor = true;
            this.gridView.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.gridView.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridView.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(209)))), ((int)(((byte)(188)))));
            this.gridView.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(209)))), ((int)(((byte)(188)))));
            this.gridView.Appearance.GroupButton.Options.UseBackColor = true;
            this.gridView.Appearance.GroupButton.Options.UseBorderColor = true;
            this.gridView.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(234)))), ((int)(((byte)(221)))));
            this.gridView.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(234)))), ((int)(((byte)(221)))));
            this.gridView.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.gridView.Appearance.GroupFooter.Options.UseBackColor = true;
            this.gridView.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.gridView.Appearance.GroupFooter.Options.UseForeColor = true;
            this.gridView.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(236)))));
            this.gridView.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
            this.gridView.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
            this.gridView.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gridView.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gridView.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(234)))), ((int)(((byte)(221)))));
            this.gridView.Appearance.GroupRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(234)))), ((int)(((byte)(221)))));
            this.gridView.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridView.Appearance.GroupRow.Options.UseBorderColor = true;
            this.gridView.Appearance.GroupRow.Options.UseForeColor = true;
            this.gridView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(226)))), ((int)(((byte)(216)))));
            this.gridView.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(226)))), ((int)(((byte)(216)))));
            this.gridView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.gridView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.gridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(211)))), ((int)(((byte)(215)))));
            this.gridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(130)))), ((int)(((byte)(134)))));
            this.gridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridView.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(197)))), ((int)(((byte)(180)))));
            this.gridView.Appearance.HorzLine.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(136)))), ((int)(((byte)(122)))));
            this.gridView.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridView.Appearance.HorzLine.Options.UseBorderColor = true;
            this.gridView.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(236)))));
            this.gridView.Appearance.OddRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(236)))));
            this.gridView.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.gridView.Appearance.OddRow.Options.UseBackColor = true;
            this.gridView.Appearance.OddRow.Options.UseBorderColor = true;
            this.gridView.Appearance.OddRow.Options.UseForeColor = true;
            this.gridView.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(240)))));
            this.gridView.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(130)))), ((int)(((byte)(134)))));
            this.gridView.Appearance.Preview.Options.UseBackColor = true;
            this.gridView.Appearance.Preview.Options.UseForeColor = true;
            this.gridView.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(236)))));
            this.gridView.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.gridView.Appearance.Row.Options.UseBackColor = true;
            this.gridView.Appearance.Row.Options.UseForeColor = true;
            this.gridView.Appearance.RowSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(236)))));
            this.gridView.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.White;
            this.gridView.Appearance.RowSeparator.Options.UseBackColor = true;
            this.gridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(201)))), ((int)(((byte)(207)))));
            this.gridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.gridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridView.Appearance.TopNewRow.BackColor = System.Drawing.Color.White;
            this.gridView.Appearance.TopNewRow.Options.UseBackColor = true;
            this.gridView.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(197)))), ((int)(((byte)(180)))));
            this.gridView.Appearance.VertLine.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(136)))), ((int)(((byte)(122)))));
            this.gridView.Appearance.VertLine.Options.UseBackColor = true;
            this.gridView.Appearance.VertLine.Options.UseBorderColor = true;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIsSelected,
            this.colKeyword,
            this.colTerminal,
            this.colUpdateStatus,
            this.colKeywordClass,
            this.colRankingChange,
            this.colCurrentRanking,
            this.colLocation,
            this.colFullUrl,
            this.colOptimization,
            this.colValue,
            this.colGenerateDate,
            this.colTrend,
            this.colStartRanking});
            this.gridView.GridControl = this.gridKeywords;
            this.gridView.GroupPanelText = "关键词列表";
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView.OptionsView.EnableAppearanceOddRow = true;
            this.gridView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gridView_RowCellClick);
            this.gridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView_RowCellStyle);
            this.gridView.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gridView_CustomColumnSort);
            this.gridView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridView_CustomUnboundColumnData);
            this.gridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseMove);
            // 
            // colIsSelected
            // 
            this.colIsSelected.AppearanceHeader.Options.UseTextOptions = true;
            this.colIsSelected.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colIsSelected.Caption = "选择";
            this.colIsSelected.FieldName = "IsSelected";
            this.colIsSelected.MaxWidth = 40;
            this.colIsSelected.MinWidth = 40;
            this.colIsSelected.Name = "IsSelected";
            this.colIsSelected.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colIsSelected.Visible = true;
            this.colIsSelected.VisibleIndex = 0;
            this.colIsSelected.Width = 40;
            // 
            // colKeyword
            // 
            this.colKeyword.Caption = "关键词";
            this.colKeyword.ColumnEdit = this.hyperLinkEdit;
            this.colKeyword.FieldName = "Keyword";
            this.colKeyword.Name = "Keyword";
            this.colKeyword.OptionsColumn.AllowEdit = false;
            this.colKeyword.Visible = true;
            this.colKeyword.VisibleIndex = 1;
            this.colKeyword.Width = 254;
            // 
            // hyperLinkEdit
            // 
            this.hyperLinkEdit.Name = "hyperLinkEdit";
            // 
            // colTerminal
            // 
            this.colTerminal.Caption = "状态";
            this.colTerminal.FieldName = "Terminal";
            this.colTerminal.Name = "colTerminal";
            this.colTerminal.OptionsColumn.AllowEdit = false;
            this.colTerminal.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colTerminal.Visible = true;
            this.colTerminal.VisibleIndex = 3;
            this.colTerminal.Width = 40;
            // 
            // colUpdateStatus
            // 
            this.colUpdateStatus.Caption = "更新";
            this.colUpdateStatus.ColumnEdit = this.hyperLinkEditUpdate;
            this.colUpdateStatus.FieldName = "UpdateKeyStatue";
            this.colUpdateStatus.Name = "colUpdateStatus";
            this.colUpdateStatus.OptionsColumn.AllowEdit = false;
            this.colUpdateStatus.Visible = true;
            this.colUpdateStatus.VisibleIndex = 5;
            this.colUpdateStatus.Width = 50;
            // 
            // hyperLinkEditUpdate
            // 
            this.hyperLinkEditUpdate.AutoHeight = false;
            this.hyperLinkEditUpdate.Name = "hyperLinkEditUpdate";
            // 
            // colKeywordClass
            // 
            this.colKeywordClass.Caption = "等级";
            this.colKeywordClass.FieldName = "KeywordClass";
            this.colKeywordClass.Name = "KeywordClass";
            this.colKeywordClass.OptionsColumn.AllowEdit = false;
            this.colKeywordClass.Visible = true;
            this.colKeywordClass.VisibleIndex = 2;
            this.colKeywordClass.Width = 44;
            // 
            // colRankingChange
            // 
            this.colRankingChange.Caption = "排名波动";
            this.colRankingChange.FieldName = "fdpkaIxhLS";
            this.colRankingChange.Name = "fdpkaIxhLS";
            this.colRankingChange.OptionsColumn.AllowEdit = false;
            this.colRankingChange.Visible = true;
            this.colRankingChange.VisibleIndex = 6;
            this.colRankingChange.Width = 54;
            // 
            // colCurrentRanking
            // 
            this.colCurrentRanking.Caption = "当前排名";
            this.colCurrentRanking.FieldName = "CurrentRanking";
            this.colCurrentRanking.Name = "CurrentRanking";
            this.colCurrentRanking.OptionsColumn.AllowEdit = false;
            this.colCurrentRanking.Visible = true;
            this.colCurrentRanking.VisibleIndex = 7;
            this.colCurrentRanking.Width = 51;
            // 
            // colLocation
            // 
            this.colLocation.Caption = "查询地点";
            this.colLocation.FieldName = "PaxLGZ0Nok";
            this.colLocation.Name = "PaxLGZ0Nok";
            this.colLocation.OptionsColumn.AllowEdit = false;
            this.colLocation.Visible = true;
            this.colLocation.VisibleIndex = 8;
            this.colLocation.Width = 66;
            // 
            // colFullUrl
            // 
            this.colFullUrl.AppearanceCell.Options.UseTextOptions = true;
            this.colFullUrl.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFullUrl.AppearanceHeader.Options.UseTextOptions = true;
            this.colFullUrl.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFullUrl.Caption = "目标网址";
            this.colFullUrl.FieldName = "FullUrl";
            this.colFullUrl.MaxWidth = 70;
            this.colFullUrl.Name = "FullUrl";
            this.colFullUrl.OptionsColumn.AllowEdit = false;
            this.colFullUrl.Width = 58;
            // 
            // colOptimization
            // 
            this.colOptimization.Caption = "优化状态";
            this.colOptimization.ColumnEdit = this.pictureEdit;
            this.colOptimization.FieldName = "Optimization";
            this.colOptimization.FieldNameSortGroup = "IsOptimization";
            this.colOptimization.Name = "IsOptimization";
            this.colOptimization.OptionsColumn.AllowEdit = false;
            this.colOptimization.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colOptimization.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.colOptimization.Visible = true;
            this.colOptimization.VisibleIndex = 9;
            this.colOptimization.Width = 33;
            // 
            // pictureEdit
            // 
            this.pictureEdit.Name = "pictureEdit";
            // 
            // colValue
            // 
            this.colValue.Caption = "价值度";
            this.colValue.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.colValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colValue.FieldName = "fe2kiAKvG4";
            this.colValue.Name = "fe2kiAKvG4";
            this.colValue.OptionsColumn.AllowEdit = false;
            this.colValue.Visible = true;
            this.colValue.VisibleIndex = 10;
            this.colValue.Width = 41;
            // 
            // colGenerateDate
            // 
            this.colGenerateDate.Caption = "备用生成日期";
            this.colGenerateDate.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.colGenerateDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colGenerateDate.FieldName = "GenerateDate";
            this.colGenerateDate.Name = "GenerateDate";
            this.colGenerateDate.OptionsColumn.AllowEdit = false;
            this.colGenerateDate.Visible = true;
            this.colGenerateDate.VisibleIndex = 11;
            this.colGenerateDate.Width = 101;
            // 
            // colTrend
            // 
            this.colTrend.Caption = "排名趋势";
            this.colTrend.ColumnEdit = this.hyperLinkEdit;
            this.colTrend.FieldName = "RankTrend";
            this.colTrend.Name = "RankTrend";
            this.colTrend.OptionsColumn.AllowEdit = false;
            this.colTrend.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.colTrend.Visible = true;
            this.colTrend.VisibleIndex = 4;
            this.colTrend.Width = 46;
            // 
            // colStartRanking
            // 
            this.colStartRanking.Caption = "首次排名";
            this.colStartRanking.ColumnEdit = this.hyperLinkEditUpdate;
            this.colStartRanking.FieldName = "StartRanking";
            this.colStartRanking.Name = "StartRanking";
            this.colStartRanking.OptionsColumn.AllowEdit = false;
            this.colStartRanking.Width = 54;
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.pnlBottom);
            this.layoutControl.Controls.Add(this.gridKeywords);
            this.layoutControl.Controls.Add(this.pnlTop);
            this.layoutControl.Location = new System.Drawing.Point(38, 11);
            this.layoutControl.Name = "layoutControl1";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(265, 224, 250, 350);
            this.layoutControl.Root = this.layoutRoot;
            this.layoutControl.Size = new System.Drawing.Size(865, 431);
            this.layoutControl.TabIndex = 3;
            this.layoutControl.Text = "layoutControl1";
            // 
            // layoutRoot
            // 
            this.layoutRoot.CustomizationFormText = "Root";
            this.layoutRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutRoot.GroupBordersVisible = false;
            this.layoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItemTop,
            this.layoutItemGrid,
            this.layoutItemBottom});
            this.layoutRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutRoot.Name = "Root";
            this.layoutRoot.Size = new System.Drawing.Size(865, 431);
            this.layoutRoot.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutRoot.Text = "Root";
            // 
            // layoutItemTop
            // 
            this.layoutItemTop.Control = this.pnlTop;
            this.layoutItemTop.CustomizationFormText = "layoutControlItem4";
            this.layoutItemTop.Location = new System.Drawing.Point(0, 0);
            this.layoutItemTop.MaxSize = new System.Drawing.Size(0, 49);
            this.layoutItemTop.MinSize = new System.Drawing.Size(104, 49);
            this.layoutItemTop.Name = "layoutControlItem4";
            this.layoutItemTop.Size = new System.Drawing.Size(845, 49);
            this.layoutItemTop.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemTop.Text = "layoutControlItem4";
            this.layoutItemTop.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemTop.TextToControlDistance = 0;
            this.layoutItemTop.TextVisible = false;
            // 
            // layoutItemGrid
            // 
            this.layoutItemGrid.Control = this.gridKeywords;
            this.layoutItemGrid.CustomizationFormText = "layoutControlItem5";
            this.layoutItemGrid.Location = new System.Drawing.Point(0, 49);
            this.layoutItemGrid.Name = "layoutControlItem5";
            this.layoutItemGrid.Size = new System.Drawing.Size(845, 322);
            this.layoutItemGrid.Text = "layoutControlItem5";
            this.layoutItemGrid.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemGrid.TextToControlDistance = 0;
            this.layoutItemGrid.TextVisible = false;
            // 
            // layoutItemBottom
            // 
            this.layoutItemBottom.Control = this.pnlBottom;
            this.layoutItemBottom.CustomizationFormText = "layoutControlItem6";
            this.layoutItemBottom.Location = new System.Drawing.Point(0, 371);
            this.layoutItemBottom.MaxSize = new System.Drawing.Size(0, 40);
            this.layoutItemBottom.MinSize = new System.Drawing.Size(104, 40);
            this.layoutItemBottom.Name = "layoutControlItem6";
            this.layoutItemBottom.Size = new System.Drawing.Size(845, 40);
            this.layoutItemBottom.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemBottom.Text = "layoutControlItem6";
            this.layoutItemBottom.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemBottom.TextToControlDistance = 0;
            this.layoutItemBottom.TextVisible = false;
            // 
            // pnlSites
            // 
            this.pnlSites.Location = new System.Drawing.Point(3, 6);
            this.pnlSites.Name = "pnlSites";
            this.pnlSites.Size = new System.Drawing.Size(153, 407);
            this.pnlSites.TabIndex = 4;
            // 
            // splitContainer
            // 
            this.splitContainer.Location = new System.Drawing.Point(16, 15);
            this.splitContainer.Name = "splitContainerControl1";
            this.splitContainer.Panel1.Controls.Add(this.pnlSites);
            this.splitContainer.Panel1.Text = "Panel1";
            this.splitContainer.Panel2.Controls.Add(this.layoutControl);
            this.splitContainer.Panel2.Text = "Panel2";
            this.splitContainer.Size = new System.Drawing.Size(1112, 445);
            this.splitContainer.SplitterPosition = 191;
            this.splitContainer.TabIndex = 5;
            this.splitContainer.Text = "splitContainerControl1";
            // 
            // UcKeywordsManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "UcKeywordsManage";
            this.Size = new System.Drawing.Size(1172, 463);
            this.Load += new System.EventHandler(this.UcKeywordsManage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkTenPages.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRegion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoUpdate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRanking.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSearchEngine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSelectAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridKeywords)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditUpdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSites)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private PanelControl pnlTop;
        private SimpleButton btnShowFind;
        private TextEdit txtSearch;
        private PanelControl pnlBottom;
        private TextEdit txtAdd;
        private LabelControl lblAdd;
        private SimpleButton btnExport;
        private CheckEdit chkSelectAll;
        private DevExpress.XtraGrid.GridControl gridKeywords;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private LabelControl lblSelectedScore;
        private SimpleButton btnDelete;
        private SimpleButton btnOptimize;
        private SimpleButton btnRenew;
        private SimpleButton btnRestore;
        private DevExpress.XtraGrid.Columns.GridColumn colIsSelected;
        private DevExpress.XtraGrid.Columns.GridColumn colKeyword;
        private DevExpress.XtraGrid.Columns.GridColumn colKeywordClass;
        private DevExpress.XtraGrid.Columns.GridColumn colRankingChange;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrentRanking;
        private DevExpress.XtraGrid.Columns.GridColumn colLocation;
        private DevExpress.XtraGrid.Columns.GridColumn colFullUrl;
        private DevExpress.XtraGrid.Columns.GridColumn colOptimization;
        private DevExpress.XtraGrid.Columns.GridColumn colValue;
        private DevExpress.XtraGrid.Columns.GridColumn colGenerateDate;
        private ComboBoxEdit cmbSearchEngine;
        private ComboBoxEdit cmbRanking;
        private ComboBoxEdit cmbUrl;
        private ComboBoxEdit cmbDays;
        private LabelControl lblDays;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private PanelControl pnlSites;
        private DevExpress.XtraLayout.LayoutControlGroup layoutRoot;
        private RepositoryItemHyperLinkEdit hyperLinkEdit;
        private ComboBoxEdit cmbStatus;
        private SimpleButton btnStop;
        private RepositoryItemPictureEdit pictureEdit;
        private DevExpress.Utils.ToolTipController toolTipController;
        private System.Windows.Forms.BindingSource bindingSource;
        private GridColumn colUpdateStatus;
        private RepositoryItemHyperLinkEdit hyperLinkEditUpdate;
        private GridColumn colTerminal;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemTop;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemGrid;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemBottom;
        private ProgressBar progressBar;
        private DevExpress.XtraEditors.SplitContainerControl splitContainer;
        private DevExpress.XtraGrid.Columns.GridColumn colTrend;
        private SimpleButton btnRefreshRanking;
        private CheckEdit chkAutoUpdate;
        private GridColumn colStartRanking;
        private CheckEdit chkRegion;
        private CheckEdit chkTenPages;
    }
}

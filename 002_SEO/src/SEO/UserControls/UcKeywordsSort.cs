/*
 * Checks where each keyword ranks on desktop or mobile search results and shows one row per hit in
 * a grid. A run starts either from the toolbar search, which checks every keyword against one
 * site, or from the batch button, which pairs each keyword line with the URL on the same line.
 * Either way a ParallelProcessor is built: Processor_Started queues one KeywordTask per non-empty
 * line, Processor_Process runs one lookup per task and adds rows to the list bound to the grid,
 * and Processor_Stoped refreshes the grid at the end. Worker callbacks post their UI updates
 * through BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using Common;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting;
using Model;
using Model.Client;

namespace SEO.UserControls
{
    public class UcKeywordsSort : BaseClientControl
    {
        /// <summary>
        /// Target site from the toolbar search. Processor_Started uses it for every task when batch
        /// URLs are off; the batch button never sets it.
        /// </summary>
        private string Url;
        /// <summary>
        /// The run the grid shows, set on the UI thread when a run starts. An earlier run's
        /// lookups not yet begun are skipped and its rows dropped.
        /// </summary>
        private ParallelProcessor<KeywordTask> processor;
        private IContainer components;
        private GridControl gridControl;
        private GridView gridView;
        private GridColumn colKeyword;
        private GridColumn colRank;
        private GridColumn colUrl;
        private GridColumn colResult;
        private LayoutControl layoutControl;
        private MemoEdit txtKeywords;
        private BaseBarManager barManager;
        private LayoutControlGroup layoutRoot;
        private LayoutControlItem layoutItemBar;
        private LayoutControlItem layoutItemGrid;
        private RepositoryItemTextEdit repositoryItemRank;
        private CheckBox chkMobile;
        private BindingSource bindingSource;
        private PanelControl panelKeywords;
        private LayoutControlItem layoutItemKeywords;
        private GridColumn colTitle;
        private CheckBox chkShowAll;
        private CheckBox chkBatchUrl;
        private PanelControl panelUrls;
        private LayoutControlItem layoutItemUrls;
        private MemoEdit txtUrls;
        private SimpleButton btnBatchSearch;
        private CheckBox chkOnlyUrl;
        private ComboBoxEdit cmbSearchMode;
        private ComboBoxEdit cmbPageSize;
        private SimpleButton btnExport;
        private ProgressBarControl progressBar;
        private LayoutControlItem layoutItemProgress;
        private ComboBoxEdit cmbMobileRankType;
        private ComboBoxEdit cmbThreads;
        private ComboBoxEdit cmbMobilePage;

        /// <summary>
        /// Fills the toolbar combo from BaseConfig.UrlList and hides the batch URL panel, so the
        /// control opens in single-site mode.
        /// </summary>
        public UcKeywordsSort()
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
            layoutControl.Dock = DockStyle.Fill;
            barManager.btn_Search.Caption ="排查 ";
            foreach (UrlInfo row in BaseConfig.UrlList)
            {
                barManager.tbx_url.Properties.Items.Add(row.Url);
            }
            layoutItemUrls.HideToCustomization();
        }

        /// <summary>
        /// An empty URL returns without any message. Otherwise this needs at least one keyword
        /// line, then starts a run against e.Url.
        /// </summary>
        private void BarManager_OnSearch(object sender, BaseBarManager.SearchEventArgs e)
        {
            if (string.IsNullOrEmpty(e.Url))
            {
                return;
            }
            if (txtKeywords.Lines.Length < 1)
            {
                ShowToolTip(txtKeywords, "请输入排查关键词", 5000, "提示");
                return;
            }
            Url = e.Url;
            // Binds a new empty list before starting. Processor_Process adds this run's rows to
            // it.
            bindingSource.DataSource = new List<ShotInfo>();
            // Processor_Started reads txtKeywords.Lines, so full-width characters are turned into
            // half-width before Start.
            txtKeywords.EditValue = StringPlus.FullCodeToHalfCode(txtKeywords.EditValue.ToString());
            ParallelProcessor<KeywordTask> parallelProcessor = new ParallelProcessor<KeywordTask>(100);
            parallelProcessor.Started += delegate
            {
                Processor_Started(parallelProcessor);
            };
            parallelProcessor.Process += delegate(ParallelProcessor<KeywordTask> queue, KeywordTask task)
            {
                Processor_Process(queue, task);
            };
            parallelProcessor.Stoped += delegate
            {
                Processor_Stoped(parallelProcessor);
            };
            // More than 10 lines gives 3 concurrent lookups, otherwise 1. For example, 11 lines
            // gives 3 and 10 lines gives 1.
            parallelProcessor.ConcurrencyLevel = txtKeywords.Lines.Length > 10 ? 3 : 1;
            processor = parallelProcessor;
            parallelProcessor.Start();
        }

        /// <summary>
        /// Processor_Started takes txtUrls.Lines[i] for keyword line i, so both boxes must have the
        /// same number of lines, and at least one. For example, 3 keywords and 2 URLs shows the
        /// count tooltip and returns.
        /// </summary>
        private void BtnBatchSearch_Click(object sender, EventArgs e)
        {
            if (txtKeywords.Lines.Length != txtUrls.Lines.Length || txtKeywords.Lines.Length == 0)
            {
                ShowToolTip(txtKeywords, string.Concat("关键词数量为", txtKeywords.Lines.Length, "，网址数量为", txtUrls.Lines.Length, "，网址数量必须与关键词数量一致"), 5000, "提示");
                return;
            }
            bindingSource.DataSource = new List<ShotInfo>();
            txtKeywords.EditValue = StringPlus.FullCodeToHalfCode(txtKeywords.EditValue.ToString());
            ParallelProcessor<KeywordTask> parallelProcessor = new ParallelProcessor<KeywordTask>(100);
            parallelProcessor.Started += delegate
            {
                Processor_Started(parallelProcessor);
            };
            parallelProcessor.Process += delegate(ParallelProcessor<KeywordTask> queue, KeywordTask task)
            {
                Processor_Process(queue, task);
            };
            parallelProcessor.Stoped += delegate
            {
                Processor_Stoped(parallelProcessor);
            };
            // The thread combo holds "1" to "10", so index 2 (the default "3") gives 3 concurrent
            // lookups.
            parallelProcessor.ConcurrencyLevel = cmbThreads.SelectedIndex + 1;
            processor = parallelProcessor;
            parallelProcessor.Start();
        }

        /// <summary>
        /// Runs when the processor stops. If the handle is created and no later run has started, it
        /// posts a final column fit, a grid refresh and a done tooltip to the UI thread.
        /// </summary>
        private void Processor_Stoped(ParallelProcessor<KeywordTask> sender)
        {
            if (IsHandleCreated && sender == processor)
            {
                gridControl.BeginInvoke((System.Threading.ThreadStart)delegate
                {
                    gridView.BestFitColumns();
                    bindingSource.ResetBindings(false);
                    ShowToolTip(txtKeywords, "排查完成", 3000, "提示");
                });
            }
        }

        /// <summary>
        /// Runs once per queued task. It returns at once if no list is bound or a later run has
        /// started. Mobile mode calls Mbaidu; otherwise it calls NewBaidu. With "show all" on, every
        /// returned item becomes a row; otherwise only Current does, and a null Current adds no row
        /// for that keyword. The rows are collected here and added to the bound list on the UI
        /// thread, which reads it.
        /// </summary>
        private void Processor_Process(ParallelProcessor<KeywordTask> sender, KeywordTask task)
        {
            try
            {
                List<ShotInfo> shown = bindingSource.DataSource as List<ShotInfo>;
                if (shown == null || sender != processor)
                {
                    return;
                }
                List<ShotInfo> list = new List<ShotInfo>();
                if (!chkMobile.Checked)
                {
                    // Search mode index 0 passes true. Page size index 0 asks for 10 results per
                    // page, any other index asks for 50.
                    BaiduResult result = new NewBaidu().GetRank(task.Key, task.Url, "", cmbSearchMode.SelectedIndex == 0, cmbPageSize.SelectedIndex == 0 ? 10 : 50, chkShowAll.Checked, chkBatchUrl.Checked);
                    if (chkShowAll.Checked && result.ItemList != null)
                    {
                        foreach (BaiduNode item in result.ItemList)
                        {
                            ShotInfo shotInfo = new ShotInfo();
                            shotInfo.Keyword = task.Key;
                            shotInfo.Title = item.Title;
                            shotInfo.Rank = item.Rank;
                            shotInfo.Url = item.Url;
                            list.Add(shotInfo);
                        }
                    }
                    else if (result.Current != null)
                    {
                        ShotInfo shotInfo = new ShotInfo();
                        shotInfo.Keyword = task.Key;
                        shotInfo.Title = result.Current.Title;
                        shotInfo.Rank = result.Current.Rank;
                        shotInfo.Url = result.Current.Url;
                        list.Add(shotInfo);
                    }
                }
                else
                {
                    // The mobile rank type index is mapped straight to Mbaidu.MbaiduRankType. The
                    // page argument is the zero-based combo index.
                    MbaiduResult mobileResult = new Mbaidu().GetBaiduModelRank(task.Key, task.Url, "", chkShowAll.Checked, chkOnlyUrl.Checked, cmbMobilePage.SelectedIndex, EnumPlus.ToEnum<Mbaidu.MbaiduRankType>(cmbMobileRankType.SelectedIndex));
                    if (chkShowAll.Checked && mobileResult.ItemList != null)
                    {
                        foreach (MbaiduNode item in mobileResult.ItemList)
                        {
                            // Keeps the item when "only URL" is off, or when its LinkUrl equals
                            // the task's URL exactly.
                            if (!chkOnlyUrl.Checked || item.LinkUrl == task.Url)
                            {
                                ShotInfo shotInfo = new ShotInfo();
                                shotInfo.Keyword = task.Key;
                                shotInfo.Title = item.Title;
                                shotInfo.Rank = item.Rank;
                                shotInfo.Url = item.LinkUrl;
                                list.Add(shotInfo);
                            }
                        }
                    }
                    else if (mobileResult.Current != null)
                    {
                        ShotInfo shotInfo = new ShotInfo();
                        shotInfo.Keyword = task.Key;
                        shotInfo.Title = mobileResult.Current.Title;
                        shotInfo.Rank = mobileResult.Current.Rank;
                        shotInfo.Url = mobileResult.Current.LinkUrl;
                        list.Add(shotInfo);
                    }
                }
                // The progress step sits inside the try after the lookup. A task that throws logs
                // the error and never steps the bar.
                if (IsHandleCreated)
                {
                    BeginInvoke((MethodInvoker)delegate
                    {
                        if (sender != processor)
                        {
                            return;
                        }
                        shown.AddRange(list);
                        progressBar.PerformStep();
                        bindingSource.ResetBindings(false);
                    });
                }
            }
            catch (Exception ex)
            {
                Logs.Error("关键词排名查询出错", ex);
            }
        }

        /// <summary>
        /// Sets up the progress bar on the UI thread, then queues the tasks and marks the queue
        /// complete. Returns without enqueuing or calling SetAllDataEnqueued if there are no lines.
        /// </summary>
        private void Processor_Started(ParallelProcessor<KeywordTask> sender)
        {
            string[] lines = txtKeywords.Lines;
            if (lines != null && lines.Length >= 1)
            {
                if (IsHandleCreated)
                {
                    BeginInvoke((MethodInvoker)delegate
                    {
                        // The maximum is the line count minus one, counting blank lines too. For
                        // example, 5 lines gives a maximum of 4, reached after 4 steps.
                        progressBar.Properties.Maximum = txtKeywords.Lines.Length - 1;
                        progressBar.Properties.Step = 1;
                        progressBar.EditValue = 0;
                        ShowToolTip(txtKeywords, "排查任务总数：" + txtKeywords.Lines.Length + "开始进行", 3000, "提示");
                    });
                }
                // Blank lines are skipped but keep their index i, so in batch mode each keyword
                // still pairs with the URL on its own line.
                for (int i = 0; i < lines.Length; i++)
                {
                    string key = lines[i];
                    if (!string.IsNullOrEmpty(key))
                    {
                        KeywordTask item = new KeywordTask
                        {
                            Key = key,
                            Url = chkBatchUrl.Checked ? txtUrls.Lines[i] : Url
                        };
                        sender.Enqueue(item);
                    }
                }
                // Called after the loop so the processor knows no more tasks will come.
                sender.SetAllDataEnqueued();
            }
        }

        /// <summary>
        /// Colors cells in the "搜索结果" field green when the value is "第一页" and red otherwise. Any
        /// null cell, or any cell showing "排查中", is also painted red, whatever its column.
        /// </summary>
        private void GridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.RowHandle >= 0 && e.CellValue != null && e.Column.FieldName == "搜索结果")
            {
                if (e.CellValue.ToString() == "第一页")
                {
                    e.Appearance.ForeColor = Color.Green;
                }
                else
                {
                    e.Appearance.ForeColor = Color.Red;
                }
            }
            if (e.CellValue == null || e.CellValue.ToString() == "排查中")
            {
                e.Appearance.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Turns each typed character into its half-width form before passing the event on. Pasted
        /// text is only converted when a run starts.
        /// </summary>
        private void TxtKeywords_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = StringPlus.FullCodeToHalfCode(e.KeyChar);
            base.OnKeyPress(e);
        }

        /// <summary>
        /// In mobile mode the desktop search-mode and page-size combos are disabled and reset to
        /// index 0. The mobile page and rank-type combos are enabled only in mobile mode.
        /// </summary>
        private void ChkMobile_CheckedChanged(object sender, EventArgs e)
        {
            cmbSearchMode.Enabled = cmbPageSize.Enabled = !chkMobile.Checked;
            if (chkMobile.Checked)
            {
                cmbPageSize.SelectedIndex = cmbSearchMode.SelectedIndex = 0;
            }
            cmbMobileRankType.Enabled = cmbMobilePage.Enabled = chkMobile.Checked;
        }

        /// <summary>
        /// Swaps the toolbar for the batch URL panel, or back. The keywords, progress and grid
        /// items are hidden before the swap and restored after it, then BestFit resizes the layout.
        /// </summary>
        private void ChkBatchUrl_CheckedChanged(object sender, EventArgs e)
        {
            layoutItemKeywords.HideToCustomization();
            layoutItemProgress.HideToCustomization();
            layoutItemGrid.HideToCustomization();
            if (chkBatchUrl.Checked)
            {
                layoutItemBar.HideToCustomization();
                layoutItemUrls.RestoreFromCustomization();
            }
            else
            {
                layoutItemUrls.HideToCustomization();
                layoutItemBar.RestoreFromCustomization();
            }
            layoutItemKeywords.RestoreFromCustomization();
            layoutItemProgress.RestoreFromCustomization();
            layoutItemGrid.RestoreFromCustomization();
            layoutControl.BestFit();
        }

        /// <summary>
        /// "Only URL" and "show all" turn each other off when checked, so at most one of them is
        /// on.
        /// </summary>
        private void ChkOnlyUrl_CheckedChanged(object sender, EventArgs e)
        {
            if (chkOnlyUrl.Checked)
            {
                chkShowAll.Checked = false;
                ShowToolTip(chkOnlyUrl, "该功能将不会显示另一个搜索网址，仅判断指定网址的排名情况", 5000, "提示");
            }
        }

        private void ChkShowAll_CheckedChanged(object sender, EventArgs e)
        {
            if (chkShowAll.Checked)
            {
                chkOnlyUrl.Checked = false;
                ShowToolTip(chkShowAll, "该功能将显示网页上显示的所有网址，非网页上的第一个网址时将不显示该网址", 5000, "提示");
            }
            else
            {
                ShowToolTip(chkShowAll, "关闭时将在搜索结果中查找关键词排名，选中时将把搜索结果第一页中所有网址的排名查找出来", 5000, "提示");
            }
        }

        /// <summary>
        /// Exports the grid's current rows to .xls as text without hyperlinks. It does nothing but
        /// show a tooltip when the grid is empty. The file name defaults to "word" plus
        /// StringHelper.TimeStamp.
        /// </summary>
        private void BtnExport_Click(object sender, EventArgs e)
        {
            if (gridView.RowCount < 1)
            {
                ShowToolTip(btnExport, "没有可导出任务", 5000, "提示");
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "请选择导出文件路径";
            saveFileDialog.Filter = "Excel文件(Xls)|*.xls";
            saveFileDialog.FileName = "word" + StringHelper.TimeStamp;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                XlsExportOptions options = new XlsExportOptions();
                options.ShowGridLines = true;
                options.TextExportMode = TextExportMode.Text;
                options.ExportHyperlinks = false;
                gridView.ExportToXls(saveFileDialog.FileName, options);
                XtraMessageBox.Show("导出成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The rank editor's NullText shows "排查中" for rows without a rank.
        /// colResult is never made visible. The thread combo defaults to "3" and the mobile combos
        /// start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            gridControl = new GridControl();
            bindingSource = new BindingSource();
            gridView = new GridView();
            colKeyword = new GridColumn();
            colRank = new GridColumn();
            repositoryItemRank = new RepositoryItemTextEdit();
            colUrl = new GridColumn();
            colResult = new GridColumn();
            colTitle = new GridColumn();
            layoutControl = new LayoutControl();
            progressBar = new ProgressBarControl();
            panelUrls = new PanelControl();
            chkOnlyUrl = new CheckBox();
            cmbThreads = new ComboBoxEdit();
            btnBatchSearch = new SimpleButton();
            txtUrls = new MemoEdit();
            chkShowAll = new CheckBox();
            panelKeywords = new PanelControl();
            cmbMobilePage = new ComboBoxEdit();
            cmbPageSize = new ComboBoxEdit();
            cmbMobileRankType = new ComboBoxEdit();
            btnExport = new SimpleButton();
            cmbSearchMode = new ComboBoxEdit();
            chkBatchUrl = new CheckBox();
            txtKeywords = new MemoEdit();
            chkMobile = new CheckBox();
            barManager = new BaseBarManager();
            layoutRoot = new LayoutControlGroup();
            layoutItemBar = new LayoutControlItem();
            layoutItemGrid = new LayoutControlItem();
            layoutItemKeywords = new LayoutControlItem();
            layoutItemUrls = new LayoutControlItem();
            layoutItemProgress = new LayoutControlItem();
            ((ISupportInitialize)gridControl).BeginInit();
            ((ISupportInitialize)bindingSource).BeginInit();
            ((ISupportInitialize)gridView).BeginInit();
            ((ISupportInitialize)repositoryItemRank).BeginInit();
            ((ISupportInitialize)layoutControl).BeginInit();
            layoutControl.SuspendLayout();
            ((ISupportInitialize)progressBar.Properties).BeginInit();
            ((ISupportInitialize)panelUrls).BeginInit();
            panelUrls.SuspendLayout();
            ((ISupportInitialize)cmbThreads.Properties).BeginInit();
            ((ISupportInitialize)txtUrls.Properties).BeginInit();
            ((ISupportInitialize)panelKeywords).BeginInit();
            panelKeywords.SuspendLayout();
            ((ISupportInitialize)cmbMobilePage.Properties).BeginInit();
            ((ISupportInitialize)cmbPageSize.Properties).BeginInit();
            ((ISupportInitialize)cmbMobileRankType.Properties).BeginInit();
            ((ISupportInitialize)cmbSearchMode.Properties).BeginInit();
            ((ISupportInitialize)txtKeywords.Properties).BeginInit();
            ((ISupportInitialize)layoutRoot).BeginInit();
            ((ISupportInitialize)layoutItemBar).BeginInit();
            ((ISupportInitialize)layoutItemGrid).BeginInit();
            ((ISupportInitialize)layoutItemKeywords).BeginInit();
            ((ISupportInitialize)layoutItemUrls).BeginInit();
            ((ISupportInitialize)layoutItemProgress).BeginInit();
            SuspendLayout();
            // gridControl
            gridControl.DataSource = bindingSource;
            gridControl.EmbeddedNavigator.Buttons.Append.Visible = false;
            gridControl.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            gridControl.EmbeddedNavigator.Buttons.EnabledAutoRepeat = false;
            gridControl.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            gridControl.EmbeddedNavigator.Buttons.Next.Visible = false;
            gridControl.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            gridControl.EmbeddedNavigator.Buttons.Prev.Visible = false;
            gridControl.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            gridControl.EmbeddedNavigator.Buttons.Remove.Visible = false;
            gridControl.Location = new Point(12, 227);
            gridControl.MainView = gridView;
            gridControl.Name = "gridControl";
            gridControl.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemRank });
            gridControl.Size = new Size(862, 183);
            gridControl.TabIndex = 9;
            gridControl.UseEmbeddedNavigator = true;
            gridControl.ViewCollection.AddRange(new BaseView[] { gridView });
            // gridView
            gridView.Columns.AddRange(new GridColumn[] { colKeyword, colRank, colUrl, colResult, colTitle });
            gridView.GridControl = gridControl;
            gridView.GroupPanelText = "拖动列标题到此处进行分组";
            gridView.Name = "gridView";
            gridView.OptionsView.EnableAppearanceEvenRow = true;
            gridView.OptionsView.EnableAppearanceOddRow = true;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.RowCellStyle += new RowCellStyleEventHandler(GridView_RowCellStyle);
            // colKeyword
            colKeyword.Caption = "word";
            colKeyword.FieldName = "Keyword";
            colKeyword.Name = "colKeyword";
            colKeyword.Visible = true;
            colKeyword.VisibleIndex = 0;
            // colRank
            colRank.Caption = "排名";
            colRank.ColumnEdit = repositoryItemRank;
            colRank.FieldName = "Rank";
            colRank.MaxWidth = 70;
            colRank.MinWidth = 70;
            colRank.Name = "colRank";
            colRank.Visible = true;
            colRank.VisibleIndex = 2;
            colRank.Width = 70;
            // repositoryItemRank
            repositoryItemRank.AutoHeight = false;
            repositoryItemRank.Name = "repositoryItemRank";
            repositoryItemRank.NullText = "排查中";
            // colUrl
            colUrl.Caption = "网址";
            colUrl.FieldName = "Url";
            colUrl.Name = "colUrl";
            colUrl.Visible = true;
            colUrl.VisibleIndex = 3;
            // colResult
            colResult.Caption = "结果";
            colResult.FieldName = "搜索结果";
            colResult.MaxWidth = 75;
            colResult.Name = "colResult";
            // colTitle
            colTitle.Caption = "标题";
            colTitle.FieldName = "Title";
            colTitle.Name = "colTitle";
            colTitle.Visible = true;
            colTitle.VisibleIndex = 1;
            // layoutControl
            layoutControl.Controls.Add(progressBar);
            layoutControl.Controls.Add(panelUrls);
            layoutControl.Controls.Add(panelKeywords);
            layoutControl.Controls.Add(gridControl);
            layoutControl.Controls.Add(barManager);
            layoutControl.Location = new Point(0, 0);
            layoutControl.Name = "layoutControl";
            layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(480, 223, 362, 350);
            layoutControl.Root = layoutRoot;
            layoutControl.Size = new Size(886, 422);
            layoutControl.TabIndex = 10;
            layoutControl.Text = "layoutControl";
            // progressBar
            progressBar.Location = new Point(12, 209);
            progressBar.Name = "progressBar";
            progressBar.Size = new Size(862, 14);
            progressBar.StyleController = layoutControl;
            progressBar.TabIndex = 13;
            // panelUrls
            panelUrls.Controls.Add(chkOnlyUrl);
            panelUrls.Controls.Add(cmbThreads);
            panelUrls.Controls.Add(btnBatchSearch);
            panelUrls.Controls.Add(txtUrls);
            panelUrls.Controls.Add(chkShowAll);
            panelUrls.Location = new Point(111, 42);
            panelUrls.Name = "panelUrls";
            panelUrls.Size = new Size(763, 79);
            panelUrls.TabIndex = 12;
            // chkOnlyUrl
            chkOnlyUrl.AutoSize = true;
            chkOnlyUrl.Location = new Point(291, 41);
            chkOnlyUrl.Name = "chkOnlyUrl";
            chkOnlyUrl.Size = new Size(98, 18);
            chkOnlyUrl.TabIndex = 13;
            chkOnlyUrl.Text = "仅查指定网址";
            chkOnlyUrl.UseVisualStyleBackColor = true;
            chkOnlyUrl.CheckedChanged += new EventHandler(ChkOnlyUrl_CheckedChanged);
            // cmbThreads
            cmbThreads.EditValue = "3";
            cmbThreads.Location = new Point(511, 39);
            cmbThreads.Name = "cmbThreads";
            cmbThreads.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            cmbThreads.Properties.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
            cmbThreads.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            cmbThreads.Size = new Size(90, 21);
            cmbThreads.TabIndex = 16;
            // btnBatchSearch
            btnBatchSearch.Location = new Point(291, 9);
            btnBatchSearch.Name = "btnBatchSearch";
            btnBatchSearch.Size = new Size(75, 23);
            btnBatchSearch.TabIndex = 4;
            btnBatchSearch.Text = "排查";
            btnBatchSearch.Click += new EventHandler(BtnBatchSearch_Click);
            // txtUrls
            txtUrls.Location = new Point(5, 5);
            txtUrls.Name = "txtUrls";
            txtUrls.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            txtUrls.Properties.NullValuePrompt = "每行一个网址";
            txtUrls.Properties.NullValuePromptShowForEmptyValue = true;
            txtUrls.Properties.WordWrap = false;
            txtUrls.Size = new Size(280, 70);
            txtUrls.TabIndex = 3;
            // chkShowAll
            chkShowAll.AutoSize = true;
            chkShowAll.Location = new Point(407, 41);
            chkShowAll.Name = "chkShowAll";
            chkShowAll.Size = new Size(98, 18);
            chkShowAll.TabIndex = 11;
            chkShowAll.Text = "显示全部网址";
            chkShowAll.UseVisualStyleBackColor = true;
            chkShowAll.CheckedChanged += new EventHandler(ChkShowAll_CheckedChanged);
            // panelKeywords
            panelKeywords.Controls.Add(cmbMobilePage);
            panelKeywords.Controls.Add(cmbPageSize);
            panelKeywords.Controls.Add(cmbMobileRankType);
            panelKeywords.Controls.Add(btnExport);
            panelKeywords.Controls.Add(cmbSearchMode);
            panelKeywords.Controls.Add(chkBatchUrl);
            panelKeywords.Controls.Add(txtKeywords);
            panelKeywords.Controls.Add(chkMobile);
            panelKeywords.Location = new Point(111, 125);
            panelKeywords.Name = "panelKeywords";
            panelKeywords.Size = new Size(763, 80);
            panelKeywords.TabIndex = 11;
            // cmbMobilePage
            cmbMobilePage.EditValue = "第1页";
            cmbMobilePage.Enabled = false;
            cmbMobilePage.Location = new Point(511, 6);
            cmbMobilePage.Name = "cmbMobilePage";
            cmbMobilePage.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            cmbMobilePage.Properties.Items.AddRange(new object[] { "第1页", "第2页", "第3页", "第4页", "第5页", "第6页", "第7页", "第8页", "第9页", "第10页" });
            cmbMobilePage.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            cmbMobilePage.Size = new Size(90, 21);
            cmbMobilePage.TabIndex = 16;
            // cmbPageSize
            cmbPageSize.EditValue = "每页10条";
            cmbPageSize.Location = new Point(511, 55);
            cmbPageSize.Name = "cmbPageSize";
            cmbPageSize.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            cmbPageSize.Properties.Items.AddRange(new object[] { "每页10条", "每页50条" });
            cmbPageSize.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            cmbPageSize.Size = new Size(90, 21);
            cmbPageSize.TabIndex = 14;
            // cmbMobileRankType
            cmbMobileRankType.EditValue = "默认排名";
            cmbMobileRankType.Enabled = false;
            cmbMobileRankType.Location = new Point(407, 6);
            cmbMobileRankType.Name = "cmbMobileRankType";
            cmbMobileRankType.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            cmbMobileRankType.Properties.Items.AddRange(new object[] { "默认排名", "自然排名", "全部排名" });
            cmbMobileRankType.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            cmbMobileRankType.Size = new Size(90, 21);
            cmbMobileRankType.TabIndex = 14;
            // btnExport
            btnExport.Location = new Point(291, 52);
            btnExport.Name = "btnExport";
            btnExport.Size = new Size(99, 23);
            btnExport.TabIndex = 15;
            btnExport.Text = "导出Excel";
            btnExport.Click += new EventHandler(BtnExport_Click);
            // cmbSearchMode
            cmbSearchMode.EditValue = "普通模式";
            cmbSearchMode.Location = new Point(407, 54);
            cmbSearchMode.Name = "cmbSearchMode";
            cmbSearchMode.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            cmbSearchMode.Properties.Items.AddRange(new object[] { "普通模式", "高级模式" });
            cmbSearchMode.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            cmbSearchMode.Size = new Size(90, 21);
            cmbSearchMode.TabIndex = 13;
            // chkBatchUrl
            chkBatchUrl.AutoSize = true;
            chkBatchUrl.Location = new Point(291, 29);
            chkBatchUrl.Name = "chkBatchUrl";
            chkBatchUrl.Size = new Size(98, 18);
            chkBatchUrl.TabIndex = 12;
            chkBatchUrl.Text = "批量对应网址";
            chkBatchUrl.UseVisualStyleBackColor = true;
            chkBatchUrl.CheckedChanged += new EventHandler(ChkBatchUrl_CheckedChanged);
            // txtKeywords
            txtKeywords.Location = new Point(5, 5);
            txtKeywords.Name = "txtKeywords";
            txtKeywords.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            txtKeywords.Properties.NullValuePrompt = "每行一个关键词";
            txtKeywords.Properties.NullValuePromptShowForEmptyValue = true;
            txtKeywords.Properties.WordWrap = false;
            txtKeywords.Size = new Size(280, 70);
            txtKeywords.TabIndex = 2;
            txtKeywords.KeyPress += new KeyPressEventHandler(TxtKeywords_KeyPress);
            // chkMobile
            chkMobile.ForeColor = Color.Green;
            chkMobile.Location = new Point(291, 6);
            chkMobile.Name = "chkMobile";
            chkMobile.Size = new Size(110, 20);
            chkMobile.TabIndex = 10;
            chkMobile.Text = "手机排名";
            chkMobile.UseVisualStyleBackColor = true;
            chkMobile.CheckedChanged += new EventHandler(ChkMobile_CheckedChanged);
            // barManager
            barManager.Caption = "关键词排名排查";
            barManager.Location = new Point(12, 12);
            barManager.Name = "barManager";
            barManager.Size = new Size(862, 26);
            barManager.TabIndex = 4;
            barManager.OnSearch += new BaseBarManager.Search(BarManager_OnSearch);
            // layoutRoot
            layoutRoot.CustomizationFormText = "Root";
            layoutRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutRoot.GroupBordersVisible = false;
            layoutRoot.Items.AddRange(new BaseLayoutItem[] { layoutItemBar, layoutItemGrid, layoutItemKeywords, layoutItemUrls, layoutItemProgress });
            layoutRoot.Location = new Point(0, 0);
            layoutRoot.Name = "Root";
            layoutRoot.Size = new Size(886, 422);
            layoutRoot.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutRoot.Text = "Root";
            layoutRoot.TextVisible = false;
            // layoutItemBar
            layoutItemBar.Control = barManager;
            layoutItemBar.CustomizationFormText = "layoutItemBar";
            layoutItemBar.Location = new Point(0, 0);
            layoutItemBar.MaxSize = new Size(0, 30);
            layoutItemBar.MinSize = new Size(104, 30);
            layoutItemBar.Name = "layoutItemBar";
            layoutItemBar.Size = new Size(866, 30);
            layoutItemBar.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutItemBar.Text = "layoutItemBar";
            layoutItemBar.TextSize = new Size(0, 0);
            layoutItemBar.TextToControlDistance = 0;
            layoutItemBar.TextVisible = false;
            // layoutItemGrid
            layoutItemGrid.Control = gridControl;
            layoutItemGrid.CustomizationFormText = "layoutItemGrid";
            layoutItemGrid.Location = new Point(0, 215);
            layoutItemGrid.Name = "layoutItemGrid";
            layoutItemGrid.Size = new Size(866, 187);
            layoutItemGrid.Text = "layoutItemGrid";
            layoutItemGrid.TextSize = new Size(0, 0);
            layoutItemGrid.TextToControlDistance = 0;
            layoutItemGrid.TextVisible = false;
            // layoutItemKeywords
            layoutItemKeywords.Control = panelKeywords;
            layoutItemKeywords.CustomizationFormText = "layoutItemKeywords";
            layoutItemKeywords.Location = new Point(0, 113);
            layoutItemKeywords.MaxSize = new Size(0, 84);
            layoutItemKeywords.MinSize = new Size(203, 84);
            layoutItemKeywords.Name = "layoutItemKeywords";
            layoutItemKeywords.Size = new Size(866, 84);
            layoutItemKeywords.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutItemKeywords.Text = "排查关键词：";
            layoutItemKeywords.TextSize = new Size(96, 14);
            // layoutItemUrls
            layoutItemUrls.Control = panelUrls;
            layoutItemUrls.CustomizationFormText = "layoutItemUrls";
            layoutItemUrls.Location = new Point(0, 30);
            layoutItemUrls.MaxSize = new Size(0, 83);
            layoutItemUrls.MinSize = new Size(203, 83);
            layoutItemUrls.Name = "layoutItemUrls";
            layoutItemUrls.Size = new Size(866, 83);
            layoutItemUrls.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutItemUrls.Text = "对应网址：";
            layoutItemUrls.TextSize = new Size(96, 14);
            // layoutItemProgress
            layoutItemProgress.Control = progressBar;
            layoutItemProgress.CustomizationFormText = "layoutItemProgress";
            layoutItemProgress.Location = new Point(0, 197);
            layoutItemProgress.Name = "layoutItemProgress";
            layoutItemProgress.Size = new Size(866, 18);
            layoutItemProgress.Text = "layoutItemProgress";
            layoutItemProgress.TextSize = new Size(0, 0);
            layoutItemProgress.TextToControlDistance = 0;
            layoutItemProgress.TextVisible = false;
            // UcKeywordsSort
            AutoScaleDimensions = new SizeF(7f, 14f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl);
            Name = "UcKeywordsSort";
            Size = new Size(941, 420);
            ((ISupportInitialize)gridControl).EndInit();
            ((ISupportInitialize)bindingSource).EndInit();
            ((ISupportInitialize)gridView).EndInit();
            ((ISupportInitialize)repositoryItemRank).EndInit();
            ((ISupportInitialize)layoutControl).EndInit();
            layoutControl.ResumeLayout(false);
            ((ISupportInitialize)progressBar.Properties).EndInit();
            ((ISupportInitialize)panelUrls).EndInit();
            panelUrls.ResumeLayout(false);
            panelUrls.PerformLayout();
            ((ISupportInitialize)cmbThreads.Properties).EndInit();
            ((ISupportInitialize)txtUrls.Properties).EndInit();
            ((ISupportInitialize)panelKeywords).EndInit();
            panelKeywords.ResumeLayout(false);
            panelKeywords.PerformLayout();
            ((ISupportInitialize)cmbMobilePage.Properties).EndInit();
            ((ISupportInitialize)cmbPageSize.Properties).EndInit();
            ((ISupportInitialize)cmbMobileRankType.Properties).EndInit();
            ((ISupportInitialize)cmbSearchMode.Properties).EndInit();
            ((ISupportInitialize)txtKeywords.Properties).EndInit();
            ((ISupportInitialize)layoutRoot).EndInit();
            ((ISupportInitialize)layoutItemBar).EndInit();
            ((ISupportInitialize)layoutItemGrid).EndInit();
            ((ISupportInitialize)layoutItemKeywords).EndInit();
            ((ISupportInitialize)layoutItemUrls).EndInit();
            ((ISupportInitialize)layoutItemProgress).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// One lookup: Key is the keyword line text, and Url is the site it is ranked against.
        /// </summary>
        private class KeywordTask
        {
            public string Key { get; set; }

            public string Url { get; set; }
        }
    }
}

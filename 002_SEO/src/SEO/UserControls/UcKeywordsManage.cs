/*
 * Lets the user manage one site's keyword orders in a grid. A site picked in the embedded site
 * list, or passed in from outside, is loaded from the server on a worker thread into a shared
 * keyword list that the binding source shows, and the URL, ranking-range and status combos narrow
 * that list or reload it. Row selections drive a point-cost label, and the order buttons check the
 * selection against each keyword's status before asking the user to confirm the cost. Stop and
 * delete orders are sent at once; optimize and renew orders first look up every selected keyword's
 * rank in parallel, collect the results under a lock and send only ranked keywords when the queue
 * stops, then deduct points locally and reload. A separate refresh queue re-queries rankings row
 * by row and sets a flag that blocks new loads until it finishes; control updates from worker
 * threads are marshalled back with Invoke or BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BLL;
using Common;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Model.Client;
using SEO.Dal;
using SEO.Properties;
using KeywordModel = DataType.Get_Keywords.Model;
using UpdateKeywordModel = DataType.Send_UpdateKeywords.Model;
using SendKeywordModel = DataType.Send_Keywords.Model;
namespace SEO.UserControls {
    /// <summary>
    /// 关键词管理
    /// </summary>
    public partial class UcKeywordsManage : BaseClientControl {

        /// <summary>
        /// Site URL and engine of the last load; reloads after an order, a restore or a status
        /// change reuse this pair instead of reading the controls again.
        /// </summary>
        string _url;
        /// <summary>
        /// Shared keyword list that loads fill in place. The binding source points either at it or
        /// at a FindAll copy that holds the same item objects, so IsSelected flags set through a
        /// filtered view also live on the items in this list.
        /// </summary>
        List<KeywordModel> _keywords = new List<KeywordModel>();
        string _engine;
        /// <summary>
        /// Status filter sent with every load. It is also the mode switch: in the case-query value,
        /// all order and restore handlers return at once.
        /// </summary>
        public Common.KeywordsType KeywordsType;
        /// <summary>
        /// Distinct FullUrl values from the last load, in first-seen order; they fill the URL
        /// filter combo.
        /// </summary>
        List<string> _urls;
        /// <summary>
        /// Order built by the last confirmed optimize, renew or stop click. The update-queue
        /// handlers read it, so it must be assigned before the worker thread starts.
        /// </summary>
        KeywordsTask _task;
        /// <summary>
        /// Rank results that concurrent update-queue workers collect. It is recreated when each
        /// queue starts and written only inside the lock.
        /// </summary>
        List<UpdateKeywordModel> _updateList;
        UcSitesList _sitesList;
        /// <summary>
        /// False while a ranking refresh queue runs. SearchKeyword and the refresh button refuse
        /// new work until RefreshQueue_Stoped sets it back to true.
        /// </summary>
        bool refreshIdle = true;

        /// <summary>
        /// 关键词管理
        /// </summary>
        public UcKeywordsManage(Common.KeywordsType keywordsType) {
            InitializeComponent();
            // Stored before any load, because LoadKeywords sends this value as the status filter.
            KeywordsType = keywordsType;
            // Binds the grid to the shared list before any load, so the first load only needs to
            // fill the list and rebind.
            bindingSource.DataSource = _keywords;
            BaseConfig.SearchEngineList.ForEach(a => {
                cmbSearchEngine.Properties.Items.Add(a.Text);
            });
            // Selecting the first engine raises the engine combo's change handler, but
            // SearchKeyword returns at once because no URL is known yet.
            cmbSearchEngine.SelectedIndex = 0;
            // Next(0, 2) returns 0 or 1, so one of two fixed phrases is appended to the group
            // panel caption, each with equal odds.
            if (new Random().Next(0, 2) == 0) {
                gridView.GroupPanelText += "——感谢阿明奉献的语句";
            } else {
                gridView.GroupPanelText += "——感谢Wenbo77奉献的语句";
            }
            // In case-query mode the search box becomes an extra filter sent with loads, and the
            // bulk ranking refresh is hidden.
            if (keywordsType == KeywordsType.案例查询) {
                txtSearch.Visible = true;
                btnRefreshRanking.Visible = false;
            }
        }

        #region 查询按钮
        /// <summary>
        /// 查找关键词
        /// </summary>
        /// <param name="searchEngine">搜索引擎</param>
        private void SearchKeyword(string url, string searchEngine) {
            // Both a URL and an engine are required; empty values, as during construction or
            // before any site is chosen, start nothing.
            if (string.IsNullOrEmpty(url) || string.IsNullOrEmpty(searchEngine)) return;
            // A running ranking refresh blocks reloads, because a reload would clear the list that
            // the refresh workers are still updating.
            if (!refreshIdle) {
                ShowToolTip("有任务正在查询中……请稍后再次查找", 5000);
                return;
            }
            // The server call runs on its own thread so the UI stays responsive; LoadKeywords
            // marshals the grid refresh back itself. Loads take turns on the shared list, so two
            // that overlap do not clear and fill it at once.
            Thread thSearch = new Thread(() => { lock (_keywords) LoadKeywords(url, searchEngine); });
            thSearch.Start();
        }
        #endregion

        #region 查询关键词
        /// <summary>
        /// 查询关键词
        /// </summary>
        /// <param name="url">网址</param>
        /// <param name="searchEngine">搜索引擎</param>
        private void LoadKeywords(string url, string searchEngine) {
            // Runs on a worker thread. It fetches the keywords for one URL and engine, refills the
            // shared list and the URL list, then rebuilds the grid and the filter combos on the UI
            // thread.
            try {
                ShowToolTip(this.btnShowFind, string.Format("正在查询【{0}】的关键词……", url), 5000, "温馨提示");
                // Remembers the pair before the call, so later reloads reuse it even when this
                // request fails.
                _url = url;
                _engine = searchEngine;
                // A new Keywords object is created for each load, so no request state carries over
                // between loads.
                Keywords keywords = new Keywords();
                DataType.Get_Keywords.Get getKeywords;
                // Only case-query mode sends the trimmed search text as an extra filter; it is
                // read here on the worker thread.
                if (KeywordsType == KeywordsType.案例查询)
                    getKeywords = keywords.GetKeywords(url, searchEngine, BaseConfig.UserInfo, Common.GetKeywordsType.GetKeywords, KeywordsType, txtSearch.Text.Trim());
                else getKeywords = keywords.GetKeywords(url, searchEngine, BaseConfig.UserInfo, Common.GetKeywordsType.GetKeywords, KeywordsType);
                // Clears the shared list in place rather than replacing it, so every holder of
                // this reference sees the new content.
                _keywords.Clear();
                // The URL list, by contrast, is replaced with a new one on every load.
                _urls = new List<string>();

                // A null reply returns before the refresh at the end, so the grid is not rebound
                // by this call.
                if (getKeywords == null) {
                    ShowToolTip(this.btnShowFind, "关键词查询失败，请稍后再试。", 5000, "温馨提示");
                    return;
                }
                if (getKeywords.ModelList != null) {
                    foreach (KeywordModel item in getKeywords.ModelList) {
                        try {
                            // Each date is written back from its own Value. If that throws, the
                            // error is logged and reported with both dates, and the item is still
                            // added to the list.
                            if (item.ScoreEndTime != null) {
                                item.ScoreEndTime = item.ScoreEndTime.Value;
                            }
                            if (item.ScoreStartTime != null) {
                                item.ScoreStartTime = item.ScoreStartTime.Value;
                            }
                        } catch (Exception ex) {
                            Logs.Error("日期转换报错", ex);
                            BLL.Client.OprBugs.Error("日期转换报错", ex, BugProduct.客户端, BaseConfig.UserInfo.Username, item.ScoreStartTime.ToString(), item.ScoreEndTime.ToString());
                        }
                        // Contains keeps each target URL once, in the order rows arrive.
                        if (!_urls.Contains(item.FullUrl)) {
                            _urls.Add(item.FullUrl);
                        }
                        _keywords.Add(item);
                    }
                }
            } catch (Exception ex) {
                // NetWorkErrorMessage handles network failures, and the call then ends without a
                // refresh. Other errors are logged, shown to the user and reported with the URL
                // and engine, and the refresh below still runs.
                if (NetWorkErrorMessage("查询关键词报错", ex)) return;
                Logs.Error("查询关键词报错", ex);
                DevExpress.XtraEditors.XtraMessageBox.Show("查询关键词时发生未知错误，请向软件开发人员反应。");
                BLL.Client.OprBugs.Error("查询关键词时发生未知错误", ex, BugProduct.客户端, BaseConfig.UserInfo.Username, url, searchEngine);
            }
            // The refresh touches controls, so from the worker thread it runs through Invoke,
            // which waits for the UI thread to finish it.
            if (this.InvokeRequired) {
                base.Invoke(new MethodInvoker(() => {
                    RefreshDataSource(RefreshType.IsLoading);
                }));
                return;
            }
            RefreshDataSource(RefreshType.IsLoading);
        }
        #endregion

        #region 刷新数据源
        /// <summary>
        /// 刷新数据源
        /// </summary>
        private void RefreshDataSource(RefreshType type = RefreshType.IsLoading) {
            // Rebinds or filters the grid by type, then shows a tooltip with the record count and
            // recomputes the cost label; filters work only on the already loaded list and make no
            // server call.
            try {
                switch (type) {
                    case RefreshType.IsLoading:
                        // IsLoading rebinds to the full list and rebuilds both filter combos from
                        // the loaded rows.
                        bindingSource.DataSource = _keywords;
                        bindingSource.ResetBindings(false);
                        gridView.RefreshData();

                        // The URL combo is rebuilt with the all-URLs entry first, then the
                        // distinct URLs from the last load.
                        cmbUrl.Properties.Items.Clear();
                        cmbUrl.Properties.Items.Add("全部网址");
                        if (_urls != null)
                            cmbUrl.Properties.Items.AddRange(_urls);
                        // Setting the text back to the all-URLs entry shows the unfiltered state
                        // after every load.
                        cmbUrl.Text = "全部网址";

                        // The ranking combo is rebuilt from scratch, so ranges left over from a
                        // previous site disappear.
                        cmbRanking.Properties.Items.Clear();
                        List<string> ranges = new List<string>();
                        // Range entries are built only when more than one row is loaded. With a
                        // single row the combo holds only the all-rankings entry.
                        if (bindingSource.Count > 1) {
                            List<KeywordModel> keywords = bindingSource.DataSource as List<KeywordModel>;
                            if (keywords != null)
                                foreach (KeywordModel item in keywords) {
                                    // Each ranking falls into one of ten buckets of ten. Ranking
                                    // 23 matches at i = 2, giving start 21, end 30, so the entry
                                    // 21-30 is added once. Rankings of 0, -1 or above 100 match no
                                    // bucket.
                                    for (int i = 0; i < 10; i++) {
                                        int start = i * 10 + 1;
                                        int end = i * 10 + 10;
                                        string value = string.Format("{0}-{1}", start, end);
                                        if (item.CurrentRanking >= start && item.CurrentRanking <= end && !ranges.Contains(value)) {
                                            ranges.Add(value);
                                        }
                                    }
                                }
                        }
                        // The entries are sorted as strings, not by their numbers.
                        ranges.Sort();
                        cmbRanking.Properties.Items.Add("全部排名");
                        cmbRanking.Properties.Items.AddRange(ranges);
                        cmbRanking.Text = "全部排名";
                        break;
                    case RefreshType.IsSearchKeyword:
                        // Keeps rows whose keyword contains the search text as a substring, using
                        // String.Contains.
                        bindingSource.DataSource = _keywords.FindAll(a => a.Keyword.Contains(txtSearch.Text));
                        break;
                    case RefreshType.IsSelectRanking:
                        if (cmbRanking.SelectedItem.ToString() == "全部排名") {
                            bindingSource.DataSource = _keywords;
                        } else {
                            // A range entry is split on its hyphen back into its bounds: 21-30
                            // keeps rows with CurrentRanking from 21 to 30 inclusive. An entry
                            // that does not split into two parts leaves the current binding
                            // unchanged.
                            string[] range = cmbRanking.SelectedItem.ToString().Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                            if (range.Length == 2) {
                                int start = int.Parse(range[0]);
                                int end = int.Parse(range[1]);
                                bindingSource.DataSource = _keywords.FindAll(k => k.CurrentRanking >= start && k.CurrentRanking <= end);
                            }
                        }
                        break;
                    case RefreshType.IsSelectUrl:
                        // Any entry other than all-URLs keeps only rows whose FullUrl equals the
                        // selected text exactly.
                        if (cmbUrl == null || cmbUrl.SelectedItem.ToString() != "全部网址")
                            bindingSource.DataSource = _keywords.FindAll(a => a.FullUrl == cmbUrl.SelectedItem.ToString());
                        else
                            bindingSource.DataSource = _keywords;
                        break;
                }

                // The count is taken after filtering, so the tooltip reports the rows the user can
                // see.
                string msg = string.Format("【{0}】共有 {1} 个记录", _url, bindingSource.Count);
                string title = string.Format("搜索条件：{0} {1}", cmbSearchEngine.Text, cmbStatus.EditValue);
                ShowToolTip(cmbStatus, msg, 5000, title);
                // The cost depends on the selected rows in the current source, so it is recomputed
                // after every rebind.
                GridColumnSummaryChanged();
                gridView.BestFitColumns();
            } catch (Exception) {
                DevExpress.XtraEditors.XtraMessageBox.Show("刷新数据时发生错误，请重试。");
            }
        }
        #endregion

        #region 导出Excel
        /// <summary>
        /// Export failures are logged and reported but not shown to the user.
        /// </summary>
        void btnExport_Click(object sender, EventArgs e) {
            try {
                ExportGridViewToExcel(gridView);
            } catch (Exception ex) {
                Logs.Error("导出关键词报错", ex);
                BLL.Client.OprBugs.Error("导出关键词报错", ex, BugProduct.客户端, BaseConfig.UserInfo.Username);
            }
        }
        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="view">DataGridView名</param>
        public static void ExportGridViewToExcel(DevExpress.XtraGrid.Views.Grid.GridView view) {
            // Exports the grid view, not the list, so the current filter, sort order and visible
            // columns decide what the file holds.
            SaveFileDialog file = new SaveFileDialog();
            file.Title = "选择文件保存位置";
            file.Filter = "Excel Files (*.xls)|*.xls";
            // The default file name is a fixed prefix followed by StringHelper.TimeStamp.
            file.FileName = "关键词" + StringHelper.TimeStamp;

            // Cancelling the dialog exports nothing and shows nothing.
            if (file.ShowDialog() == DialogResult.OK) {
                // Cells are written as text and hyperlinks are left out, so the link-styled
                // columns export as plain values.
                view.ExportToXls(file.FileName, new DevExpress.XtraPrinting.XlsExportOptions() {
                    ShowGridLines = true,
                    TextExportMode = DevExpress.XtraPrinting.TextExportMode.Text,
                    ExportHyperlinks = false,
                });
                DevExpress.XtraEditors.XtraMessageBox.Show("导出成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region 选择全选复选框触发的事件
        /// <summary>
        /// Applies the check box state to every row of the current source only. Rows hidden by a
        /// URL or range filter keep their flags, because only the filtered copy is walked.
        /// </summary>
        void chkSelectAll_CheckedChanged(object sender, EventArgs e) {
            List<KeywordModel> keywords = bindingSource.DataSource as List<KeywordModel>;

            if (keywords == null) return;
            foreach (KeywordModel item in keywords) {
                // EditValue is converted to text and parsed as a bool for each row.
                item.IsSelected = bool.Parse(chkSelectAll.EditValue.ToString());
            }
            // The items were changed directly, so ResetBindings makes the grid read them again.
            bindingSource.ResetBindings(false);
            GridColumnSummaryChanged();
        }
        #endregion

        #region GridColumn SummaryChanged
        /// <summary>
        /// Computes the point cost of the current selection and writes it to the label. Callers
        /// also use the return value to check the balance and to deduct points after an order.
        /// </summary>
        int GridColumnSummaryChanged() {
            // PostEditor commits a pending check-box edit first, so a row just clicked in the grid
            // is counted.
            gridView.PostEditor();
            // An added amount of zero or less only shows a tooltip; the cost is still computed and
            // comes out as zero or below.
            int addDay = Common.IntPlus.Parse(txtAdd.Text);
            if (addDay <= 0) {
                ShowToolTip(txtAdd, "请至少填写一天.", 5000, "温馨提示");
            }
            // The per-day point rate comes from BaseConfig.
            int util = BaseConfig.ScoreUsedPerDay;
            int user = 0;
            int Count = 0;
            List<KeywordModel> keywords = bindingSource.DataSource as List<KeywordModel>;
            if (keywords != null)
                Count = keywords.FindAll(a => a.IsSelected).Count;

            // The day count comes from the combo, whose entries are 1 to 15 and 30.
            int tianShu = System.Convert.ToInt32(cmbDays.SelectedItem);

            // The cost is rate × selected rows × added amount × days. With a rate of 2, three
            // selected rows, an added amount of 1 and 7 days, it is 2 × 3 × 1 × 7 = 42.
            user = util * Count * addDay * tianShu;
            lblSelectedScore.Text = string.Format("当前选中：{0} 次", user);
            return user;
        }
        #endregion

        /// <summary>
        /// Accepts whole numbers from 1 to 999 with no leading zero. Anything else, an empty box
        /// included, is reset to 1; that reset raises this handler again, which then recomputes the
        /// cost.
        /// </summary>
        void txtAdd_EditValueChanged(object sender, EventArgs e) {
            string text = txtAdd.Text.Trim();
            if (System.Text.RegularExpressions.Regex.IsMatch(text, @"^[1-9][0-9]{0,2}$")) {
                GridColumnSummaryChanged();
            } else {
                txtAdd.EditValue = "1";
                ShowToolTip(txtAdd, "请正确格式的数值！", 5000, "温馨提示");
            }
        }

        /// <summary>
        /// Changing the day count recomputes the cost and shows the limit hint.
        /// </summary>
        void cmbDays_SelectedIndexChanged(object sender, EventArgs e) {
            GridColumnSummaryChanged();
            ShowToolTip(cmbDays, "增加天数最多可以选择30天", 5000, "温馨提示");
        }

        /// <summary>
        /// Shared handler that only recomputes the cost.
        /// </summary>
        void SummaryValue_Changed(object sender, EventArgs e) {
            GridColumnSummaryChanged();
        }

        /// <summary>
        /// Checks every selected row of the current source against the status that the action
        /// needs, and returns false if any row fails. With no rows selected it returns true. All
        /// rows are visited, so the deselections below apply to every failing row, not just the
        /// first one.
        /// </summary>
        bool CheckSelectedKeywords(UpdateKeywordsAction action) {
            bool isValid = true;
            List<KeywordModel> keywords = new List<KeywordModel>();
            // Only the current, possibly filtered, source is checked; rows hidden by a filter play
            // no part.
            List<KeywordModel> shown = bindingSource.DataSource as List<KeywordModel>;
            if (shown != null)
                keywords.AddRange(shown.FindAll(b => b.IsSelected));
            foreach (var item in keywords) {
                switch (action) {
                    // Renew needs every selected row to be in optimization.
                    case UpdateKeywordsAction.续期:
                        if (item.KeywordType != KeywordsType.正在优化)
                            isValid = false;
                        break;

                    // Optimize refuses any row that is already in optimization.
                    case UpdateKeywordsAction.优化:
                        if (item.KeywordType == KeywordsType.正在优化)
                            isValid = false;
                        break;

                    // Stop needs rows in optimization. Rows that are already stopped are also
                    // deselected, so they drop out of the selection that the order later takes.
                    case UpdateKeywordsAction.停止:
                        if (item.KeywordType != KeywordsType.正在优化) {
                            isValid = false;
                            if (item.KeywordType == KeywordsType.停止优化) {
                                List<KeywordModel> kw = bindingSource.DataSource as List<KeywordModel>;
                                if (kw != null) {
                                    foreach (KeywordModel keyword in kw) {
                                        if (keyword == item) keyword.IsSelected = false;
                                    }
                                }
                            }
                        }
                        break;

                    // Delete needs stopped rows. Rows flagged IsDel are also deselected.
                    case UpdateKeywordsAction.删除:
                        if (item.KeywordType != KeywordsType.停止优化) {
                            isValid = false;
                            if (item.IsDel) {
                                List<KeywordModel> kw = bindingSource.DataSource as List<KeywordModel>;
                                if (kw != null) {
                                    foreach (KeywordModel keyword in kw) {
                                        if (keyword == item) keyword.IsSelected = false;
                                    }
                                }
                            }
                        }
                        break;

                }
            }
            // Rebinds so that the deselections made above show in the grid.
            bindingSource.ResetBindings(false);

            return isValid;
        }

        #region 批量续费关键词
        /// <summary>
        /// Shared by the renew, optimize and stop buttons; the button caption picks the action, so
        /// the captions and these cases must stay in step. Any other caption, including the
        /// optimize button's, keeps the optimize default.
        /// </summary>
        void btnUpdateKeywords_Click(object sender, EventArgs e) {
            if (KeywordsType == KeywordsType.案例查询) return;
            UpdateKeywordsAction action = UpdateKeywordsAction.优化;

            // Recomputes the cost so the label is current before validation and before the
            // confirmation dialog.
            GridColumnSummaryChanged();
            SimpleButton button = sender as SimpleButton;
            if (button != null) {
                switch (button.Text) {
                    case "续期选中":
                        action = UpdateKeywordsAction.续期;
                        GridColumnSummaryChanged();
                        break;
                    case "停止优化":
                        action = UpdateKeywordsAction.停止;
                        // A stop order costs nothing, so the label quoted in the confirmation
                        // reads zero.
                        lblSelectedScore.Text = "当前选中：0 次";
                        break;
                }
            }

            // Validation may deselect rows, which changes the selection taken below.
            bool isValid = CheckSelectedKeywords(action);
            if (!isValid) {
                switch (action) {
                    case UpdateKeywordsAction.续期:
                        DevExpress.XtraEditors.XtraMessageBox.Show("请选择状态不等于【正在优化】的关键词", "提示");
                        break;
                    case UpdateKeywordsAction.优化:
                        DevExpress.XtraEditors.XtraMessageBox.Show("请选择状态等于【停止优化】的关键词", "提示");
                        break;
                    // For stop, the warning is shown and the flag is then set back to true, so the
                    // order goes on with the rows that are still selected.
                    case UpdateKeywordsAction.停止:
                        DevExpress.XtraEditors.XtraMessageBox.Show("请选择状态不等于【停止优化】的关键词", "提示");
                        isValid = true;
                        break;
                }
            }
            if (!isValid) return;

            // The order takes the selected rows of the current source, after any deselection made
            // by validation.
            List<KeywordModel> keywords = bindingSource.DataSource as List<KeywordModel>;
            if (keywords != null) {
                List<KeywordModel> li = keywords.FindAll(a => a.IsSelected);
                int num = System.Convert.ToInt32(cmbDays.SelectedItem);
                // With nothing selected, a prompt naming the action is shown and nothing is sent.
                if (li.Count <= 0) {
                    DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("请选择需要{0}的关键词", action), "提示");
                    return;
                }
                // The user must confirm the quoted cost and counts; any answer other than OK ends
                // the handler without sending.
                if (DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("{0}需要消耗 {2} 积分 ，{1} 关键词 {4} 个 ，{3}天\r\n确定提交吗？", new object[]{
                    lblSelectedScore.Text,
                    action,
                    action == UpdateKeywordsAction.停止 ? 0 : GridColumnSummaryChanged(),
                    num,
                    li.Count
                    }), "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) {
                    return;
                }

                int addDay = 0;

                // Only the paid actions check the added amount and the balance; stop leaves addDay
                // at 0.
                if (action == UpdateKeywordsAction.优化 || action == UpdateKeywordsAction.续期) {
                    if (!System.Text.RegularExpressions.Regex.IsMatch(this.txtAdd.Text, @"^[1-9][0-9]{0,2}$")) {
                        DevExpress.XtraEditors.XtraMessageBox.Show("请输入正确格式的数值!");
                        txtAdd.Focus();
                        return;
                    }
                    // Compares the recomputed cost with the locally held score; when the cost is
                    // higher, the order is not sent.
                    if (GridColumnSummaryChanged() > BaseConfig.UserInfo.Score) {

                        if (DialogResult.Yes == DevExpress.XtraEditors.XtraMessageBox.Show("您的账户余额可能不足，是否立即刷新账户查看余额", "提示", MessageBoxButtons.YesNo)) {
                            try {
                                Form frm = this.ParentForm;
                                if (frm != null) {
                                    // Finds a public UpdateUserInfo method on the parent form by
                                    // reflection and calls it with no arguments. If the form has
                                    // no such method, the call throws and the catch below reports
                                    // it.
                                    MethodInfo mi = frm.GetType().GetMethod("UpdateUserInfo");
                                    mi.Invoke(frm, null);

                                }
                            } catch (Exception ex) {
                                Common.Logs.Error("调用【UpdateUserInfo】报错", ex);
                                BLL.Client.OprBugs.Error("调用【UpdateUserInfo】报错", ex, BugProduct.客户端, BaseConfig.UserInfo.Username);
                                DevExpress.XtraEditors.XtraMessageBox.Show("调用【UpdateUserInfo】出错，请重启此软件");
                            }


                        }
                        txtAdd.Focus();
                        return;
                    }
                    // The regex check above guarantees the added amount parses, to a value from 1
                    // to 999.
                    addDay = int.Parse(txtAdd.Text);
                }
                // The task carries the action, the added amount, the day count and the selected
                // rows to the worker thread and the queue handlers.
                KeywordsTask task = new KeywordsTask();
                task.Action = action;
                task.AddDays = addDay;
                task.Days = num;
                task.Keywords = li;
                this._task = task;
            }

            // The order is processed off the UI thread, using the task just stored in the field.
            Thread th = new Thread(() => UpdateKeywords(this._task));
            th.Start();
        }

        #region 操作完成后刷新
        /// <summary>
        /// 操作完成后扣减积分并重新加载关键词
        /// </summary>
        void AfterUpdateKeywords() {
            // Pauses with UIPlus.Delay(3000) before the deduction and the reload.
            UIPlus.Delay(3000);
            // Deducts the cost of the current selection from the local score. This runs before the
            // reload, while the rows sent are still selected in the source.
            BaseConfig.UserInfo.Score = (BaseConfig.UserInfo.Score - GridColumnSummaryChanged());
            // Reloads with the remembered URL and engine, then calls ReLogin(false).
            SearchKeyword(_url, _engine);
            ReLogin(false);
        }

        /// <summary>
        /// Runs on a worker thread. Stop and delete send the selected rows with their stored
        /// rankings in one request; optimize and renew go through a parallel queue that looks up
        /// fresh rankings first and sends them when the queue stops.
        /// </summary>
        void UpdateKeywords(KeywordsTask task) {
            // The loading form is attached to the control's parent form and captioned with the
            // action.
            Loading loading = new Loading();
            loading.SetText("正在" + task.Action);
            loading.ShowLoading(this.FindForm());
            if (task.Action == UpdateKeywordsAction.停止 || task.Action == UpdateKeywordsAction.删除) {
                Keywords keywords = new Keywords();
                List<UpdateKeywordModel> list = new List<UpdateKeywordModel>();
                if (task.Keywords != null)
                    foreach (KeywordModel item in task.Keywords) {
                        UpdateKeywordModel model = new UpdateKeywordModel();
                        // KeyRank is the ranking from the last load; no new lookup is made for
                        // stop or delete.
                        model.KeyRank = item.CurrentRanking;
                        model.KeywordID = item.KeywordID;
                        list.Add(model);
                    }
                try {
                    DataType.Send_UpdateKeywords.Get getModel = keywords.UpdateKeywordsStatus(BaseConfig.UserInfo, list, task.Action, task.AddDays, task.Days);
                    loading.HideLoading(this.FindForm());
                    // A null reply shows a failure message and skips the point deduction and the
                    // reload.
                    if (getModel == null) {
                        DevExpress.XtraEditors.XtraMessageBox.Show("操作失败，请稍后再试", "提示");
                        return;
                    }
                    // A server error is shown, but the deduction and the reload still run.
                    if (getModel.IsError) {
                        DevExpress.XtraEditors.XtraMessageBox.Show(getModel.Error, "提示");
                    }
                    AfterUpdateKeywords();
                } catch (Exception ex) {
                    loading.HideLoading(this.FindForm());
                    // Network errors end after their message; any other exception shows a generic
                    // retry prompt.
                    if (NetWorkErrorMessage("操作报错", ex)) return;
                    DevExpress.XtraEditors.XtraMessageBox.Show("很抱歉，出现了未知错误，请重试操作．．．", "提示", MessageBoxButtons.OK);
                }
            } else {
                loading.SetText(string.Format("正在{0}关键词，请稍后...", task.Action));
                // More than five keywords run three lookups at once, otherwise two: 6 rows give 3,
                // 5 rows give 2.
                ParallelProcessor<KeywordModel> queue = new ParallelProcessor<KeywordModel>(100);
                queue.ConcurrencyLevel = task.Keywords.Count > 5 ? 3 : 2;
                // Started fills the queue, Process looks up each row, and Stoped sends the
                // results; all three read _task.
                queue.Started += new ParallelProcessor<KeywordModel>.StartedEventHandler(UpdateQueue_Started);
                queue.Process += new ParallelProcessor<KeywordModel>.ProcessEventHandler(UpdateQueue_Process);
                queue.Stoped += new ParallelProcessor<KeywordModel>.StopedEventHandler(UpdateQueue_Stoped);
                queue.Start();

            }
        }
        /// <summary>
        /// Enables or disables all order buttons together, using Invoke when called from a queue
        /// thread.
        /// </summary>
        void SetButtonsEnabled(bool status) {
            if (this.InvokeRequired) {
                MethodInvoker mi = new MethodInvoker(delegate {
                    btnRenew.Enabled = status;
                    btnOptimize.Enabled = status;
                    btnStop.Enabled = status;
                    btnDelete.Enabled = status;
                    btnRestore.Enabled = status;
                });
                base.Invoke(mi);
                return;
            }
            btnRenew.Enabled = status;
            btnOptimize.Enabled = status;
            btnStop.Enabled = status;
            btnDelete.Enabled = status;
            btnRestore.Enabled = status;

        }
        /// <summary>
        /// Runs when the update queue starts: disables the order buttons, starts a fresh result
        /// list and, on the UI thread, sets the progress maximum to the task's row count before
        /// enqueuing the rows.
        /// </summary>
        void UpdateQueue_Started(ParallelProcessor<KeywordModel> sender) {
            SetButtonsEnabled(false);
            _updateList = new List<UpdateKeywordModel>();
            base.Invoke(new MethodInvoker(SetProgressMaximum));
            foreach (KeywordModel item in _task.Keywords) {
                sender.Enqueue(item);
            }
            // Called only after every row of the task has been enqueued.
            sender.SetAllDataEnqueued();
        }
        /// <summary>
        /// Runs when the update queue finishes: re-enables the buttons, clears the progress bar and
        /// sends only the rows that got a positive rank.
        /// </summary>
        void UpdateQueue_Stoped(ParallelProcessor<KeywordModel> sender) {
            try {
                SetButtonsEnabled(true);
                if (base.IsHandleCreated)
                    base.BeginInvoke(new MethodInvoker(ResetProgress));
                // Rows with a rank of 0 or below are dropped. With 10 rows of which 7 ranked, 7
                // are sent and the summary reads 7 out of 10.
                List<UpdateKeywordModel> list = _updateList.FindAll(a => a.KeyRank > 0);
                if (list.Count > 0) {
                    Loading loading = new Loading();
                    loading.SetText(string.Format("正在{0}关键词，请稍后再试．．．{1}/{2}", _task.Action, list.Count, _updateList.Count));
                    // One request carries every ranked row together with the task's action, added
                    // amount and day count.
                    DataType.Send_UpdateKeywords.Get getModel = new Keywords().UpdateKeywordsStatus(BaseConfig.UserInfo, list, _task.Action,
                        _task.AddDays, _task.Days);
                    loading.HideLoading(this.FindForm());
                    if (getModel == null) {
                        DevExpress.XtraEditors.XtraMessageBox.Show("操作失败，请稍后再试", "提示");
                        return;
                    }
                    // The partial-success summary appears only when some rows were dropped.
                    if (_updateList.Count != list.Count) {
                        XtraMessageBox.Show(string.Format("本次生成排名结束，共计 {1} 个关键词，成功生成 {0} 个。", list.Count, _updateList.Count), "提示");
                    }
                    if (getModel.IsError) {
                        DevExpress.XtraEditors.XtraMessageBox.Show(getModel.Error, "提示");
                    } else {
                        DevExpress.XtraEditors.XtraMessageBox.Show("本次共计" + _task.Action + "了选中的关键词", "提示");
                    }
                    // The deduction and the reload run whether or not the server reported an
                    // error.
                    AfterUpdateKeywords();
                } else {
                    // When no row ranked, nothing is sent and no points are deducted.
                    DevExpress.XtraEditors.XtraMessageBox.Show("请至少获取1个关键词的数据", "提示");
                }
            } catch (Exception ex) {
                // Network errors show their own message; others show a generic retry prompt.
                if (NetWorkErrorMessage("次日生成报错", ex)) return;
                DevExpress.XtraEditors.XtraMessageBox.Show("很抱歉，出现了未知错误，请重试操作．．．", "提示", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Called concurrently for each queued row. It finds the row's ranking and records it, with
        /// the keyword ID, in the shared result list.
        /// </summary>
        void UpdateQueue_Process(ParallelProcessor<KeywordModel> sender, KeywordModel item) {
            try {
                int resultRanking;
                // A row refreshed earlier with a positive rank reuses that rank and skips the
                // network lookup.
                if (item.UpdateKeyStatue == "刷新完成" && item.CurrentRanking > 0) {
                    resultRanking = item.CurrentRanking;
                } else {

                    KeywordRankInfo result = null;

                    // The engine is read from the combo text. Engines other than the two handled
                    // here leave the result null, so the row is skipped.
                    switch (EnumPlus.ToEnum<EngineName>(cmbSearchEngine.Text)) {
                        case EngineName.百度:
                            if (item.IsMobile) {
                                // Mobile keywords use the mobile lookup, and only keywords that
                                // are not ordinary send the page title. Without a current match,
                                // the rank keeps its default value.
                                MbaiduResult mresult = new Mbaidu().GetBaiduModelRank(item.Keyword, item.FullUrl, item.KeywordClass == KeywordType.普通关键词 ? "" : item.PageTitle, false, false, 9, Mbaidu.MbaiduRankType.兼容模式);
                                result = new KeywordRankInfo();
                                if (mresult != null && mresult.Current != null) {
                                    result.Rank = mresult.Current.Rank;
                                }
                            } else {
                                // PC lookups use the root of the target URL, and only independent
                                // keywords send the page title.
                                if (item.KeywordClass == KeywordType.独立关键词)
                                    result = new BLL.Client.Baidu().GetRankInfo(item.Keyword, RequestPlus.GetRootUrl(item.FullUrl), KeywordType.独立关键词, item.PageTitle, 0, false);
                                else
                                    result = new BLL.Client.Baidu().GetRankInfo(item.Keyword, RequestPlus.GetRootUrl(item.FullUrl), KeywordType.普通关键词, "", 0, false);
                            }
                            break;
                        case EngineName.奇虎360:
                            result = new So().GetRankInfo(item.Keyword, RequestPlus.GetRootUrl(item.FullUrl), KeywordType.普通关键词, "", 0);
                            break;
                    }

                    // A failed lookup records nothing and does not step the progress bar, so the
                    // row counts as dropped when the queue stops.
                    if (result == null) {
                        return;
                    }
                    // The rank of the lookup result is taken as the row's ranking.
                    resultRanking = result.Rank;
                }

                // Progress is stepped on the UI thread without waiting, and only once the control
                // handle exists.
                if (base.IsHandleCreated)
                    base.BeginInvoke(new MethodInvoker(StepProgress));
                // Several workers add to the shared list at once, so each add is serialised by the
                // lock.
                lock (this) {
                    UpdateKeywordModel data = new UpdateKeywordModel();
                    data.KeyRank = resultRanking;
                    data.KeywordID = item.KeywordID;
                    _updateList.Add(data);
                }

            } catch (Exception ex) {
                // Errors are logged and reported per row; the row is then simply missing from the
                // results.
                Logs.Error("次日生成报错", ex);
                BLL.Client.OprBugs.Error("次日生成报错", ex, BugProduct.客户端, BaseConfig.UserInfo.Username);
            }
        }
        #endregion

        #endregion

        #region 批量删除关键词
        /// <summary>
        /// Deletion needs every selected row to be stopped; validation may also deselect rows
        /// flagged IsDel.
        /// </summary>
        void btnDelete_Click(object sender, EventArgs e) {
            if (KeywordsType == KeywordsType.案例查询) return;
            if (!CheckSelectedKeywords(UpdateKeywordsAction.删除)) {
                DevExpress.XtraEditors.XtraMessageBox.Show("请选择状态等于【停止优化】的关键词", "提示");
                return;
            }

            if (DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("确定{0}选中的关键词吗？", UpdateKeywordsAction.删除), "提示", MessageBoxButtons.OKCancel) == DialogResult.OK) {
                List<UpdateKeywordModel> list = new List<UpdateKeywordModel>();
                List<KeywordModel> keywords = bindingSource.DataSource as List<KeywordModel>;
                if (keywords != null) {
                    List<KeywordModel> li = keywords.FindAll(a => a.IsSelected);
                    foreach (KeywordModel item in li) {
                        // Rows are filtered again by the stopped status, so only stopped rows are
                        // sent.
                        if (item.KeywordType == KeywordsType.停止优化) {
                            list.Add(new UpdateKeywordModel() {
                                KeyRank = item.CurrentRanking,
                                KeywordID = item.KeywordID
                            });
                        }
                    }
                }
                // If no stopped row remains, nothing is sent.
                if (list.Count <= 0) {
                    DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("请选择状态等于【停止优化】的关键词", UpdateKeywordsAction.删除));
                    return;
                }
                // The delete request runs on a worker thread.
                Thread th = new Thread(() => DeleteKeywords(list, UpdateKeywordsAction.删除));
                th.Start();
            }
        }

        /// <summary>
        /// Sends the delete with zero added amount and zero days, shows any server error, hides the
        /// loading form and reloads; no points are deducted. A failed request hides the loading
        /// form and shows its message, as the stop order does.
        /// </summary>
        void DeleteKeywords(List<UpdateKeywordModel> list, UpdateKeywordsAction action) {
            Loading loading = new Loading();
            loading.SetText("正在" + action);
            loading.ShowLoading(this.FindForm());
            Keywords keywords = new Keywords();
            DataType.Send_UpdateKeywords.Get getModel;
            try {
                getModel = keywords.UpdateKeywordsStatus(BaseConfig.UserInfo, list, action, 0, 0);
            } catch (Exception ex) {
                loading.HideLoading(this.FindForm());
                if (NetWorkErrorMessage("操作报错", ex)) return;
                DevExpress.XtraEditors.XtraMessageBox.Show("很抱歉，出现了未知错误，请重试操作．．．", "提示", MessageBoxButtons.OK);
                return;
            }
            // A null reply is passed over without a message, and the reload still runs.
            if (getModel != null && getModel.IsError) {
                DevExpress.XtraEditors.XtraMessageBox.Show(getModel.Error);
            }
            loading.HideLoading(this.FindForm());
            SearchKeyword(_url, _engine);
        }
        #endregion

        /// <summary>
        /// Builds the site list, connects its selection to keyword loading and docks the split
        /// layout to fill the control.
        /// </summary>
        void UcKeywordsManage_Load(object sender, EventArgs e) {
            _sitesList = new UcSitesList(UrlView.Part);
            _sitesList.OnUrlSelected += new UcSitesList.UrlSelected(SitesList_OnUrlSelected);
            splitContainer.Dock = DockStyle.Fill;
            _sitesList.Dock = DockStyle.Fill;
            pnlSites.Dock = DockStyle.Fill;
            layoutControl.Dock = DockStyle.Fill;
            pnlSites.Controls.Add(_sitesList);
            // In the optimization view, deletion is turned off from the start.
            if (KeywordsType == KeywordsType.正在优化) {
                btnDelete.Text = "删除选中";
                btnDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Loads the chosen site's keywords with the engine currently selected in the combo.
        /// </summary>
        void SitesList_OnUrlSelected(object sender, UcSitesList.UrlSelectedEventArgs e) {
            SelectedLoadingKeywords(cmbSearchEngine.Text, e.Url);
        }

        /// <summary>
        /// (外部调用)根据参数加载关键词
        /// </summary>
        public void SelectedLoadingKeywords(string searchEngine, string url) {
            // Falls back to Baidu when no engine is given, as when the status changes before any
            // load.
            if (string.IsNullOrEmpty(searchEngine)) searchEngine = "百度";
            _url = url;
            // Button states follow the status filter: renew and stop need optimizing rows,
            // optimize works on stopped or deleted rows, and delete works only on stopped rows or
            // in the all-status view.
            switch (KeywordsType) {
                case KeywordsType.全部状态:
                    btnRenew.Enabled = true;
                    btnOptimize.Enabled = true;
                    btnStop.Enabled = true;
                    btnDelete.Enabled = true;
                    break;
                case KeywordsType.正在优化:
                    btnRenew.Enabled = true;
                    btnOptimize.Enabled = false;
                    btnStop.Enabled = true;
                    btnDelete.Enabled = false;
                    break;
                case KeywordsType.停止优化:
                    btnRenew.Enabled = false;
                    btnOptimize.Enabled = true;
                    btnStop.Enabled = false;
                    btnDelete.Enabled = true;
                    break;
                case KeywordsType.已经删除:
                    btnRenew.Enabled = false;
                    btnOptimize.Enabled = true;
                    btnStop.Enabled = false;
                    btnDelete.Enabled = false;
                    break;
            }
            // Sorting the site list is posted to the UI thread, and only once the handle exists.
            if (base.IsHandleCreated)
                base.BeginInvoke(new MethodInvoker(SortSites));
            cmbSearchEngine.SelectedItem = searchEngine;
            // Loads with the URL and engine just set; a running ranking refresh blocks the load.
            SearchKeyword(_url, searchEngine);
        }

        void cmbSearchEngine_SelectedIndexChanged(object sender, EventArgs e) {
            // The Google entry disables optimization and any other engine enables it again, except
            // in the optimizing view; every engine change reloads the keywords of the remembered URL.
            if (cmbSearchEngine.SelectedItem != null && cmbSearchEngine.SelectedItem.ToString().Equals("谷歌")) {
                btnOptimize.Enabled = false;
            } else {
                btnOptimize.Enabled = KeywordsType != KeywordsType.正在优化;
            }

            if (cmbSearchEngine.SelectedItem != null)
                SearchKeyword(_url, cmbSearchEngine.SelectedItem.ToString());
        }
        /// <summary>
        /// Filters the loaded list by URL; no server call is made.
        /// </summary>
        void cmbUrl_SelectedIndexChanged(object sender, EventArgs e) {
            RefreshDataSource(RefreshType.IsSelectUrl);
        }

        /// <summary>
        /// Filters the loaded list by ranking range; no server call is made.
        /// </summary>
        void cmbRanking_SelectedIndexChanged(object sender, EventArgs e) {
            RefreshDataSource(RefreshType.IsSelectRanking);
        }

        /// <summary>
        /// Restore only reloads the current site and engine from the server; the update queue
        /// disables it while it runs.
        /// </summary>
        void btnRestore_Click(object sender, EventArgs e) {
            if (KeywordsType == KeywordsType.案例查询) return;
            SearchKeyword(_url, _engine);
        }
        /// <summary>
        /// Clears the placeholder text first. In case-query mode it acts as the search button: it
        /// loads a fixed demo site with Baidu, and LoadKeywords reads the search box text.
        /// Otherwise it toggles the grid's find panel and flips the button caption.
        /// </summary>
        void btnShowFind_Click(object sender, EventArgs e) {
            txtSearch_Click(sender, null);
            if (KeywordsType == KeywordsType.案例查询) {
                SearchKeyword("http://www.demo-site.example", "百度");
                return;
            }
            gridView.OptionsFind.AlwaysVisible = !gridView.OptionsFind.AlwaysVisible;
            btnShowFind.Text = btnShowFind.Text == "显示查找栏" ? "隐藏查找栏" : "显示查找栏";
        }
        /// <summary>
        /// 查询文本获取焦点时移除提示文字
        /// </summary>
        void txtSearch_Click(object sender, EventArgs e) {
            // Only the exact placeholder text is cleared, so text the user typed survives repeated
            // clicks.
            if (txtSearch.Text == "按回车键开始查找") {
                txtSearch.Text = "";
            }
            txtSearch.ForeColor = Color.Black;
        }

        /// <summary>
        /// 处理显示hyperlink属性
        /// </summary>
        void gridView_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e) {
            // Negative handles belong to non-data rows, which are ignored.
            if (e.RowHandle < 0) return;
            KeywordModel data = gridView.GetRow(e.RowHandle) as KeywordModel;
            try {
                // A click in the selection column recomputes the cost.
                if (e.Column == this.colIsSelected) {
                    GridColumnSummaryChanged();
                } else if (e.Column == this.colTrend) {
                    if (data == null) return;
                    // A left click on the trend column opens the rank viewer on the Baidu home
                    // page, with a title built from the keyword. A right click opens a Baidu
                    // search for the keyword, URL-encoded as UTF-8 and upper-cased.
                    if (e.Button == MouseButtons.Left) {
                        UcSeeRank.Init("http://www.baidu.com/", 0, "", "最新趋势" + data.Keyword);
                        return;
                    }
                    if (e.Button == MouseButtons.Right) {
                        string url = "http://www.baidu.com/s?wd=" + Common.StringHelper.UrlEncode(data.Keyword, Encoding.UTF8).ToUpper();
                        UcSeeRank.Init(url, 0, "", "");
                    }
                } else if (e.Column == colKeyword) {
                    if (data == null) return;
                    // Mobile keywords open a mobile Baidu search with the keyword as typed. Others
                    // build a search URL from the current engine and the stored ranking, and open
                    // the viewer only if a URL comes back.
                    if (data.IsMobile) {
                        UIPlus.LinkUrl("http://m.baidu.com/s?wd=" + data.Keyword + "&ss_c=ssynkw");
                    } else {
                        string url = BLL.Client.UrlHelper.GetSearchUrlOfMaxRank(data.Keyword, cmbSearchEngine.Text, data.CurrentRanking);
                        if (!string.IsNullOrEmpty(url))
                            UcSeeRank.Init(url, data.CurrentRanking, data.FullUrl, "");
                    }
                }
            } catch (Exception) {
                ShowToolTip(cmbSearchEngine, "查找失败，请重试操作．．．", 5000, "温馨提示");
                return;
            }
            try {
                // Every click that gets this far, whatever the column, needs the plugin file in
                // the startup folder; without it, a message is shown and nothing else happens.
                if (!File.Exists(Application.StartupPath + "\\SEOQuery004.rg3")) {
                    XtraMessageBox.Show("请下载qtag标签插件将它放置到和SEO同目录下!", "提示");
                    return;
                }
                // A click on the update column starts a single-row rank query on its own thread,
                // unless the cell is empty or that row is already marked as querying.
                if (e.Column == colUpdateStatus) {
                    if (e.CellValue == null || e.CellValue.ToString() == "查询中") return;
                    if (data != null) {
                        Thread th = new Thread(() => QueryKeywordRanking(data, cmbSearchEngine.SelectedItem.ToString()));
                        th.Start();
                    }
                }
            } catch (Exception exc) {

                // A Win32Exception, matched by its type name, gets its own message; other errors
                // are logged and reported.
                if (exc.GetType().FullName == "System.ComponentModel.Win32Exception") {
                    DevExpress.XtraEditors.XtraMessageBox.Show("用户不存在，请编辑JS脚本名字！");
                    return;
                }

                Logs.Error("查询关键词排名报错", exc);
                BLL.Client.OprBugs.Error("查询关键词排名报错", exc, BugProduct.客户端, BaseConfig.UserInfo.Username);
            }
        }

        /// <summary>
        /// Maps the status text to the filter sent with loads, then reloads the current site;
        /// case-query mode ignores the change.
        /// </summary>
        void cmbStatus_SelectedIndexChanged(object sender, EventArgs e) {
            if (KeywordsType == KeywordsType.案例查询) return;
            string status = cmbStatus.EditValue.ToString();
            switch (status) {
                case "正在优化":
                    KeywordsType = KeywordsType.正在优化;
                    ShowToolTip(cmbStatus, "显示 <正在优化> 数据", 5000, "温馨提示");
                    break;
                case "停止优化":
                    KeywordsType = KeywordsType.停止优化;
                    ShowToolTip(cmbStatus, "显示 <停止优化> 数据", 5000, "温馨提示");
                    break;
                case "等待删除":
                    KeywordsType = KeywordsType.已经删除;
                    ShowToolTip(cmbStatus, "显示 <等待删除> 数据", 5000, "温馨提示");
                    break;
                case "全部状态":
                    KeywordsType = KeywordsType.全部状态;
                    ShowToolTip(cmbStatus, "显示 <全部状态> 数据", 5000, "温馨提示");
                    break;
            }
            // Reloads with the remembered engine; if none is set yet, SelectedLoadingKeywords uses
            // Baidu.
            SelectedLoadingKeywords(_engine, _url);
            GridColumnSummaryChanged();
            gridKeywords.Focus();
        }

        /// <summary>
        /// Supplies the values of the computed columns: a status icon, a fixed link text for the
        /// trend column and the device type.
        /// </summary>
        void gridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e) {
            if (e.RowHandle < 0) return;
            KeywordModel item = gridView.GetRow(e.RowHandle) as KeywordModel;
            if (item == null) return;
            if (e.Column == colOptimization) {
                // Statuses other than the three listed leave the icon empty.
                if (item.KeywordType == Common.KeywordsType.正在优化) {
                    e.Value = Resources.ok;
                }
                if (item.KeywordType == Common.KeywordsType.停止优化) {
                    e.Value = Resources.no;
                }
                if (item.KeywordType == Common.KeywordsType.已经删除) {
                    e.Value = Resources.delete;
                }
            }
            if (e.Column == this.colTrend) {
                e.Value = "查找";
            }
            if (e.Column == this.colTerminal) {
                // The device column reads the mobile flag: phone for mobile keywords, computer
                // otherwise.
                e.Value = item.IsMobile ? "手机" : "电脑";
            }
        }

        /// <summary>
        /// Colours only the device column: green for ordinary keywords, red for every other class.
        /// </summary>
        void gridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e) {
            try {
                if (e.RowHandle < 0) return;
                if (e.Column == null || e.CellValue == null) return;
                if (e.Column != this.colTerminal) return;
                KeywordModel item = gridView.GetRow(e.RowHandle) as KeywordModel;
                if (item == null) return;
                e.Appearance.ForeColor = item.KeywordClass == KeywordType.普通关键词 ? Color.Green : Color.Red;
            } catch (Exception ex) {
                Logs.Error(ex);
            }
        }

        /// <summary>
        /// Shows a hover tooltip for the status, device, update and current-ranking columns, titled
        /// with the row's target URL, and hides it over any other column.
        /// </summary>
        void gridView_MouseMove(object sender, MouseEventArgs e) {
            GridHitInfo hit = gridView.CalcHitInfo(e.X, e.Y);
            if (gridView.RowCount < 0) return;
            if (hit.Column == colOptimization ||
                hit.Column == colTerminal ||
                hit.Column == colUpdateStatus ||
                hit.Column == colCurrentRanking
                ) {
                // A position with no data row ends the method without changing the hint.
                KeywordModel item = gridView.GetRow(hit.RowHandle) as KeywordModel;
                if (item == null) return;
                ToolTipControllerShowEventArgs hint = new ToolTipControllerShowEventArgs() {
                    AllowHtmlText = DevExpress.Utils.DefaultBoolean.True,
                    Title = item.FullUrl,
                    ToolTip = "",
                    ShowBeak = true,
                    Rounded = true,
                    RoundRadius = 7,
                    ToolTipType = DevExpress.Utils.ToolTipType.Standard,
                    IconType = ToolTipIconType.Information,
                    IconSize = ToolTipIconSize.Small
                };
                if (hit.Column == colTerminal) {
                    // Rows missing either score date are shown as unpaid; otherwise the tooltip
                    // lists class, keyword, first and current rank, both dates, title and device.
                    if (item.ScoreEndTime == null || item.ScoreStartTime == null)
                        hint.ToolTip = string.Format("未付款作业 ， 关键词：{0} ， 关键词标题：{1}", item.Keyword, item.PageTitle);

                    else
                        hint.ToolTip = string.Format("等级：{0}，关键词：{1}，首排名：{2}，当前排名：{3}，开始时间：{4}，  结束时间：{5}，  关键词标题：{6}，搜索引擎：{7}",
                            item.KeywordClass,
                            item.Keyword,
                            item.StartRanking,
                            item.CurrentRanking,
                            item.ScoreStartTime.Value.ToShortDateString(),
                            item.ScoreEndTime.Value.ToShortDateString(),
                            item.PageTitle,
                            item.IsMobile ? "移动端" : "PC端"
                            );
                } else if (hit.Column == colCurrentRanking && item.CurrentRanking == -1) {
                    // A ranking of -1 gets the failed-lookup hint and 0 the not-on-the-first-page
                    // hint; other rankings get no text.
                    hint.ToolTip = "查询失败：请点击【百度国际】下的关键词位置可以重新查询";
                } else if (hit.Column == colCurrentRanking && item.CurrentRanking == 0) {
                    hint.ToolTip = "该关键词未进入首页";
                } else if (hit.Column == colUpdateStatus) {
                    // The update-column hint depends on the row's update status text; any other
                    // status leaves it empty.
                    if (item.UpdateKeyStatue == "等待刷新") {
                        hint.ToolTip = string.Format("正在查找 <{0}> 的排名，请稍后．．．{1}", item.Keyword, item.IsMobile ? "移动端" : "PC端");
                    } else if (item.UpdateKeyStatue == "刷新完成") {
                        hint.ToolTip = "请稍后，查询进行中...";
                    } else if (item.UpdateKeyStatue == "查询失败") {
                        hint.ToolTip = "请切换其他搜索引擎查询";
                        if (item.KeywordClass == KeywordType.独立关键词) {
                            hint.ToolTip += ",该选项需要网页标题，请通过【批量修改关键词】修改此条数据再试！";
                        }
                    } else if (item.UpdateKeyStatue == "刷新失败") {
                        hint.ToolTip = "点击可以重新查询．．．";
                    }
                } else if (hit.Column == colOptimization) {
                    switch (item.KeywordType) {
                        case KeywordsType.正在优化:
                            hint.ToolTip = string.Format("此关键词正在优化：{0}", item.Keyword);
                            break;
                        case KeywordsType.停止优化:
                            hint.ToolTip = string.Format("此关键词已停止优化：{0}", item.Keyword);
                            break;
                        case KeywordsType.已经删除:
                            hint.ToolTip = string.Format("此关键词已经删除（可以修改状态为正在优化）：{0}", item.Keyword);
                            break;
                        // Other statuses hide the hint, and the empty text then skips ShowHint
                        // below.
                        default:
                            toolTipController.HideHint();
                            break;
                    }

                }
                // An empty text, as for a ranking above zero, shows nothing and leaves any earlier
                // hint in place.
                if (hint.ToolTip != "") toolTipController.ShowHint(hint);
                return;
            }
            toolTipController.HideHint();
        }

        /// <summary>
        /// Converts each typed character with StringPlus.FullCodeToHalfCode before the mask sees
        /// it, then calls this control's OnKeyPress with the same arguments.
        /// </summary>
        void txtAdd_KeyPress(object sender, KeyPressEventArgs e) {
            e.KeyChar = Common.StringPlus.FullCodeToHalfCode(e.KeyChar);
            base.OnKeyPress(e);
        }

        /// <summary>
        /// Sorts the optimization column, which displays an image, by the rows' IsOptimization
        /// flags using the default comparer; other columns keep the grid's own sort.
        /// </summary>
        void gridView_CustomColumnSort(object sender, CustomColumnSortEventArgs e) {
            try {
                if (e.Column.Name == "IsOptimization") {
                    // Source row indexes refer to the bound list, so they index it directly.
                    List<KeywordModel> list = gridView.DataSource as List<KeywordModel>;
                    if (list != null) {
                        KeywordModel a = list[e.ListSourceRowIndex1];
                        KeywordModel b = list[e.ListSourceRowIndex2];
                        e.Handled = true;
                        e.Result = System.Collections.Comparer.Default.Compare(a.IsOptimization, b.IsOptimization);
                    }
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// 默认查询选项查询方法
        /// </summary>
        void QueryKeywordRanking(KeywordModel data, string searchEngineText) {
            // Queries one keyword's ranking, stores the status and ranking on the item, rebinds
            // the grid on the UI thread and reports a changed ranking to the server. Called from a
            // per-row thread or from the refresh queue workers.
            try {
                // Marking the row as querying first makes further clicks on its update cell
                // ignored until this query ends.
                data.UpdateKeyStatue = "查询中";
                if (gridKeywords.IsHandleCreated)
                    gridKeywords.BeginInvoke(new MethodInvoker(ResetGridBindings));

                KeywordRankInfo result = null;
                // The previous ranking, kept so that an update is sent only when the ranking
                // changes.
                int lastRanking = data.CurrentRanking;

                #region 自动更新排名
                // With auto-update on, ordinary keywords use a server-side ranking source instead
                // of the engine lookups below, and the method returns after it.
                if (data.KeywordClass == KeywordType.普通关键词 && chkAutoUpdate.Checked) {
                    // Any engine text other than the compatibility entry uses the default source.
                    string source = "百度排名检测";
                    switch (cmbSearchEngine.Text) {
                        case "百度":
                            source = "百度排名检测";
                            break;

                        case "百度(兼容模式)":
                            source = "百度兼容模式";
                            break;
                    }

                    int rank = new BLL.KeyWordRank().GetKeyWordRank(data.Keyword, data.FullUrl, source);
                    // -1 marks a failure and leaves CurrentRanking as it was; any other value
                    // replaces it.
                    if (rank == -1) {
                        data.UpdateKeyStatue = "查询失败";
                    } else {
                        data.UpdateKeyStatue = "刷新完成";
                        data.CurrentRanking = rank;
                    }
                    gridKeywords.BeginInvoke(new MethodInvoker(ResetGridBindings));
                    // Only a successful, changed ranking is sent: 12 becoming 8 sends 8, while 12
                    // staying 12 sends nothing.
                    if (data.CurrentRanking >= 0 && data.CurrentRanking != lastRanking) {
                        new Keywords().KeyWord_Rank_Update(BaseConfig.UserInfo, new DataType.Send_KeywordUpdateRank.Model() { KeyId = data.KeywordID, Rank = rank });
                    }
                    return;
                }
                #endregion

                switch (EnumPlus.ToEnum<EngineName>(searchEngineText)) {
                    case EngineName.百度:
                        if (!data.IsMobile) {
                            // PC Baidu lookups send the region flag, and 10 when the ten-pages box
                            // is checked, else 50; only non-ordinary keywords send the page title.
                            BaiduResult bresult = new NewBaidu().GetRank(data.Keyword, data.FullUrl, data.KeywordClass == KeywordType.普通关键词 ? "" : data.PageTitle, chkRegion.Checked, chkTenPages.Checked ? 10 : 50, false, false);
                            result = new KeywordRankInfo();
                            // The rank starts at 0, so a lookup with no current match reads as not
                            // found rather than failed.
                            result.Rank = 0;
                            if (bresult.Current != null) {
                                result.Keyword = data.Keyword;
                                result.KeywordTitle = bresult.Current.Title;
                                result.LinkUrl = bresult.Current.BaiduUrl;
                                result.Rank = bresult.Current.Rank;
                                result.Competitor = bresult.Competitor;
                                result.IncludeNum = bresult.Nums;
                            }
                        } else {
                            MbaiduResult bresult = new Mbaidu().GetBaiduModelRank(data.Keyword, data.FullUrl,
                                                        data.KeywordClass == KeywordType.普通关键词 ? "" : data.PageTitle, false, false, 9, Mbaidu.MbaiduRankType.兼容模式);
                            result = new KeywordRankInfo();
                            result.Rank = 0;
                            if (bresult.Current != null) {
                                result.Keyword = data.Keyword;
                                result.KeywordTitle = bresult.Current.Title;
                                // Mobile results carry no link, competitor count or index count,
                                // so these are set to empty or zero.
                                result.LinkUrl = "";
                                result.Rank = bresult.Current.Rank;
                                result.Competitor = 0;
                                result.IncludeNum = 0;
                            }
                        }
                        break;
                    case EngineName.奇虎360:
                        // 360 lookups send the site's root address and the keyword's own class and title.
                        result = new So().GetRankInfo(data.Keyword, RequestPlus.GetRootUrl(data.FullUrl), data.KeywordClass, data.PageTitle, 0);
                        break;
                }

                // No result gives the refresh-failed status, and -1 gives the query-failed status.
                // An independent keyword without a page title also gets query-failed; only the
                // remaining case stores the new rank.
                if (result == null) {
                    data.UpdateKeyStatue = "刷新失败";
                } else if (result.Rank == -1) {
                    data.UpdateKeyStatue = "查询失败";
                } else if (data.KeywordClass == KeywordType.独立关键词 && string.IsNullOrEmpty(data.PageTitle)) {
                    data.UpdateKeyStatue = "查询失败";
                } else {
                    data.UpdateKeyStatue = "刷新完成";
                    data.CurrentRanking = result.Rank;
                }

                if (gridKeywords.IsHandleCreated)
                    gridKeywords.BeginInvoke(new MethodInvoker(ResetGridBindings));
                // The report is sent whenever the result's rank differs from the previous ranking
                // and is not -1.
                if (result != null && lastRanking != result.Rank && result.Rank > -1) {
                    List<SendKeywordModel> kws = new List<SendKeywordModel>();
                    kws.Add(new SendKeywordModel() {
                        Keywords = data.Keyword,
                        LinkUrl = result.LinkUrl,
                        Ranking = result.Rank,
                        IncludeNum = result.IncludeNum,
                        PageTitle = result.KeywordTitle,
                        SearchEngine = searchEngineText,
                        Url = RequestPlus.GetRootUrl(data.FullUrl),
                        Title = data.PageTitle,
                        UrlPrefix = RequestPlus.GetUrlPrefix(data.FullUrl),
                        KeywordType = data.KeywordClass,
                        KeywordID = data.KeywordID.ToString()
                    });

                    // Reported under the remembered site URL and the engine currently selected in
                    // the combo.
                    new Keywords().UpdateKeywordsRank(BaseConfig.UserInfo, kws, _url, cmbSearchEngine.SelectedItem.ToString());
                }

            } catch (Exception ex) {
                // Any exception marks the row with the exception status and rebinds the grid; it
                // is logged but not reported.
                data.UpdateKeyStatue = "查询异常";
                gridKeywords.BeginInvoke(new MethodInvoker(ResetGridBindings));
                Common.Logs.Error("处理关键词排名显示抛异常", ex);
            }
        }

        void btnRefreshRanking_Click(object sender, EventArgs e)
        {
            // Re-queries the ranking of every row in the current source, after the user confirms.
            if (DialogResult.Cancel == DevExpress.XtraEditors.XtraMessageBox.Show("确定要刷新当前关键词的排名吗？", "提示", MessageBoxButtons.OKCancel)) {
                return;
            }

            // The stopped and waiting-for-delete views are refused; only the all-status and
            // optimizing views can refresh.
            if (cmbStatus.EditValue.ToString() == "停止优化") {
                ShowToolTip(btnRefreshRanking, "请选择正在优化状态的关键词", 5000, "温馨提示");
                return;
            }
            if (cmbStatus.EditValue.ToString() == "等待删除") {
                ShowToolTip(btnRefreshRanking, "请选择正在优化状态的关键词", 5000, "温馨提示");
                return;
            }

            // A source that is not a keyword list, or an empty one, ends the click with a tooltip.
            List<KeywordModel> shown = bindingSource.DataSource as List<KeywordModel>;
            if (shown == null) {
                ShowToolTip(btnRefreshRanking, "查询关键词时错误：未获取到【引擎与查询条件】对应的关键词", 5000, "温馨提示");
                return;
            }
            if (shown.Count == 0) {
                ShowToolTip(btnRefreshRanking, "查询关键词时错误：未获取到【引擎与查询条件】对应的关键词", 5000, "温馨提示");
                return;
            }

            // Only one refresh may run at a time.
            if (!refreshIdle) {
                ShowToolTip(btnRefreshRanking, "有任务正在查询中……请稍后再次查找", 5000, "温馨提示");
                return;
            }

            ParallelProcessor<KeywordModel> queue = new ParallelProcessor<KeywordModel>(100);
            queue.Stoped += new ParallelProcessor<KeywordModel>.StopedEventHandler(RefreshQueue_Stoped);
            queue.Process += new ParallelProcessor<KeywordModel>.ProcessEventHandler(RefreshQueue_Process);
            queue.Started += new ParallelProcessor<KeywordModel>.StartedEventHandler(RefreshQueue_Started);
            // Enterprise users run three lookups at once, all others one.
            queue.ConcurrencyLevel = BaseConfig.UserInfo.UserLevel == UserLevel.企业用户 ? 3 : 1;
            queue.Start();
            // The flag also blocks keyword reloads until RefreshQueue_Stoped restores it.
            refreshIdle = false;
            btnRefreshRanking.Text = "处理中…";
            btnRefreshRanking.Enabled = false;
        }

        void RefreshQueue_Started(ParallelProcessor<KeywordModel> sender) {
            // Enqueues every row of the current, possibly filtered, source.
            List<KeywordModel> shown = bindingSource.DataSource as List<KeywordModel>;
            if (shown != null)
                foreach (KeywordModel item in shown) {
                    sender.Enqueue(item);
                }
            sender.SetAllDataEnqueued();
        }

        void RefreshQueue_Process(ParallelProcessor<KeywordModel> sender, KeywordModel item) {
            try {
                if (item != null) {
                    // Website owners and auto-update mode query every row; other users query only
                    // rows with IsOptimization set.
                    if (BaseConfig.UserInfo.Role == UserRole.网站主 || chkAutoUpdate.Checked)
                    {
                        QueryKeywordRanking(item, cmbSearchEngine.SelectedItem.ToString());
                    } else if (item.IsOptimization) {
                        QueryKeywordRanking(item, cmbSearchEngine.SelectedItem.ToString());
                    }
                }
            } catch (Exception ex) {
                Logs.Error(ex);
            }
        }

        /// <summary>
        /// Releases the flag first so that loads can resume, restores the button on the UI thread
        /// and shows a completion tooltip.
        /// </summary>
        void RefreshQueue_Stoped(ParallelProcessor<KeywordModel> sender) {
            refreshIdle = true;
            if (base.IsHandleCreated)
                base.BeginInvoke(new MethodInvoker(RestoreRefreshButton));
            ShowToolTip(btnRefreshRanking, "操作成功,关键词需要点击详细重新查询才能看新排名.", 5000, "温馨提示");
        }

        void chkAutoUpdate_CheckStateChanged(object sender, EventArgs e) {
            ShowToolTip(chkAutoUpdate, "如果关键词较多时，请使用刷新排名更新.", 5000, "温馨提示");
        }

        #region 强制执行委托事件
        /// <summary>
        /// Empties the progress bar after the update queue stops; it is posted through BeginInvoke
        /// so it runs on the UI thread.
        /// </summary>
        void ResetProgress() {
            progressBar.Maximum = 0;
            progressBar.Value = 0;
        }
        /// <summary>
        /// Sets the range to the task's row count. Each successful lookup steps the bar by the
        /// designer's Step of 1, so failed rows leave it short of full.
        /// </summary>
        void SetProgressMaximum() {
            progressBar.Maximum = _task.Keywords.Count;
        }
        void StepProgress() {
            progressBar.PerformStep();
        }
        /// <summary>
        /// Makes the grid read item values that worker threads changed; it is posted through
        /// BeginInvoke.
        /// </summary>
        void ResetGridBindings() {
            bindingSource.ResetBindings(false);
        }
        /// <summary>
        /// Posted by SelectedLoadingKeywords after a site is chosen.
        /// </summary>
        void SortSites() {
            _sitesList.Sort();
        }
        void RestoreRefreshButton() {
            btnRefreshRanking.Text = "刷新排名";
            btnRefreshRanking.Enabled = true;
        }
        #endregion

        /// <summary>
        /// Chooses what RefreshDataSource rebuilds: a full reload, a text search, a ranking-range
        /// filter or a URL filter.
        /// </summary>
        enum RefreshType
        {
            IsLoading,
            IsSearchKeyword,
            IsSelectRanking,
            IsSelectUrl
        }

        /// <summary>
        /// Parameters of one order, passed from the button handler to the worker thread and the
        /// queue handlers.
        /// </summary>
        class KeywordsTask
        {
            public UpdateKeywordsAction Action;
            /// <summary>
            /// Added amount from the input box; it stays zero for stop.
            /// </summary>
            public int AddDays;
            /// <summary>
            /// Day count taken from the days combo.
            /// </summary>
            internal int Days;
            /// <summary>
            /// The rows selected when the order was confirmed; the update queue enqueues exactly
            /// these rows.
            /// </summary>
            public List<KeywordModel> Keywords = new List<KeywordModel>();
        }

    }
}

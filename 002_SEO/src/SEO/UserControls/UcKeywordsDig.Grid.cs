/*
 * Backs a keyword grid whose cell clicks open rank, link or encyclopedia views through UcSeeRank,
 * or start a background thread that looks up one keyword's mobile rank. Check-box edits are
 * filtered by rank and user level before they are kept. A button starts a worker thread that reads
 * each keyword's popularity. Worker threads write into the shared row models, then ask the UI
 * thread to refresh gridControlKeywords. While the popularity pass runs, btnPopularity stays disabled until
 * the worker turns it back on.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Common;

namespace SEO.UserControls
{
    /// <summary>
    /// Dig 关键词页面
    /// </summary>
    public partial class UcKeywordsDig : BaseClientControl
    {
        #region 控件事件

        /// <summary>
        /// 单击表格单元格
        /// </summary>
        private void gridView_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            // Negative handles are not data rows, so there is no model to read and the click is
            // ignored.
            if (e.RowHandle < 0)
            {
                return;
            }

            DataType.Send_Keywords.Model data = gridControlKeywords.MainView.GetRow(e.RowHandle) as DataType.Send_Keywords.Model;
            if (data == null)
            {
                return;
            }

            // Branches below overwrite url; its final value also goes into the error report in the
            // catch block.
            var url = "http://www.baidu.com/baidu?wd={0}";
            try
            {
                // Either of these two columns opens a rank view; mobile rows and PC rows take
                // different paths.
                if (e.Column == colRank || e.Column == colDetailRank)
                {
                    //点击Url跳转
                    if (data.IsMobile)
                    {
                        //手机排名
                        UIPlus.LinkUrl("http://m.baidu.com/from=1000147a/bd_page_type=1/ssid=0/uid=0/pu=s%253Amy_118a/baiduid=/w=0_10_/t=iphone/l=3/tc?atn=index&amp;ssid0&amp;div=" + data.Keywords + "&amp;sec=18762&amp;di=c4e7b1b9e14fd3ff&amp;bdenc=1&amp;nsrc=IlPT2AEptyoA_yixCFOxXna09yAEBcvWoxHt2yJIpw5rOqwu1WuFLB3OCrnj9hDvgIpOlvBT7ilg0WSGVyJNB3635qy");
                    }
                    else
                    {
                        //PC排名
                        var value = data.Keywords;
                        var oldRank = data.Ranking;
                        //点击关键词，查看当时指定排名地区的排名
                        var searchWordUrl = BLL.Client.UrlHelper.GetSearchUrlOfMaxRank(value, BLL.Baidu.GetBaiduUrl(true), oldRank);
                        // An empty result keeps the earlier url, which only matters for the error
                        // report; Init still receives searchWordUrl.
                        if (!string.IsNullOrEmpty(searchWordUrl))
                        {
                            url = searchWordUrl;
                        }

                        UcSeeRank.Init(searchWordUrl, oldRank, data.Url, "");
                    }
                }
                else if (e.Column == colLinkUrl)
                {
                    //获取Url
                    string loadUrl = data.LinkUrl;
                    // When the row has no LinkUrl, the default url is passed on instead.
                    if (!string.IsNullOrEmpty(loadUrl))
                    {
                        url = loadUrl;
                    }

                    UcSeeRank.Init(url, 0, data.Url, "");
                }
                else if (e.Column == colKeyword)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        // The encoded keyword is upper-cased, so percent escapes such as %e5
                        // become %E5 before the query is appended.
                        var baidu = "http://baike.baidu.com/search/word?word=" + Common.StringHelper.UrlEncode(data.Keywords, Encoding.UTF8).ToUpper();

                        UcSeeRank.Init(baidu, 0, "", "");
                    }
                    else if (e.Button == MouseButtons.Right && BaseConfig.UserInfo.Role >= UserRole.超级管理员)
                    {
                        // Only a right click from a user whose Role is at or above 超级管理员 reaches
                        // this branch; other right clicks do nothing.
                        UcSeeRank.Init("http://index.baidu.com/", 0, "", "连接到节点: " + data.Keywords);
                    }
                }
                else if (e.Column == colMobileRank)
                {
                    // The mobile rank lookup runs on its own thread so the grid stays responsive;
                    // each click starts a new thread.
                    ThreadStart start = () =>
                    {
                        // The placeholder is shown first so the cell shows that the lookup is in
                        // progress.
                        data.RankM = "正在分析";
                        // Invoke is only called when a window handle exists; without one the
                        // refresh is skipped and the thread carries on.
                        if (this.gridControlKeywords.IsHandleCreated)
                        {
                            this.gridControlKeywords.Invoke((MethodInvoker)(() => { gridControlKeywords.RefreshDataSource(); }));
                        }

                        var mbaidu = new BLL.Mbaidu();
                        var model = mbaidu.GetBaiduModelRank(data.Keywords, data.Url, "", false, false, 9, BLL.Mbaidu.MbaiduRankType.兼容模式);//非兼容容易出问题 实际排名用普通抓

                        // A null model, or a result without the site, leaves the cell reading 未知 instead of a number.
                        data.RankM = model != null && model.Current != null ? model.Current.Rank.ToString() : "未知";
                        if (this.gridControlKeywords.IsHandleCreated)
                        {
                            this.gridControlKeywords.Invoke((MethodInvoker)(() => { gridControlKeywords.RefreshDataSource(); }));
                        }
                    };

                    // The outer catch does not reach this thread, so a failing lookup or refresh
                    // (the grid closed meanwhile) is logged here rather than ending the program.
                    Thread thread = new Thread(() => { try { start(); } catch (Exception ex) { Logs.Error("手机排名查询出错", ex); } });
                    thread.Start();
                }
            }
            catch (Exception ex)
            {
                BaseClientControl.ShowToolTip("请求异常", 5 * 1000);
                Logs.Error("关键词表格_单击事件异常", ex);
                // Thread aborts are still logged but are not sent to the bug report.
                if (ex.GetType().FullName != "System.Threading.ThreadAbortException")
                {
                    BLL.Client.OprBugs.Error("关键词表格_单击事件异常", ex, BugProduct.客户端, BaseConfig.UserInfo.Username, new string[] { data.Keywords, data.Ranking.ToString(), BLL.Baidu.GetBaiduUrl(true), url });
                }
            }
        }

        /// <summary>
        /// 改变选中状态
        /// </summary>
        private void gridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.RowHandle < 0 || gridControlKeywords.MainView == null)
            {
                return;
            }

            DataType.Send_Keywords.Model data = gridControlKeywords.MainView.GetRow(e.RowHandle) as DataType.Send_Keywords.Model;
            if (data == null)
            {
                return;
            }

            // Only the two check-box columns are filtered; other cell edits pass through
            // untouched.
            if (e.Column == colCheck || e.Column == colDetailCheck)
            {
                // A rank of zero or less is never kept checked, whatever the user level.
                if (data.Ranking > 0)//已放大至50名
                {
                    // For free users, rank 62 forces the box off, while rank 37 goes on to the
                    // keyword-rule check.
                    if (data.Ranking > 50 && BaseConfig.UserInfo.UserLevel == UserLevel.免费用户)//20130325免费放宽至50
                    {
                        data.IsChecked = false;
                        BaseClientControl.ShowToolTip("非体验制用户关键词排名50名以内监控功能永久关闭", 5 * 1000);
                    }
                    else if ((SEO.Seting.XmlConfig.Instance().CheckRuleKeyword(data.Keywords) && BaseConfig.UserInfo.UserLevel == UserLevel.免费用户))
                    {
                        data.IsChecked = false;
                        BaseClientControl.ShowToolTip("不支持此类型关键词监控", 5 * 1000);
                    }
                    else
                    {
                        // Only a row that passes every check keeps the value the user entered.
                        data.IsChecked = bool.Parse(e.Value.ToString());
                    }
                }
                else
                {
                    data.IsChecked = false;
                    BaseClientControl.ShowToolTip("无法添加排名大于100,或者排名未进行前的关键词", 5 * 1000);
                }
                // Resetting the bindings pushes a forced false back into the grid so the cell does
                // not keep the user's tick.
                bindingSourceKeywords.ResetBindings(true);

                gridControlKeywords.MainView.PostEditor();
                // The count runs last so it sees the final IsChecked values.
                txtDays_Leave();
            }
        }


        /// <summary>
        /// 显示进度条
        /// </summary>
        private void ShowProgress()
        {
            // The first value sets the bar's maximum and the second its position, so 20 and 7 show
            // the bar at 7 of 20.
            labelResultSummary.Text = String.Format("共查询{0}个关键词，已完成{1}个，其中有效排名{2}个", stepAllAmount, stepAmount, successAmount);
            progressResult.Properties.Maximum = stepAllAmount;
            progressResult.Properties.Minimum = 0;
            progressResult.Properties.Step = 1;
            progressResult.EditValue = stepAmount;
        }

        #endregion

        #region 函数

        #endregion

        private void siteUrl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Replacing KeyChar here changes the character the text box receives, so full-width
            // input is stored in half-width form.
            e.KeyChar = StringPlus.FullCodeToHalfCode(e.KeyChar);
            base.OnKeyPress(e);
        }

        private void textDays_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = StringPlus.FullCodeToHalfCode(e.KeyChar);
            base.OnKeyPress(e);
        }

        #region 按钮事件

        /// <summary>
        /// 导出Excel
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            UcKeywordsManage.ExportGridViewToExcel(gridControlKeywords.MainView as DevExpress.XtraGrid.Views.Grid.GridView);
        }

        /// <summary>
        /// 开始分析
        /// </summary>
        private void btnPopularity_Click(object sender, EventArgs e)
        {
            // Any data source that is not this list type gives null and shows the error hint
            // instead of starting work.
            List<DataType.Send_Keywords.Model> list = bindingSourceKeywords.DataSource as List<DataType.Send_Keywords.Model>;
            if (list == null)
            {
                BaseClientControl.ShowToolTip(btnPopularity, "关键词添加有误", 5 * 1000, "操作帮助");
            }
            else
            {
                BaseClientControl.ShowToolTip(btnPopularity, "百度流量指数需要一些时间", 5 * 1000, "操作帮助");
                // The button stays disabled until StartAddWordByBaiduTool turns it back on when
                // the pass ends.
                this.btnPopularity.Enabled = false;
                ThreadStart threadStart = () =>
                {
                    StartAddWordByBaiduTool(list);//百度流量碎片
                };

                Thread newWords = new Thread(threadStart);
                newWords.Start();
            }
        }

        /// <summary>
        /// 调用百度碎片接口
        /// </summary>
        private void StartAddWordByBaiduTool(List<DataType.Send_Keywords.Model> list)
        {
            ThreadStart start = null;
            // Runs on the worker thread and writes each result into the shared row model that the
            // grid shows.
            for (int i = 0; i < list.Count; i++)
            {
                try
                {
                    var model = list[i];
                    var index = BLL.Baidu.GetKeyHot(model.Keywords);

                    model.Index = index.ToString();

                    if (base.IsHandleCreated)
                    {
                        if (start == null)
                        {
                            // The refresh delegate is built once and reused for every keyword.
                            start = () => gridControlKeywords.RefreshDataSource();
                        }
                        base.BeginInvoke(start);
                    }
                    // Each request is followed by a random pause of 200 to 999 milliseconds, so
                    // ten keywords add about 2 to 10 seconds.
                    Thread.Sleep(new Random().Next(200, 1000));
                }
                catch (Exception ex)
                {
                    // A failed keyword is logged and the loop moves on, so its Index keeps its
                    // previous value.
                    Logs.Error(ex);
                }
            }
            // The button is re-enabled only when a handle exists to marshal the call through.
            if (base.IsHandleCreated)
            {
                base.BeginInvoke((ThreadStart)(() =>
                {
                    this.btnPopularity.Enabled = true;
                }));

            }
        }

        #endregion

        /// <summary>
        /// 切换搜索类型
        /// </summary>
        private void engineCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.ComboBoxEdit engineCombo = sender as DevExpress.XtraEditors.ComboBoxEdit;
            if (engineCombo == null)
            {
                return;
            }
            DevExpress.XtraEditors.ComboBoxEdit deviceCombo = null;
            // Each search-type combo is paired with one dependent combo; an unknown sender leaves
            // deviceCombo null and does nothing.
            if (engineCombo == comboFromSiteEngine)
            {
                deviceCombo = comboFromSiteDevice;
            }
            else if (engineCombo == comboBatchEngine)
            {
                deviceCombo = comboBatchDevice;
            }
            else if (engineCombo == comboFromWebEngine)
            {
                deviceCombo = comboFromWebDevice;
            }
            else if (engineCombo == comboKeywordEngine)
            {
                deviceCombo = comboKeywordDevice;
            }

            if (deviceCombo != null)
            {
                // The dependent combo is usable only while the first search type is chosen, and
                // otherwise is reset to index 0.
                deviceCombo.Enabled = (engineCombo.SelectedIndex == 0);
                if (!deviceCombo.Enabled)
                {
                    deviceCombo.SelectedIndex = 0;
                }
                if (BaseConfig.UserInfo.UserLevel == UserLevel.免费用户)
                {
                    // Removing the handler before adding it keeps exactly one subscription,
                    // however often the search type changes.
                    deviceCombo.SelectedIndexChanged -= deviceCombo_SelectedIndexChanged;
                    deviceCombo.SelectedIndexChanged += deviceCombo_SelectedIndexChanged;
                }
            }
        }

        /// <summary>
        /// 免费用户禁止切换地区
        /// </summary>
        private void deviceCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.ComboBoxEdit comboBox = sender as DevExpress.XtraEditors.ComboBoxEdit;
            if (comboBox != null)
            {
                // Only index 1 is blocked; resetting to 0 raises this event again, but index 0
                // passes through without action.
                if (comboBox.SelectedIndex == 1)
                {
                    ShowToolTip(comboBox, "当前版本不支持地区切换，如需使用请先升级软件", 5 * 1000, "操作帮助");
                    comboBox.SelectedIndex = 0;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is released only on explicit disposal, before the base class cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

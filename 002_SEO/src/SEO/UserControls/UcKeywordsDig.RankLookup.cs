/*
 * Looks up keyword rankings for a site from three entry points: one keyword, a pasted batch of
 * keywords for one site, or an imported text file of keyword/site pairs. Each result becomes a row
 * in a shared bound list. Every entry point builds a Mission, clears the bound data and queues
 * keyword/site pairs on a ParallelProcessor. Its Process handler queries mobile or desktop
 * rankings, appends rows, raises a counter under lock and marshals ShowResult to the UI thread,
 * and its Stoped handler re-enables starting. The user then checks rows, the point cost is
 * recomputed from checked ranked rows, days and depth, and a background worker submits the checked
 * rows; its completion handler reports the outcome, switches to the keyword management page and
 * calls ReLogin(false).
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Model.Client;
using SEO.Seting;

namespace SEO.UserControls
{
    public partial class UcKeywordsDig : BaseClientControl
    {
        /// <summary>
        /// 添加完成后提示结果，并切换到关键词管理页。
        /// </summary>
        private void AddKeywords_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // e.Result is set only when the add call returns. If the call threw, AddKeywords_DoWork
            // logged it and left the result null, so control takes the branch below and skips the
            // page switch and ReLogin.
            var data = e.Result as DataType.Send_Keywords.Get;
            if (data == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("数据返回错误", "挖词通提示");
                return;
            }
            // When CanAdd is true, a non-empty Error is shown in place of the success message.
            // When CanAdd is false, the Error is shown only if it is non-null.
            if (data.CanAdd)
            {
                if (!string.IsNullOrEmpty(data.Error))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(data.Error);
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("关键词已添加到本地挖掘工具中！", "挖词通提示"); 
                }
            }
            else
            {
                if (data.Error != null)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(data.Error); 
                }

            }
            // Runs for every non-null result, whether the add was accepted or not, so listeners
            // and the page switch below also follow a rejected add.
            OnAddCompleted(null, e);
            var keywordsPage = this.FindControl(typeof(UcKeywords), "") as UcKeywords;
            if (keywordsPage != null)
            {
                // The Invoke branch covers running off the thread that owns the control.
                // BackgroundWorker normally raises RunWorkerCompleted on the context it was
                // started from, and in that case the direct call runs.
                MethodInvoker invoker;
                if (this.InvokeRequired)
                {
                    invoker = delegate { keywordsPage.SelectTabIndex(0); };
                    Invoke(invoker);
                }
                else
                    keywordsPage.SelectTabIndex(0);
                
                
                //添加完毕后，切换到关键词管理页选中
                var keywordsManager = keywordsPage.FindControl(typeof(UcKeywordsManage), "UcKeywordsManage") as UcKeywordsManage;
                if (keywordsManager != null)
                {
                    // Waits 3000 ms through UIPlus.Delay after the tab switch and before asking
                    // the manage page to select the newly added keywords.
                    Common.UIPlus.Delay(3000);
                    if (this.InvokeRequired)
                    {
                        invoker = delegate
                                      {
                                          // The mission's engine and labelResultTarget.Text are read when this
                                          // call runs; they are also what AddTaskKeyWord received.
                                          keywordsManager.SelectedLoadingKeywords(GetMission().GetSearchEngineName(), labelResultTarget.Text);
                                      };
                        Invoke(invoker);
                    }
                    else
                        keywordsManager.SelectedLoadingKeywords(GetMission().GetSearchEngineName(), labelResultTarget.Text);
                }
            }
            ReLogin(false);
        }

        private void AddKeywords_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs as the worker's DoWork. It shows a loading overlay on the parent form, collects
            // the rows to submit, calls AddTaskKeyWord and stores the reply in e.Result for the
            // completed handler. The overlay is hidden after the try/catch, so it closes on both
            // the success and the failure path.
            var loading = new Loading();
            loading.ShowLoading(this.ParentForm);
            loading.SetText("正在添加到本地挖掘工具...");
            
            var localResult = new List<DataType.Send_Keywords.Model>();

            var bindData = bindingSourceKeywords.DataSource as List<DataType.Send_Keywords.Model>;
            if (bindData != null)
            {
                foreach (var item in bindData)
                {
                    // Only rows the user checked that also have a rank of at least 1 are sent, so
                    // a checked row with Ranking 0 is dropped.
                    if (item.IsChecked && item.Ranking >= 1)
                        localResult.Add(item);
                }
            }
            try
            {
                // Days come from textDays and depth from comboDepth's chosen place (its item texts
                // are hidden). Days are parsed inside the try, so a non-numeric value throws into the
                // catch, leaves e.Result null and ends in the data-error message of the completed
                // handler. An empty localResult is still sent.
                e.Result = new Dal.Keywords().AddTaskKeyWord(BaseConfig.UserInfo, localResult, int.Parse(textDays.EditValue.ToString()), labelResultTarget.Text, GetMission().GetSearchEngineName(), comboDepth.SelectedIndex + 1);
            }
            catch (Exception ex)
            {
                Logs.Error(ex);
                // This message box is raised from the worker's DoWork thread, not from the
                // completed handler.
                DevExpress.XtraEditors.XtraMessageBox.Show("与服务器通讯出现错误！");
            }
            loading.HideLoading(this.ParentForm);
        }



        /// <summary>
        /// 挖掘单个网址的关键词
        /// </summary>
        private void btnIndependentStart_Click(object sender, EventArgs e)
        {
            // Single lookup: validates the keyword and site, applies site checks for the 免费用户
            // level, puts the page into its running state, sets the mission, then queues exactly
            // one keyword/site pair.
            var keyword = textIndependentKeyword.Text.Trim();
            var url = comboIndependentUrl.Text.Trim();
            //判断关键词是否为空
            if (keyword == "" || url == "")
            {
                ShowToolTip(comboIndependentUrl, "请输入关键词或网址", 5000, "工具提示");
                return;
            }
            //判断输入的网址格式是否正确
            if (!StringHelper.IsMatch(url, @"\.[0-9-a-z]{1,}", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
            {
                // Reached when the site has no dot followed by at least one letter, digit or
                // hyphen anywhere in it, tested case-insensitively. For example, demo.com passes,
                // while localhost or demo. fails.
                ShowToolTip(comboIndependentUrl, "请输入正确格式的网址，例如域名:Demo.Com", 5000, "工具提示");
                this.comboIndependentUrl.Focus();
                return;
            }
            // Only the 免费用户 level gets the phishing and safety checks. Other levels go straight to
            // the lookup.
            if (BaseConfig.UserInfo.UserLevel == UserLevel.免费用户)
            {
                if (BLL.SiteSafe.IsPhish(url, BLL.SiteSafe.TimeStamp))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("网址验证不合格，您不可以挖掘个人钓鱼类网站关键词！", "挖词通提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }
                if (!BLL.SiteSafe.IsSafe(url))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("网址验证不合格，您不可以挖掘个人博彩类网站关键词！", "挖词通提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }
            }
            // These visibility changes and SetDoStarting(false) put the page into its running
            // state. The Stoped handler below is what calls SetDoStarting(true) again.
            this.panelResult.Visible = true;
            this.panelIndependent.Visible = false;
            SetDoStarting(false);
            //清空所有绑定的数据
            bindingSourceKeywords.DataSource = null;


            // The mission records the standalone keyword type, the site and whether index 1 of
            // comboIndependentDevice was chosen as the mobile option. It is handed to SetMission before any
            // query is queued.
            var mission = new Mission();
            mission.SetKeywordType(KeywordType.独立关键词);
            mission.SetMission("独立关键词");
            mission.Url = url;
            mission.SetMobile(comboIndependentDevice.SelectedIndex == 1);
            SetMission(mission);

            this.gridControlKeywords.Invoke((System.Threading.ThreadStart)(delegate
            {
                new SingleUrlGridPreparer { owner = this, url = url }.PrepareGrid();
            }));


            // One pair is queued with concurrency 1, so the Process handler runs once for this
            // lookup.
            var processor = new ParallelProcessor<KeyValuePair<string, string>>(100);

            processor.Enqueue(new KeyValuePair<string, string>(keyword, url));
            processor.ConcurrencyLevel = 1;
            // Raised when the processor stops. It re-enables the start controls and sets the
            // engine's mission back to the standalone keyword name.
            processor.Stoped += (p) =>
            {
                this.SetDoStarting(true);
                GetMission().SetMission("独立关键词");
            };
            processor.Process += delegate(ParallelProcessor<KeyValuePair<string, string>> p, KeyValuePair<string, string> data)
            {
                // Any failure in the query or in building rows is logged here. That pair then
                // adds no rows, does not raise the counter and does not call ShowResult.
                try
                {
                    // Chooses mobile or desktop through GetMission().IsMobile(). Every result item
                    // becomes an unchecked row appended to the bound list under the searched
                    // keyword, with Url set to the root of the result address and RalateUrl to its
                    // GetDryUrl form.
                    var keywordsData = bindingSourceKeywords.DataSource as List<DataType.Send_Keywords.Model>;
                    if (GetMission().IsMobile())
                    {
                        // Mobile rows take their address from item.Site and carry IncludeNum 0 and
                        // IsMobile true.
                        var mobileResult = new BLL.Mbaidu().GetBaiduModelRank(data.Key, data.Value, "", true, false, 9, BLL.Mbaidu.MbaiduRankType.兼容模式);
                        foreach (var item in mobileResult.ItemList)
                        {
                            keywordsData.Add(new DataType.Send_Keywords.Model
                            {
                                IncludeNum = 0,
                                IsChecked = false,
                                Keywords = data.Key,
                                KeywordType = KeywordType.独立关键词,
                                LinkUrl = item.Site,
                                RalateUrl = RequestPlus.GetDryUrl(item.Site),
                                Ranking = item.Rank,
                                SearchEngine = GetMission().GetSearchEngineName(),
                                Title = item.Title,
                                PageTitle = item.Title,
                                Url = RequestPlus.GetRootUrl(item.Site),
                                UrlPrefix = RequestPlus.GetUrlPrefix(item.Site),
                                IsMobile = true
                            });
                        }
                    }
                    else
                    {
                        // Desktop rows take their address from item.Url, and every row from this
                        // query copies the result's Nums into IncludeNum.
                        var baiduResult = new BLL.NewBaidu().GetRank(data.Key, data.Value, "", true, 50, true, false);
                        foreach (var item in baiduResult.ItemList)
                        {
                            keywordsData.Add(new DataType.Send_Keywords.Model
                            {
                                IncludeNum = baiduResult.Nums,
                                IsChecked = false,
                                Keywords = data.Key,
                                KeywordType = KeywordType.独立关键词,
                                LinkUrl = item.Url,
                                RalateUrl = RequestPlus.GetDryUrl(item.Url),
                                Ranking = item.Rank,
                                SearchEngine = GetMission().GetSearchEngineName(),
                                Title = item.Title,
                                PageTitle = item.Title,
                                Url = RequestPlus.GetRootUrl(item.Url),
                                UrlPrefix = RequestPlus.GetUrlPrefix(item.Url)
                            });
                        }
                    }

                    // The counter is raised under lock(this) because Process handlers can run on
                    // worker threads. It counts finished queries, not rows.
                    lock (this)
                    {
                        this.stepAmount++;
                    }
                    // ShowResult works on controls, so it is marshalled to the UI thread with a
                    // blocking Invoke; the worker waits until the update has run.
                    MethodInvoker mi = delegate
                    {
                        ShowResult();
                    };
                    this.Invoke(mi);
                }
                catch (System.Exception ex)
                {
                    Logs.Error("挖掘关键词排名出错", ex);

                }
            };
            // All pairs are queued before Start, and SetAllDataEnqueued is called after Start to
            // mark that no more pairs will follow.
            processor.Start();
            processor.SetAllDataEnqueued();
        }


        /// <summary>
        /// 导出Excel
        /// </summary>
        private void cboExportToExcel_Click(object sender, EventArgs e)
        {
            // Offers a .csv target named from the current time in yyyyMMdd-HHmmss form. Cancelling
            // the dialog returns without writing anything.
            var dlgSave = new System.Windows.Forms.SaveFileDialog();
            dlgSave.Filter = "Excel文件|*.csv";
            dlgSave.FilterIndex = 0;
            dlgSave.RestoreDirectory = true;
            dlgSave.CreatePrompt = true;
            dlgSave.Title = "导出Excel文件到";
            dlgSave.FileName = DateTime.Now.ToString("yyyyMMdd-HHmmss");
            if (DialogResult.OK != dlgSave.ShowDialog())
            {
                return;
            }
            try
            {
                // Writes a UTF-8 header row and then two fixed text lines. On failure the error is
                // logged and also reported through OprBugs with the current username.
                var fs = dlgSave.OpenFile();
                var writer = new System.IO.StreamWriter(fs, System.Text.Encoding.UTF8);
                writer.Write("关键词");
                writer.Write(",");
                writer.Write("排名");
                writer.Write(",");
                writer.Write("网站");
                writer.WriteLine(",关联URL");
                writer.WriteLine("百度资源平台  http://zy.baidu.com");
                writer.WriteLine("百度统计  http://tongji.baidu.com");
                writer.Close();
                fs.Close();
            }
            catch (System.Exception ex)
            {
                Logs.Error("导出Excel文件到时出现异常", ex);
                BLL.Client.OprBugs.Error("导出Excel文件到时出现异常", ex, BugProduct.客户端, BaseConfig.UserInfo.Username);
            }
        }

        /// <summary>
        /// 选择文件
        /// </summary>
        private void btnBatchCacheImportBrowse_Click(object sender, EventArgs e)
        {
            // Only fills textBatchCacheImportPath with the chosen path. The file is read later, by
            // btnBatchCacheImportStart_Click.
            var fileDialog = new System.Windows.Forms.OpenFileDialog();
            fileDialog.Filter = "文本文件(*.txt)|*.txt";
            fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            var result = fileDialog.ShowDialog(this);
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                this.textBatchCacheImportPath.Text = fileDialog.FileName;
            }
        }

        /// <summary>
        /// 导入文本
        /// </summary>
        private void btnBatchCacheImportStart_Click(object sender, EventArgs e)
        {
            // File import is refused for the 免费用户 level. Otherwise the chosen file is read in the
            // system default encoding, and its valid lines become keyword/site pairs.
            if (BaseConfig.UserInfo.UserLevel == UserLevel.免费用户)
            {
                ShowToolTip(this.textBatchCacheImportPath, "免费版暂不支持文件导入功能，请购买专业版！", 5000, "工具提示");
                return;
            }
            if (this.textBatchCacheImportPath.Text.Length < 0)
            {
                return;
            }
            if (!System.IO.File.Exists(this.textBatchCacheImportPath.Text))
            {
                ShowToolTip(this.textBatchCacheImportPath, "您所选的文件不存在！", 5000, "工具提示");
                return;
            }
            //解析文件..
            var lines = System.IO.File.ReadAllLines(this.textBatchCacheImportPath.Text, System.Text.Encoding.Default);
            //检查文件格式..
            var keys = new List<Model.KeysView>();
            #region 检查格式
            foreach (var item in lines)
            {
                // Each line is split on commas and tabs with empty pieces dropped, and only lines
                // with exactly two pieces are used. 'shoes,demo.com' and 'shoes,,demo.com' both
                // give keyword 'shoes' with site 'demo.com', while 'a,b,c' or a line with no
                // separator is skipped.
                var parts = item.Split(new[] { ',', '	' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 2)
                {
                    try
                    {
                        if (!RequestPlus.IsUrl(parts[1]))
                            continue;
                        var key = new Model.KeysView
                                      {
                                          Keyword = parts[0],
                                          Url = parts[1].Trim().ToLower().Replace("http://", "")
                                      };
                        if (!keys.Contains(key))
                            keys.Add(key);
                    }
                    catch (System.Exception ex)
                    {
                        // An exception on one line is logged, and the loop goes on with the next
                        // line.
                        Logs.Error(ex);
                    }
                }
            }
            #endregion
            // Unlike the single and batch paths, this mission sets neither a Url nor a mobile
            // flag.
            var mission = new Mission();
            mission.SetKeywordType(KeywordType.独立关键词);
            mission.SetMission("独立关键词");
            SetMission(mission);

            this.panelResult.Visible = true;
            //清空所有绑定的数据
            bindingSourceKeywords.DataSource = null;
            SetDoStarting(false);


            #region 界面显示
            this.gridControlKeywords.Invoke((System.Threading.ThreadStart)(delegate
            {
                new FailedKeywordsGridPreparer { owner = this, list = keys }.PrepareGrid();
            }));
            #endregion
            #region 多线程查询
            var processor = new ParallelProcessor<KeyValuePair<string, string>>(100);
            foreach (var item in keys)
            {
                processor.Enqueue(new KeyValuePair<string, string>(item.Keyword, item.Url));
            }
            // Set after all pairs are enqueued because it reads QueueCount. More than ten pairs
            // run on three workers, otherwise one: 25 pairs give 3, and exactly 10 give 1.
            processor.ConcurrencyLevel = processor.QueueCount > 10 ? 3 : 1;
            processor.Stoped += (p) =>
            {
                SetDoStarting(true);
                GetMission().SetMission("独立关键词");
            };
            processor.Process += delegate(ParallelProcessor<KeyValuePair<string, string>> p, KeyValuePair<string, string> data)
            {
                try
                {
                    // Same row-building handler as the single lookup, but here it may run on up to
                    // three workers, so each adds its rows to the shared list under its lock.
                    var keywordsData = bindingSourceKeywords.DataSource as List<DataType.Send_Keywords.Model>;
                    if (GetMission().IsMobile())
                    {
                        var mobileResult = new BLL.Mbaidu().GetBaiduModelRank(data.Key, data.Value, "", true, false, 9, BLL.Mbaidu.MbaiduRankType.兼容模式);
                        lock (keywordsData)
                        foreach (var item in mobileResult.ItemList)
                        {
                            keywordsData.Add(new DataType.Send_Keywords.Model
                            {
                                IncludeNum = 0,
                                IsChecked = false,
                                Keywords = data.Key,
                                KeywordType = KeywordType.独立关键词,
                                LinkUrl = item.Site,
                                RalateUrl = RequestPlus.GetDryUrl(item.Site),
                                Ranking = item.Rank,
                                SearchEngine = GetMission().GetSearchEngineName(),
                                Title = item.Title,
                                PageTitle = item.Title,
                                Url = RequestPlus.GetRootUrl(item.Site),
                                UrlPrefix = RequestPlus.GetUrlPrefix(item.Site),
                                IsMobile = true
                            });
                        }
                    }
                    else
                    {
                        var baiduResult = new BLL.NewBaidu().GetRank(data.Key, data.Value, "", true, 50, true, false);
                        lock (keywordsData)
                        foreach (var item in baiduResult.ItemList)
                        {
                            keywordsData.Add(new DataType.Send_Keywords.Model
                            {
                                IncludeNum = baiduResult.Nums,
                                IsChecked = false,
                                Keywords = data.Key,
                                KeywordType = KeywordType.独立关键词,
                                LinkUrl = item.Url,
                                RalateUrl = RequestPlus.GetDryUrl(item.Url),
                                Ranking = item.Rank,
                                SearchEngine = GetMission().GetSearchEngineName(),
                                Title = item.Title,
                                PageTitle = item.Title,
                                Url = RequestPlus.GetRootUrl(item.Url),
                                UrlPrefix = RequestPlus.GetUrlPrefix(item.Url)
                            });
                        }
                    }


                    lock (this)
                    {
                        this.stepAmount++;
                    }
                    MethodInvoker mi = delegate
                    {
                        ShowResult();
                    };
                    this.Invoke(mi);
                }
                catch (System.Exception ex)
                {
                    Logs.Error("挖掘关键词排名出错", ex);


                }
            };
            processor.Start();
            processor.SetAllDataEnqueued();

            #endregion


        }

        /// <summary>
        /// 批量挖掘一个网址的关键词
        /// </summary>
        private void btnBatchCacheStart_Click(object sender, EventArgs e)
        {
            // Batch lookup for one site, refused for the 免費用户 level. Each non-empty line of
            // memoBatchCacheKeywords becomes a query against the same site.
            if (BaseConfig.UserInfo.UserLevel == UserLevel.免费用户)
            {
                ShowToolTip(this.comboBatchCacheUrl, "免费版暂不支持批量挖掘功能，请购买专业版！", 5000, "工具提示");
                return;
            }
            var keysData = memoBatchCacheKeywords.Lines;
            var url = comboBatchCacheUrl.Text.Trim().ToLower().Replace("http://", "");
            url = RequestPlus.GetRootUrl(url);
            // The emptiness test looks at the whole text. A box holding only line breaks passes
            // here but queues nothing, because its empty lines are skipped below; lines holding
            // only spaces are still queued.
            if (memoBatchCacheKeywords.Text == "" || url == "")
            {
                ShowToolTip(this.comboBatchCacheUrl, "请输入关键词或网址", 5000, "工具提示");
                return;
            }

            //判断输入的网址格式是否正确
            if (!StringHelper.IsMatch(url, @"\.[0-9-a-z]{1,}", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
            {
                ShowToolTip(this.comboBatchCacheUrl, "请输入正确格式的网址，例如域名:Demo.Com", 5000, "工具提示");
                comboIndependentUrl.Focus();
                return;
            }

            // Bound data is cleared before the page enters its running state. The mobile choice
            // for the mission comes from index 1 of comboBatchCacheDevice.
            bindingSourceKeywords.DataSource = null;

            this.panelBatchCache.Visible = false;
            this.panelResult.Visible = true;
            this.SetDoStarting(false);



            var mission = new Mission();
            mission.SetKeywordType(KeywordType.独立关键词);
            mission.SetMission("独立关键词");
            mission.Url = url;
            mission.SetMobile(comboBatchCacheDevice.SelectedIndex == 1);
            SetMission(mission);


            //界面显示
            this.gridControlKeywords.Invoke((System.Threading.ThreadStart)(delegate
            {
                new UrlKeysGridPreparer { owner = this, keys = keysData, url = url }.PrepareGrid();
            }));

            //多线程查询
            var processor = new ParallelProcessor<KeyValuePair<string, string>>(100);
            foreach (var item in keysData)
            {
                if (!string.IsNullOrEmpty(item))
                {
                    processor.Enqueue(new KeyValuePair<string, string>(item, url));
                }
            }
            // Batch queries always run one at a time, however many lines are queued.
            processor.ConcurrencyLevel = 1;
            processor.Stoped += (p) => { this.SetDoStarting(true); GetMission().SetMission("独立关键词"); };
            processor.Process += delegate(ParallelProcessor<KeyValuePair<string, string>> p, KeyValuePair<string, string> data)
            {
                try
                {
                    var keywordsData = bindingSourceKeywords.DataSource as List<DataType.Send_Keywords.Model>;

                    if (GetMission().IsMobile())
                    {
                        var mobileResult = new BLL.Mbaidu().GetBaiduModelRank(data.Key, data.Value, "", true, false, 9, BLL.Mbaidu.MbaiduRankType.兼容模式);
                        foreach (var item in mobileResult.ItemList)
                        {
                            keywordsData.Add(new DataType.Send_Keywords.Model
                            {
                                IncludeNum = 0,
                                IsChecked = false,
                                Keywords = data.Key,
                                KeywordType = KeywordType.独立关键词,
                                LinkUrl = item.Site,
                                RalateUrl = RequestPlus.GetDryUrl(item.Site),
                                Ranking = item.Rank,
                                SearchEngine = GetMission().GetSearchEngineName(),
                                Title = item.Title,
                                PageTitle = item.Title,
                                Url = RequestPlus.GetRootUrl(item.Site),
                                UrlPrefix = RequestPlus.GetUrlPrefix(item.Site),
                                IsMobile = true
                            });
                        }
                    }
                    else
                    {
                        var baiduResult = new BLL.NewBaidu().GetRank(data.Key, data.Value, "", true, 50, true, false);
                        foreach (var item in baiduResult.ItemList)
                        {
                            keywordsData.Add(new DataType.Send_Keywords.Model
                            {
                                IncludeNum = baiduResult.Nums,
                                IsChecked = false,
                                Keywords = data.Key,
                                KeywordType = KeywordType.独立关键词,
                                LinkUrl = item.Url,
                                RalateUrl = RequestPlus.GetDryUrl(item.Url),
                                Ranking = item.Rank,
                                SearchEngine = GetMission().GetSearchEngineName(),
                                Title = item.Title,
                                PageTitle = item.Title,
                                Url = RequestPlus.GetRootUrl(item.Url),
                                UrlPrefix = RequestPlus.GetUrlPrefix(item.Url)
                            });
                        }
                    }

                    lock (this)
                    {
                        this.stepAmount++;
                    }
                    MethodInvoker mi = delegate
                    {
                        ShowResult();
                    };
                    this.Invoke(mi);
                }
                catch (System.Exception ex)
                {
                    Logs.Error("挖掘关键词排名出错", ex);


                }
            };
            processor.Start();
            processor.SetAllDataEnqueued();
        }




        /// <summary>
        /// 添加计算N天
        /// </summary>
        private void txtDays_Leave()
        {
            // Recomputes the point cost shown in labelCost as ScoreUsedPerDay × checked ranked
            // rows × days × depth. Days stays 0 when the box is empty or non-numeric, which makes
            // the cost 0. A number of 0 or less, or of 999 and above, shows a warning and
            // refocuses the box.
            var days = 0;
            if (this.textDays.Text.Trim() != "")
            {
                if (PageValidate.IsNumber(this.textDays.Text.Trim()))
                {
                    days = int.Parse(this.textDays.Text);
                    if (days <= 0 || days >= 999)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("天数由1到999！", "挖词通提示");
                        this.textDays.SelectAll();
                        this.textDays.Focus();
                    }
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("天数由1到999！", "挖词通提示");
                    this.textDays.SelectAll();
                    this.textDays.Focus();
                }
            }
            var data = this.bindingSourceKeywords.DataSource as List<DataType.Send_Keywords.Model>;
            var chkCoun = 0;
            if (data != null)
            {
                foreach (var item in data)
                {
                    // Only rows with a rank above 0 that are also checked are counted, so unranked
                    // rows never add to the cost.
                    if (item.Ranking > 0)
                    {
                        if (item.IsChecked)
                            chkCoun++;
                    }
                }
            }
            var spen = BaseConfig.ScoreUsedPerDay;
            // Depth is comboDepth's chosen place (1 for the first entry; its item texts are hidden),
            // as in the submission.
            var depth = this.comboDepth.SelectedIndex + 1;
            // Example: with ScoreUsedPerDay at 2, three checked ranked rows, 10 days and depth 5,
            // the cost is 2 × 3 × 10 × 5 = 300.
            var count = spen * chkCoun * days * depth;
            this.labelCost.Text = count.ToString();
        }

        /// <summary>
        /// 当文本框失去焦点时计算
        /// </summary>
        private void textDays_EditValueChanged(object sender, EventArgs e)
        {
            // An empty days box is reset to 1 before the cost is recomputed. Whitespace-only text
            // is not treated as empty.
            if (string.IsNullOrEmpty(textDays.Text))
            {
                textDays.Text = @"1";
            }
            txtDays_Leave();
        }

        /// <summary>
        /// 当下拉菜单选择改变时,计算
        /// </summary>
        private void comboDepth_EditValueChanged(object sender, EventArgs e)
        {
            // The cost is recomputed first, and then a depth hint is shown on every selection
            // change.
            txtDays_Leave();
            BaseClientControl.ShowToolTip(comboDepth, "查词深度说明：深度挖掘数越大，获得用词越多", 5000, "工具提示");

        }


        /// <summary>
        /// 自动计数
        /// </summary>
        void gridView_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            // Row indicators show 1-based numbers, so handle 0 shows 1. Negative handles are left
            // unchanged.
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        
        /// <summary>
        /// 全选
        /// </summary>
        private void checkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Applies the state of checkSelectAll to every row with a rank above 0; unranked rows keep
            // their current check. For the 免费用户 level, rows ranked beyond 50, or whose keyword
            // matches CheckRuleKeyword, are forced unchecked even when selecting all.
            if (this.bindingSourceKeywords.DataSource == null)
            {
                BaseClientControl.ShowToolTip("请开始挖掘后再进行挖词结果选择。", 5000);
                return;
            }
            var keywordsData = this.bindingSourceKeywords.DataSource as List<DataType.Send_Keywords.Model>;
            if (keywordsData == null)
                return;
            foreach (var item in keywordsData)
            {
                if (item.Ranking > 0)
                {
                    if (item.Ranking > 50 && BaseConfig.UserInfo.UserLevel == UserLevel.免费用户)
                        item.IsChecked = false;
                    else
                    {
                        if (XmlConfig.Instance().CheckRuleKeyword(item.Keywords) && BaseConfig.UserInfo.UserLevel == UserLevel.免费用户)
                            item.IsChecked = false;
                        else
                            item.IsChecked = bool.Parse(checkSelectAll.EditValue.ToString());
                    }
                }
            }
            // ResetBindings(false) refreshes the grid from the changed items, and then the cost is
            // recomputed for the new selection.
            this.bindingSourceKeywords.ResetBindings(false);
            txtDays_Leave();
        }


        private void cboDomain_Leave(object sender, EventArgs e)
        {
            // Shows the domain-format hint on comboIndependentUrl every time this control loses focus.
            BaseClientControl.ShowToolTip(comboIndependentUrl, "请输入域名: 例如: www.demo.example.", 5000, "工具提示");
        }
    }
}

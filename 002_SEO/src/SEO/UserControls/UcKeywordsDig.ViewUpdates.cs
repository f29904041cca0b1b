/*
 * Drives a keyword-digging view. It adds site URLs to three site lists, steps and resets progress
 * bars, rebinds the keyword grid after each phase, and sorts and re-enables controls when digging
 * ends. Most updates run through small nested classes. Each holds an owner reference plus one
 * captured value and exposes a parameterless method, so the update can be run without arguments.
 * Before each new dig or grid setup, the grid's data source is replaced with a new empty list.
 * DigSiteInfo is a plain holder for a site name, URL, keyword list, keyword type and a PC-ranking
 * flag.
 */
namespace SEO.UserControls
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Common;
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Repository;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using Model;
    using Model.Client;

    public partial class UcKeywordsDig : BaseClientControl
    {
        /// <summary>
        /// Appends the same URL to all three dropdowns, so they stay in the same order as long as
        /// every addition goes through here. No duplicate check is made, so adding a URL twice
        /// lists it twice in each.
        /// </summary>
        private void AddUrlToSiteLists(UrlInfo urlInfo)
        {
            this.comboIndependentUrl.Properties.Items.Add(urlInfo.Url);
            this.comboBatchUrl.Properties.Items.Add(urlInfo.Url);
            this.comboBatchCacheUrl.Properties.Items.Add(urlInfo.Url);
        }

        /// <summary>
        /// True only when the URL string exactly equals what RequestPlus.GetRootUrl returns for the
        /// current text of comboBatchUrl. String == in C# is ordinal and case-sensitive, so a
        /// difference in letter case gives false.
        /// </summary>
        private bool IsSelectedRootUrl(UrlInfo urlInfo)
        {
            return (urlInfo.Url == RequestPlus.GetRootUrl(this.comboBatchUrl.Text));
        }

        /// <summary>
        /// Advances progressFromWebAizhan by its Step, which AizhanProgressInit sets to 1. That initializer
        /// already performs one step, so with 4 pages the bar starts at 1 and three more calls here
        /// reach the Maximum of 4.
        /// </summary>
        private void StepAizhanProgress()
        {
            this.progressFromWebAizhan.PerformStep();
        }

        /// <summary>
        /// Advances progressFromWebChinaz by the Step of 1 set in ChinazProgressInit, which also makes the
        /// first step itself.
        /// </summary>
        private void StepChinazProgress()
        {
            this.progressFromWebChinaz.PerformStep();
        }

        /// <summary>
        /// Calls SetDoStarting(false) first, then zeroes progressResult. GetMission() is called twice to
        /// fill the URL and site-name labels, so it must not return null here.
        /// </summary>
        private void ResetDigView()
        {
            this.SetDoStarting(false);
            this.progressResult.EditValue = 0;
            this.labelResultTarget.Text = this.GetMission().Url;
            this.panelResult.Visible = true;
            this.labelResultMission.Text = this.GetMission().GetSiteName();
            this.labelResultTip.Text = "点击查词按钮开始挖词~~";
            // Assigns a new empty list rather than clearing the old one, then rebinds with
            // metadataChanged false, so values refresh while the column schema is treated as
            // unchanged.
            this.bindingSourceKeywords.DataSource = new List<DataType.Send_Keywords.Model>();
            this.bindingSourceKeywords.ResetBindings(false);
        }

        private void RefreshKeywordBindings()
        {
            this.bindingSourceKeywords.ResetBindings(false);
        }

        /// <summary>
        /// Rebinds the grid, then calls txtDays_Leave; RefreshKeywordBindingsAndStateAfterLoad runs
        /// the same two steps in the same order.
        /// </summary>
        private void RefreshKeywordBindingsAndState()
        {
            this.bindingSourceKeywords.ResetBindings(false);
            this.txtDays_Leave();
        }

        /// <summary>
        /// Sets both colCount and colRank to descending, so larger values sort first in each
        /// column. It then calls SetDoStarting with true, the opposite argument to the one
        /// ResetDigView passes.
        /// </summary>
        private void OnDigCompleted()
        {
            ShowToolTip(this.progressResult, "挖词完成", 0x1388, "提示");
            this.colCount.SortOrder = ColumnSortOrder.Descending;
            this.colRank.SortOrder = ColumnSortOrder.Descending;
            this.SetDoStarting(true);
        }

        /// <summary>
        /// Both conditions are required. IsChecked true with Ranking 0 gives false, and IsChecked
        /// true with Ranking 15 gives true. A negative Ranking is excluded just like 0.
        /// </summary>
        private static bool IsCheckedAndRanked(DataType.Send_Keywords.Model keyword)
        {
            return (keyword.IsChecked && (keyword.Ranking > 0));
        }

        private void RefreshKeywordBindingsAndStateAfterLoad()
        {
            this.bindingSourceKeywords.ResetBindings(false);
            this.txtDays_Leave();
        }

        /// <summary>
        /// Rebinds only; unlike the AndState variants, it makes no call to txtDays_Leave.
        /// </summary>
        private void RefreshKeywordBindingsAfterQuery()
        {
            this.bindingSourceKeywords.ResetBindings(false);
        }

        private void RefreshKeywordBindingsAfterSelect()
        {
            this.bindingSourceKeywords.ResetBindings(false);
        }

        private void RefreshKeywordBindingsAfterRanking()
        {
            this.bindingSourceKeywords.ResetBindings(false);
        }

        /// <summary>
        /// Shows the tooltip on btnPopularity and re-enables it; ButtonStateApplier also sets this
        /// button's Enabled from its status.
        /// </summary>
        private void OnCancelCompleted()
        {
            ShowToolTip(this.btnPopularity, "取消成功", 0x1388, "提示");
            this.btnPopularity.Enabled = true;
        }

        /// <summary>
        /// Has no validation: each getter returns what was last set. The keyword list stays null
        /// until SetKeywords is called, and the PC-ranking flag defaults to false.
        /// </summary>
        private class DigSiteInfo
        {
            private string siteName;
            private string url;
            private List<string> keywords;
            private Common.KeywordType keywordType;
            private bool isPcRanking;

            public string GetSiteName()
            {
                return this.siteName;
            }

            public void SetSiteName(string value)
            {
                this.siteName = value;
            }
            public string Url {
                get
                {
                    return this.url;
                }
                set
                {
                    this.url = value;
                }
            }

            public List<string> GetKeywords()
            {
                return this.keywords;
            }

            public void SetKeywords(List<string> value)
            {
                this.keywords = value;
            }

            public Common.KeywordType GetKeywordType()
            {
                return this.keywordType;
            }

            public void SetKeywordType(Common.KeywordType value)
            {
                this.keywordType = value;
            }

            public bool IsPcRanking()
            {
                return this.isPcRanking;
            }

            public void SetPcRanking(bool value)
            {
                this.isPcRanking = value;
            }

            public DigSiteInfo()
            {
            }
        }

        /// <summary>
        /// The current dig, a DigSiteInfo: its site name is the mission's name, mobile is
        /// the opposite of PC ranking, and it carries the engine the rows are checked on. A new
        /// mission is a PC check on 百度.
        /// </summary>
        private class Mission : DigSiteInfo
        {
            private string searchEngineName = EngineName.百度.ToString();

            public Mission()
            {
                SetPcRanking(true);
            }

            public void SetMission(string value)
            {
                SetSiteName(value);
            }

            public bool IsMobile()
            {
                return !IsPcRanking();
            }

            public void SetMobile(bool value)
            {
                SetPcRanking(!value);
            }

            public string GetSearchEngineName()
            {
                return searchEngineName;
            }

            public void SetSearchEngineName(string value)
            {
                searchEngineName = value;
            }
        }

        
        /// <summary>
        /// Sizes progressFromWebAizhan to the number of pages, zeroes it, sets a step of 1 and steps once
        /// immediately. aizhanPagelist and owner must be set before InitProgress. An empty list
        /// gives a Maximum of 0.
        /// </summary>
        private sealed class AizhanProgressInit
        {
            public List<string> aizhanPagelist;
            public UcKeywordsDig owner;

            public AizhanProgressInit()
            {
            }

            public void InitProgress()
            {
                this.owner.progressFromWebAizhan.Properties.Maximum = this.aizhanPagelist.Count;
                this.owner.progressFromWebAizhan.EditValue = 0;
                this.owner.progressFromWebAizhan.Properties.Step = 1;
                this.owner.progressFromWebAizhan.PerformStep();
            }
        }

        /// <summary>
        /// Same setup as AizhanProgressInit, applied to progressFromWebChinaz and chinazPagelist;
        /// chinazPagelist and owner must be set before InitProgress.
        /// </summary>
        private sealed class ChinazProgressInit
        {
            public List<string> chinazPagelist;
            public UcKeywordsDig owner;

            public ChinazProgressInit()
            {
            }

            public void InitProgress()
            {
                this.owner.progressFromWebChinaz.Properties.Maximum = this.chinazPagelist.Count;
                this.owner.progressFromWebChinaz.EditValue = 0;
                this.owner.progressFromWebChinaz.Properties.Step = 1;
                this.owner.progressFromWebChinaz.PerformStep();
            }
        }

        /// <summary>
        /// Unlike the Aizhan and Chinaz initializers, these set no Step and make no first step.
        /// They only size progressKeywordAizhan or progressKeywordChinaz to tmpkeylist.Count and zero it, so later values
        /// are written directly through ProgressValueSetter.
        /// </summary>
        private sealed class KeyListProgressInit
        {
            public List<string> tmpkeylist;
            public UcKeywordsDig owner;

            public KeyListProgressInit()
            {
            }

            public void InitThirdProgress()
            {
                this.owner.progressKeywordAizhan.Properties.Maximum = this.tmpkeylist.Count;
                this.owner.progressKeywordAizhan.EditValue = 0;
            }

            public void InitFourthProgress()
            {
                this.owner.progressKeywordChinaz.Properties.Maximum = this.tmpkeylist.Count;
                this.owner.progressKeywordChinaz.EditValue = 0;
            }
        }

        /// <summary>
        /// Reaches the control through keyList.owner, so keyList and its owner must be assigned
        /// before any setter runs. Each setter writes value as an absolute position rather than adding
        /// to it, and no clamping to the bar's Maximum happens in this code.
        /// </summary>
        private sealed class ProgressValueSetter
        {
            public UcKeywordsDig.KeyListProgressInit keyList;
            public int value;

            public ProgressValueSetter()
            {
            }

            public void SetFirstProgressValue()
            {
                this.keyList.owner.progressKeywordBaidu.EditValue = this.value;
            }

            public void SetSecondProgressValue()
            {
                this.keyList.owner.progressKeywordSogou.EditValue = this.value;
            }

            public void SetThirdProgressValue()
            {
                this.keyList.owner.progressKeywordAizhan.EditValue = this.value;
            }

            public void SetFourthProgressValue()
            {
                this.keyList.owner.progressKeywordChinaz.EditValue = this.value;
            }
        }

        /// <summary>
        /// Selects tab 0 on uckeywords. Its owner field is the path KeywordsManagerLoader uses to
        /// read the control's labels.
        /// </summary>
        private sealed class KeywordsTabSelector
        {
            public UcKeywords uckeywords;
            public UcKeywordsDig owner;

            public KeywordsTabSelector()
            {
            }

            public void SelectFirstTab()
            {
                this.uckeywords.SelectTabIndex(0);
            }
        }

        /// <summary>
        /// Passes the current text of labelResultMission and labelResultTarget to SelectedLoadingKeywords;
        /// ResetDigView fills these from the site name and URL. tabSelector and its owner must be
        /// set before LoadSelectedKeywords.
        /// </summary>
        private sealed class KeywordsManagerLoader
        {
            public UcKeywordsDig.KeywordsTabSelector tabSelector;
            public UcKeywordsManage keywordsManager;

            public KeywordsManagerLoader()
            {
            }

            public void LoadSelectedKeywords()
            {
                this.keywordsManager.SelectedLoadingKeywords(this.tabSelector.owner.labelResultMission.Text, this.tabSelector.owner.labelResultTarget.Text);
            }
        }

        /// <summary>
        /// Swaps in an empty list, makes gridViewKeywords the MainView of gridControlKeywords, writes url to
        /// labelResultTarget and sets stepAllAmount to 1. The caption of colRank is then chosen by
        /// GetMission().IsPcRanking().
        /// </summary>
        private sealed class SingleUrlGridPreparer
        {
            public string url;
            public UcKeywordsDig owner;

            public SingleUrlGridPreparer()
            {
            }

            public void PrepareGrid()
            {
                this.owner.bindingSourceKeywords.DataSource = new List<DataType.Send_Keywords.Model>();
                this.owner.gridControlKeywords.MainView = this.owner.gridViewKeywords;
                this.owner.labelResultTarget.Text = this.url;
                this.owner.stepAllAmount = 1;
                if (this.owner.GetMission().IsPcRanking())
                {
                    this.owner.colRank.Caption = "网站常规排名";
                }
                else
                {
                    this.owner.colRank.Caption = "手机网站排名";
                }
            }
        }

        /// <summary>
        /// Prepares the grid the same way but sets stepAllAmount to list.Count, for example 7 entries
        /// give 7. Because the count is read last, a null list throws only after the view and
        /// captions have already changed.
        /// </summary>
        private sealed class FailedKeywordsGridPreparer
        {
            public List<Model.KeysView> list;
            public UcKeywordsDig owner;

            public FailedKeywordsGridPreparer()
            {
            }

            public void PrepareGrid()
            {
                this.owner.bindingSourceKeywords.DataSource = new List<DataType.Send_Keywords.Model>();
                this.owner.gridControlKeywords.MainView = this.owner.gridViewKeywords;
                this.owner.labelResultTarget.Text = "删除失败关键词";
                if (this.owner.GetMission().IsPcRanking())
                {
                    this.owner.colRank.Caption = "网站常规排名";
                }
                else
                {
                    this.owner.colRank.Caption = "手机网站排名";
                }
                this.owner.stepAllAmount = this.list.Count;
            }
        }

        /// <summary>
        /// Sets stepAllAmount to keys.Length, so three keys give 3. It picks the caption before
        /// writing the URL label, but ends in the same state as the other preparers apart from the
        /// count.
        /// </summary>
        private sealed class UrlKeysGridPreparer
        {
            public string[] keys;
            public string url;
            public UcKeywordsDig owner;

            public UrlKeysGridPreparer()
            {
            }

            public void PrepareGrid()
            {
                this.owner.bindingSourceKeywords.DataSource = new List<DataType.Send_Keywords.Model>();
                this.owner.gridControlKeywords.MainView = this.owner.gridViewKeywords;
                if (this.owner.GetMission().IsPcRanking())
                {
                    this.owner.colRank.Caption = "网站常规排名";
                }
                else
                {
                    this.owner.colRank.Caption = "手机网站排名";
                }
                this.owner.labelResultTarget.Text = this.url;
                this.owner.stepAllAmount = this.keys.Length;
            }
        }

        /// <summary>
        /// Gives the days box, the depth box and the four result buttons the same Enabled value. The hint in labelResultTip changes only when status is true, and
        /// depends on whether the main view has any rows. Passing false leaves the previous hint in
        /// place.
        /// </summary>
        private sealed class ButtonStateApplier
        {
            public UcKeywordsDig owner;
            public bool status;

            public ButtonStateApplier()
            {
            }

            public void Apply()
            {
                this.owner.textDays.Enabled = this.status;
                this.owner.comboDepth.Enabled = this.status;
                this.owner.btnAddKeywords.Enabled = this.status;
                this.owner.btnClear.Enabled = this.status;
                this.owner.btnExport.Enabled = this.status;
                this.owner.btnPopularity.Enabled = this.status;
                if (this.status)
                {
                    if (this.owner.gridControlKeywords.MainView.RowCount > 0)
                    {
                        this.owner.labelResultTip.Text = "查看关键词按钮进行添加跳转关键词或者进入对比监控，默认跳转关键词是排名在200-300名的关键词，你可以通过挖词设置页面进行设置跳转关键词";
                    }
                    else
                    {
                        this.owner.labelResultTip.Text = "把词库导入系统后才能查看关键词";
                    }
                }
            }
        }

    }
}

/*
 * Wraps a keyword management control, handed in by the caller, in the first page of a tab control
 * that fills the panel.
 */
using System.Windows.Forms;
using DevExpress.XtraTab;

namespace SEO.UserControls
{
    /// <summary>The keyword orders: a tab host whose tab 0 is the keyword management panel Main hands in.</summary>
    public class UcKeywords : BaseClientControl
    {
        private readonly XtraTabControl tabKeywords = new XtraTabControl { Dock = DockStyle.Fill };

        public UcKeywords(Control keywordsManage)
        {
            XtraTabPage page = new XtraTabPage { Text = "关键词管理" };
            // The passed control is docked to fill and added to the new page, which becomes its
            // parent.
            keywordsManage.Dock = DockStyle.Fill;
            page.Controls.Add(keywordsManage);
            tabKeywords.TabPages.Add(page);
            base.Name = "UcKeywords";
            base.Controls.Add(tabKeywords);
        }

        /// <summary>
        /// Indexes outside the existing pages are ignored. This constructor adds a single page, so
        /// only 0 takes effect.
        /// </summary>
        public void SelectTabIndex(int index)
        {
            if (index >= 0 && index < tabKeywords.TabPages.Count)
            {
                tabKeywords.SelectedTabPageIndex = index;
            }
        }
    }
}

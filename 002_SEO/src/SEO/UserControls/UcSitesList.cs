/*
 * Lists the sites of BaseConfig.UrlList in a single-select details list, ordered by address with
 * case ignored, with a type column only for UrlView.All. Sort rebuilds the rows at construction
 * and whenever it is called again. A selection change raises OnUrlSelected with the row's address,
 * except while Sort runs, when the sorting flag silences Sort's own clearing and reselecting.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Model.Client;

namespace SEO.UserControls
{
    /// <summary>
    /// The user's sites (BaseConfig.UrlList) in address order; choosing one raises OnUrlSelected with its address.
    /// </summary>
    public class UcSitesList : BaseClientControl
    {
        public delegate void UrlSelected(object sender, UrlSelectedEventArgs e);

        public event UrlSelected OnUrlSelected;

        public class UrlSelectedEventArgs : EventArgs
        {
            public string Url { get; set; }
        }

        private readonly UrlView view;
        private readonly ListView listSites = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false };
        private bool sorting;

        public UcSitesList(UrlView view)
        {
            this.view = view;
            listSites.Columns.Add("网站", 150);
            if (view == UrlView.All)
            {
                listSites.Columns.Add("类型", 80);
            }
            listSites.SelectedIndexChanged += delegate
            {
                // Nothing is raised when the selection is emptied or no handler is attached.
                if (!sorting && listSites.SelectedItems.Count == 1 && OnUrlSelected != null)
                {
                    OnUrlSelected(this, new UrlSelectedEventArgs { Url = listSites.SelectedItems[0].Text });
                }
            };
            base.Name = "UcSitesList";
            base.Controls.Add(listSites);
            Sort();
        }

        /// <summary>Lists the sites again as BaseConfig.UrlList now holds them, in address order; the chosen one stays chosen.</summary>
        public void Sort()
        {
            // The chosen site is kept by its address text across the Clear, so it is selected
            // again after the rebuild. If it is gone from UrlList, no row is selected.
            string selected = listSites.SelectedItems.Count == 1 ? listSites.SelectedItems[0].Text : null;
            sorting = true;
            listSites.BeginUpdate();
            listSites.Items.Clear();
            foreach (UrlInfo info in BaseConfig.UrlList.OrderBy(u => u.Url, StringComparer.OrdinalIgnoreCase))
            {
                ListViewItem item = listSites.Items.Add(info.Url);
                if (view == UrlView.All)
                {
                    item.SubItems.Add(info.UrlType.ToString());
                }
                // The match here is exact, though the ordering ignores case.
                item.Selected = info.Url == selected;
            }
            listSites.EndUpdate();
            sorting = false;
        }
    }
}

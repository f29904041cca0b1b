/*
 * Shows one keyword's ranking in a window of its own: the rank, the ranked page's title and its
 * clickable full address sit at the top, and a UIPlus SlientWebBrowser fills the rest with the
 * page at url. Init builds the form around the control. The Load handler posts navigation with
 * BeginInvoke, so it runs after Load has returned. A navigation exception is only logged.
 */
extern alias uiplus;
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using DevExpress.XtraEditors;

namespace SEO.UserControls
{
    /// <summary>
    /// One keyword's rank in a window of its own: the rank, the title and the full address of the ranked
    /// page, over the results page at the given address, loaded by the silent browser of UIPlus.
    /// </summary>
    public class UcSeeRank : BaseClientControl
    {
        private readonly uiplus::UIPlus.SlientWebBrowser browser = new uiplus::UIPlus.SlientWebBrowser { Dock = DockStyle.Fill };

        public UcSeeRank(string url, int rank, string fullUrl, string title)
        {
            // A rank of zero or below shows "排名：无" (no rank); rank 3 shows "排名：第 3 名".
            LabelControl lblRank = new LabelControl { Dock = DockStyle.Top, Padding = new Padding(6), Text = rank > 0 ? string.Format("排名：第 {0} 名", rank) : "排名：无" };
            LabelControl lblTitle = new LabelControl { Dock = DockStyle.Top, Padding = new Padding(6), Text = "标题：" + title };
            LinkLabel lblFullUrl = new LinkLabel { Dock = DockStyle.Top, Padding = new Padding(6), Height = 26, Text = "地址：" + fullUrl };
            // An empty address makes the click do nothing.
            lblFullUrl.LinkClicked += delegate { if (fullUrl != "") Common.UIPlus.LinkUrl(fullUrl); };
            base.Name = "UcSeeRank";
            // The controls are added bottom to top because WinForms docks the last-added control
            // first. The rank therefore sits highest, and the Fill browser takes the space left.
            base.Controls.Add(browser);
            base.Controls.Add(lblFullUrl);
            base.Controls.Add(lblTitle);
            base.Controls.Add(lblRank);
            base.Load += delegate { base.BeginInvoke(new MethodInvoker(delegate { Navigate(url); })); };
        }

        private void Navigate(string url)
        {
            try
            {
                browser.Navigate(url);
            }
            catch (Exception ex)
            {
                Logs.Error("UcSeeRank", ex);
            }
        }

        public static void Init(string url, int rank, string fullUrl, string title)
        {
            // An empty title gives the window the url as its caption.
            BaseForm form = new BaseForm { Text = title == "" ? url : title, Size = new Size(900, 640), StartPosition = FormStartPosition.CenterScreen };
            form.Controls.Add(new UcSeeRank(url, rank, fullUrl, title) { Dock = DockStyle.Fill });
            form.Show();
        }
    }
}

using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace SEO.UserControls
{
    /// <summary>
    /// The address search bar of the site tools: a caption, a combo of addresses (tbx_url) and a search button;
    /// the button raises OnSearch with the address typed or chosen.
    /// </summary>
    public class BaseBarManager : XtraUserControl
    {
        public delegate void Search(object sender, SearchEventArgs e);

        public event Search OnSearch;

        public class SearchEventArgs : EventArgs
        {
            public string Url { get; set; }
        }

        public readonly ComboBoxEdit tbx_url = new ComboBoxEdit { Width = 360 };
        public readonly BarButtonItem btn_Search = new BarButtonItem { Caption = "查询", AutoSize = false, Size = new System.Drawing.Size(60, 23) };
        private readonly ToolStripLabel lblCaption = new ToolStripLabel();

        public BaseBarManager()
        {
            ToolStrip bar = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };
            bar.Items.AddRange(new ToolStripItem[] { lblCaption, new ToolStripControlHost(tbx_url), btn_Search });
            btn_Search.Click += delegate
            {
                if (OnSearch != null)
                {
                    OnSearch(this, new SearchEventArgs { Url = Convert.ToString(tbx_url.EditValue).Trim() });
                }
            };
            base.Controls.Add(bar);
            base.Size = new System.Drawing.Size(600, 28);
        }

        public string Caption
        {
            get { return lblCaption.Text; }
            set { lblCaption.Text = value; }
        }
    }
}

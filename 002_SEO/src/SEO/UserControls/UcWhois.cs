/*
 * Shows domain registration records on a panel. The constructor fills the search bar's combo box
 * with the configured site addresses. A search event from the bar starts a worker thread, which
 * calls Whois.GetWhois with the entered address. The result is then marshalled back to the UI
 * thread and written into the result label. SearchContext carries the request to the thread, and
 * ResultContext carries the record text back.
 */
namespace SEO.UserControls
{
    using BLL;
    using DevExpress.XtraEditors;
    using Model.Client;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public class UcWhois : BaseClientControl
    {
        private IContainer components = null;
        private BaseBarManager barManager;
        /// <summary>
        /// Shows the record text from the latest search that has finished.
        /// </summary>
        private LabelControl lblResult;

        public UcWhois()
        {
            RgUbUfZRtPV6xdh1ZZ.pMtQOQMHmJbTUIQuXh.fyEJO9mzkeWbb();
            this.InitializeComponent();
            this.Dock = DockStyle.Fill;
            this.barManager.btn_Search.Caption = lE8Z2XvJnT4wJL5AP7.p7ZlDi2E4v3N24NLgC.eYmr3V8rK2t(0x14100);
            // Adds one combo item per configured entry, in list order, so a repeated address shows
            // up twice.
            foreach (UrlInfo info in BaseConfig.UrlList)
            {
                this.barManager.tbx_url.Properties.Items.Add(info.Url);
            }
        }

        private void OnBarSearch(object sender, BaseBarManager.SearchEventArgs e)
        {
            SearchContext context = new SearchContext();
            context.e = e;
            context.owner = this;
            // A null or empty address starts nothing and leaves the label as it was.
            if (!string.IsNullOrEmpty(context.e.Url))
            {
                // Each search gets its own thread, so searches can overlap and the label keeps
                // whichever result is applied last.
                Thread thread = new Thread(new ThreadStart(context.Run));
                thread.Start();
            }
        }

        private void QueryWhois(string url)
        {
            ResultContext context = new ResultContext();
            context.owner = this;
            // Runs on the worker thread, so a slow lookup blocks only that thread and not the
            // panel.
            context.record = Whois.GetWhois(url);
            // Label text must be set on the thread that owns the control, so Apply is run there
            // and the worker waits for it to finish. A panel closed meanwhile can't run it, and the
            // record is dropped.
            try
            {
                base.Invoke(new ThreadStart(context.Apply));
            }
            catch (System.InvalidOperationException)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

		private void InitializeComponent()
        {
            this.barManager = new BaseBarManager();
            this.lblResult = new LabelControl();
            base.SuspendLayout();
            this.barManager.Dock = DockStyle.Top;
            this.barManager.Location = new Point(0, 0);
            this.barManager.Name = lE8Z2XvJnT4wJL5AP7.p7ZlDi2E4v3N24NLgC.eYmr3V8rK2t(0x4C4C);
            this.barManager.Size = new Size(0x3FA, 0x1C);
            this.barManager.TabIndex = 0;
            this.barManager.OnSearch += new BaseBarManager.Search(this.OnBarSearch);
            this.lblResult.Location = new Point(12, 0x22);
            this.lblResult.Name = lE8Z2XvJnT4wJL5AP7.p7ZlDi2E4v3N24NLgC.eYmr3V8rK2t(0x14112);
            this.lblResult.Size = new Size(0x3E, 14);
            this.lblResult.TabIndex = 1;
            this.lblResult.Text = lE8Z2XvJnT4wJL5AP7.p7ZlDi2E4v3N24NLgC.eYmr3V8rK2t(0x14126);
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            base.Controls.Add(this.lblResult);
            base.Controls.Add(this.barManager);
            base.Name = lE8Z2XvJnT4wJL5AP7.p7ZlDi2E4v3N24NLgC.eYmr3V8rK2t(0x1413A);
            base.Size = new Size(0x3FA, 0x21E);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private sealed class SearchContext
        {
            public UcWhois owner;
            public BaseBarManager.SearchEventArgs e;

            public SearchContext()
            {
                RgUbUfZRtPV6xdh1ZZ.pMtQOQMHmJbTUIQuXh.fyEJO9mzkeWbb();
            }

            public void Run()
            {
                this.owner.QueryWhois(this.e.Url);
            }
        }

        private sealed class ResultContext
        {
            public string record;
            public UcWhois owner;

            public ResultContext()
            {
                RgUbUfZRtPV6xdh1ZZ.pMtQOQMHmJbTUIQuXh.fyEJO9mzkeWbb();
            }

            public void Apply()
            {
                this.owner.lblResult.Text = this.record;
            }
        }
    }
}

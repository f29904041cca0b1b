// Stand-in for DevExpress.XtraBars.Alerter (the DevExpress suite is not served here): a small window at the bottom
// right of the screen with a caption and a text, which closes itself; clicking it raises AlertClick with the href of
// the link clicked. Written from the program's callers on plain Windows Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Alerter
{
    public class AlertClickEventArgs : EventArgs
    {
        public AlertClickEventArgs(string link)
        {
            Link = link;
        }

        /// <summary>The href of the link clicked in the text, or null when the window was clicked elsewhere.</summary>
        public string Link { get; private set; }
    }

    public delegate void AlertClickEventHandler(object sender, AlertClickEventArgs e);

    public class AlertControl : Component
    {
        /// <summary>
        /// This is only stored in this stub: the text always has its tags stripped and its &lt;a
        /// href&gt; links made clickable. DevExpress renders HTML formatting only when this is
        /// true.
        /// </summary>
        public bool AllowHtmlText { get; set; }

        /// <summary>Milliseconds the window stays up.</summary>
        public int AutoFormDelay { get; set; } = 7000;
        public bool AutoHeight { get; set; }

        public event AlertClickEventHandler AlertClick;

        /// <summary>Shows the window (owner may be null; any thread may call).</summary>
        public void Show(Form owner, string caption, string text)
        {
            Ui.Post(owner, () => new AlertForm(this, caption ?? "", text ?? "").Popup());
        }

        internal void OnAlertClick(AlertClickEventArgs e)
        {
            AlertClick?.Invoke(this, e);
        }

        sealed class AlertForm : Form
        {
            static readonly Regex LinkTag = new Regex("<a\\s[^>]*?href\\s*=\\s*[\"']?([^\"'>\\s]*)[^>]*>(.*?)</a>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            static int open;
            readonly AlertControl owner;
            readonly Timer timer = new Timer();

            public AlertForm(AlertControl owner, string caption, string text)
            {
                this.owner = owner;
                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
                TopMost = true;
                StartPosition = FormStartPosition.Manual;
                BackColor = Color.White;
                ClientSize = new Size(300, 110);
                Padding = new Padding(8);
                Label title = new Label { Text = Ui.StripTags(caption), Dock = DockStyle.Top, Height = 22, Font = new Font(Font, FontStyle.Bold) };
                LinkLabel body = new LinkLabel { Dock = DockStyle.Fill, LinkBehavior = LinkBehavior.HoverUnderline };
                StringBuilder shown = new StringBuilder();
                int at = 0;
                foreach (Match m in LinkTag.Matches(text))
                {
                    shown.Append(Ui.StripTags(text.Substring(at, m.Index - at)));
                    string label = Ui.StripTags(m.Groups[2].Value);
                    body.Links.Add(shown.Length, label.Length, m.Groups[1].Value);
                    shown.Append(label);
                    at = m.Index + m.Length;
                }
                shown.Append(Ui.StripTags(text.Substring(at)));
                body.Text = shown.ToString();
                int textHeight = TextRenderer.MeasureText(body.Text, Font, new Size(ClientSize.Width - 16, 2000), TextFormatFlags.WordBreak).Height;
                if (owner.AutoHeight) ClientSize = new Size(ClientSize.Width, Math.Max(80, textHeight + 46));
                if (body.Links.Count == 0) body.LinkArea = new LinkArea(0, 0);
                body.LinkClicked += (s, e) => owner.OnAlertClick(new AlertClickEventArgs((string)e.Link.LinkData));
                body.Click += (s, e) => { if (body.Links.Count == 0) owner.OnAlertClick(new AlertClickEventArgs(null)); };
                title.Click += (s, e) => owner.OnAlertClick(new AlertClickEventArgs(null));
                Controls.Add(body);
                Controls.Add(title);
                timer.Interval = Math.Max(1, owner.AutoFormDelay);
                timer.Tick += (s, e) => Close();
            }

            protected override bool ShowWithoutActivation { get { return true; } }

            public void Popup()
            {
                Rectangle area = Screen.PrimaryScreen.WorkingArea;
                Location = new Point(area.Right - Width - 4, Math.Max(area.Top, area.Bottom - (Height + 4) * (open % 4 + 1)));
                open++;
                Show();
                timer.Start();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                e.Graphics.DrawRectangle(Pens.SteelBlue, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            }

            protected override void OnFormClosed(FormClosedEventArgs e)
            {
                timer.Dispose();
                open--;
                base.OnFormClosed(e);
            }
        }
    }
}

// Stand-in for the DevExpress tool-tip controller (DevExpress.Utils): a small borderless window with a title and a
// text, shown near a control or a point and closed after a delay. Written from the program's callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum ToolTipType { Default, Standard, SuperTip }

    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }

    public enum ToolTipIconSize { Small, Large }

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public string ToolTip { get; set; } = "";
        public string Title { get; set; } = "";
        public DefaultBoolean AllowHtmlText { get; set; }
        public bool ShowBeak { get; set; }
        public bool Rounded { get; set; }
        public int RoundRadius { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public ToolTipIconType IconType { get; set; }
        public ToolTipIconSize IconSize { get; set; }
    }

    /// <summary>Shows one hint at a time; any thread may call it.</summary>
    public class ToolTipController : Component
    {
        /// <summary>Milliseconds the hint stays up (0: until hidden or replaced).</summary>
        public int AutoPopDelay { get; set; } = 5000;
        public bool AllowHtmlText { get; set; }
        public bool Rounded { get; set; }
        public bool ShowBeak { get; set; }

        /// <summary>Shows the hint at the mouse pointer.</summary>
        public void ShowHint(ToolTipControllerShowEventArgs e)
        {
            Ui.Post(null, () => HintWindow.ShowAt(e, Cursor.Position + new Size(12, 16), AutoPopDelay, this));
        }

        /// <summary>Shows the hint at a point on the screen.</summary>
        public void ShowHint(ToolTipControllerShowEventArgs e, Point screenPoint)
        {
            Ui.Post(null, () => HintWindow.ShowAt(e, screenPoint, AutoPopDelay, this));
        }

        /// <summary>Shows the hint under a control (at the mouse pointer if the control isn't on screen).</summary>
        public void ShowHint(ToolTipControllerShowEventArgs e, Control control)
        {
            Ui.Post(control, delegate
            {
                bool shown = control != null && !control.IsDisposed && control.IsHandleCreated && control.Visible;
                Point p = shown ? control.PointToScreen(new Point(0, control.Height + 2)) : Cursor.Position + new Size(12, 16);
                HintWindow.ShowAt(e, p, AutoPopDelay, this);
            });
        }

        /// <summary>Hides the hint this controller showed, if it is still up; another controller's hint stays.</summary>
        public void HideHint()
        {
            Ui.Post(null, () => HintWindow.HideCurrent(this));
        }
    }

    /// <summary>The hint: a bold title over the text, tags removed.</summary>
    internal sealed class HintWindow : Form
    {
        static readonly Size WrapBox = new Size(360, 2000);
        static HintWindow current;
        ToolTipController owner;
        readonly string title, text;
        readonly Font titleFont;
        Timer timer;

        HintWindow(string title, string text)
        {
            this.title = Ui.StripTags(title);
            this.text = Ui.StripTags(text);
            titleFont = new Font(Font, FontStyle.Bold);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.FromArgb(255, 255, 231);
            Size titleSize = this.title.Length == 0 ? Size.Empty : TextRenderer.MeasureText(this.title, titleFont, WrapBox, TextFormatFlags.WordBreak);
            Size textSize = TextRenderer.MeasureText(this.text.Length == 0 ? " " : this.text, Font, WrapBox, TextFormatFlags.WordBreak);
            ClientSize = new Size(Math.Max(titleSize.Width, textSize.Width) + 16, titleSize.Height + (titleSize.Height > 0 ? 4 : 0) + textSize.Height + 12);
        }

        protected override bool ShowWithoutActivation { get { return true; } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int y = 6;
            if (title.Length > 0)
            {
                Rectangle r = new Rectangle(8, y, ClientSize.Width - 16, ClientSize.Height);
                TextRenderer.DrawText(e.Graphics, title, titleFont, r, Color.Black, TextFormatFlags.WordBreak);
                y += TextRenderer.MeasureText(title, titleFont, WrapBox, TextFormatFlags.WordBreak).Height + 4;
            }
            TextRenderer.DrawText(e.Graphics, text, Font, new Rectangle(8, y, ClientSize.Width - 16, ClientSize.Height - y), Color.Black, TextFormatFlags.WordBreak);
            e.Graphics.DrawRectangle(Pens.Gray, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }

        internal static void ShowAt(ToolTipControllerShowEventArgs e, Point screenPoint, int delay, ToolTipController owner)
        {
            HideCurrent(null);
            HintWindow hint = new HintWindow(e.Title, e.ToolTip) { owner = owner };
            Rectangle area = Screen.FromPoint(screenPoint).WorkingArea;
            hint.Location = new Point(Math.Max(area.Left, Math.Min(screenPoint.X, area.Right - hint.Width)),
                                      Math.Max(area.Top, Math.Min(screenPoint.Y, area.Bottom - hint.Height)));
            current = hint;
            hint.Show();
            if (delay > 0)
            {
                hint.timer = new Timer { Interval = delay };
                hint.timer.Tick += delegate { hint.Close(); };
                hint.timer.Start();
            }
        }

        /// <summary>Closes the hint up now if the owner showed it (any hint for null).</summary>
        internal static void HideCurrent(ToolTipController owner)
        {
            HintWindow hint = current;
            if (hint == null || (owner != null && hint.owner != owner)) return;
            current = null;
            if (!hint.IsDisposed) hint.Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            timer?.Dispose();
            titleFont.Dispose();
            if (current == this) current = null;
            base.OnFormClosed(e);
        }
    }
}

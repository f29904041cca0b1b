using System;
using System.Drawing;
using System.Windows.Forms;

namespace SEO
{
    /// <summary>
    /// A small "please wait" window over its owner. Called from worker threads: each call runs on the
    /// owner's UI thread; with no owner nothing is shown. There is one such window: a Loading made later sets its
    /// text and hides it (UcKeywordsManage shows it in one place and hides it from another).
    /// </summary>
    public class Loading
    {
        private static Form form;
        private static Label label;
        private string text = "";

        public void ShowLoading(Form owner)
        {
            OnOwnerThread(owner, delegate
            {
                if (form == null)
                {
                    label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = text };
                    form = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.CenterParent, Size = new Size(260, 60), ShowInTaskbar = false };
                    form.Controls.Add(label);
                    form.Show(owner);
                    form.Location = new Point(owner.Left + (owner.Width - form.Width) / 2, owner.Top + (owner.Height - form.Height) / 2);
                }
            });
        }

        public void SetText(string text)
        {
            this.text = text;
            Form current = form;
            if (current != null)
            {
                OnOwnerThread(current, delegate { if (label != null) label.Text = text; });
            }
        }

        public void HideLoading(Form owner)
        {
            Form current = form;
            if (current != null)
            {
                OnOwnerThread(current, delegate { current.Close(); });
                form = null;
            }
        }

        private static void OnOwnerThread(Control owner, MethodInvoker action)
        {
            if (owner == null || owner.IsDisposed || !owner.IsHandleCreated)
            {
                return;
            }
            if (owner.InvokeRequired)
            {
                owner.Invoke(action);
            }
            else
            {
                action();
            }
        }
    }
}

using System;
using System.Windows.Forms;

namespace SEO
{
    /// <summary>
    /// The main window shown after login. Closing it ends the program.
    /// </summary>
    public class Main : BaseForm
    {
        public Main()
        {
            base.Name = "Main";
            this.Text = "SEO";
            this.FormClosed += delegate { Application.Exit(); };
        }

        public void HideNotifyIcon()
        {
        }

        public void MiniForm(bool show)
        {
            if (show)
            {
                this.Show();
            }
        }
    }
}

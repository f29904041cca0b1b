using System.Windows.Forms;

namespace SEO
{
    /// <summary>
    /// The managed-optimisation window, opened by Login instead of Main for delegate accounts.
    /// Closing it ends the program.
    /// </summary>
    public class DelegateForm : BaseForm
    {
        public DelegateForm()
        {
            this.Text = "托管优化";
            this.FormClosed += delegate { Application.Exit(); };
        }
    }
}

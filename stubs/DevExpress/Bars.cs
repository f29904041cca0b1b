// Stand-in for DevExpress.XtraBars bar items (the DevExpress suite is not served here): the bar button that the
// program's search bar (BaseBarManager) shows, as a tool strip button whose Caption is its text.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarButtonItem : ToolStripButton
    {
        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }
    }
}

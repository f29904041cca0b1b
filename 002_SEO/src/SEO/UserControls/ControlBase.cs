using System.Windows.Forms;

namespace SEO.UserControls
{
    /// <summary>Base of the program's panels.</summary>
    public class ControlBase : UserControl
    {
    }
}

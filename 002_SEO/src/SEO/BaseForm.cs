using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using Model.Client;
using SEO.Seting;

namespace SEO
{
    /// <summary>
    /// Base of the program's windows: the look and feel, and the shared client configuration.
    /// </summary>
    public class BaseForm : XtraForm
    {
        protected DefaultLookAndFeel defaultLookAndFeel = new DefaultLookAndFeel();

        public BaseConfigInfo BaseConfig
        {
            get { return ClientConfig.Instance.BaseConfig; }
            set { ClientConfig.Instance.BaseConfig = value; }
        }
    }
}

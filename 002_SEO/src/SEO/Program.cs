using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Common;
using SEO.Seting;

namespace SEO
{
    static class Program
    {
        /// <summary>
        /// Reads the client config, then opens the login window (hidden and logging in by itself when
        /// started with /startup). An exception that escapes a window's handler is logged.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += delegate(object sender, ThreadExceptionEventArgs e) { Logs.Error(e.Exception); };
            ClientConfig.Instance.BaseConfig = ClientConfig.Instance.ReadConfig();
            Login login = args.Contains("/" + AutoUpdateType.startup) ? new Login(true, true) : new Login(false, false);
            Application.Run(login);
        }
    }
}

using System.ComponentModel;

namespace UIPlus
{
    public static class UnsafeNativeMethods
    {
        /// <summary>
        /// A message box that the page asks the browser to show (ExWebBrowser.BrowserMessage);
        /// setting Cancel keeps it from being shown.
        /// </summary>
        public class ExtendedBrowserMessageEventArgs : CancelEventArgs
        {
        }
    }
}

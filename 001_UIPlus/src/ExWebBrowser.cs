/*
 * The base of SlientWebBrowser: a WebBrowser that offers its browser object (ActiveXBrowser,
 * ActiveXInstance) and runs each navigation itself, over the SHDocVw browser object (on Linux the
 * ComBrowser stand-in; Mono's own WebBrowser has no engine there). A navigation raises BeforeNavigate
 * and OnNavigating (either may cancel it), loads the page, then raises OnNavigated, DocumentComplete
 * and OnDocumentCompleted. A page's request for a new window goes to OnNewWindow and, if that lets it
 * through, to NewWindow3; a page's message box goes to BrowserMessage.
 * Url and Navigate hide the WebBrowser members: called through a plain WebBrowser they reach Mono's engine.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace UIPlus
{
    public class ExWebBrowser : WebBrowser
    {
        public delegate void DocumentCompleteEventHandler(object sender, ref object url);
        public delegate void NewWindow3EventHandler(object sender, ref object ppDisp, ref object targetFrame, ref object url, ref bool cancel);
        public delegate void BrowserMessageEventHandler(object sender, UnsafeNativeMethods.ExtendedBrowserMessageEventArgs e);

        /// <summary>Raised first in each navigation; setting Cancel stops it.</summary>
        public event WebBrowserNavigatingEventHandler BeforeNavigate;
        /// <summary>Raised once the new page is loaded, before OnDocumentCompleted.</summary>
        public event DocumentCompleteEventHandler DocumentComplete;
        /// <summary>Raised for a new-window request that OnNewWindow let through; setting cancel refuses the window.</summary>
        public event NewWindow3EventHandler NewWindow3;
        /// <summary>Raised when the page asks for a message box; setting Cancel keeps it from being shown.</summary>
        public event BrowserMessageEventHandler BrowserMessage;

        readonly SHDocVw.WebBrowserClass browser = new SHDocVw.WebBrowserClass();
        Uri url;
        int navigations;

        public SHDocVw.IWebBrowser2 ActiveXBrowser => browser;

        public new object ActiveXInstance => browser;

        public new Uri Url
        {
            get { return url; }
            set { Navigate(value); }
        }

        public new void Navigate(string urlString) => Navigate(new Uri(urlString));

        public new void Navigate(Uri url)
        {
            int navigation = ++navigations;
            var e = new WebBrowserNavigatingEventArgs(url, "");
            BeforeNavigate?.Invoke(this, e);
            OnNavigating(e);
            // A navigation that a handler started meanwhile takes this one's place.
            if (e.Cancel || navigation != navigations) return;
            browser.Navigate(url.AbsoluteUri);
            this.url = url;
            OnNavigated(new WebBrowserNavigatedEventArgs(url));
            object location = url.AbsoluteUri;
            DocumentComplete?.Invoke(this, ref location);
            OnDocumentCompleted(new WebBrowserDocumentCompletedEventArgs(url));
        }

        /// <summary>
        /// A page's request for a new window (window.open, a link to target _blank); returns whether
        /// the window may open.
        /// </summary>
        public bool RequestNewWindow(string url, string targetFrame = "_blank")
        {
            var e = new CancelEventArgs();
            OnNewWindow(e);
            bool cancel = e.Cancel;
            object window = null, frame = targetFrame, location = url;
            if (!cancel)
                NewWindow3?.Invoke(this, ref window, ref frame, ref location, ref cancel);
            return !cancel;
        }

        /// <summary>A page's message box (alert, confirm, a script error); returns whether it was shown.</summary>
        public bool ShowMessage(string text)
        {
            var e = new UnsafeNativeMethods.ExtendedBrowserMessageEventArgs();
            BrowserMessage?.Invoke(this, e);
            if (!e.Cancel)
                MessageBox.Show(this, text);
            return !e.Cancel;
        }
    }
}

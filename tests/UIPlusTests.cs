/*
 * Exercises SlientWebBrowser against a small HttpListener site on a loopback port, and inspects
 * the document, URL, raised events and request log once Navigate returns. Each test instance
 * starts the listener and a background serving thread in its constructor, and closes both the
 * listener and the browser in Dispose, so every test gets a fresh browser and an empty request
 * log. The serving thread records each requested path in requested under a lock, because tests
 * read that list from their own thread. It answers /page.html with Page and any other path with a
 * short body.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using mshtml;
using UIPlus;
using Xunit;

namespace Tests
{
    /// <summary>The silent WebBrowser's jobs, each through a navigation run as a host program starts it.</summary>
    public class UIPlusTests : IDisposable
    {
        /// <summary>
        /// Page holds several of each kind of element the load should remove, in both the head and
        /// the body, so removing only the first match or only the head would leave some behind.
        /// </summary>
        const string Page = "<html><head><script>var inHead=1;</script><link href='a.css'><style>p{}</style></head><body><p>text</p>" +
            "<object id='o1'></object><object id='o2'></object><object id='o3'></object><embed id='e1'>" +
            "<iframe id='f1'></iframe><iframe id='f2'></iframe><iframe id='f3'></iframe>" +
            "<script>var inBody=1;</script><script>var inBody=2;</script><link href='b.css'></body></html>";

        readonly HttpListener listener = new HttpListener();
        /// <summary>
        /// The paths in the order the server received them, which shows whether a cancelled
        /// navigation ever reached the network.
        /// </summary>
        readonly List<string> requested = new List<string>();
        readonly string site;
        readonly SlientWebBrowser browser = new SlientWebBrowser();

        public UIPlusTests()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            // A probe bound to port 0 gets a free port, then releases it for the listener's
            // prefix.
            site = "http://localhost:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            listener.Prefixes.Add(site);
            listener.Start();
            // A background thread does not keep the test process alive after the tests end.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            try
            {
                while (true)
                {
                    // GetContext blocks until a request arrives. Once Dispose closes the listener
                    // it throws, and the empty catch ends the loop.
                    var context = listener.GetContext();
                    lock (requested) requested.Add(context.Request.Url.AbsolutePath);
                    byte[] body = Encoding.UTF8.GetBytes(context.Request.Url.AbsolutePath == "/page.html" ? Page : "<html><body>next</body></html>");
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }
            catch (Exception) { }
        }

        public void Dispose()
        {
            listener.Close();
            browser.Dispose();
        }

        /// <summary>
        /// Serializes the whole document from its root element, so removals anywhere show in one
        /// string.
        /// </summary>
        string Html(object document) => ((IHTMLDocument3)document).documentElement.outerHTML;

        [Fact]
        public void LoadStripsEveryPluginFrameScriptLinkStyleAndHead()
        {
            browser.Navigate(site + "page.html");
            // Only the body's paragraph survives the load.
            Assert.Equal("<html><body><p>text</p></body></html>", Html(browser.ActiveXBrowser.Document));
        }

        [Fact]
        public void TheNextNavigationStripsThePageItLeaves()
        {
            browser.Navigate(site + "page.html");
            // This keeps a reference to the first page's document so it can be checked after the
            // browser moves on.
            object left = browser.ActiveXBrowser.Document;
            browser.Navigate(site + "next.html");
            Assert.Equal("<html><body><p>text</p></body></html>", Html(left));
            Assert.Equal(site + "next.html", browser.Url.ToString());
        }

        [Fact]
        public void DocumentCompletedThenTargetDocumentCompleteAreRaisedAfterTheStrippedLoad()
        {
            var raised = new List<string>();
            browser.DocumentCompleted += (s, e) => raised.Add("DocumentCompleted " + e.Url + " " + ((IHTMLDocument3)browser.ActiveXBrowser.Document).getElementsByTagName("OBJECT").length);
            browser.TargetDocumentComplete += (s, e) => raised.Add("TargetDocumentComplete " + e.Url + " " + ((IHTMLDocument3)browser.ActiveXBrowser.Document).getElementsByTagName("OBJECT").length);
            browser.Navigate(site + "page.html");
            Assert.Equal(new[] { "DocumentCompleted " + site + "page.html 0", "TargetDocumentComplete " + site + "page.html 0" }, raised);
        }

        [Fact]
        public void NonHttpPluginAndMarkerNavigationsAreCancelled()
        {
            browser.Navigate(site + "page.html");
            // FTP and file schemes, a .crx path and one named script are each cancelled. The URL
            // stays on the page, and the server sees only the first request.
            foreach (string url in new[] { "ftp://localhost/a.txt", "file:///etc/hostname", site + "x.crx", site + "logo_read_sdk_v1.js" })
            {
                browser.Navigate(url);
                Assert.Equal(site + "page.html", browser.Url.ToString());
            }
            lock (requested) Assert.Equal(new[] { "/page.html" }, requested);
        }

        [Fact]
        public void NavigatingSubscribersSeeAndMayCancelEachNavigation()
        {
            var navigating = new List<string>();
            // Only the second navigation is cancelled, and the handler still sees both.
            browser.Navigating += (s, e) => { navigating.Add(e.Url.ToString()); e.Cancel = e.Url.AbsolutePath == "/next.html"; };
            browser.Navigate(site + "page.html");
            browser.Navigate(site + "next.html");
            Assert.Equal(new[] { site + "page.html", site + "next.html" }, navigating);
            Assert.Equal(site + "page.html", browser.Url.ToString());
            lock (requested) Assert.Equal(new[] { "/page.html" }, requested);
        }

        [Fact]
        public void NewWindowsAreRefusedUnlessIsShowNewWindowAndThenTurnToABlankPage()
        {
            browser.Navigate(site + "page.html");
            var newWindowCancel = new List<bool>();
            var navigations = new List<string>();
            browser.NewWindow += (s, e) => newWindowCancel.Add(e.Cancel);
            browser.BeforeNavigate += (s, e) => navigations.Add(e.Url.ToString());

            Assert.False(browser.RequestNewWindow(site + "popup.html"));
            // With IsShowNewWindow false, subscribers receive Cancel already set to true, and no
            // navigation follows.
            Assert.Equal(new[] { true }, newWindowCancel);
            Assert.Empty(navigations);

            browser.IsShowNewWindow = true;
            Assert.False(browser.RequestNewWindow(site + "popup.html"));
            Assert.Equal(new[] { true, false }, newWindowCancel);
            // The blank page is asked for, and the control's own non-http check cancels it.
            Assert.Equal(new[] { "about:blank" }, navigations);
            Assert.Equal(site + "page.html", browser.Url.ToString());
        }

        [Fact]
        public void PageDialogsAndScriptErrorsAreSilenced()
        {
            // Suppression is off before the first load and on after it, so the navigation is what
            // turns it on.
            Assert.False(browser.ScriptErrorsSuppressed);
            browser.Navigate(site + "page.html");
            // ExecutedScripts lists the scripts the control ran in the page window, and among them
            // are empty alert, prompt and confirm functions.
            var window = (HTMLWindow2Class)((IHTMLDocument2)browser.ActiveXBrowser.Document).parentWindow;
            foreach (string dialog in new[] { "alert", "prompt", "confirm" })
                Assert.Contains("function " + dialog + "(){}", window.ExecutedScripts);
            Assert.True(browser.ScriptErrorsSuppressed);
            // Runs after the control's own handler; it cancels too, so that a fault shows no modal box.
            bool cancelled = false;
            browser.BrowserMessage += (s, e) => { cancelled = e.Cancel; e.Cancel = true; };
            browser.ShowMessage("from the page");
            // The control's own handler had already set Cancel before this subscriber ran.
            Assert.True(cancelled);
        }
    }
}

/*
 * Example of the UIPlus control: a window holding a SlientWebBrowser and a log. It serves a page with
 * OBJECT, EMBED, IFRAME, SCRIPT, LINK, STYLE and HEAD elements from a listener on this machine, loads
 * it into the control and prints the page before and after, then the next navigation, navigations the
 * control cancels, new-window requests with IsShowNewWindow off and on, and the page's dialogs.
 * Argument: seconds after which the window closes (it stays open without one).
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using mshtml;
using UIPlus;

namespace UIPlusExample
{
    static class Program
    {
        /// <summary>
        /// The page repeats OBJECT, IFRAME, SCRIPT and LINK elements and places them in both head
        /// and body, so the logged page before and after loading shows what the control changed
        /// where.
        /// </summary>
        const string Page = "<html><head><title>example</title><script>var inHead=1;</script>" +
            "<link rel='stylesheet' href='a.css'><style>p{color:red}</style></head><body><p>text</p>" +
            "<object data='1.swf'></object><object data='2.swf'></object><object data='3.swf'></object>" +
            "<embed src='1.swf'><iframe src='f1.html'></iframe><iframe src='f2.html'></iframe><iframe src='f3.html'></iframe>" +
            "<script>var inBody=1;</script><script>var inBody=2;</script><link rel='stylesheet' href='b.css'></body></html>";

        /// <summary>
        /// Static so that Log can reach the box from the listener thread as well as from the UI
        /// thread.
        /// </summary>
        static TextBox log;

        [STAThread]
        static void Main(string[] args)
        {
            // Serve runs before log exists; its thread only calls Log when a request arrives, and
            // the first request comes from Run, after the form is shown.
            string site = Serve();
            var browser = new SlientWebBrowser { Dock = DockStyle.Top, Height = 60 };
            log = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false };
            var form = new Form { Text = "UIPlus example", Width = 1000, Height = 700 };
            // The Fill control is added before the Top one so that the browser takes its 60 pixels
            // and the log fills the rest.
            form.Controls.Add(log);
            form.Controls.Add(browser);
            // Cancel is printed as it stands when this handler runs; ExWebBrowser raises
            // OnNavigating only after BeforeNavigate.
            browser.BeforeNavigate += (s, e) => Log("BeforeNavigate " + e.Url + (e.Cancel ? "  -> cancelled" : ""));
            browser.TargetDocumentComplete += (s, e) => Log("TargetDocumentComplete " + e.Url);
            browser.NewWindow += (s, e) => Log("NewWindow event, Cancel=" + e.Cancel);
            // Shown makes sure the window and the log box exist on screen before any navigation is
            // logged.
            form.Shown += (s, e) => Run(browser, site);
            if (args.Length > 0)
                new System.Windows.Forms.Timer { Interval = int.Parse(args[0]) * 1000, Enabled = true }.Tick += (s, e) => form.Close();
            Application.Run(form);
        }

        static void Run(SlientWebBrowser browser, string site)
        {
            Log("== page served:\r\n" + Page);
            browser.Navigate(site + "page.html");
            // ExWebBrowser.Navigate raises its completion events before it returns, so the
            // document is read right away; this reference is kept and read again after the next
            // navigation.
            var page = (IHTMLDocument3)browser.ActiveXBrowser.Document;
            Log("== after load:\r\n" + page.documentElement.outerHTML);

            browser.Navigate(site + "next.html");
            Log("== the page left behind, after the next navigation:\r\n" + page.documentElement.outerHTML);
            Log("== Url: " + browser.Url);

            // ExWebBrowser updates Url only for a navigation that is not cancelled, so an
            // unchanged Url shows a cancelled address.
            foreach (string url in new[] { "ftp://localhost/file.txt", site + "plugin.crx", site + "logo_read_sdk_v2.js" })
            {
                browser.Navigate(url);
                Log("== Url after " + url + ": " + browser.Url);
            }

            foreach (bool show in new[] { false, true })
            {
                browser.IsShowNewWindow = show;
                Log("== new window (IsShowNewWindow=" + show + ") opens: " + browser.RequestNewWindow(site + "popup.html") + "; Url: " + browser.Url);
            }

            var window = (HTMLWindow2Class)((IHTMLDocument2)browser.ActiveXBrowser.Document).parentWindow;
            Log("== scripts run in the page window:\r\n" + string.Join("\r\n", window.ExecutedScripts));
            Log("== the page's alert box shown: " + browser.ShowMessage("alert from the page"));
            Log("== ScriptErrorsSuppressed: " + browser.ScriptErrorsSuppressed);
        }

        /// <summary>Serves Page at page.html and a short page at any other path; returns the site's address.</summary>
        static string Serve()
        {
            // Port 0 lets the system pick a free port, and the probe is stopped so that
            // HttpListener can bind that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string site = "http://localhost:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add(site);
            listener.Start();
            // A background thread does not keep the process alive once the form closes.
            new Thread(() =>
            {
                while (true)
                {
                    var context = listener.GetContext();
                    Log("server: GET " + context.Request.Url.AbsolutePath);
                    // Every path other than /page.html gets the short page, including next.html,
                    // popup.html and the stylesheets.
                    string html = context.Request.Url.AbsolutePath == "/page.html" ? Page : "<html><body><p>next</p></body></html>";
                    byte[] body = Encoding.UTF8.GetBytes(html);
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
            return site;
        }

        static void Log(string line)
        {
            Console.WriteLine(line);
            if (log.InvokeRequired)
                log.BeginInvoke((Action)(() => log.AppendText(line + "\r\n")));
            else
                log.AppendText(line + "\r\n");
        }
    }
}

/*
 * STAND-IN for Internet Explorer's SHDocVw COM interop: not the real browser. It holds only the
 * members that UIPlus calls: the browser object and its Document. Navigate(string) stands in for
 * the renderer's own page download: it reads the page (http/https/file through WebClient, so the
 * http_proxy setting applies; about: gives an empty page) and parses it into a mshtml.HTMLDocumentClass.
 */
using System;
using System.Net;
using System.Text;

namespace SHDocVw
{
    public interface IWebBrowser2
    {
        object Document { get; }
    }

    public interface WebBrowser : IWebBrowser2
    {
    }

    public class WebBrowserClass : WebBrowser
    {
        public object Document { get; private set; }

        /// <summary>Loads the page synchronously; a page that can't be read gives an empty document.</summary>
        public void Navigate(string URL)
        {
            string html = "";
            if (!URL.StartsWith("about:"))
            {
                try
                {
                    using (var client = new WebClient { Encoding = Encoding.UTF8 })
                        html = client.DownloadString(URL);
                }
                catch (WebException ex)
                {
                    Console.WriteLine(URL + ": " + ex.Message);
                }
            }
            Document = new mshtml.HTMLDocumentClass(html);
        }
    }
}

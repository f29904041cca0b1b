/*
 * Turns a WebBrowser control into a quiet page loader by removing plugin, frame, script, link,
 * style and head elements from the loaded document through the mshtml COM interfaces. The
 * overrides of OnNavigating and OnDocumentCompleted each strip the current document and then
 * raise the base event; OnDocumentCompleted then raises TargetDocumentComplete for outside code.
 * The private delphi* handlers take event-style signatures: they cancel non-http or plugin
 * navigations, replace page dialog functions with no-ops, empty plugin markup through the managed
 * HtmlDocument, and turn new-window requests into a blank page. OnNavigated re-arms script-error
 * suppression for each page, and OnNewWindow blocks pop-ups unless IsShowNewWindow is set.
 */
using mshtml;
using SHDocVw;
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace UIPlus
{
    /// <summary>
    /// 能静默导航的Webbrowser
    /// </summary>
    public class SlientWebBrowser : ExWebBrowser
    {

        /// <summary>
        /// 是否在新窗口中打开页面
        /// </summary>
        bool bShowNewWindow = false;
        /// <summary>
        /// Backs bShowNewWindow, which OnNewWindow reads on every new-window request; the default
        /// false means every new window is cancelled.
        /// </summary>
        public bool IsShowNewWindow
        {
            get { return bShowNewWindow; }
            set { bShowNewWindow = value; }
        }

        public int DownloadControlFlags2 = 0;

        /// <summary>
        /// Signature matches the standard DocumentCompleted event so external subscribers get the
        /// same sender and event arguments.
        /// </summary>
        public delegate void TargetDocumentCompletedEventHandler(object sender,WebBrowserDocumentCompletedEventArgs e);
        /// <summary>
        /// Raised at the end of OnDocumentCompleted after the stripping pass, even if that pass
        /// threw, because the raise sits outside the try/catch.
        /// </summary>
        public event TargetDocumentCompletedEventHandler TargetDocumentComplete; 

        public SlientWebBrowser()
        {
            BeforeNavigate += delphiBeforeNavigate;
            DocumentComplete += delphiClearDocument;
            DocumentComplete += delphiDocumentComplete;
            NewWindow3 += delphiNewWindow3;
            BrowserMessage += delphiBrowserMessage;
        }

        #region delphi补充对象

        /// <summary>
        /// Runs after each load: strips every OBJECT, EMBED, IFRAME, SCRIPT and HEAD it can
        /// reach from the ActiveX document, logging to the console, then raises DocumentCompleted
        /// and notifies TargetDocumentComplete subscribers; any COM or cast failure is written to
        /// the console and does not stop the notification.
        /// </summary>
        protected override void OnDocumentCompleted(WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                if(ActiveXBrowser!=null)
                {
                    // The cast yields null when the document is not an MSHTML document (for
                    // example before any page has loaded), which skips all removals.
                    IHTMLDocument3 document = ActiveXBrowser.Document as IHTMLDocument3;
                    if (document != null)
                    {
                        // Each block below follows one pattern: fetch the collection by tag name,
                        // take each item, last first, and remove it only if it casts to the
                        // matching mshtml class; removeNode(true) removes the element together with
                        // all its children.
                        IHTMLElementCollection obj = document.getElementsByTagName("OBJECT");
                        for (int i = obj != null ? obj.length - 1 : -1; i >= 0; i--)
                        {
                            var item = obj.item(i, Missing.Value);
                            var element = item as mshtml.HTMLObjectElementClass;                            
                            if (element != null)
                            {
                                element.removeNode(true);

                            }
                            // This log line runs for each item, whether or not the cast succeeded
                            // and a node was removed.
                            Console.WriteLine("删除obj");
                        }

                        IHTMLElementCollection embed = document.getElementsByTagName("EMBED");
                        for (int i = embed != null ? embed.length - 1 : -1; i >= 0; i--)
                        {
                            var item = embed.item(i, Missing.Value);
                            var element = item as mshtml.HTMLEmbedClass;
                            if (element != null)
                            {
                                element.removeNode(true);

                            }
                            Console.WriteLine("删除embed");
                        }

                        IHTMLElementCollection frame = document.getElementsByTagName("IFRAME");
                        for (int i = frame != null ? frame.length - 1 : -1; i >= 0; i--)
                        {
                            var item = frame.item(i, Missing.Value);
                            var element = item as mshtml.HTMLIFrameClass;
                            if (element != null)
                            {
                                element.removeNode(true);
                            }
                            Console.WriteLine("删除Iframe");
                        }

                        IHTMLElementCollection script = document.getElementsByTagName("SCRIPT");
                        for (int i = script != null ? script.length - 1 : -1; i >= 0; i--)
                        {
                            var item = script.item(i, Missing.Value);
                            var element = item as mshtml.HTMLScriptElementClass;
                            if (element != null)
                            {
                                element.removeNode(true);
                            }
                            Console.WriteLine("删除script");
                        }

                        // HEAD goes last; removing it also removes any SCRIPT, LINK or STYLE still
                        // inside it, since removeNode(true) takes the children with it.
                        IHTMLElementCollection head = document.getElementsByTagName("HEAD");
                        for (int i = head != null ? head.length - 1 : -1; i >= 0; i--)
                        {
                            var item = head.item(i, Missing.Value);
                            var element = item as mshtml.HTMLHeadElementClass;
                            if (element != null)
                            {
                                element.removeNode(true);
                            }
                            Console.WriteLine("删除head");
                        }

                    }

                }
            }
            catch (Exception ex)
            { Console.WriteLine(ex); }

            base.OnDocumentCompleted(e);
            //供解决方案外部代码拉起
            if (TargetDocumentComplete!=null)
                TargetDocumentComplete(this,e);
        }

        /// <summary>
        /// Strips the outgoing document before the new navigation starts, using the same
        /// every-element-per-tag pattern as OnDocumentCompleted but also covering LINK; errors are
        /// logged and swallowed. Then raises Navigating, whose subscribers may cancel.
        /// </summary>
        protected override void OnNavigating(WebBrowserNavigatingEventArgs e)
        {
            try
            {
                // ActiveXBrowser is dereferenced without a null check here, so a null value ends
                // up in the catch block and skips the URL check below as well.
                IHTMLDocument3 document = ActiveXBrowser.Document as IHTMLDocument3;
                if (document != null)
                {
                    IHTMLElementCollection obj = document.getElementsByTagName("OBJECT");
                    for (int i = obj != null ? obj.length - 1 : -1; i >= 0; i--)
                    {
                        var item = obj.item(i, Missing.Value);
                        var element = item as mshtml.HTMLObjectElementClass;
                        if (element != null)
                        {
                            element.removeNode(true);

                        }
                        Console.WriteLine("删除obj");
                    }

                    IHTMLElementCollection embed = document.getElementsByTagName("EMBED");
                    for (int i = embed != null ? embed.length - 1 : -1; i >= 0; i--)
                    {
                        var item = embed.item(i, Missing.Value);
                        var element = item as mshtml.HTMLEmbedClass;
                        if (element != null)
                        {
                            element.removeNode(true);

                        }
                        Console.WriteLine("删除embed");
                    }

                    IHTMLElementCollection frame = document.getElementsByTagName("IFRAME");
                    for (int i = frame != null ? frame.length - 1 : -1; i >= 0; i--)
                    {
                        var item = frame.item(i, Missing.Value);
                        var element = item as mshtml.HTMLIFrameClass;
                        if (element != null)
                        {
                            element.removeNode(true);
                        }
                        Console.WriteLine("删除Iframe");
                    }

                    IHTMLElementCollection script = document.getElementsByTagName("SCRIPT");
                    for (int i = script != null ? script.length - 1 : -1; i >= 0; i--)
                    {
                        var item = script.item(i, Missing.Value);
                        var element = item as mshtml.HTMLScriptElementClass;
                        if (element != null)
                        {
                            element.removeNode(true);
                        }
                        Console.WriteLine("删除script");
                    }

                    // LINK is handled here and in delphiDocumentComplete but not in
                    // OnDocumentCompleted.
                    IHTMLElementCollection link = document.getElementsByTagName("LINK");
                    for (int i = link != null ? link.length - 1 : -1; i >= 0; i--)
                    {
                        var item = link.item(i, Missing.Value);
                        var element = item as mshtml.HTMLLinkElementClass;
                        if (element != null)
                        {
                            element.removeNode(true);
                        }
                        Console.WriteLine("删除link");
                    }

                    IHTMLElementCollection head = document.getElementsByTagName("HEAD");
                    for (int i = head != null ? head.length - 1 : -1; i >= 0; i--)
                    {
                        var item = head.item(i, Missing.Value);
                        var element = item as mshtml.HTMLHeadElementClass;
                        if (element != null)
                        {
                            element.removeNode(true);
                        }
                        Console.WriteLine("删除head");
                    }                            

                }


                // Matching is a case-sensitive substring test on the full URL text, so the marker
                // can appear in the host, path or query.
                if (e.Url != null && e.Url.ToString().Contains("logo_read_sdk_v"))
                {
                    Console.WriteLine("包含crx文件的，自行取消，无需处理");

                    // Navigating away to about:blank re-enters OnNavigating with a URL that does
                    // not contain the marker, so this redirect happens only once per matching
                    // request.
                    this.Navigate("about:blank");
                }


            }

            catch (Exception ex)
            { Console.WriteLine(ex); }
            base.OnNavigating(e);
        }

        /// <summary>
        /// 处理导航事件，取消非http及插件地址
        /// </summary>
        private void delphiBeforeNavigate(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (e.Url != null)
            {
                if (!e.Url.ToString().StartsWith("http"))
                {
                    e.Cancel = true;
                }
                //ieversion插件文件处理，直接取消，不下载
                if (e.Url.ToString().Contains(".crx")|| e.Url.ToString().Contains("logo_read_sdk_v"))
                {
                    // Both checks may set Cancel; once either sets it, nothing here sets it back
                    // to false.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 获取压制页面下所有对话框的方式
        /// </summary>
        /// <param name="browserAct"></param>
        /// <returns></returns>
        public int GetDownloadControlFlags(int browserAct = 0)
        {
            //dl control
            int flags = 0;
            // Maps an action code to one of four fixed flag values; any code other than 1, 2 or 3,
            // including the default 0 or a negative number, falls to the default branch. Example:
            // GetDownloadControlFlags() returns 1073796992 and GetDownloadControlFlags(3) returns
            // 1073792256.
            switch (browserAct)
            {
                case 1:
                    flags = 1073792384;
                    break;
                case 2:
                    flags = 1073796864;
                    break;
                case 3:
                    flags = 1073792256;
                    break;
                default:
                    flags = 1073796992;
                    break;
            }
            return flags;
        }


        /// <summary>
        /// IWin  href 按此方法来拉起新窗口来处理
        /// 在此处设置静默 处理js弹窗，报错，等
        /// </summary>
        private void delphiDocumentComplete(object sender, ref object url)
        {
            // Works on the underlying SHDocVw instance; if ActiveXInstance is not that type, both
            // blocks are skipped and nothing changes.
            SHDocVw.WebBrowser w = ActiveXInstance as SHDocVw.WebBrowser;
            if (w != null)
            {
                IHTMLDocument2 doc = w.Document as IHTMLDocument2;
                if (doc != null)
                {
                    // Each execScript call defines a global function in the page's script context,
                    // replacing the named built-in or page function with an empty body so later
                    // page calls do nothing and show nothing.
                    doc.parentWindow.execScript("function alert(){}", "javascript");
                    doc.parentWindow.execScript("function prompt(){}", "javascript");
                    doc.parentWindow.execScript("function confirm(){}", "javascript");
                    doc.parentWindow.execScript("function show_modal_dialog(){}", "javascript");
                    // Redefining open to return undefined means page code that calls open() gets
                    // no window object back.
                    doc.parentWindow.execScript("function open(){ return undefined;}", "javascript");
                    // An onerror handler that returns false is installed for the page window; this
                    // only affects scripts that run after this point.
                    doc.parentWindow.execScript("window.onerror = new Function(\"return false;\")", "javascript");
                }
            }
            // After the script overrides, the same every-element-per-tag stripping runs, extended
            // here to LINK and STYLE.
            if (w != null)
            {
                IHTMLDocument3 document = w.Document as IHTMLDocument3;
                if (document != null)
                {
                    IHTMLElementCollection obj = document.getElementsByTagName("OBJECT");
                    for (int i = obj != null ? obj.length - 1 : -1; i >= 0; i--)
                    {
                        var item = obj.item(i, Missing.Value);
                        var element = item as mshtml.HTMLObjectElementClass;
                        if (element != null)
                        {
                            element.removeNode(true);

                        }
                        Console.WriteLine("删除obj");
                    }

                    IHTMLElementCollection embed = document.getElementsByTagName("EMBED");
                    for (int i = embed != null ? embed.length - 1 : -1; i >= 0; i--)
                    {
                        var item = embed.item(i, Missing.Value);
                        var element = item as mshtml.HTMLEmbedClass;
                        if (element != null)
                        {
                            element.removeNode(true);

                        }
                        Console.WriteLine("删除embed");
                    }

                    IHTMLElementCollection frame = document.getElementsByTagName("IFRAME");
                    for (int i = frame != null ? frame.length - 1 : -1; i >= 0; i--)
                    {
                        var item = frame.item(i, Missing.Value);
                        var element = item as mshtml.HTMLIFrameClass;
                        if (element != null)
                        {
                            element.removeNode(true);
                        }
                        Console.WriteLine("删除Iframe");
                    }

                    IHTMLElementCollection script = document.getElementsByTagName("SCRIPT");
                    for (int i = script != null ? script.length - 1 : -1; i >= 0; i--)
                    {
                        var item = script.item(i, Missing.Value);
                        var element = item as mshtml.HTMLScriptElementClass;
                        if (element != null)
                        {
                            element.removeNode(true);
                        }
                        Console.WriteLine("删除script");
                    }

                    IHTMLElementCollection link = document.getElementsByTagName("LINK");
                    for (int i = link != null ? link.length - 1 : -1; i >= 0; i--)
                    {
                        var item = link.item(i, Missing.Value);
                        var element = item as mshtml.HTMLLinkElementClass;
                        if (element != null)
                        {
                            element.removeNode(true);
                        }
                        Console.WriteLine("删除link");
                    }

                    // STYLE is removed only in this handler.
                    IHTMLElementCollection style = document.getElementsByTagName("STYLE");
                    for (int i = style != null ? style.length - 1 : -1; i >= 0; i--)
                    {
                        var item = style.item(i, Missing.Value);
                        var element = item as mshtml.HTMLStyleElementClass;
                        if (element != null)
                        {
                            element.removeNode(true);
                        }
                        Console.WriteLine("删除style");
                    }

                    IHTMLElementCollection head = document.getElementsByTagName("HEAD");
                    for (int i = head != null ? head.length - 1 : -1; i >= 0; i--)
                    {
                        var item = head.item(i, Missing.Value);
                        var element = item as mshtml.HTMLHeadElementClass;
                        if (element != null)
                        {
                            element.removeNode(true);
                        }
                        Console.WriteLine("删除head");
                    }

                }
            }

        }

        /// <summary>
        /// windows browser默认创建Htmldocument函数
        /// </summary>
        private void delphiClearDocument(object sender, ref object url)
        {
            // Unlike the mshtml passes, this walks the managed HtmlDocument and empties the inner
            // HTML of every element of each tag rather than removing it, so the tags
            // themselves stay in the DOM with no content.
            if (Document != null)
            {
                HtmlDocument document = Document;

                HtmlElementCollection obj = document.GetElementsByTagName("OBJECT");
                if (obj.Count > 0)
                {
                    for (int i = 0; i < obj.Count; ++i)
                    {
                        // The loop re-reads Count on each pass; emptying inner HTML does not
                        // remove the element, so the indexes stay valid while it runs.
                        obj[i].InnerHtml = "";
                    }
                }
                HtmlElementCollection embed = document.GetElementsByTagName("EMBED");
                if (embed.Count > 0)
                {
                    for (int i = 0; i < embed.Count; ++i)
                    {
                        embed[i].InnerHtml = "";
                    }
                }
                HtmlElementCollection frame = document.GetElementsByTagName("IFRAME");
                if (frame.Count > 0)
                {
                    for (int i = 0; i < frame.Count; ++i)
                    {
                        frame[i].InnerHtml = "";
                    }
                }
                HtmlElementCollection script = document.GetElementsByTagName("SCRIPT");
                if (script.Count > 0)
                {
                    for (int i = 0; i < script.Count; ++i)
                    {
                        script[i].InnerHtml = "";
                    }
                }
                HtmlElementCollection link = document.GetElementsByTagName("LINK");
                if (link.Count > 0)
                {
                    for (int i = 0; i < link.Count; ++i)
                    {
                        link[i].InnerHtml = "";
                    }
                }
                HtmlElementCollection style = document.GetElementsByTagName("STYLE");
                if (style.Count > 0)
                {
                    for (int i = 0; i < style.Count; ++i)
                    {
                        style[i].InnerHtml = "";
                    }
                }
            }
        }

        /// <summary>
        /// windows browser默认创建页面函数
        /// </summary>
        private void delphiNewWindow3(object sender, ref object ppDisp, ref object frame, ref object url, ref bool cancel)
        {
            //打开新窗口则跳转到自己的页面上
            Console.WriteLine(url + "请求新窗口" + this.Url);
            // Assigning Url starts a navigation to about:blank in this control, so a page that
            // asks for a new window ends up blank here instead.
            this.Url = new Uri("about:blank");
            // Setting cancel stops the new window from being created.
            cancel = true;
        }


        #endregion

        #region 关于消息

        /// <summary>
        /// Cancels every extended browser message it receives, with no filtering by message type.
        /// </summary>
        private void delphiBrowserMessage(object sender, UnsafeNativeMethods.ExtendedBrowserMessageEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// 屏蔽脚本错误
        /// </summary>
        private void SuppressScriptErrors()
        {
            // ScriptErrorsSuppressed covers the control's own error dialogs; the window Error
            // handler below also marks each script error handled for the current document.
            ScriptErrorsSuppressed = true;
            if (Document != null)
            {
                // Document can be null before a page exists, in which case only the flag above is
                // set for this call.
                Document.Window.Error += new HtmlElementErrorEventHandler(delphiWindowError);
            }
        }

        private void delphiWindowError(object sender, HtmlElementErrorEventArgs e)
        {
            // Marking the error handled stops it from being reported further for this window.
            e.Handled = true;
        }


        /// <summary>
        /// 网页导航完毕
        /// </summary>
        protected override void OnNavigated(WebBrowserNavigatedEventArgs e)
        {

            // Called on every completed navigation so each new document's window gets its own
            // error handler before the base raises Navigated to subscribers.
            SuppressScriptErrors();
            base.OnNavigated(e);
        }
        /// <summary>
        /// 处理JS新窗口
        /// </summary>
        protected override void OnNewWindow(System.ComponentModel.CancelEventArgs e)
        {
            // When IsShowNewWindow is false the request is cancelled before subscribers see it.
            if (!bShowNewWindow)
            {
               
                e.Cancel = true;
            }
            // The base raises NewWindow with the same arguments, so a subscriber can still read or
            // change Cancel after the decision made above.
            base.OnNewWindow(e);
        }
        #endregion


        #region 处理Windowsmessage消息

        #region 静默1

        /// <summary>
        /// Every message is passed to the base unchanged; reading Handle first creates the
        /// control's window handle if it does not exist yet.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            IntPtr handle = this.Handle;
            base.WndProc(ref m);
        }

        #endregion

        #endregion

        protected virtual void OnTargetDocumentComplete(WebBrowserDocumentCompletedEventArgs e)
        {
            // Copying the delegate to a local first means a subscriber removed between the null
            // check and the call cannot cause a null invocation.
            TargetDocumentCompletedEventHandler handler = TargetDocumentComplete;
            if (handler != null)
                handler(this, e);
        }
    }
}

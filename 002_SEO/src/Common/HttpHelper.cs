/*
 * The second HTTP helper (NewBaidu, Mbaidu): one request described by an HttpItem, answered by an
 * HttpResult with the page, the raw Set-Cookie text and the headers. It runs on HttpClient, so the
 * same proxy rule holds. An address without a scheme, such as "www.baidu.com", is read as http.
 */
using System;
using System.Net;

namespace Common
{
    public class HttpItem
    {
        public string Url { get; set; }
        public string UserAgent { get; set; }
        public string Referer { get; set; }
        public bool Allowautoredirect { get; set; } = true;
    }

    public class HttpResult
    {
        /// <summary>The page text; the error text when the request failed, never null.</summary>
        public string Html { get; set; } = "";
        /// <summary>Raw Set-Cookie header; null when none came.</summary>
        public string Cookie { get; set; }
        /// <summary>Response headers; empty when no response came.</summary>
        public WebHeaderCollection Header { get; set; } = new WebHeaderCollection();
    }

    public class HttpHelper
    {
        /// <param name="item">what to request</param>
        /// <param name="unused">always false at the callers; it changes nothing</param>
        public HttpResult GetHtml(HttpItem item, bool unused)
        {
            string url = item.Url ?? "";
            HttpClient client = new HttpClient(url.Contains("://") ? url : "http://" + url);
            if (item.UserAgent != null)
                client.UserAgent = item.UserAgent;
            client.Context.Referer = item.Referer;
            client.AllowAutoRedirect = item.Allowautoredirect;
            HttpResult result = new HttpResult();
            try
            {
                result.Html = client.GetString();
            }
            catch (Exception ex)
            {
                result.Html = ex.Message;
            }
            if (client.ResponseHeaders != null)
            {
                result.Header = client.ResponseHeaders;
                result.Cookie = client.ResponseHeaders["Set-Cookie"];
            }
            return result;
        }
    }
}

/*
 * The one network helper: an HttpWebRequest per call. An empty PostingData sends a GET, otherwise
 * an url-encoded form POST. The system proxy is kept (the http_proxy setting), and a relative Url
 * such as "api/Phone" resolves against the program's web API host.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace Common
{
    /// <summary>Referer and cookies that a KeepContext client carries from one call to the next.</summary>
    public class HttpClientContext
    {
        public string Referer { get; set; }
        public CookieContainer Cookies { get; set; } = new CookieContainer();
    }

    /// <summary>HTTP client over HttpWebRequest.</summary>
    public class HttpClient
    {
        /// <summary>Base of relative addresses: the program's web API host.</summary>
        public static readonly Uri BaseUri = new Uri("http://api.example/");

        public HttpClient() : this(null) { }

        public HttpClient(string url)
        {
            Url = url;
        }

        public string Url { get; set; }
        public IDictionary<string, string> PostingData { get; } = new Dictionary<string, string>();
        /// <summary>Timeout in milliseconds.</summary>
        public int TimeOut { get; set; } = 30000;
        public string Accept { get; set; } = "text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8";
        public string UserAgent { get; set; } = "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/45.0.2454.101 Safari/537.36";
        public bool AllowAutoRedirect { get; set; } = true;
        public int MaximumAutomaticRedirections { get; set; } = 50;
        /// <summary>Keeps cookies and the Referer (the last address read) across calls.</summary>
        public bool KeepContext { get; set; }
        public bool KeepAlive { get; set; } = true;
        /// <summary>Kept for the callers; Mono's parser already accepts loose headers.</summary>
        public bool UseUnsafeHeaderParsing { get; set; }
        public HttpClientContext Context { get; } = new HttpClientContext();
        public WebHeaderCollection RequestHeaders { get; } = new WebHeaderCollection();

        /// <summary>Headers of the last response; null when no response came.</summary>
        public WebHeaderCollection ResponseHeaders { get; private set; }
        /// <summary>Address of the last response after redirects; null when no response came.</summary>
        public Uri ResponseUri { get; private set; }
        public WebExceptionStatus ResponseStatus { get; set; }
        /// <summary>Error text of the last call; empty after a successful one.</summary>
        public string HttpErrorMessage { get; private set; } = "";

        public string GetString()
        {
            return GetString(null);
        }

        /// <summary>
        /// Reads the body as text, decoded by the given encoding, else the response charset, else
        /// UTF-8. An error status still returns the body; a timeout returns "" with ResponseStatus
        /// Timeout; any other failure is recorded and rethrown.
        /// </summary>
        public string GetString(Encoding encoding)
        {
            HttpWebResponse response;
            try
            {
                response = GetResponse();
            }
            catch (WebException ex)
            {
                response = ex.Response as HttpWebResponse;
                if (response == null)
                {
                    if (ex.Status == WebExceptionStatus.Timeout)
                        return "";
                    throw;
                }
            }
            using (response)
            {
                return ReadString(response, encoding);
            }
        }

        /// <summary>Sends the request and returns the raw response (WebException on failure).</summary>
        public HttpWebResponse GetResponse()
        {
            ResponseHeaders = null;
            ResponseUri = null;
            ResponseStatus = WebExceptionStatus.Success;
            HttpErrorMessage = "";
            try
            {
                HttpWebRequest request = CreateRequest();
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Record(response);
                return response;
            }
            catch (WebException ex)
            {
                ResponseStatus = ex.Status;
                HttpErrorMessage = ex.Message;
                Record(ex.Response as HttpWebResponse);
                throw;
            }
            catch (Exception ex)
            {
                ResponseStatus = WebExceptionStatus.UnknownError;
                HttpErrorMessage = ex.Message;
                throw;
            }
        }

        private HttpWebRequest CreateRequest()
        {
            Uri uri = new Uri(BaseUri, Url ?? "");
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
            request.Timeout = TimeOut;
            request.ReadWriteTimeout = TimeOut;
            request.Accept = Accept;
            request.UserAgent = UserAgent;
            request.AllowAutoRedirect = AllowAutoRedirect;
            if (MaximumAutomaticRedirections > 0)
                request.MaximumAutomaticRedirections = MaximumAutomaticRedirections;
            request.KeepAlive = KeepAlive;
            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            request.CookieContainer = KeepContext ? Context.Cookies : new CookieContainer();
            Uri referer;
            // A header carries no Chinese: an address is sent in its escaped form.
            if (!string.IsNullOrEmpty(Context.Referer))
                request.Referer = Uri.TryCreate(Context.Referer, UriKind.Absolute, out referer) ? referer.AbsoluteUri : Context.Referer;
            foreach (string name in RequestHeaders.AllKeys)
                request.Headers[name] = RequestHeaders[name];

            if (PostingData.Count == 0)
            {
                request.Method = "GET";
            }
            else
            {
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                string form = string.Join("&", PostingData.Select(kv =>
                    HttpUtility.UrlEncode(kv.Key, Encoding.UTF8) + "=" + HttpUtility.UrlEncode(kv.Value ?? "", Encoding.UTF8)));
                byte[] body = Encoding.UTF8.GetBytes(form);
                request.ContentLength = body.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
            }
            return request;
        }

        private void Record(HttpWebResponse response)
        {
            if (response == null)
                return;
            ResponseHeaders = response.Headers;
            ResponseUri = response.ResponseUri;
            if (KeepContext && ResponseUri != null)
                Context.Referer = ResponseUri.ToString();
        }

        private static string ReadString(HttpWebResponse response, Encoding encoding)
        {
            byte[] data;
            using (Stream stream = response.GetResponseStream())
            using (MemoryStream buffer = new MemoryStream())
            {
                stream.CopyTo(buffer);
                data = buffer.ToArray();
            }
            if (encoding == null)
            {
                encoding = Encoding.UTF8;
                string charset = Regex.Match(response.ContentType ?? "", @"charset\s*=\s*[""']?([\w\-]+)", RegexOptions.IgnoreCase).Groups[1].Value;
                if (charset != "")
                {
                    try { encoding = Encoding.GetEncoding(charset); }
                    catch (ArgumentException) { }
                }
            }
            return encoding.GetString(data);
        }
    }
}

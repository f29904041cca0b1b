/*
 * Queries Baidu for a site's standing and turns the returned pages into numbers: rankings, result
 * counts, indexed-page and backlink counts, snapshot dates, a page-weight estimate, keyword
 * popularity and paid-listing status. Most methods fill a Resources template with a host chosen by
 * GetBaiduUrl and fetch it through HttpClient. The text then goes either to UrlHelper with the
 * RegexResult pattern or through HtmlAgilityPack XPath queries over result blocks. RegexResult is
 * the only instance state; every counting method shares it. Failures are mostly logged and become
 * a default value (0, -1, MinValue, empty or null) instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using HtmlAgilityPack;
using System.Xml;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

using Model;
using Model.Client;
using Common;
using BLL.Client;

namespace BLL
{
    public class Baidu : ISearchEnginer
    {
        /// <summary>
        /// Pattern handed to UrlHelper for extracting counts. Setting it changes GetResultNum,
        /// GetIncludeNum and GetRefLinks together.
        /// </summary>
        public string RegexResult { get; set; }

        public Baidu()
        {
            RegexResult = Resources.StaticRegex;
        }
        
        /// <summary>
        /// Returns every ranking UrlHelper finds for the keywords and url. The page is decoded as
        /// gb2312 and results are matched with BaiduRegex.
        /// </summary>
        public List<KeysView> GetAllRanking(string keywords, string url)
        {
            UrlHelper baidu = new UrlHelper();
            return baidu.GetRankings(keywords, url, Resources.BaiduRegex, this.RegexResult, "gb2312");
        }

        public KeysView GetFirstRank(string keywords, string url, bool isRoot = true)
        {
            KeysView keyView = null;

            // Calls UrlHelper with the extra true flag and isRoot, then keeps only the first
            // entry. The result is null when the list is empty.
            List<KeysView> views = new UrlHelper().GetRankings(keywords, url, Resources.BaiduRegex, this.RegexResult, "gb2312", true, isRoot);
            if (views.Count > 0)
            {
                keyView = views[0];
            }
            return keyView;
        }

        /// <summary>
        /// Reduces GetFirstRank to a number, where 0 means no ranking was found. isRoot keeps its
        /// default of true.
        /// </summary>
        public int GetRank(string keyword, string url)
        {
            int rank = 0;

            KeysView view = GetFirstRank(keyword, url);
            if (view != null)
            {
                rank = view.CurrentRanking;
            }
            return rank;
        }

        /// <summary>
        /// 获取搜索页的搜索结果数量
        /// </summary>
        /// <param name="html"></param>
        /// <returns></returns>
        public int GetResultNum(string html)
        {
            // Delegates to UrlHelper with RegexResult, so replacing that property changes what
            // this returns.
            return UrlHelper.GetResultNum(html, RegexResult);
        }

        /// <summary>
        /// 获取网址的搜索权重
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public int GetPageRank(string url)
        {
            // -1 is returned when the API call or reading Br throws, including a null reply, so a
            // failure differs from a real weight of 0.
            int pr = -1;
            try
            {
                BaiduBrModel ret = new HttpApiManager().HttpApiRequest<BaiduBrModel>(Resources.HttpApiBaiduPr, url, true);
                pr = ret.Br;
            }
            catch (Exception ex)
            {
                Logs.Error(ex);
            }
            return pr;
        }

        public int GetPageRank(string url, int pr)
        {
            if (!url.ToLower().Contains("www."))
            {
                url = "www."+url;
            }
            int sogouPr = new BLL.Sogou().GetPageRank(url);
            return EstimatePageRank(url, pr, sogouPr);
        }

        int EstimatePageRank(string url, int pr, int sogouPr)
        {
            // Math.Round rounds halves to the even number. For example, 3 and 4 average 3.5 and
            // give 4, while 2 and 3 average 2.5 and give 2. Results above 10 are capped at 10.
            double avg = (pr + sogouPr) / 2.0;
            int estimate = (int)Math.Round(avg);
            if (estimate > 10)
            {
                estimate = 10;
            }
            // A site whose root has no indexed pages scores 0 whatever the average. This costs one
            // more include request.
            if (GetIncludeNum(RequestPlus.GetRootUrl(url)) == 0)
            {
                estimate = 0;
            }
            return estimate;
        }
        /// <summary>
        /// 获取网址的收录数
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public int GetIncludeNum(string url)
        {
            // Fills the include template with a randomly chosen host and the address, then reads
            // the count through GetCountFromApi.
            url = string.Format(Resources.BaiduIncludeApi, GetBaiduUrl(), url);
            return GetCountFromApi(url);
        }

        /// <summary>
        /// 获取网址的快照时间
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public DateTime GetSiteShotTime(string url)
        {
            url = string.Format(Resources.PageShotApi, GetBaiduUrl(), url);
            HttpClient client = new HttpClient(url);
            // GetPageShotTimeNew makes a second request for the snapshot page, so one call here
            // costs two fetches. MinValue means no date was found.
            return GetPageShotTimeNew(client.GetString());
        }

        /// <summary>
        /// 获取有效的快照数
        /// </summary>
        /// <param name="html"></param>
        /// <param name="validateUrl">验证综合内容摘要是否含有此url，如果没含有，则认为是广告</param>
        /// <returns></returns>
        public DateTime GetPageShotTime(string html, string validateUrl = "")
        {
            // MinValue is the "no date" result. It is also returned when validateUrl is given but
            // absent from the result text, which treats that entry as an advertisement.
            DateTime date = DateTime.MinValue;
            HtmlDocument document = new HtmlDocument();
            document.LoadHtml(html);

            // Tries the normal result node first and falls back to the alternative result node for
            // the other page layout.
            HtmlNode node = document.DocumentNode.SelectSingleNode(Resources.BaiduNormalNode);
            if (node == null)
            {
                node = document.DocumentNode.SelectSingleNode(Resources.BaiduResultNode);
            }
            if (node != null)
            {
                string text = node.InnerText;
                validateUrl = validateUrl.Replace("http://", "");
                if (validateUrl != "")
                {
                    if (!text.Contains(validateUrl))
                    {
                        return DateTime.MinValue;
                    }
                }
                string str = StringPlus.RegularInput(Resources.RegScreenShotDate, text);
                // Text containing the BaiduToday marker is taken as the current time. Anything
                // else is parsed only if PageValidate accepts it as a date.
                if (str.Contains(Resources.BaiduToday))
                {
                    str = DateTime.Now.ToString();
                }
                if (PageValidate.IsDateTime(str))
                {
                    date = DateTime.Parse(str);
                }
            }
            return date;
        }

        public  DateTime GetPageShotTimeNew(string html)
        {
            DateTime date = DateTime.MinValue;
            // Null or empty html returns MinValue before any parsing or second request.
            if (string.IsNullOrEmpty(html)) return date;
            HtmlDocument document = new HtmlDocument();
            document.LoadHtml(html);
            // Only the first result block is used. Its mu attribute supplies the address of a page
            // whose snapshot-time span holds the date; a block without mu leaves MinValue.
            HtmlNode node = document.DocumentNode.SelectSingleNode("//div[@class='result c-container ']");
            if (node != null && node.Attributes["mu"] != null)
            {
                string href = node.Attributes["mu"].Value;
                HttpClient client = new HttpClient(href);
                string s = client.GetString();
                if (!string.IsNullOrEmpty(s))
                {
                    document.LoadHtml(s);
                    HtmlNode rnode = document.DocumentNode.SelectSingleNode("//span[@class='webpage-snapshot-time']");
                    if (rnode != null)
                    {
                        try
                        {
                            // Takes the first date of the form four-digit year, then month and day
                            // of one or two digits, each followed by its Chinese unit character. A
                            // missing or unparsable match leaves MinValue.
                            date = DateTime.Parse(StringHelper.getMatchValue(rnode.InnerText, @"\d{4}年\d{1,2}月\d{1,2}日", RegexOptions.IgnoreCase).Trim());
                        }
                        catch (Exception ex)
                        {
                            return date;
                        }
                    }
                }
            }
            return date;
        }

        /// <summary>
        /// 获取关联网址(如：搜索“新浪网 site:www.sina.com”，第一条是外部链接，不是关联网址)
        /// </summary>
        /// <param name="resultNode"></param>
        /// <returns></returns>
        public static Uri GetRelateUrl(HtmlNode resultNode)
        {
            Uri uri = null;
            HtmlNode urlNode = resultNode.SelectSingleNode(resultNode.XPath + "//div[@class='c-abstract']");
            if ((urlNode != null) && StringPlus.IsNotNull(urlNode.InnerText))
            {
                string href = StringHelper.HtmlDecode(urlNode.InnerText);
                string[] hrefs = href.Split(new string[] { "..." }, StringSplitOptions.RemoveEmptyEntries);
                if (hrefs.Length > 0)
                {
                    string clear = hrefs[0];

                    if (RequestPlus.IsUrl(clear))
                    {
                        if (!clear.Contains("http://"))
                        {
                            clear = "http://" + clear;
                        }
                        uri = new Uri(clear);
                    }
                }
            }
            return uri;
        }

        public static string GetRelateUrlDomain(System.Uri uri)
        {
            if (uri == null)
            {
                return string.Empty;
            }

            return uri.Host;
        }

        /// <summary>
        /// 获取网站的外链数
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public int GetRefLinks(string url)
        {
            // Same flow as GetIncludeNum, but with the reference-link template.
            url = string.Format(Resources.BaiduRefLinkApi, GetBaiduUrl(), url);
            return GetCountFromApi(url);
        }

        int GetCountFromApi(string url)
        {
            // Shared by the include and backlink counts. The formatted address goes to
            // UrlHelper.GetIncludeNum together with RegexResult.
            return UrlHelper.GetIncludeNum(url, RegexResult);
        }

        /// <summary>
        /// 判断关键词是否推广
        /// </summary>
        /// <param name="keyword"></param>
        /// <returns></returns>
        public bool IsTuiguang(string keyword)
        {
            bool isTuiGuang = false;
            // Encodes the keyword with Encoding.Default, the system ANSI code page rather than
            // UTF-8. It then uses the same template as GetSiteShotTime.
            string encKeyWord = HttpUtility.UrlEncode(keyword, Encoding.Default);
            string url = string.Format(Resources.PageShotApi, GetBaiduUrl(), encKeyWord);
            HttpClient client = new HttpClient(url);
            // Follows up to five redirects and sends a fixed user-agent string.
            client.MaximumAutomaticRedirections = 5;
            client.AllowAutoRedirect = true;
            client.UserAgent = "sogou pagerank checker";
            try
            {
                string text = client.GetString();
                HtmlDocument document = new HtmlDocument();
                document.LoadHtml(text);
                // Any tip icon inside a p element of class g marks the keyword as promoted. Fetch
                // or parse errors are logged and leave false.
                HtmlNodeCollection nodeList = document.DocumentNode.SelectNodes("//p[@class='g']/span[@class='c-tips-icon']");
                if ((nodeList != null) && (nodeList.Count > 0))
                {
                    isTuiGuang = true;
                }
            }
            catch (Exception ex)
            {
                Logs.Error(ex);
            }
            return isTuiGuang;
        }

        /// <summary>
        /// 获取网址的直接链接
        /// </summary>
        /// <param name="sLink"></param>
        /// <returns></returns>
        public string GetRedirectLink(string sLink)
        {
            // Follows redirects with a TimeOut of 20000 and returns the final response address. If
            // none is recorded, it repeats the request without redirects and returns the Location
            // header, which may be null. Any exception returns sLink unchanged.
            try
            {
                HttpClient client = new HttpClient(sLink);
                client.AllowAutoRedirect = true;
                client.TimeOut = 20000;
                client.GetString();
                if (client.ResponseUri != null)
                {
                    return client.ResponseUri.ToString();
                }
                client.AllowAutoRedirect = false;
                return client.GetResponse().Headers["Location"];
            }
            catch (Exception ex)
            {
                Logs.Error("获取网址的直接链接出错：" + sLink, ex);
                return sLink;
            }
        }

        /// <summary>
        /// 从百度的搜索页内容分解出该网址的排名
        /// </summary>
        /// <param name="html"></param>
        /// <param name="domain"></param>
        /// <returns></returns>
        public int GetRankByHtml(string html, string domain)
        {
            // Scans result blocks in page order and returns the id of the first block whose
            // abstract contains domain; 0 means no match. A block with a missing or non-numeric id
            // is logged and reported, and the scan continues.
            int rank = 0;
            if (!string.IsNullOrEmpty(html))
            {
                HtmlDocument document = new HtmlDocument();
                document.LoadHtml(html);
                HtmlNodeCollection nodeList = document.DocumentNode.SelectNodes("//div[@class='result c-container ']");
                if (nodeList != null)
                {
                    foreach (HtmlNode node in nodeList)
                    {
                        try
                        {
                            HtmlNode rnode = node.SelectSingleNode(node.XPath + "//div[@class='c-abstract']");
                            if ((rnode != null) && rnode.InnerText.Contains(domain))
                            {
                                rank = int.Parse(node.Attributes["id"].Value);
                                break;
                            }
                        }
                        catch (Exception ex)
                        {
                            Logs.Error("提交搜索结果出错", ex);
                            BLL.Client.OprBugs.Error("提交搜索结果出错", ex, BugProduct.类库, "");
                        }
                    }
                }
            }
            return rank;
        }

        /// <summary>
        /// Returns the raw search page for key at result offset pn. A failed fetch gives an empty
        /// string, which GetRankByHtml turns into rank 0.
        /// </summary>
        public string GetBaiduHtmlSource(string key, int pn = 0)
        {
            string url = string.Format(Resources.BaiduKeyValidate, GetBaiduUrl(), HttpUtility.UrlEncode(key), pn);
            HttpClient client = new HttpClient(url);
            string html = string.Empty;
            try
            {
                html = client.GetString();
            }
            catch (Exception ex)
            {
                Logs.Error(ex);
            }
            return html;
        }

        /// <summary>
        /// Same fetch as GetBaiduHtmlSource and same scan as GetRankByHtml, but keeps the matching
        /// block's id and inner HTML.
        /// </summary>
        public List<BaiduPage> GetResultListByDomain(string domain, string key, int pn)
        {
            string url = string.Format(Resources.BaiduKeyValidate, GetBaiduUrl(), HttpUtility.UrlEncode(key), pn);
            HttpClient client = new HttpClient(url);
            string html = string.Empty;
            try
            {
                html = client.GetString();
            }
            catch (Exception ex)
            {
                Logs.Error(ex);
            }
            List<BaiduPage> pages = new List<BaiduPage>();

            if (!string.IsNullOrEmpty(html))
            {
                HtmlDocument document = new HtmlDocument();
                document.LoadHtml(html);
                HtmlNodeCollection nodeList = document.DocumentNode.SelectNodes("//div[@class='result c-container ']");
                if (nodeList != null)
                {
                    foreach (HtmlNode node in nodeList)
                    {
                        try
                        {
                            HtmlNode rnode = node.SelectSingleNode(node.XPath + "//div[@class='c-abstract']");
                            if ((rnode != null) && rnode.InnerText.Contains(domain))
                            {
                                BaiduPage page = new BaiduPage()
                                {
                                    Id = int.Parse(node.Attributes["id"].Value),
                                    Content = node.InnerHtml
                                };
                                pages.Add(page);
                                // The loop stops at the first match, so the list holds at most one
                                // page.
                                break;
                            }
                        }
                        catch (Exception ex)
                        {
                            Logs.Error("获取指定域名的搜索结果出错", ex);
                            BLL.Client.OprBugs.Error("获取指定域名的搜索结果出错", ex, BugProduct.类库, "");
                        }
                    }
                }
            }
            return pages;
        }

        /// <summary>
        /// 获取这个网址范围的搜索ip
        /// </summary>
        /// <param name="rooturl"></param>
        /// <returns></returns>
        public  string GetBaiduIp(string rooturl)
        {
            // A null root is rejected before any request. A failing request returns null instead
            // of throwing.
            if (rooturl == null)
            {
                throw new ArgumentNullException("url");
            }
            try
            {
                string url = string.Format(Resources.BaiduIPTemplate, rooturl);
                HttpClient client = new HttpClient(url);
                return client.GetString();
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static string GetBaiduUrl(bool multiNode = true)
        {
            // Falls back to the BaiduSearchAddress resource when multiNode is false or the
            // StaticConfig XML cannot be read. An empty BaiduApiList also ends at the fallback:
            // the indexer then yields null, reading it throws, and the catch restores the default.
            string url = Resources.BaiduSearchAddress;
            try
            {
                if (multiNode)
                {
                    XmlDocument document = new XmlDocument();
                    document.LoadXml(BLL.Client.Properties.Resources.StaticConfig);
                    XmlNodeList nodeList = document.SelectNodes("//BaiduApiList/add");
                    if (nodeList != null)
                    {
                        // Picks one BaiduApiList entry at random to spread requests over the
                        // hosts. Each call creates a new clock-seeded Random, so calls very close
                        // together can pick the same host.
                        int index = new Random().Next(0, nodeList.Count);
                        url = nodeList[index].InnerText;
                    }
                }
            }
            catch (Exception)
            {
                url = Resources.BaiduSearchAddress;
            }
            return url;
        }

        /// <summary>
        /// 获取一个词库的关键词热度
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static int GetKeyHot(string key)
        {
            // Posts key as the tag field to the keyword-popularity page with the same page as
            // referer. Rows of the result table are ul elements with li cells. No matching row, or
            // any error, returns 0.
            int hot = 0;
            try
            {
                HttpClient client = new HttpClient("http://wcct.baidu.com/search/index");
                client.Context.Referer = "http://wcct.baidu.com/search/index";
                client.PostingData.Add("objectType", "");
                client.PostingData.Add("columnId", "");
                client.PostingData.Add("tag", key);
                client.TimeOut = 30000;
                string html = client.GetString();
                HtmlDocument document = new HtmlDocument();
                document.LoadHtml(html);
                HtmlNodeCollection nodeList = document.DocumentNode.SelectNodes("//div[@class='table_main']/ul");
                if (nodeList != null)
                {
                    foreach (HtmlNode node in nodeList)
                    {
                        HtmlNodeCollection rnodeList = node.SelectNodes(node.XPath + "/li");
                        // A row matches when it has more than two cells and its trimmed,
                        // lower-cased first cell equals the lower-cased key. For example, key
                        // "SEO" matches a cell " seo ". The second cell holds the popularity.
                        if ((rnodeList.Count > 2) && (rnodeList[0].InnerText.ToLower().Trim() == key.ToLower()))
                        {
                            hot = IntPlus.Parse(rnodeList[1].InnerText);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logs.Error("获取百度关键词的热度出错", ex);
            }
            return hot;
        }

        /// <summary>
        /// 下载Br反链
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public string DownBr(string url)
        {
            // Collects result links for the Br template through SiteHelper and inspects only the
            // first one. With no links the result stays -1.
            string br = string.Format(Resources.BaiduBrLinkApi, GetBaiduUrl(), url);
            List<ShotInfo> shots = new SiteHelper().GetLinks(new Uri(br), false);
            int isBr = -1;
            if (shots.Count > 0)
            {
                string linkUrl = string.Empty;
                if (shots[0].ResultUrl != null)
                {
                    linkUrl = shots[0].ResultUrl.Replace("http://", "").Replace("/..", "...");
                }
                else
                {
                    linkUrl = new BLL.Baidu().GetRedirectLink(shots[0].RedirectUrl);
                    if (linkUrl != null)
                    {
                        linkUrl = linkUrl.Replace("https://", "").Replace("/..", "...");
                    }
                }
                linkUrl = StringHelper.Replace(linkUrl, @"(.*:http://)|(/$)|(^http://)", "").Trim();
                if (RequestPlus.GetRootUrl(url) == url)
                {
                    linkUrl = linkUrl.Replace("www.", "");
                }
                // Two or more pieces after splitting on url mean url sits inside the link, giving
                // 1. For example, "a.com/x" split on "a.com" gives one piece "/x", which is not
                // "error", so it also gives 1; a link equal to url leaves no piece and gives 1.
                // Only the single piece "error" gives 0.
                string[] urls = linkUrl.Split(new string[] { url }, StringSplitOptions.RemoveEmptyEntries);
                if (urls.Length >= 2)
                {
                    isBr = 1;
                }
                else
                {
                    isBr = urls.Length > 0 && urls[0].Equals("error") ? 0 : 1;
                }
            }
            // The flag is serialised, so callers receive the text -1, 0 or 1.
            return JsonConvert.SerializeObject(isBr);
        }
    }
}

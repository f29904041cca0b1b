/*
 * Looks up where a site ranks in Baidu results for a keyword by fetching result pages and parsing
 * them with HtmlAgilityPack. GetRank fetches the search home page to get a session cookie, then
 * requests the first result page and reads related searches, the ad count and the total result
 * count from it. If the target is not on that page, it follows each page's next-page link, up to a
 * number of extra pages set by pageSize. Every page goes through DoEveryPage, which adds
 * non-matching entries to one shared list and returns the matching entry. BaiduResult and
 * BaiduNode carry the findings back to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;
using HtmlAgilityPack;
using System.Web;


namespace BLL
{
    /// <summary>
    /// 百度排名
    /// </summary>
    public class NewBaidu
    {
        /// <summary>
        /// <param name="key">关键词</param>
        /// <param name="url">网址</param>
        /// <param name="title">标题</param>
        /// <param name="multiNode">是否启用多节点(默认为false)</param>
        /// <param name="pageSize">每页条数(默认为50条)</param>
        /// <param name="all">取全部数据(默认为false)</param>
        /// <summary>
        /// 获取排名
        /// </summary>
        /// <returns></returns>
        public BaiduResult GetRank(string key, string url, string title, bool multiNode = false, int pageSize = 50, bool all = false, bool accurate = false)
        {
            // Both lists start empty, so a caller gets empty lists rather than null even when the
            // cookie check below fails and nothing is searched.
            BaiduResult result = new BaiduResult();
            result.ItemList = new List<BaiduNode>();
            result.Relevant = new List<string>();
            string baiduUrl = multiNode ? Baidu.GetBaiduUrl(true) : "http://www.baidu.com/";
            Common.HttpItem item = new Common.HttpItem();
            item.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/45.0.2454.101 Safari/537.36";
            item.Url = baiduUrl;
            item.Referer = "https://www.baidu.com/";
            Common.HttpHelper helper = new Common.HttpHelper();
            // This first request only fetches the home page for its Set-Cookie header. Without
            // H_PS_PSSID in that cookie no search is made, and the result keeps zero counts and a
            // null Current.
            Common.HttpResult response = helper.GetHtml(item, false);
            if (response.Cookie != null && response.Cookie.Contains("H_PS_PSSID"))
            {
                // Takes the first run of two or more letter-digit or digit-letter pairs found in
                // the cookie text.
                string cookie = Common.StringHelper.getMatchValue(response.Cookie, "([0-9][a-z]|[a-z][0-9]){2,}", RegexOptions.IgnoreCase);
                // Builds a session value from the first six and last five characters of that run
                // plus a random integer below 99999, then pads it with "0" to at least 16
                // characters. For example, 6 + 5 + "123" is 14 characters, so two zeros are added.
                string cookieValue = cookie.Substring(0, 6) + cookie.Substring(cookie.Length - 5, 5) + (int)(new Random().NextDouble() * 99999);
                while (cookieValue.Length < 16)
                {
                    cookieValue += "0";
                }
                item.Url = string.Format(baiduUrl + "s?wd={0}&ssl_sample=dp&ie=utf-8&tn=sitehao123", Common.StringHelper.UrlEncode(key, Encoding.UTF8), cookieValue);
                int extraPages = 0;
                // Sets how many extra pages may be read after the first one. With 10 per page that
                // is 10 more (110 results), with 20 it is 4 more (100), with 50 it is 1 more
                // (100), and any other size gets 1 more page.
                switch (pageSize)
                {
                    case 10:
                        extraPages = 10;
                        break;
                    case 20:
                        extraPages = 4;
                        break;
                    case 50:
                        extraPages = 1;
                        break;
                    default:
                        extraPages = 1;
                        break;
                }
                item.Url += "&rn=" + pageSize;
                response = helper.GetHtml(item, false);
                // Related searches, the ad count and the total result count come only from the
                // first page; the later pages only feed ranking and the item list.
                result.Relevant = GetRelevants(response.Html);//相关搜索关键词
                result.E = GetENodeCount(response.Html);
                string nextUrl = GetNextUrl(response.Html);
                result.Current = DoEveryPage(result.ItemList, response.Html, url, title, all, accurate);
                // The number after the "results found" phrase has its thousands commas removed
                // before Common.IntPlus.Parse turns it into the total count.
                result.Nums = Common.IntPlus.Parse(Common.StringHelper.getMatchValue(response.Html, @"(?<=找到相关结果数?约?)[\d,]+(?=个)", RegexOptions.IgnoreCase).Replace(",", ""));
                // Paging only starts when the first page had no match. With all set, DoEveryPage
                // never returns a match, so every allowed page is read.
                if (result.Current == null)
                {
                    for (int i = 0; i < extraPages; i++)
                    {
                        // Once a page has no next link, nextUrl stays null and the remaining loop
                        // passes do nothing.
                        if (nextUrl != null)
                        {
                            // The next-page link's query string is put after "s?", and the session
                            // value built above is sent as rsv_sid.
                            item.Url = string.Format(baiduUrl + "s?{0}&ie=utf-8&tn=sitehao123&rtt=1&bsst=1&cl=3&f=8&tn=sitehao123&bsst=1&rsv_stl=ti_ink_val&rsv_sug3=3&rsv_sug1=3&rsv_sug7=100&bs=sitehao123&rsv_bp=0&rsv_sid={1}", nextUrl.Substring(nextUrl.IndexOf('?') + 1), cookieValue);
                            // The referer points at the page the next link came from.
                            item.Referer = baiduUrl + nextUrl;
                            response = helper.GetHtml(item, false);
                            nextUrl = GetNextUrl(response.Html);
                            result.Current = DoEveryPage(result.ItemList, response.Html, url, title, all, accurate);
                            if (result.Current != null)
                                break;
                        }
                    }
                }
                // Counted over every non-matching entry collected on all pages read, not only the
                // first page.
                result.Competitor = GetCompetitorCount(result.ItemList);
            }
            return result;
        }

        /// <summary>
        /// 获取同行数
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        int GetCompetitorCount(List<BaiduNode> list)
        {
            // A null or empty list gives 0. An entry counts only when its Url is exactly the home
            // page: http://, the root from Common.RequestPlus.GetRootUrl, and a slash.
            int result = 0;
            if (list != null)
            {
                foreach (BaiduNode item in list)
                {
                    if ("http://" + Common.RequestPlus.GetRootUrl(item.Url) + "/" == item.Url)
                    {
                        result++;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Parses one result page. Non-matching entries are added to nodes, and the first entry
        /// that matches the target is returned without being added. Entries after the match on that
        /// page are not read. Returns null when nothing matches, and always null when all is set.
        /// </summary>
        BaiduNode DoEveryPage(List<BaiduNode> nodes, string html, string baseUrl, string title, bool all = false, bool accurate = false)
        {
            BaiduNode node = null;
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(html);
            // Matches tables whose class list holds the whole token "result" or "result-op";
            // padding the class with spaces keeps names that only contain those words from
            // matching.
            HtmlNodeCollection results = doc.DocumentNode.SelectNodes("//table[contains(concat(' ',@class,' '),' result ') or contains(concat(' ',@class,' '),' result-op ')]");
            if (results != null && results.Count > 0)
            {
                foreach (HtmlNode item in results)
                {
                    try
                    {
                        BaiduNode entry = new BaiduNode();
                        // The rank comes from the table's id attribute, with 0 when the id is
                        // missing or not a number.
                        entry.Rank = item.GetAttributeValue("id", 0);
                        // Prefixing the item's own XPath keeps the "//" search inside this result;
                        // a bare "//" would search the whole document and return the first page
                        // entry every time.
                        var aNode = item.SelectSingleNode(item.XPath + "//h3//a");
                        if (aNode != null)
                        {
                            entry.BaiduUrl = aNode.GetAttributeValue("href", "");
                        }
                        HtmlNode titleNode = item.SelectSingleNode(item.XPath + "//h3//a");
                        if (titleNode != null)
                        {
                            entry.Title = titleNode.InnerText;
                        }
                        HtmlNode abstractNode = item.SelectSingleNode(item.XPath + "//div[@class='c-abstract']");
                        if (abstractNode != null)
                        {
                            entry.Abstract = abstractNode.InnerText;
                        }
                        // The snapshot link is read from an href on a span inside the heading and
                        // stays null when there is none.
                        HtmlNode snapshotNode = item.SelectSingleNode(item.XPath + "//h3//span");
                        if (snapshotNode != null && snapshotNode.Attributes["href"] != null)
                        {
                            entry.Cache = snapshotNode.Attributes["href"].Value;
                        }
                        HtmlNode source = item.SelectSingleNode(item.XPath + "//div[contains(concat(' ',@class,' '),' f13 ')]");
                        string source_value = string.Empty;
                        if (source != null)
                        {
                            source_value = source.InnerText;
                        }
                        // Entries whose source line is missing or shorter than three characters
                        // are skipped entirely: they are neither ranked nor added to nodes.
                        if (source_value.Length < 3)
                            continue;
                        // A source line with "..." is shortened display text, so the real address
                        // is taken from the Location header of the entry's Baidu link, requested
                        // without following redirects. A missing header gives an empty Url.
                        if (source_value.Contains("..."))
                        {
                            Common.HttpItem redirectItem = new Common.HttpItem();
                            redirectItem.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/45.0.2454.101 Safari/537.36";
                            redirectItem.Url = entry.BaiduUrl;
                            redirectItem.Allowautoredirect = false;
                            Common.HttpHelper redirectHelper = new Common.HttpHelper();
                            Common.HttpResult redirectResult = redirectHelper.GetHtml(redirectItem, false);
                            source_value = redirectResult.Header["Location"];
                            entry.Url = source_value == null ? "" : source_value.Trim();
                        }
                        else
                        {
                            if (source_value.Contains("/"))
                            {
                                string[] words = source_value.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                if (words.Length > 0)
                                    source_value = words[0];
                            }
                            entry.Url = "http://" + System.Web.HttpUtility.HtmlDecode(source_value).Trim();
                        }

                        // In accurate mode an exact Url match is taken at once, before the all and
                        // root checks.
                        if (accurate && entry.Url == baseUrl)
                        {
                            node = entry;
                            break;
                        }
                        // With all set, only entries on the same root site as baseUrl are kept,
                        // and no entry is ever returned as the match.
                        if (all)
                        {
                            if (Common.RequestPlus.GetRootUrl(entry.Url) == Common.RequestPlus.GetRootUrl(baseUrl))
                            {
                                nodes.Add(entry);
                            }
                            continue;
                        }
                        // A match needs the Url to contain baseUrl and to share its root. If a
                        // title is given, the entry title must also contain it; otherwise the
                        // entry falls through and is listed as a competitor.
                        if (entry.Url.Contains(baseUrl) && Common.RequestPlus.GetRootUrl(entry.Url) == Common.RequestPlus.GetRootUrl(baseUrl))
                        {
                            if (string.IsNullOrEmpty(title))
                            {
                                node = entry;
                                break;
                            }
                            if (entry.Title.Contains(title))
                            {
                                node = entry;
                                break;
                            }
                        }
                        nodes.Add(entry);
                    }
                    catch (Exception ex)
                    {
                        // Any failure while reading or resolving an entry is logged and rethrown,
                        // so the whole GetRank call fails instead of skipping that entry.
                        Common.Logs.Error("百度排名解析异常", ex);
                        throw;
                    }
                }
            }
            return node;
        }

        string GetNextUrl(string html)
        {
            // Null means no next link was found, which stops further paging in GetRank.
            string result = null;

            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(html);
            // The pager marks the current page number with strong, so the first link after it
            // points to the next page.
            HtmlNode next = doc.DocumentNode.SelectSingleNode("//div[@id='page']//strong//following-sibling::a");
            if (next != null)
            {
                result = next.GetAttributeValue("href", "");
            }
            return result;

        }

        List<string> GetRelevants(string html)
        {
            // An empty list is returned when no matching links are found. The texts are raw
            // InnerText and are not HTML-decoded.
            List<string> result = new List<string>();
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(html);
            HtmlNodeCollection links = doc.DocumentNode.SelectNodes("//div[@aria-hidden='true']//a");
            if (links != null)
            {
                foreach (HtmlNode item in links)
                {
                    result.Add(item.InnerText);
                }
            }
            return result;
        }

        int GetENodeCount(string html)
        {
            // Adds up the elements that carry a non-empty data-tuiguang, acs_dt or data-result
            // attribute. In XPath a missing attribute makes != '' false, so only elements that
            // have the attribute are counted. An element with two of these attributes adds two.
            int result = 0;
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(html);
            HtmlNodeCollection tuiguangNodes = doc.DocumentNode.SelectNodes("//*[@data-tuiguang!='']/.");
            HtmlNodeCollection acsNodes = doc.DocumentNode.SelectNodes("//*[@acs_dt!='']/.");
            HtmlNodeCollection resultNodes = doc.DocumentNode.SelectNodes("//*[@data-result!='']/.");
            if (tuiguangNodes != null)
            {
                result += tuiguangNodes.Count;
            }
            if (acsNodes != null)
            {
                result += acsNodes.Count;
            }
            if (resultNodes != null)
            {
                result += resultNodes.Count;
            }
            return result;
        }
    }

    /// <summary>
    /// Holds the outcome of one GetRank call. Current is null when the target was not found. E and
    /// Nums come from the first page only, and Competitor is counted from ItemList.
    /// </summary>
    public class BaiduResult
    {
        private List<BaiduNode> _item_list;
        /// <summary>
        /// 排名内容列表
        /// </summary>
        public List<BaiduNode> ItemList
        {
            get { return _item_list; }
            set { _item_list = value; }
        }
        private List<string> _relevant;
        /// <summary>
        /// 相关搜索词列表
        /// </summary>
        public List<string> Relevant
        {
            get { return _relevant; }
            set { _relevant = value; }
        }
        private BaiduNode _current;
        /// <summary>
        /// 搜索到的目标网页信息
        /// </summary>
        public BaiduNode Current
        {
            get { return _current; }
            set { _current = value; }
        }
        private int _e;
        /// <summary>
        /// 广告数
        /// </summary>
        public int E
        {
            get { return _e; }
            set { _e = value; }
        }
        private int _competitor;
        /// <summary>
        /// 竞争数
        /// </summary>
        public int Competitor
        {
            get { return _competitor; }
            set { _competitor = value; }
        }
        private int _nums;
        /// <summary>
        /// 收录数
        /// </summary>
        public int Nums
        {
            get { return _nums; }
            set { _nums = value; }
        }
    }

    /// <summary>
    /// Holds one parsed search result. Rank comes from the result table's id, Url is the resolved
    /// destination address, BaiduUrl is the href of the heading link, and Cache is the snapshot
    /// link when one is present.
    /// </summary>
    public class BaiduNode
    {
        private int _rank;
        /// <summary>
        /// 排名
        /// </summary>
        public int Rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        private string _title;
        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }
        private string _cache;
        /// <summary>
        /// 百度快照地址
        /// </summary>
        public string Cache
        {
            get { return _cache; }
            set { _cache = value; }
        }
        private string _abstract;
        /// <summary>
        /// 摘要
        /// </summary>
        public string Abstract
        {
            get { return _abstract; }
            set { _abstract = value; }
        }
        private string _url;
        /// <summary>
        /// 网址
        /// </summary>
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }
        private string _baiduUrl;
        /// <summary>
        /// 百度真实链接
        /// </summary>
        public string BaiduUrl
        {
            get { return _baiduUrl; }
            set { _baiduUrl = value; }
        }

    }
}

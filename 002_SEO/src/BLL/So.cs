/*
 * Queries one search engine for a site: GetIncludeNum and GetRefLinks build a site or link search
 * URL and pass it to GetResults, which has UrlHelper count results inside the results container.
 * GetRankInfo pages through up to ten result pages for a keyword. On each page it reads the
 * next-page link first, then turns each result link's redirect target into a plain URL and checks
 * it against the domain. It stops at the first match. One HttpClient with KeepContext is reused
 * across all pages, and the returned LinkUrl is read from it.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using Common;
using Model;
using HtmlAgilityPack;

namespace BLL
{
    public partial class So : ISearchEnginer
    {
        /// <summary>The result links of a 360 page.</summary>
        internal const string ResultLinks = "//div[@class=\"res-list\"]//h3[@class=\"res-title \"]//a";
        /// <summary>The host of a result link's redirect target (the decoded link's url= value, past any scheme).</summary>
        internal const string RedirectTarget = @"rdr\?url=(?:https?://)?(?<catagories>[^(&|$)]*?)/";

        /// <summary>
        /// 获得360搜索结果数量
        /// </summary>
        /// <param name="html"></param>
        /// <returns></returns>
        public int GetResultNum(string html)
        {
            // The opening tag of the results container is the marker UrlHelper uses to find the
            // count in the raw HTML.
            return UrlHelper.GetResultNum(html, "div id=\"container\"");
        }



        public int GetIncludeNum(string url)
        {
            // The site URL is appended without encoding.
            string schurl = "http://www.so.com/s?q=" + url;
            return GetResults(schurl);
        }
        /// <summary>
        /// GetIncludeNum and GetRefLinks both feed this method a full search URL, so all result
        /// counts share one container marker.
        /// </summary>
        public int GetResults(string schurl)
        {
            return UrlHelper.GetIncludeNum(schurl, "div id=\"container\"");
        }
        public int GetRefLinks(string url)
        {
            // link%3A is the URL-encoded "link:" operator, so the count is of pages the engine
            // reports as linking to the site.
            string schurl = "http://www.so.com/s?q=link%3A" + url + "&lk=1";
            return GetResults(schurl);
        }

        /// <summary>
        /// keyType, pageTitle and pn are not read here. A miss after all pages gives an empty
        /// KeywordRankInfo, and an exception is rethrown to the caller.
        /// </summary>
        public Model.Client.KeywordRankInfo GetRankInfo(string keyword, string domain, Common.KeywordType keyType = Common.KeywordType.普通关键词, string pageTitle = "", int pn = 0)
        {
            Model.Client.KeywordRankInfo result = null;
            try
            {
                string url = "http://www.so.com/s?q=" + Common.StringHelper.UrlEncode(keyword, Encoding.UTF8);
                Common.HttpClient request = new Common.HttpClient();
                request.KeepContext = true;//为了获取跳转链接

                HtmlDocument doc = new HtmlDocument();
                // i runs from 1 to 10, so at most ten result pages are requested, and i also
                // drives the rank offset below.
                for (int i = 1; i < 11; i++)
                {
                    // The bare host is the value set below when a page has no next link, so the
                    // loop ends without sending another request.
                    if (url == "http://www.so.com")
                        break;

                    request.Url = url;
                    string html = request.GetString(Encoding.UTF8);
                    doc.LoadHtml(html);

                    // The next-page href is read before the results are parsed so that the next
                    // pass knows where to go. It is relative, which is why the host is put in
                    // front of it.
                    HtmlAgilityPack.HtmlNode nextNode = doc.DocumentNode.SelectSingleNode("//div[@class=\"pagination\"]//a[@id=\"snext\"]");
                    if (nextNode != null && nextNode.Attributes["href"] != null)
                        url = "http://www.so.com" + nextNode.Attributes["href"].Value;
                    else
                        url = "http://www.so.com";

                    // This count is taken again on every page, so the one stored is from the page
                    // where the match was found.
                    int includeNum = this.GetResultNum(html);
                    //匹配 <div class="res-list" data-mdurl=  标签获得搜索结果列表
                    HtmlAgilityPack.HtmlNodeCollection nodes = doc.DocumentNode.SelectNodes(ResultLinks);
                    if (nodes != null)
                    {
                        for (int j = 0; j < nodes.Count; j++)
                        {
                            HtmlNode n = nodes[j];
                            if (n != null && n.Attributes["href"] != null)
                            {
                                string linkUrl = n.GetAttributeValue("href", "");

                                linkUrl = Common.StringHelper.UrlDecode(linkUrl);
                                // The link is decoded first so that the url= parameter of the
                                // redirect link can be matched as plain text; its scheme, if any,
                                // is skipped, so the host is what is captured.
                                string targetHost = StringHelper.getMatchValue(linkUrl, RedirectTarget
                                    , RegexOptions.IgnoreCase);
                                string dryUrl = RequestPlus.GetDryUrl(targetHost);
                                // The host must be the domain or one of its subdomains, so a
                                // domain "a.com" matches "www.a.com" but not "ba.com" or "a.com.cn".
                                if (dryUrl == domain || dryUrl.EndsWith("." + domain))
                                {
                                    result = new Model.Client.KeywordRankInfo();
                                    // When the element two levels above the link has data-pageno,
                                    // that value is used as the rank directly.
                                    if (n.ParentNode.ParentNode.Attributes["data-pageno"] != null)
                                    {
                                        result.Rank = IntPlus.Parse(n.ParentNode.ParentNode.Attributes["data-pageno"].Value);
                                    }
                                    else
                                    {
                                        // Otherwise the rank is the position on the page plus ten
                                        // for each earlier page, so the third link on page 2 gives
                                        // 3 + 10 = 13.
                                        result.Rank = j + 1;
                                        if (i > 1)
                                            result.Rank += (i - 1) * 10;
                                    }
                                    result.Keyword = keyword;
                                    result.KeywordTitle = n.InnerText;
                                    result.RealLinkUrl = targetHost;
                                    // ResponseUri belongs to the shared client, so this is the
                                    // results page last requested, not the result link itself.
                                    result.LinkUrl = request.ResponseUri.ToString();
                                    result.IncludeNum = includeNum;
                                    // Only the first matching result is kept, and the check below
                                    // then ends the page loop.
                                    break;
                                }
                            }
                        }
                    }

                    if (result != null)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                result = new Model.Client.KeywordRankInfo();
                result.Rank = -1; //查询错误
                //当获取排名发生错误时在程序中处理
                throw;
            }

            // When nothing matched, callers get an object with default fields instead of null.
            if (result == null)
                result = new Model.Client.KeywordRankInfo();

            return result;
        }
    }
}

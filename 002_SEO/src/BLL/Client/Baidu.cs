/*
 * Finds where a customer's URL ranks in the engine's results for a keyword, and reads a site's
 * snapshot date. GetRankInfo builds a results-page URL from BLL.Baidu.GetBaiduUrl and fetches it
 * through HttpClient, retrying once on timeout. When the URL is absent it follows a low-accuracy
 * suggestion link, then hands the HTML to UrlHelper.GetRanking; if nothing ranks, it reads one
 * more page and merges the counts. GetRankInfoAtThreeOffsets repeats this at three offsets, while
 * GetBaiduLink resolves each result's redirect and compares the landing address with the target.
 * Rank -1 marks a blocked, timed-out or unusable fetch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Model.Client;
using Common;
using System.Net;
using System.Text.RegularExpressions;
using System.Web;
using Newtonsoft.Json;
using Model;
using HtmlAgilityPack;

namespace BLL.Client
{
    public class Baidu : ISearchEnginer
    {
        /// <param name="html">查询关键词后的HTML数据</param>
        /// <param name="url">客户需要查询的网址</param>
        /// <param name="pageTitle">页面标题</param>
        /// <returns></returns>
        public KeywordRankInfo GetRanking(string html, string url, Common.KeywordType keyType, string pageTitle)
        {
            // Parses HTML fetched elsewhere, using the same selectors and engine that GetRankInfo
            // passes to UrlHelper.GetRanking.
            return BLL.UrlHelper.GetRanking(html, url, "b.EC_baseicon", "div.result", Common.Engine.baidu, keyType, pageTitle);
        }

        /// <summary>
        /// Tries offsets 0, 50 and 100 and stops at the first positive rank. A rank of 0 or -1 does
        /// not stop the loop, so when nothing ranks, the third attempt's result is returned. Each
        /// attempt may also read one following page.
        /// </summary>
        public KeywordRankInfo GetRankInfoAtThreeOffsets(string keyword, string url)
        {
            KeywordRankInfo kri = null;
            for (int i = 0; i < 3; i++)
            {

                kri = GetRankInfo(keyword, url, pn: i * 50);
                if (kri != null && kri.Rank > 0)
                    break;
            }
            return kri;
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="keyword"></param>
        /// <param name="url"></param>
        /// <param name="pageTitle"></param>
        /// <param name="keyType"></param>
        /// <returns></returns>
        public KeywordRankInfo GetRankInfo(string keyword, string url, Common.KeywordType keyType = Common.KeywordType.普通关键词, string pageTitle = "", int pn = 0, bool multiNode = false)
        {
            // ToUpper makes the percent escapes upper-case but also upper-cases ASCII letters, so
            // "seo" is sent as "SEO".
            string searchKeyword = HttpUtility.UrlEncode(keyword, Encoding.UTF8).ToUpper();//转码
            string baiduUrl = BLL.Baidu.GetBaiduUrl(multiNode);//百度网址链接
            string searchTemplate = baiduUrl + "&dec=2&usernameIntroduced=yes&theme=3";
            string searchUrl = string.Format(searchTemplate, searchKeyword, pn);

            HttpClient httpClient = new HttpClient();
            httpClient.Url = searchUrl;
            httpClient.AllowAutoRedirect = true;
            httpClient.MaximumAutomaticRedirections = 3;
            httpClient.KeepContext = true;
            // Only single-node requests carry the extra fixed query parameter and the fixed
            // Referer.
            if (!multiNode)//单统计
            {
                httpClient.Url += "&_qrm5i=1729bafd2cf47d4936238f4f4ed500";
                httpClient.Context.Referer = "https://www.baidu.com/s?wd=示例&fenlei=pLPjnfKGTv%252BYmWcvuAwvTARqTHbkPHD4%252FWc2cHIbPjuhnfKVUh7kTHndnjD4iaTub6KGUba1IARjTynVFRnvumH%252B%253D%253D&oq=&dec=2&usernameIntroduced=yes&theme=3&_qrm5i=1729bafd2cf47d4936238f4f4ed500";
            }
            httpClient.TimeOut = 15000;
            string htmlString = httpClient.GetString();
            // The retry rebuilds the URL from a fresh GetBaiduUrl call, without the single-node
            // parameter. The next-page step below uses the reassigned baiduUrl and searchTemplate.
            if (httpClient.ResponseStatus == WebExceptionStatus.Timeout)
            {
                baiduUrl = BLL.Baidu.GetBaiduUrl(multiNode);//百度网址链接
                searchTemplate = baiduUrl + "&dec=2&usernameIntroduced=yes&theme=3";
                httpClient.Url = string.Format(searchTemplate, searchKeyword, pn);
                htmlString = httpClient.GetString();
            }

            // When the target URL is absent, a low-accuracy suggestion link replaces the page if
            // it is a valid URL. The else below pairs with the inner if, so only pages lacking
            // both the URL and the suggestion marker are logged there.
            if (!htmlString.Contains(url))
                if (htmlString.Contains("模糊的"))//有模糊的搜索结果
                {
                    //然後再抓取搜索到的新頁面的源碼            
                    var firstReqUrl = Common.StringHelper.getMatchValue(htmlString, "(?<=<a href=\").+?(?=\" accuracy=\"low\">)", RegexOptions.IgnoreCase);
                    if (Common.RequestPlus.IsUrl(firstReqUrl))
                    {
                        httpClient.Url = firstReqUrl;
                        htmlString = httpClient.GetString();
                    }
                    else
                        Common.Logs.Error("在百度搜索引擎,第一步搜索的格式化url异常 searchurl-" + searchTemplate, new Exception(htmlString));
                }
                else
                {
                    Common.Logs.Error("在百度搜索引擎,第二个搜索页面调用新url失败", new Exception(htmlString));
                }
            KeywordRankInfo keywordRank = BLL.UrlHelper.GetRanking(htmlString, url, "b.EC_baseicon", "div.result", Common.Engine.baidu, keyType, pageTitle);

            // A timeout or an illegal-request page forces -1, whatever GetRanking found.
            if (httpClient.ResponseStatus == WebExceptionStatus.Timeout || htmlString.Contains("非法请求"))
                keywordRank.Rank = -1;
            // Rank 0 with the URL absent counts as a failed fetch, so a 0 that survives this check
            // means the URL is on the page but not ranked.
            if (keywordRank.Rank == 0 && !htmlString.Contains(url))
            {
                Common.Logs.Error("702行在百度搜索引擎 - " + searchUrl, new Exception(htmlString));
                keywordRank.Rank = -1;
            }
            // One more page is fetched, from GetRanking's NextPageUrl on the base URL's host or else
            // 50 results after pn. Its result replaces the first, with Competitor and E summed and
            // the first page's SiteList appended, so 10 and 8 competitors give 18.
            if (keywordRank.Rank == 0 && url != "www.baidu.com")
            {
                if (keywordRank.NextPageUrl != null)
                {
                    httpClient.Url = new Uri(new Uri(baiduUrl), keywordRank.NextPageUrl).AbsoluteUri;
                }
                else
                {
                    httpClient.Url = string.Format(searchTemplate, searchKeyword, pn + 50);
                }
                htmlString = httpClient.GetString();
                KeywordRankInfo firstPage = keywordRank;
                keywordRank = BLL.UrlHelper.GetRanking(htmlString, url, "b.EC_baseicon", "div.result", Common.Engine.baidu, keyType, pageTitle);
                keywordRank.Competitor += firstPage.Competitor;
                keywordRank.E += firstPage.E;
                keywordRank.SiteList.AddRange(firstPage.SiteList);
            }
            // Set last so that it survives the replacement above.
            keywordRank.Keyword = keyword;
            return keywordRank;
        }

        /// <summary>
        /// 获取快照时间
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public DateTime GetSiteShotTime(string url)
        {
            // MinValue is returned when no snapshot span or no valid date is found.
            DateTime shotTime = DateTime.MinValue;
            string requestUrl = string.Format(BLL.Baidu.GetBaiduUrl(true) + "&serp=1&ie=utf8&rsp=0&f=8&usm=3&rqlang=cn&oq={2}&wd={0}&tn=demouser&ct=2097152&ssl_sample=open&isid=3B07C586927568C2&ie=utf8&rqid=e68bbbab000dcc99", "site:" + url, 0, url);

            HttpClient http = new HttpClient(requestUrl);
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(http.GetString());
            // The class value's leading space must match exactly, and only the first such span is
            // read.
            HtmlNode boxNode = doc.DocumentNode.SelectSingleNode("//span[@class=\" c-showurl\"]");
            if (boxNode != null)
            {
                string shownText = boxNode.InnerText;
                // Takes the date after the snapshot-date label as year, month and day joined by -,
                // / or nothing, for years 1600 to 9999. Month lengths are checked, and 29 February
                // only in leap years. IsDateTime still guards DateTime.Parse.
                string dateText = StringPlus.RegularInput(@"(?i)(?<=(快照日期：\s))(((((1[6-9]|[2-9]\d)\d{2})(\-|\/)?(((0[13578]|1[02])(\1)?31|12\/31)|((0[1-9]|1[0-2])(\-|\/)?(0[1-9]|1\d|2[0-8])|((0[13456789]|1[012])(\2)?(29|30)|01\/31|(11)\/30)))|(((1[6-9]|[2-9]\d)(0[48]|[2468][048]|[13579][26])|((16|[2468][048]|[3579][26])00))(\-|\/)?(0[13578]|1[02])(\5)?29|02(\5)?29))))", shownText);
                if (PageValidate.IsDateTime(dateText))
                {
                    shotTime = DateTime.Parse(dateText);
                }
            }
            return shotTime;
        }
        /// <summary>
        /// 获得结果集匹配数
        /// </summary>
        /// <param name="html"></param>
        /// <returns></returns>
        public int GetResultNum(string html)
        {
            return UrlHelper.GetResultCount(html, "div.result");
        }

        /// <summary>
        /// Reads only the first results page; multiNode chooses the GetBaiduUrl base over a fixed
        /// search URL.
        /// </summary>
        public KeywordRankInfo GetBaiduLink(string keyword, string url,bool multiNode, bool isMatch = false)
        {
            KeywordRankInfo kri = new KeywordRankInfo();
            kri.Keyword = keyword;
            string searchKeyword = HttpUtility.UrlEncode(keyword, Encoding.UTF8).ToUpper();//转码
            string searchUrl = string.Format((multiNode?BLL.Baidu.GetBaiduUrl(true):"http://www.baidu.com/s?wd={0}&pn={1}") + "&dec=2&usernameIntroduced=yes&theme=3", searchKeyword, 0);

            kri.LinkUrl = searchUrl;
            kri.RealLinkUrl = url;

            HttpClient httpClient = new HttpClient();
            httpClient.Url = searchUrl;
            string htmlString = httpClient.GetString();
            // A blocked or verification page sets Rank to -1 and the status to Timeout, but
            // parsing still runs over it.
            if (htmlString.Contains("非法请求") || htmlString.Contains("百度安全验证") || htmlString.Contains("我们判定您是在使用一个或多个自动工具"))
            {
                httpClient.ResponseStatus = WebExceptionStatus.Timeout;
                kri.Rank = -1;
            }
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(htmlString);
            // Only divs whose class is exactly "result c-container" count. Rank is the 1-based
            // index among them, so a match in the third such div gives 3.
            HtmlNodeCollection results = doc.DocumentNode.SelectNodes("//div[@class=\"result c-container\"]");
            if (results != null)
            {
                for (int i = 0; i < results.Count; i++)
                {
                    HtmlNode link = results[i].SelectSingleNode(results[i].XPath + "//h3/a");
                    HtmlNode shown = results[i].SelectSingleNode(results[i].XPath + "//span[@class=\" c-showurl\"]");
                    try
                    {
                        // The display address before its first '/' must appear in the target, or
                        // the result is skipped without a request. A missing node throws, is
                        // logged below, and the loop goes on.
                        string shownHost = shown.InnerText.Split('/')[0];
                        if(!kri.RealLinkUrl.Contains(shownHost))
                            continue;

                        string href = link.Attributes["href"].Value;
                        if (RequestPlus.IsUrl(href))
                        {
                            if (!href.Contains("www.baidu.com") && !href.Contains("://"))
                                href = "http://www.baidu.com" + href;
                            // With redirects off, the Location header gives the landing address.
                            // If no headers come back, the request is repeated following redirects
                            // and the final URI is used.
                            HttpClient redirectClient = new HttpClient(href);
                            redirectClient.AllowAutoRedirect = false;
                            redirectClient.GetString();
                            string landingUrl;
                            if (redirectClient.ResponseHeaders != null)
                            {
                                landingUrl = redirectClient.ResponseHeaders["Location"];
                            }
                            else
                            {
                                redirectClient.AllowAutoRedirect = true;
                                redirectClient.GetString();
                                landingUrl = redirectClient.ResponseUri.ToString();
                            }
                            if (landingUrl != null)
                            {
                                // With isMatch, the landing address must equal the target ignoring
                                // case; otherwise both are compared after GetDryUrl. The first
                                // match sets Rank and the title and ends the loop.
                                if (isMatch)
                                {
                                    if (kri.RealLinkUrl.ToLower() == landingUrl.ToLower())
                                    {
                                        kri.Rank = i + 1;
                                        kri.KeywordTitle = link.InnerText;
                                        break;
                                    }
                                    else
                                        continue;
                                }
                                else
                                {
                                    if (Common.RequestPlus.GetDryUrl(kri.RealLinkUrl).ToLower() ==
                                        Common.RequestPlus.GetDryUrl(landingUrl).ToLower())
                                    {
                                        kri.Rank = i + 1;
                                        kri.KeywordTitle = link.InnerText;
                                        break;
                                    }
                                }
                            }
                        }
                    }catch(Exception ex)
                    {
                        Common.Logs.Error(ex);
                    }
                    
                }
            }
            // With no match, Rank keeps KeywordRankInfo's initial value, or -1 if the page was
            // blocked.
            return kri;
        }
    }
}

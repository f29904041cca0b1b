/*
 * Gathers keyword suggestions by downloading pages and scraping link text. GetHtmlKeywords and
 * GetUrlList read keyword links and result-page links from Aizhan or Chinaz pages. GetRelatedKey
 * reads the related-search blocks of Baidu or Sogou result pages. GetRelatedKeyAizhanChinaz
 * queries the Aizhan and Chinaz keyword tools, paging through Chinaz. Most XPath reads go through
 * GetRelatedKeyByHTMLTable. Every method is static and builds its own HttpClient, so calls share
 * no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using HtmlAgilityPack;
using Common;
using System.Web;

namespace BLL.Client
{
    public class Keywords
    {
        #region 爱站 或者 站长 获取工业品相关词
        /// <summary>
        /// Chooses the markup pattern that GetHtmlKeywords and GetUrlList apply.
        /// </summary>
        public enum WebType
        {
            Aizhan, Chinaz
        }

        /// <summary>
        /// Returns the trimmed text of every link matching the site's XPath, in page order and with
        /// duplicates kept. The list is empty when nothing matches or an unrecognised download
        /// error leaves the page empty.
        /// </summary>
        public static List<string> GetHtmlKeywords(string url, WebType webtype)
        {
            HttpClient hclient = new HttpClient(url);
            hclient.UseUnsafeHeaderParsing = true;
            string html = "";
            try
            {
                html = hclient.GetString();
            }
            catch (Exception err)
            {
                // Errors recognised by their message text get exactly one more GetString call, and
                // an exception from that retry leaves the method; the page it reads is parsed. Any
                // other error is logged, and parsing goes on with an empty string.
                if (err.Message.Contains("超时"))
                {
                    System.Threading.Thread.Sleep(2000);//预防阻塞页面
                    html = hclient.GetString();
                }
                else if (err.Message.Contains("操作超时"))
                {
                    System.Threading.Thread.Sleep(2000);//预防阻塞页面
                    html = hclient.GetString();
                }
                else if (err.Message.Contains("远程名称"))
                {
                    html = hclient.GetString();
                }
                else if (err.Message.Contains("无法连接到远程服务器"))
                {
                    System.Threading.Thread.Sleep(2000);//预防阻塞页面
                    html = hclient.GetString();
                }
                else
                {
                    html = "";
                    Logs.Error(err);
                }
            }
            // HttpUtility.UrlDecode turns percent-escapes and '+' into characters across the whole
            // page before parsing, so escaped keyword text reaches the XPath step already decoded.
            html = HttpUtility.UrlDecode(html, Encoding.UTF8);

            string xpath = string.Empty;
            HtmlDocument hdoc = new HtmlDocument();
            switch (webtype)
            {
                case WebType.Aizhan:
                    xpath = "//div[@class='form-group']/ul[@class='col-xs-12']/li/a[@target='_blank']";
                    break;
                case WebType.Chinaz:
                    xpath = "//table[@class='content_wrap']//tr/td[@class='span4']/ul/li/a";
                    break;
            }
            hdoc.LoadHtml(html);

            List<string> list = new List<string>();

            // HtmlAgilityPack returns null, not an empty collection, when no node matches.
            HtmlNodeCollection items = hdoc.DocumentNode.SelectNodes(xpath);
            if (items != null)
            {
                foreach (HtmlNode item in items)
                {
                    list.Add(item.InnerText.Trim());
                }

            }

            return list;
        }
        /// <summary>
        /// 获取爱站或者站长页面连接
        /// </summary>
        /// <returns></returns>
        public static List<string> GetUrlList(string html, WebType webType)
        {
            // Here pattern is a regular expression, and its group captures an href. Each value
            // from getMatchValueList is prefixed with the site's base address, so a captured path
            // "/x" on Aizhan becomes the Aizhan host followed by "/x".
            string pattern = "";
            switch (webType)
            {
                case WebType.Aizhan:
                    pattern = "<h3><a href=\"([\\s\\S]+?)\"[\\s\\S]+?</a></h3>";
                    break;
                case WebType.Chinaz:
                    pattern = "<td><p><a href=\"([\\s\\S]+?)\"><img[\\s\\S]+?";
                    break;
            }
            List<string> hrefs = Common.StringHelper.getMatchValueList(html, pattern, RegexOptions.IgnoreCase);
            List<string> urlList = new List<string>();
            for (int i = 0; i < hrefs.Count; i++)
            {
                if (webType == WebType.Aizhan)
                {
                    urlList.Add("http://www.aizhan.com" + hrefs[i]);
                }
                else if (webType == WebType.Chinaz)
                {
                    urlList.Add("http://site.chinaz.com/" + hrefs[i]);
                }
            }
            return urlList;
        }

        /// <summary>
        /// 获取百度、搜狗相连词
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static List<string> GetRelatedKey(string key, SearchType type)
        {
            // Makes two requests per engine and appends the results. The first cuts the
            // related-search block out of the page with a regex and takes every link text in it.
            // The second reads links by XPath through GetRelatedKeyByHTMLTable. Only the second
            // pass removes duplicates, and only within itself, so a word found by both passes
            // appears twice. 爱站 and 站长 return an empty list.
            HttpClient hClient = new HttpClient();
            List<string> relatedKeyList = new List<string>();
            switch (type)
            {
                case SearchType.百度:
                    hClient.Url = string.Format("http://www.baidu.com/s?ie=utf-8&wd={0}&tn=SE_hldp01350", StringHelper.UrlEncode(key, Encoding.UTF8));
                    string baiduHtml = hClient.GetString();
                    // Keeping only the matched block stops the link-text regex below from
                    // collecting anchors elsewhere on the page.
                    baiduHtml = StringHelper.getMatchValue(baiduHtml, "<div id=\"rs\"[\\s\\S]+?</table>", RegexOptions.IgnoreCase);
                    List<string> baiduKeys = StringHelper.getMatchValueList(baiduHtml, ">([^<]+)</a>", RegexOptions.IgnoreCase);
                    if (baiduKeys != null)
                    {
                        relatedKeyList.AddRange(baiduKeys);
                    }
                    hClient.Url = "http://www.baidu.com/s?wd=" + StringHelper.UrlEncode(key, Encoding.UTF8);
                    baiduHtml = hClient.GetString();
                    relatedKeyList.AddRange(GetRelatedKeyByHTMLTable("//*[@id=\"container\"]/div[1]/table/tbody/tr/td[1]/a", baiduHtml));
                    break;
                case SearchType.搜狗:
                    hClient.Url = string.Format("http://www.sogou.com/web?ie=utf8&query={0}", StringHelper.UrlEncode(key, Encoding.UTF8));
                    string sogouHtml = hClient.GetString();
                    sogouHtml = StringHelper.getMatchValue(sogouHtml, "<div id=\"hint_container\"[\\s\\S]+?</table>", RegexOptions.IgnoreCase);
                    List<string> sogouKeys = StringHelper.getMatchValueList(sogouHtml, ">([^<]+)</a>", RegexOptions.IgnoreCase);
                    if (sogouKeys != null)
                    {
                        relatedKeyList.AddRange(sogouKeys);
                    }

                    hClient.Url = string.Format("http://www.sogou.com/web?ie=utf8&query={0}", StringHelper.UrlEncode(key, Encoding.UTF8));
                    sogouHtml = hClient.GetString();
                    relatedKeyList.AddRange(GetRelatedKeyByHTMLTable("//div[@id=\"bottom_layer\"]/div/ul/li/a", sogouHtml));
                    break;
            }

            return relatedKeyList;
        }

        #region 爱站工具包 和站长工具包 获取相关关键字（简洁版）
        /// <summary>
        /// 百度 and 搜狗 are handled only by GetRelatedKey, and 爱站 and 站长 only by
        /// GetRelatedKeyAizhanChinaz. Each method gives an empty list for the other pair.
        /// </summary>
        public enum SearchType
        {
            百度, 搜狗, 爱站, 站长
        }

        /// <summary>
        /// One HttpClient with a timeout of 30 * 1000 serves the whole call. Aizhan takes a single
        /// GET with the keyword UTF-8 encoded into the path, and Chinaz takes a form post repeated
        /// page by page.
        /// </summary>
        public static List<string> GetRelatedKeyAizhanChinaz(string key, SearchType type)
        {
            List<string> relatedKeyList = new List<string>();
            HttpClient hClient = new HttpClient();
            hClient.TimeOut = 30 * 1000;
            switch (type)
            {
                case SearchType.爱站:
                    hClient.Url = string.Format("http://kr.aizhan.com/seo/{0}/", Common.StringHelper.UrlEncode(key, Encoding.UTF8));
                    string aizhanHtml = hClient.GetString();
                    string xpath = "//a[@class=\"title\"]";
                    relatedKeyList.AddRange(GetRelatedKeyByHTMLTable(xpath, aizhanHtml));
                    break;
                case SearchType.站长:
                    hClient.Url = "http://tool.chinaz.com/RelatedKeyword/SelectKeyword";
                    hClient.Context.Referer = "http://tool.chinaz.com/RelatedKeyword/SelectKeyword";
                    xpath = "//table[@class=\"table-gray-border-lightgray\"]/tbody/tr/td/p/a";
                    hClient.PostingData.Add("seletkeyword", key);
                    // The first post sends an empty page value. The loop changes only page, so
                    // seletkeyword and type stay the same on every request.
                    hClient.PostingData.Add("page", "");
                    hClient.PostingData.Add("type", "");
                    string chinazHtml = hClient.GetString();
                    List<string> pageKeys = GetRelatedKeyByHTMLTable(xpath, chinazHtml);
                    relatedKeyList.AddRange(pageKeys);
                    // Paging starts at 2 and stops after the first page that yields no links. For
                    // example, if pages 1 to 3 give 20, 20 and 0 links, pages 2 and 3 are posted
                    // and 40 entries come back. Each page is deduplicated on its own, so a word
                    // repeated across pages stays.
                    int page = 1;
                    while (pageKeys.Count > 0)
                    {
                        page++;
                        hClient.PostingData["page"] = page.ToString();
                        chinazHtml = hClient.GetString();
                        pageKeys = GetRelatedKeyByHTMLTable(xpath, chinazHtml);
                        relatedKeyList.AddRange(pageKeys);
                    }
                    break;
            }
            return relatedKeyList;
        }
        #endregion

        //获取table 中所有 xpath 对应的内容
        private static List<string> GetRelatedKeyByHTMLTable(string xpath, string html)
        {
            // Returns the distinct InnerText of the matched nodes in first-seen order. The
            // comparison is exact and untrimmed, so texts that differ only in whitespace both
            // stay. Empty or non-matching HTML gives an empty list.
            List<string> keys = new List<string>();
            HtmlDocument hdoc = new HtmlDocument();
            hdoc.LoadHtml(html);
            HtmlNodeCollection items = hdoc.DocumentNode.SelectNodes(xpath);
            if (items != null)
            {
                foreach (HtmlNode item in items)
                {
                    if (!keys.Contains(item.InnerText))
                    {
                        keys.Add(item.InnerText);
                    }
                }

            }
            return keys;

        }
        #endregion
    }
}

/*
 * The client side's UrlHelper: the shared readers of BLL.UrlHelper, plus a page's title and the
 * address of the result page that shows a given rank.
 */
using System;
using System.Text;
using System.Xml;
using HtmlAgilityPack;
using Common;

namespace BLL.Client
{
    public class UrlHelper : BLL.UrlHelper
    {
        /// <summary>The text of the page's title element; "" when the page can't be read.</summary>
        public static string GetTitle(string url)
        {
            try
            {
                HtmlDocument doc = new HtmlDocument();
                doc.LoadHtml(new HttpClient(url).GetString());
                HtmlNode title = doc.DocumentNode.SelectSingleNode("//title");
                return title == null ? "" : StringHelper.HtmlDecode(title.InnerText).Trim();
            }
            catch (Exception ex)
            {
                Logs.Error("获取网页标题出错：" + url, ex);
                return "";
            }
        }

        /// <summary>
        /// The search address of keyword's result page that holds rank (10 results a page). engine
        /// is a search engine's Text or Name in StaticConfig, or a Baidu address such as
        /// Baidu.GetBaiduUrl gives; "" when neither.
        /// </summary>
        public static string GetSearchUrlOfMaxRank(string keyword, string engine, int rank)
        {
            int page = rank > 0 ? (rank - 1) / 10 : 0;
            string word = StringHelper.UrlEncode(keyword, Encoding.UTF8);
            if (RequestPlus.IsUrl(engine))
            {
                return engine + "s?wd=" + word + "&pn=" + page * 10;
            }
            XmlDocument config = new XmlDocument();
            config.LoadXml(Properties.Resources.StaticConfig);
            foreach (XmlElement node in config.SelectNodes("/Root/searchEngine"))
            {
                if (node.GetAttribute("Text") != engine && node.GetAttribute("Name") != engine)
                {
                    continue;
                }
                string url = string.Format(node.GetAttribute("SearchUrl"), word);
                switch (node.GetAttribute("Name"))
                {
                    case "baidu": return url + "&pn=" + page * 10;
                    case "so": return url + "&pn=" + (page + 1);
                    case "sogou": return url + "&page=" + (page + 1);
                    case "google": return url + "&start=" + page * 10;
                    case "bing": return url + "&first=" + (page * 10 + 1);
                    default: return url;
                }
            }
            return "";
        }
    }
}

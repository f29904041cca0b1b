/*
 * The keywords a site declares: the words of its home page's keywords meta tag. A page that can't
 * be read or declares none gives the address itself as the one keyword.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HtmlAgilityPack;
using Common;

namespace BLL.Client
{
    public class URLKeywords
    {
        public class UrlInfo
        {
            public string Url { get; set; }
            public string Title { get; set; }
            public List<string> Keywords { get; set; } = new List<string>();
        }

        /// <param name="url">the site, with or without http://</param>
        /// <param name="includeTitle">also list the page title as a keyword</param>
        public UrlInfo GetKeywords(string url, bool includeTitle)
        {
            UrlInfo info = new UrlInfo { Url = url };
            try
            {
                HtmlDocument doc = new HtmlDocument();
                doc.LoadHtml(new HttpClient(RequestPlus.GetHttpUrl(url)).GetString());
                HtmlNode title = doc.DocumentNode.SelectSingleNode("//title");
                info.Title = title == null ? "" : StringHelper.HtmlDecode(title.InnerText).Trim();
                HtmlNode meta = doc.DocumentNode.SelectSingleNode("//meta[translate(@name,'KEYWORDS','keywords')='keywords']");
                if (meta != null)
                {
                    string content = StringHelper.HtmlDecode(meta.GetAttributeValue("content", ""));
                    info.Keywords.AddRange(content.Split(new[] { ',', '，', '|', '、', ';', '；' }, StringSplitOptions.RemoveEmptyEntries)
                        .Select(k => k.Trim()).Where(k => k != "").Distinct());
                }
                if (includeTitle && info.Title != "" && !info.Keywords.Contains(info.Title))
                {
                    info.Keywords.Add(info.Title);
                }
            }
            catch (Exception ex)
            {
                Logs.Error("获取网站关键词出错：" + url, ex);
            }
            if (info.Keywords.Count == 0)
            {
                info.Keywords.Add(url);
            }
            return info;
        }
    }
}

/*
 * Site figures for the site comparison and the Br check: the result links of a search page, the
 * links on a site's home page, and a site's indexed-page and backlink counts from the engine
 * readers. A count that can't be read shows as the LoadError text.
 */
using System;
using System.Collections.Generic;
using HtmlAgilityPack;
using Common;
using Model.Client;

namespace BLL
{
    /// <summary>内链 links stay on the site, 外链 lead to other sites.</summary>
    public enum LinkType
    {
        内链, 外链
    }

    public class SiteHelper
    {
        /// <summary>
        /// The results of a Baidu result page: rank, title, the engine's redirect link and the
        /// address shown (null when the result shows none). resolve also follows each redirect into Url.
        /// </summary>
        public List<ShotInfo> GetLinks(Uri searchUrl, bool resolve)
        {
            List<ShotInfo> shots = new List<ShotInfo>();
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(new HttpClient(searchUrl.AbsoluteUri).GetString());
            HtmlNodeCollection nodes = doc.DocumentNode.SelectNodes("//div[contains(concat(' ',normalize-space(@class),' '),' result ')]");
            if (nodes == null)
            {
                return shots;
            }
            foreach (HtmlNode node in nodes)
            {
                HtmlNode link = node.SelectSingleNode(".//h3//a");
                HtmlNode shown = node.SelectSingleNode(".//span[contains(@class,'c-showurl')]");
                ShotInfo shot = new ShotInfo();
                shot.Rank = node.GetAttributeValue("id", shots.Count + 1);
                shot.Title = link == null ? "" : StringHelper.HtmlDecode(link.InnerText).Trim();
                shot.RedirectUrl = link == null ? null : link.GetAttributeValue("href", null);
                if (shown != null)
                {
                    shot.ResultUrl = StringHelper.HtmlDecode(shown.InnerText).Trim().Split(' ')[0];
                }
                if (resolve && shot.RedirectUrl != null)
                {
                    shot.Url = new Baidu().GetRedirectLink(shot.RedirectUrl);
                }
                shots.Add(shot);
            }
            return shots;
        }

        /// <summary>The links of the site's home page that stay on the site (内链) or leave it (外链).</summary>
        public List<ShotInfo> GetLinks(string url, LinkType type)
        {
            List<ShotInfo> links = new List<ShotInfo>();
            Uri home = new Uri(RequestPlus.GetHttpUrl(url));
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(new HttpClient(home.AbsoluteUri).GetString());
            HtmlNodeCollection nodes = doc.DocumentNode.SelectNodes("//a[@href]");
            if (nodes == null)
            {
                return links;
            }
            foreach (HtmlNode node in nodes)
            {
                Uri target;
                if (!Uri.TryCreate(home, node.GetAttributeValue("href", ""), out target) || !target.Scheme.StartsWith("http"))
                {
                    continue;
                }
                bool inside = target.Host.Equals(home.Host, StringComparison.OrdinalIgnoreCase);
                if (inside == (type == LinkType.内链) && !links.Exists(l => l.Url == target.AbsoluteUri))
                {
                    links.Add(new ShotInfo { Url = target.AbsoluteUri, Title = StringHelper.HtmlDecode(node.InnerText).Trim() });
                }
            }
            return links;
        }

        /// <summary>The backlink count the engine gives for url.</summary>
        public string GetRefLink(string url, Engine engine)
        {
            try
            {
                return Reader(engine).GetRefLinks(url).ToString();
            }
            catch (Exception ex)
            {
                Logs.Error("获取反向链接数出错：" + url, ex);
                return Resources.LoadError;
            }
        }

        /// <summary>The indexed-page count the engine gives for url.</summary>
        public string GetSiteInclude(string url, Engine engine)
        {
            try
            {
                return Reader(engine).GetIncludeNum(url).ToString();
            }
            catch (Exception ex)
            {
                Logs.Error("获取收录数出错：" + url, ex);
                return Resources.LoadError;
            }
        }

        static ISearchEnginer Reader(Engine engine)
        {
            switch (engine)
            {
                case Engine.google: return new Google();
                case Engine.soso: return new Soso();
                case Engine.sogou: return new Sogou();
                case Engine.bing: return new Bing();
                default: return new Baidu();
            }
        }
    }
}

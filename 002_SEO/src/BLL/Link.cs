/*
 * Two lookup-site figures of the site comparison: the home-page backlinks a link lookup counts,
 * and how many sites a DNS lookup finds on the site's address. A figure that can't be read shows
 * as the LoadError text.
 */
using System;
using HtmlAgilityPack;
using Common;

namespace BLL
{
    public class Link
    {
        /// <summary>The number of other sites' home pages that link to the site.</summary>
        public static string GetHomebackLinkByAizhan(string url)
        {
            try
            {
                HtmlDocument doc = new HtmlDocument();
                doc.LoadHtml(new HttpClient("http://link.aizhan.com/" + Whois.Domain(url) + "/").GetString());
                HtmlNode count = doc.DocumentNode.SelectSingleNode("//span[@id='home_back_link']");
                return count == null ? Resources.LoadError : count.InnerText.Trim();
            }
            catch (Exception ex)
            {
                Logs.Error("获取首页反链出错：" + url, ex);
                return Resources.LoadError;
            }
        }
    }

    public class SiteDns
    {
        /// <summary>The number of sites the DNS lookup lists on the site's address.</summary>
        public static string GetDnsNum(string url)
        {
            try
            {
                HtmlDocument doc = new HtmlDocument();
                doc.LoadHtml(new HttpClient("http://dns.aizhan.com/" + Whois.Domain(url) + "/").GetString());
                if (doc.DocumentNode.SelectSingleNode("//table[@class='dns_list']") == null)
                {
                    return Resources.LoadError;
                }
                HtmlNodeCollection rows = doc.DocumentNode.SelectNodes("//table[@class='dns_list']//tr[td]");
                return (rows == null ? 0 : rows.Count).ToString();
            }
            catch (Exception ex)
            {
                Logs.Error("获取同IP网站数出错：" + url, ex);
                return Resources.LoadError;
            }
        }
    }
}

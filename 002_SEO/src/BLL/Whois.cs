/*
 * A domain's registration (whois) record, read from a whois lookup page, and the days since the
 * domain was registered. The record is looked up for the registered domain, without "www.".
 */
using System;
using HtmlAgilityPack;
using Common;
using TextRegex = System.Text.RegularExpressions.Regex;

namespace BLL
{
    public class Whois
    {
        const string WhoisUrl = "http://whois.chinaz.com/{0}";

        /// <summary>The record as text; "" when the lookup has none or can't be read.</summary>
        public static string GetWhois(string url)
        {
            try
            {
                HtmlDocument doc = new HtmlDocument();
                doc.LoadHtml(new HttpClient(string.Format(WhoisUrl, Domain(url))).GetString());
                HtmlNode record = doc.DocumentNode.SelectSingleNode("//pre[@id='whois_info']");
                return record == null ? "" : StringHelper.HtmlDecode(record.InnerText).Trim();
            }
            catch (Exception ex)
            {
                Logs.Error("获取域名注册信息出错：" + url, ex);
                return "";
            }
        }

        /// <summary>The days since the domain's creation date, as text; "" when unknown.</summary>
        public static string GetShotWhois(string url)
        {
            string created = TextRegex.Match(GetWhois(url), @"Creation Date:\s*(\d{4}-\d{1,2}-\d{1,2})").Groups[1].Value;
            return created == "" ? "" : (DateTime.Today - DateTime.Parse(created)).Days.ToString();
        }

        /// <summary>The host of url without a leading "www.".</summary>
        internal static string Domain(string url)
        {
            string root = RequestPlus.GetRootUrl(url);
            return root.StartsWith("www.") ? root.Substring(4) : root;
        }
    }
}

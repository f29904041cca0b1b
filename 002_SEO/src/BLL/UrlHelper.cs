/*
 * Reads result pages for the engine readers: the rankings of a site over keywords (pages built
 * from a URL template or a prefix, results found by a pattern), result and indexed-page counts,
 * the toolbar page rank, the ranking record of one page and the number of result blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using HtmlAgilityPack;
using Common;
using Model;
using Model.Client;
using TextRegex = System.Text.RegularExpressions.Regex;

namespace BLL
{
    public class UrlHelper
    {
        /// <summary>Result pages read for each keyword.</summary>
        const int MaxPages = 5;

        /// <summary>
        /// Rankings of url for each keyword (keywords separated by '.'). search is either a URL
        /// template ({keywords}; {pid} = the results read so far, counted from 1 for a "first="
        /// offset) followed by the result pattern and the pager pattern, or (Baidu) the result
        /// pattern followed by the count pattern and the page encoding, read from BaiduKeyValidate.
        /// first keeps only the first ranking of each keyword; isRoot compares sites, else addresses.
        /// </summary>
        public List<KeysView> GetRankings(string keywords, string url, string search, string resultRegex, string pager, bool first = false, bool isRoot = true)
        {
            if (search.Contains("{keywords}"))
            {
                int from = search.Contains("first={pid}") ? 1 : 0;
                return Rank(keywords, url, (kw, page, seen) => search.Replace("{keywords}", StringHelper.UrlEncode(kw, Encoding.UTF8)).Replace("{pid}", (seen + from).ToString()),
                    Matches(resultRegex), pager, Encoding.UTF8, first, isRoot);
            }
            Encoding encoding = Encoding.GetEncoding(pager);
            return Rank(keywords, url, (kw, page, seen) => string.Format(Resources.BaiduKeyValidate, Baidu.GetBaiduUrl(), StringHelper.UrlEncode(kw, encoding), (page - 1) * 50) + "&ie=" + pager,
                Matches(search), null, encoding, first, isRoot);
        }

        /// <summary>
        /// Every ranking of url for the keywords: search is a URL template as in GetRankings, or a
        /// prefix the encoded keyword is appended to, with pager a suffix whose {0} is the page.
        /// The prefix form (360, Sogou, Soso) is given the engine's count pattern: a page that
        /// reports no results ends the keyword; the results are those Listed reads.
        /// </summary>
        public static List<KeysView> GetAllRanking(string keywords, string url, string search, string resultRegex, string pager)
        {
            if (search.Contains("{keywords}"))
            {
                return new UrlHelper().GetRankings(keywords, url, search, resultRegex, pager);
            }
            return Rank(keywords, url, (kw, page, seen) => search + StringHelper.UrlEncode(kw, Encoding.UTF8) + string.Format(pager, page),
                html => GetResultNum(html, resultRegex) == 0 ? new List<string>() : Listed(html, search), null, Encoding.UTF8, false, true);
        }

        /// <summary>
        /// The addresses a result page lists: on 360 the targets of the result links' redirects, as
        /// So.GetRankInfo reads them; on Sogou and Soso the addresses shown (cite), as their GetRanking reads them.
        /// </summary>
        static List<string> Listed(string html, string search)
        {
            if (!search.Contains("//www.so.com/"))
            {
                return GetRanking(html, "", Client.Config.SogouShownUrl, null, Engine.sogou, KeywordType.普通关键词, "").SiteList;
            }
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(html ?? "");
            HtmlNodeCollection nodes = doc.DocumentNode.SelectNodes(So.ResultLinks);
            return nodes == null ? new List<string>() : nodes.Select(n => StringHelper.getMatchValue(StringHelper.UrlDecode(n.GetAttributeValue("href", "")), So.RedirectTarget, RegexOptions.IgnoreCase)).ToList();
        }

        /// <summary>Group 1 (or the whole match) of each match of the result pattern, as plain text.</summary>
        static Func<string, List<string>> Matches(string resultRegex)
        {
            return html => TextRegex.Matches(html, resultRegex, RegexOptions.IgnoreCase).Cast<Match>().Select(MatchText).ToList();
        }

        static List<KeysView> Rank(string keywords, string url, Func<string, int, int, string> pageUrl, Func<string, List<string>> results, string pagerRegex, Encoding encoding, bool first, bool isRoot)
        {
            List<KeysView> list = new List<KeysView>();
            foreach (string keyword in keywords.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int seen = 0;
                bool found = false;
                for (int page = 1; page <= MaxPages && !found; page++)
                {
                    string html = new HttpClient(pageUrl(keyword, page, seen)).GetString(encoding);
                    List<string> links = results(html);
                    foreach (string link in links)
                    {
                        // Only results that are addresses count; a count matched by the same
                        // pattern (Google's) is not.
                        if (!RequestPlus.IsUrl(link))
                        {
                            continue;
                        }
                        seen++;
                        if (isRoot ? RequestPlus.GetRootUrl(link) == RequestPlus.GetRootUrl(url)
                                   : RequestPlus.GetDryUrl(link).ToLower() == RequestPlus.GetDryUrl(url).ToLower())
                        {
                            list.Add(new KeysView { Keyword = keyword, Url = RequestPlus.GetHttpUrl(link), CurrentRanking = seen });
                            found = first;
                            if (found) break;
                        }
                    }
                    // A page without results ends the keyword, and so does the last page the pager names.
                    if (links.Count == 0 || (pagerRegex != null && page >= LastPage(html, pagerRegex)))
                    {
                        break;
                    }
                }
            }
            return list;
        }

        static int LastPage(string html, string pagerRegex)
        {
            int last = 1;
            foreach (Match match in TextRegex.Matches(html, pagerRegex, RegexOptions.IgnoreCase))
            {
                last = Math.Max(last, IntPlus.Parse(match.Groups[1].Value));
            }
            return last;
        }

        /// <summary>Group 1 (or the whole match) as plain text, up to its first blank.</summary>
        static string MatchText(Match match)
        {
            return FirstWord(match.Groups.Count > 1 ? match.Groups[1].Value : match.Value);
        }

        static string FirstWord(string html)
        {
            string text = StringHelper.HtmlDecode(TextRegex.Replace(html, "<[^>]*>", "")).Trim();
            return text.Split(new[] { ' ', '\t', '\u00a0' }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault() ?? "";
        }

        /// <summary>
        /// The count a page shows. A pattern without a group is a marker: the first number after it.
        /// A group that holds a number gives that number; any other group marks a listed result,
        /// and the count is the number of results listed. 0 when the pattern is absent.
        /// </summary>
        public static int GetResultNum(string html, string pattern)
        {
            if (string.IsNullOrEmpty(html))
            {
                return 0;
            }
            MatchCollection matches = TextRegex.Matches(html, pattern, RegexOptions.IgnoreCase);
            if (matches.Count == 0)
            {
                return 0;
            }
            Match match = matches[0];
            if (match.Groups.Count == 1)
            {
                Match number = TextRegex.Match(html.Substring(match.Index + match.Length), @"\d[\d,]*");
                return number.Success ? IntPlus.Parse(number.Value.Replace(",", "")) : 0;
            }
            string value = TextRegex.Replace(match.Groups[1].Value, @"[,\s]", "");
            return PageValidate.IsNumber(value) ? IntPlus.Parse(value) : matches.Count;
        }

        /// <summary>Fetches a search address and reads its count with GetResultNum.</summary>
        public static int GetIncludeNum(string url, string pattern)
        {
            return GetResultNum(new HttpClient(url).GetString(), pattern);
        }

        /// <summary>The toolbar page rank of url; -1 when the toolbar gives none.</summary>
        public static int GooglePR(string url)
        {
            string text = new HttpClient("http://toolbarqueries.google.com/tbr?client=navclient-auto&features=Rank&q=info:" + url).GetString();
            Match match = TextRegex.Match(text ?? "", @"Rank_\d+:\d+:(\d+)");
            return match.Success ? int.Parse(match.Groups[1].Value) : -1;
        }

        /// <summary>
        /// Where url stands on one result page. For Baidu, first marks the ads and second the result
        /// blocks, whose id is the rank and whose " c-showurl" text the address shown. For the other
        /// engines first is the address shown and second the result block when it is a selector (a
        /// search address there is not used); the rank is the place on the page. SiteList holds the
        /// addresses shown, Competitor counts the other home pages among them.
        /// </summary>
        public static KeywordRankInfo GetRanking(string html, string url, string first, string second, Engine engine, KeywordType keyType, string pageTitle)
        {
            KeywordRankInfo info = new KeywordRankInfo();
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(html ?? "");
            bool baidu = engine == Engine.baidu;
            bool blocks = baidu || IsSelector(second);
            HtmlNodeCollection nodes = doc.DocumentNode.SelectNodes("//" + Step(blocks ? second : first));
            if (baidu)
            {
                info.E = GetResultCount(html, first);
            }
            info.IncludeNum = GetResultNum(html, CountPattern(engine));
            for (int i = 0; nodes != null && i < nodes.Count; i++)
            {
                HtmlNode node = nodes[i];
                HtmlNode shown = baidu ? node.SelectSingleNode(".//span[contains(@class,'c-showurl')]")
                               : blocks ? node.SelectSingleNode(".//" + Step(first)) : node;
                if (shown == null)
                {
                    continue;
                }
                string site = FirstWord(shown.InnerHtml);
                HtmlNode link = node.SelectSingleNode("ancestor-or-self::*[.//h2 or .//h3][1]//*[self::h2 or self::h3]//a");
                string title = link == null ? "" : StringHelper.HtmlDecode(link.InnerText).Trim();
                info.SiteList.Add(site);
                if (info.Rank == 0 && RequestPlus.GetRootUrl(site) == RequestPlus.GetRootUrl(url)
                    && (keyType != KeywordType.独立关键词 || string.IsNullOrEmpty(pageTitle) || title.Contains(pageTitle)))
                {
                    info.Rank = baidu ? node.GetAttributeValue("id", i + 1) : i + 1;
                    info.KeywordTitle = title;
                    info.LinkUrl = link == null ? null : link.GetAttributeValue("href", "");
                    info.RealLinkUrl = RequestPlus.GetHttpUrl(site);
                }
                else if (RequestPlus.GetDryUrl(site) == RequestPlus.GetRootUrl(site))
                {
                    info.Competitor++;
                }
            }
            if (baidu)
            {
                HtmlNode next = doc.DocumentNode.SelectSingleNode("//div[@id='page']/strong/following-sibling::a[1]");
                info.NextPageUrl = next == null ? null : next.GetAttributeValue("href", null);
            }
            return info;
        }

        static string CountPattern(Engine engine)
        {
            switch (engine)
            {
                case Engine.baidu: return Resources.StaticRegex;
                case Engine.google: return "<b>(.*?)</b>";
                case Engine.sogou: return Regex.SOGOU_RESULT;
                case Engine.soso: return Regex.SOSO_RESULT;
                default: return "$^";
            }
        }

        /// <summary>The number of elements matching a selector such as "div.result".</summary>
        public static int GetResultCount(string html, string selector)
        {
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(html ?? "");
            HtmlNodeCollection nodes = doc.DocumentNode.SelectNodes("//" + Step(selector));
            return nodes == null ? 0 : nodes.Count;
        }

        static bool IsSelector(string text)
        {
            return !string.IsNullOrEmpty(text) && TextRegex.IsMatch(text, @"^\w+(\.[\w\-]+)?$");
        }

        /// <summary>An XPath step for "tag" or "tag.class" (class matched as one of the tokens).</summary>
        static string Step(string selector)
        {
            string[] parts = selector.Split('.');
            return parts.Length == 1 ? parts[0]
                : parts[0] + "[contains(concat(' ',normalize-space(@class),' '),' " + parts[1] + " ')]";
        }
    }
}

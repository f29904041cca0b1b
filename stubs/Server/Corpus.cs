/*
 * Stand-in, not the real service: the corpus the outside sites' pages are computed from
 * (corpus.json, embedded in Server.exe): sites with their pages, titles, keywords, links and crawl
 * dates, registration and whois data, and each keyword's search volume and advertisers. A search
 * scores every page by its keyword weights; every rank, count, weight and list the outside sites
 * answer is derived from that, so a site the corpus lacks is found nowhere and counts nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace Server
{
    public class CorpusPage
    {
        public string Path, Title;
        public Dictionary<string, int> Kw = new Dictionary<string, int>();
        public List<string> Links = new List<string>();
        public DateTime Crawled;
        [JsonIgnore] public CorpusSite Site;

        /// <summary>The address as result pages show it: host and path.</summary>
        public string Shown { get { return Site.Host + Path; } }
        public string Url { get { return "http://" + Shown; } }
    }

    public class CorpusSite
    {
        public string Domain, Name, Ip;
        public DateTime Registered;
        public bool Phish;
        public Registration Icp;
        public List<CorpusPage> Pages = new List<CorpusPage>();

        public string Host { get { return "www." + Domain; } }
    }

    public class Registration
    {
        public string Org, Type, No, Audit;
    }

    public class KeywordInfo
    {
        public int Volume;
        public List<string> Ads = new List<string>();
    }

    public static class Corpus
    {
        public static List<CorpusSite> Sites;
        public static Dictionary<string, KeywordInfo> Keywords;

        static Corpus()
        {
            using (Stream stream = typeof(Corpus).Assembly.GetManifestResourceStream("corpus.json"))
            using (StreamReader reader = new StreamReader(stream))
            {
                var data = JsonConvert.DeserializeAnonymousType(reader.ReadToEnd(), new { Sites = new List<CorpusSite>(), Keywords = new Dictionary<string, KeywordInfo>() });
                Sites = data.Sites;
                Keywords = new Dictionary<string, KeywordInfo>(data.Keywords, StringComparer.OrdinalIgnoreCase);
            }
            foreach (CorpusSite site in Sites)
                foreach (CorpusPage page in site.Pages) page.Site = site;
        }

        static IEnumerable<CorpusPage> AllPages { get { return Sites.SelectMany(s => s.Pages); } }

        /// <summary>The corpus site of an address, host or domain (with or without www.); null if none.</summary>
        public static CorpusSite Find(string address)
        {
            string host = Regex.Replace((address ?? "").Trim().ToLowerInvariant(), "^https?://", "");
            host = host.Split('/', '?', '#')[0];
            if (host.StartsWith("www.")) host = host.Substring(4);
            return Sites.FirstOrDefault(s => s.Domain == host);
        }

        public static bool IsDomain(string text)
        {
            return Regex.IsMatch(text ?? "", @"^(https?://)?([\w\-]+\.)+[a-z]{2,}/?$", RegexOptions.IgnoreCase);
        }

        /// <summary>Pages of other sites that link to the site.</summary>
        public static List<CorpusPage> LinksTo(CorpusSite site)
        {
            return site == null ? new List<CorpusPage>() : AllPages.Where(p => p.Site != site && p.Links.Contains(site.Domain)).ToList();
        }

        /// <summary>
        /// The results of a query, best first. "site:D" or a bare domain gives D's pages,
        /// "domain:D" D's pages and then the pages linking to D, and "link:D", "url:D" or an
        /// opening quote before a domain the pages linking to D. Other queries (a quoted phrase
        /// loses its quotes) score each page: per keyword term its weight, in full when the term
        /// is the query and in half when the term holds it, plus 1 when the title holds the query.
        /// </summary>
        public static List<CorpusPage> Search(string query)
        {
            string q = (query ?? "").Trim();
            Match op = Regex.Match(q, @"^(site|domain|link|url):(.+)$", RegexOptions.IgnoreCase);
            if (op.Success || (q.StartsWith("\"") && IsDomain(q.Trim('"'))) || IsDomain(q))
            {
                string kind = op.Success ? op.Groups[1].Value.ToLowerInvariant() : q.StartsWith("\"") ? "link" : "site";
                CorpusSite site = Find(op.Success ? op.Groups[2].Value : q.Trim('"'));
                var pages = new List<CorpusPage>();
                if (site == null) return pages;
                if (kind == "site" || kind == "domain") pages.AddRange(site.Pages);
                if (kind != "site") pages.AddRange(LinksTo(site));
                return pages;
            }
            q = q.Trim('"').ToLowerInvariant();
            if (q == "") return new List<CorpusPage>();
            return AllPages.Select(p => new { Page = p, Score = Score(p, q) }).Where(x => x.Score > 0)
                .OrderByDescending(x => x.Score).ThenByDescending(x => LinksTo(x.Page.Site).Count).ThenBy(x => x.Page.Shown, StringComparer.Ordinal)
                .Select(x => x.Page).ToList();
        }

        static double Score(CorpusPage page, string q)
        {
            double score = page.Title.ToLowerInvariant().Contains(q) ? 1 : 0;
            foreach (var term in page.Kw)
            {
                string t = term.Key.ToLowerInvariant();
                score += t == q ? term.Value : t.Contains(q) ? term.Value / 2.0 : 0;
            }
            return score;
        }

        /// <summary>The 1-based place of the site's first page among the query's results; 0 if absent.</summary>
        public static int Rank(string query, string address)
        {
            CorpusSite site = Find(address);
            int index = Search(query).FindIndex(p => p.Site == site);
            return site == null ? 0 : index + 1;
        }

        /// <summary>For a query without results: the longest corpus term it holds; null if none.</summary>
        public static string Fuzzy(string query)
        {
            string q = (query ?? "").ToLowerInvariant();
            return Terms.Where(t => t != q && q.Contains(t)).OrderByDescending(t => t.Length).FirstOrDefault();
        }

        /// <summary>Every keyword term of the pages, lower case.</summary>
        public static IEnumerable<string> Terms
        {
            get { return AllPages.SelectMany(p => p.Kw.Keys).Select(t => t.ToLowerInvariant()).Distinct(); }
        }

        public static int Volume(string term)
        {
            KeywordInfo info;
            return Keywords.TryGetValue(term ?? "", out info) ? info.Volume : 0;
        }

        public static List<string> Ads(string term)
        {
            KeywordInfo info;
            return Keywords.TryGetValue(term ?? "", out info) ? info.Ads : new List<string>();
        }

        /// <summary>Terms that share two running characters with the query (not the query), by volume.</summary>
        public static List<string> Related(string query)
        {
            string q = (query ?? "").Trim().ToLowerInvariant();
            var pairs = new HashSet<string>(Enumerable.Range(0, Math.Max(0, q.Length - 1)).Select(i => q.Substring(i, 2)));
            return Terms.Where(t => t != q && Enumerable.Range(0, Math.Max(0, t.Length - 1)).Any(i => pairs.Contains(t.Substring(i, 2))))
                .OrderByDescending(Volume).ThenBy(t => t, StringComparer.Ordinal).ToList();
        }

        /// <summary>The terms the site ranks for in the top 50, best place first.</summary>
        public static List<KeyValuePair<string, int>> RankedTerms(CorpusSite site)
        {
            return Terms.Select(t => new KeyValuePair<string, int>(t, site == null ? 0 : Rank(t, site.Domain))).Where(x => x.Value > 0 && x.Value <= 50)
                .OrderBy(x => x.Value).ThenByDescending(x => Volume(x.Key)).ThenBy(x => x.Key, StringComparer.Ordinal).ToList();
        }

        /// <summary>A site's weight (0 to 10): 1 plus the number of other sites linking to it; 0 outside the corpus.</summary>
        public static int Weight(CorpusSite site)
        {
            return site == null ? 0 : Math.Min(10, 1 + LinksTo(site).Select(p => p.Site).Distinct().Count());
        }

        /// <summary>Daily visitors from Baidu: each term's volume times the click share of the site's place.</summary>
        public static int BaiduVisitors(CorpusSite site)
        {
            double[] share = { 0, 0.3, 0.15, 0.1, 0.05, 0.05, 0.05, 0.05, 0.05, 0.05, 0.05 };
            return (int)RankedTerms(site).Where(x => x.Value <= 10).Sum(x => Volume(x.Key) * share[x.Value]);
        }
    }
}

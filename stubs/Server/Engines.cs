/*
 * Stand-in, not the real service: the search engines' pages (Baidu with its redirect links,
 * snapshots and keyword popularity, 360, Sogou, Soso, Google, Bing) and the pages of the corpus
 * sites themselves, computed from the corpus in the markup each reader of the program parses.
 * Queries are read leniently, as the program sends them: fields are split at '&' and '?' (a Baidu
 * path that begins "/&" holds them too), values are UTF-8 or else GBK, and unfilled "{0}" values
 * or values that begin with '/' are skipped; a Baidu query that begins with a path (s?/s?wd=…) is
 * no search. ie=gb2312|gbk answers in GBK. The lookup sites and the BLL web API are in Lookups.cs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Server
{
    public static partial class HttpServer
    {
        /// <summary>
        /// Maps each search-engine host and every corpus site host to a handler, then passes the
        /// table on to Lookups.Add. Each handler reads its query through Fields, which puts a Baidu
        /// "/&amp;" path in front of the query string, decodes each value with Decode and keeps
        /// only the first value of each name; Field then takes the first of several alternative
        /// names. Each page is built from Corpus.Search and the other corpus lookups as one string,
        /// with H escaping text and U escaping URL parts. Html then encodes the page as GBK or
        /// UTF-8. A handler returns null for a path it does not serve, and a snapshot or site page
        /// missing from the corpus gets a 404.
        /// </summary>
        static partial void AddHosts(Dictionary<string, Func<Request, Response>> hosts)
        {
            hosts["www.baidu.com"] = Engines.Baidu;
            hosts["cache.baiducontent.com"] = Engines.Snapshot;
            hosts["wcct.baidu.com"] = Engines.KeyHot;
            hosts["www.so.com"] = r => Engines.Results(r, "so");
            hosts["www.sogou.com"] = r => Engines.Results(r, "sogou");
            hosts["www.soso.com"] = r => Engines.Results(r, "soso");
            hosts["www.google.com"] = r => Engines.Results(r, "google");
            hosts["www.google.cn"] = r => Engines.Results(r, "google");
            hosts["cn.bing.com"] = r => Engines.Results(r, "bing");
            foreach (CorpusSite site in Corpus.Sites) hosts[site.Host] = Engines.SitePage;
            Lookups.Add(hosts);
        }
    }

    public static class Engines
    {
        public static readonly Encoding Gbk = Encoding.GetEncoding(936);

        /// <summary>The query fields, read leniently (see the top of this file).</summary>
        public static Dictionary<string, string> Fields(Request request)
        {
            string raw = request.Query;
            if (request.Path.StartsWith("/&")) raw = request.Path.Substring(2) + "&" + raw;
            var fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string part in raw.Split('&', '?'))
            {
                int eq = part.IndexOf('=');
                if (eq <= 0) continue;
                string name = part.Substring(0, eq), value = Decode(part.Substring(eq + 1));
                if (value.Contains("{") || value.Contains("}") || value.StartsWith("/") || fields.ContainsKey(name)) continue;
                fields[name] = value;
            }
            return fields;
        }

        /// <summary>Percent-decodes ('+' is a space) as UTF-8, or as GBK when the bytes aren't UTF-8.</summary>
        public static string Decode(string text)
        {
            var bytes = new List<byte>();
            for (int i = 0; i < text.Length; i++)
            {
                int hex;
                if (text[i] == '+') bytes.Add(32);
                else if (text[i] == '%' && i + 2 < text.Length && int.TryParse(text.Substring(i + 1, 2), NumberStyles.HexNumber, null, out hex))
                {
                    bytes.Add((byte)hex);
                    i += 2;
                }
                else bytes.AddRange(Encoding.UTF8.GetBytes(text[i].ToString()));
            }
            try { return new UTF8Encoding(false, true).GetString(bytes.ToArray()); }
            catch (DecoderFallbackException) { return Gbk.GetString(bytes.ToArray()); }
        }

        public static string Field(Dictionary<string, string> fields, params string[] names)
        {
            string value;
            foreach (string name in names)
                if (fields.TryGetValue(name, out value)) return value;
            return "";
        }

        public static int Number(Dictionary<string, string> fields, string name, int otherwise)
        {
            int value;
            return fields.ContainsKey(name) && int.TryParse(fields[name], out value) ? value : otherwise;
        }

        public static string H(string text)
        {
            return (text ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        public static string U(string text)
        {
            return Uri.EscapeDataString(text ?? "");
        }

        public static Response Html(string html, bool gbk = false)
        {
            return new Response
            {
                ContentType = "text/html; charset=" + (gbk ? "gbk" : "utf-8"),
                Body = (gbk ? Gbk : Encoding.UTF8).GetBytes(html),
            };
        }

        public static Response Redirect(string location)
        {
            var response = Response.Text("", "text/html; charset=utf-8", 302);
            response.Headers.Add("Location: " + location);
            return response;
        }

        /// <summary>Baidu's result-link token of an address (URL-safe Base64) and back.</summary>
        static string Token(string shown)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(shown)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        static string Untoken(string token)
        {
            string b64 = token.Replace('-', '+').Replace('_', '/');
            return Encoding.UTF8.GetString(Convert.FromBase64String(b64.PadRight(b64.Length + (4 - b64.Length % 4) % 4, '=')));
        }

        /// <summary>www.baidu.com: the home page (which sets the session cookies), results, result links.</summary>
        public static Response Baidu(Request request)
        {
            if (request.Path == "/link") return Redirect("http://" + Untoken(Field(Fields(request), "url")));
            if (request.Path == "/")
            {
                Response home = Html("<html><head><title>百度一下，你就知道</title></head><body><form action=\"/s\"><input name=\"wd\"></form></body></html>");
                // These cookie values are fixed strings, the same on every visit, whereas Baidu
                // issues its own cookie values to each visitor.
                home.Headers.Add("Set-Cookie: BAIDUID=A1B2C3D4E5F6A7B8C9D0:FG=1; path=/; domain=.baidu.com");
                home.Headers.Add("Set-Cookie: H_PS_PSSID=1a2b_3c4d; path=/; domain=.baidu.com");
                return home;
            }
            if (request.Path != "/s" && request.Path != "/baidu" && !request.Path.StartsWith("/&") || request.Query.StartsWith("/")) return null;

            var fields = Fields(request);
            string q = Field(fields, "wd", "word");
            int pn = Math.Max(0, Number(fields, "pn", 0)), rn = Math.Min(50, Math.Max(1, Number(fields, "rn", 10)));
            bool theme3 = Field(fields, "theme") == "3";
            List<CorpusPage> results = Corpus.Search(q);
            var html = new StringBuilder();
            html.Append("<html><head><meta http-equiv=\"content-type\" content=\"text/html;charset=utf-8\"><title>").Append(H(q)).Append("_百度搜索</title></head><body>\n<div id=\"container\">\n");
            html.Append("<div id=\"rs\" aria-hidden=\"true\"><table><tbody><tr><th>相关搜索</th></tr>");
            foreach (string related in Corpus.Related(q)) html.Append("<tr><td><a href=\"/s?wd=").Append(U(related)).Append("\">").Append(H(related)).Append("</a></td></tr>");
            html.Append("</tbody></table></div>\n");
            string fuzzy = results.Count == 0 ? Corpus.Fuzzy(q) : null;
            if (fuzzy != null) html.Append("<div class=\"hit_top\">以下是模糊的搜索结果：<a href=\"http://www.baidu.com/s?wd=").Append(U(fuzzy)).Append("\" accuracy=\"low\">").Append(H(fuzzy)).Append("</a></div>\n");
            // The count is the exact number of corpus results, whereas Baidu reports an estimate.
            html.Append("<div id=\"content_left\">\n<div class=\"nums\">百度为您找到相关结果数约").Append(results.Count.ToString("N0", CultureInfo.InvariantCulture)).Append("个</div>\n");
            List<string> ads = pn == 0 && results.Count > 0 ? Corpus.Ads(q) : new List<string>();
            for (int i = 0; i < ads.Count; i++)
                html.Append("<div class=\"ec_tuiguang\" data-tuiguang=\"").Append(i + 1).Append("\"><p class=\"g\"><span class=\"c-tips-icon\"></span>www.").Append(H(ads[i])).Append("</p><b class=\"EC_baseicon\">广告</b></div>\n");
            for (int r = pn; r < Math.Min(results.Count, pn + rn); r++)
            {
                CorpusPage page = results[r];
                string shown = page.Shown.Length > 40 ? page.Shown.Substring(0, 37) + "..." : page.Shown;
                string cache = "http://cache.baiducontent.com/c?url=" + U(page.Url);
                html.Append("<div class=\"result c-container").Append(theme3 ? "" : " ").Append("\" id=\"").Append(r + 1).Append("\" mu=\"").Append(cache).Append("\">\n")
                    .Append("<table class=\"result\" id=\"").Append(r + 1).Append("\" cellpadding=\"0\" cellspacing=\"0\"><tbody><tr><td>\n")
                    .Append("<h3 class=\"t\"><a href=\"http://www.baidu.com/link?url=").Append(Token(page.Shown)).Append("\">").Append(H(page.Title)).Append("</a><span class=\"c-cache\" href=\"").Append(cache).Append("\">快照</span></h3>\n")
                    .Append("<div class=\"c-abstract\">").Append(H(page.Shown)).Append("...").Append(H(page.Title)).Append("</div>\n")
                    .Append("<div class=\"f13\"><span class=\" c-showurl\">").Append(H(shown)).Append(" 快照日期： ").Append(page.Crawled.ToString("yyyy-MM-dd")).Append("</span></div>\n")
                    .Append("</td></tr></tbody></table></div>\n");
            }
            html.Append("</div>\n<div id=\"page\">");
            int current = pn / rn, last = (results.Count - 1) / rn;
            for (int p = 0; p <= last && results.Count > 0; p++)
            {
                if (p == current) html.Append("<strong><span class=\"pc\">").Append(p + 1).Append("</span></strong>");
                else html.Append("<a href=\"/s?wd=").Append(U(q)).Append("&pn=").Append(p * rn).Append("&rn=").Append(rn).Append("\"><span class=\"pc\">").Append(p + 1).Append("</span></a>");
            }
            if (current < last) html.Append("<a class=\"n\" href=\"/s?wd=").Append(U(q)).Append("&pn=").Append((current + 1) * rn).Append("&rn=").Append(rn).Append("\">下一页&gt;</a>");
            html.Append("</div>\n</div></body></html>");
            string ie = Field(fields, "ie").ToLowerInvariant();
            return Html(html.ToString(), ie == "gb2312" || ie == "gbk");
        }

        /// <summary>cache.baiducontent.com/c?url=: a page's snapshot with the time it was taken.</summary>
        public static Response Snapshot(Request request)
        {
            string url = Field(Fields(request), "url");
            CorpusPage page = Corpus.Find(url) == null ? null : Corpus.Find(url).Pages.FirstOrDefault(p => p.Url == url || p.Shown == url);
            if (page == null) return Response.Code(404);
            // The snapshot time is the page's crawl date with a fixed 08:00, so every snapshot
            // shows the same hour, whereas Baidu shows the time the snapshot was taken.
            return Html("<html><body><div id=\"bd_snap\"><span class=\"webpage-snapshot-time\">快照时间：" + page.Crawled.ToString("yyyy年M月d日") + " 08:00</span></div><h1>"
                + H(page.Title) + "</h1></body></html>");
        }

        /// <summary>wcct.baidu.com POST /search/index: the popularity of the tag and of its related terms.</summary>
        public static Response KeyHot(Request request)
        {
            if (request.Path != "/search/index") return null;
            string tag = Field(request.Form, "tag").Trim();
            var html = new StringBuilder("<html><body><div class=\"table_main\"><ul><li>关键词</li><li>热度</li><li>趋势</li></ul>");
            var terms = Corpus.Terms.Contains(tag.ToLowerInvariant()) ? new[] { tag } : new string[0];
            foreach (string term in terms.Concat(Corpus.Related(tag)))
                html.Append("<ul><li>").Append(H(term)).Append("</li><li>").Append(Corpus.Volume(term)).Append("</li><li>-</li></ul>");
            return Html(html.Append("</div></body></html>").ToString());
        }

        /// <summary>
        /// The result pages of 360 (/s?q=&amp;pn= and its /rdr links), Sogou (/web, /sogou ?query=&amp;page=),
        /// Soso (/q?w=&amp;pg=), Google (/search?q=&amp;start=) and Bing (/search?q=&amp;first=&amp;count=).
        /// </summary>
        public static Response Results(Request request, string engine)
        {
            var fields = Fields(request);
            if (engine == "so" && request.Path == "/rdr") return Redirect("http://" + Field(fields, "url"));
            string[] paths = { engine == "so" ? "/s" : engine == "soso" ? "/q" : engine == "sogou" ? "/web" : "/search", engine == "sogou" ? "/sogou" : "" };
            if (!paths.Contains(request.Path)) return null;
            string q = Field(fields, "q", "query", "w");
            int per = engine == "bing" ? Math.Min(50, Math.Max(1, Number(fields, "count", 10))) : 10;
            int offset = engine == "google" ? Number(fields, "start", 0) : engine == "bing" ? Number(fields, "first", 1) - 1
                : (Number(fields, engine == "so" ? "pn" : engine == "sogou" ? "page" : "pg", 1) - 1) * per;
            offset = Math.Max(0, offset);
            List<CorpusPage> results = Corpus.Search(q);
            int count = results.Count, page = offset / per + 1, last = Math.Max(1, (count + per - 1) / per);
            var html = new StringBuilder("<html><head><meta charset=\"utf-8\"><title>").Append(H(q)).Append("</title></head><body>\n");
            if (engine == "so") html.Append("<div id=\"container\"><p class=\"nums\">找到相关结果约").Append(count.ToString("N0", CultureInfo.InvariantCulture)).Append("个</p>\n<ul class=\"result\">\n");
            if (engine == "sogou")
            {
                html.Append("<p class=\"num-tips\">搜狗已为您找到约").Append(count.ToString("N0", CultureInfo.InvariantCulture)).Append("条相关结果</p>\n<div id=\"hint_container\"><table><tr>");
                foreach (string related in Corpus.Related(q)) html.Append("<td><a href=\"/web?query=").Append(U(related)).Append("\">").Append(H(related)).Append("</a></td>");
                html.Append("</tr></table></div>\n");
            }
            if (engine == "soso") html.Append("<div id=\"sInfo\">搜索到约").Append(count.ToString("N0", CultureInfo.InvariantCulture)).Append("项结果</div>\n");
            if (engine == "google") html.Append("<div id=\"resultStats\">获得约 <b>").Append(count.ToString("N0", CultureInfo.InvariantCulture)).Append("</b> 条结果</div>\n<ol id=\"rso\">\n");
            if (engine == "bing") html.Append("<span class=\"sb_count\">").Append(count.ToString("N0", CultureInfo.InvariantCulture)).Append(" 条结果</span>\n<ol id=\"b_results\">\n");
            for (int r = offset; r < Math.Min(count, offset + per); r++)
            {
                CorpusPage result = results[r];
                string title = H(result.Title), shown = H(result.Shown);
                switch (engine)
                {
                    case "so":
                        html.Append("<li><div class=\"res-list\"><h3 class=\"res-title \"><a href=\"http://www.so.com/rdr?url=").Append(U(result.Shown)).Append("&q=").Append(U(q)).Append("\">")
                            .Append(title).Append("</a></h3><p class=\"res-desc\">").Append(title).Append("</p><cite>").Append(shown).Append("</cite></div></li>\n");
                        break;
                    case "google":
                        html.Append("<li class=\"g\"><h3 class=\"r\"><a href=\"").Append(result.Url).Append("\">").Append(title).Append("</a></h3><cite><b>").Append(shown).Append("</b></cite></li>\n");
                        break;
                    case "bing":
                        html.Append("<li class=\"b_algo\"><h2><a id=\"r").Append(r + 1).Append("\" href=\"").Append(result.Url).Append("\">").Append(title)
                            .Append("</a></i></h2><div class=\"b_attribution\"><cite>").Append(shown).Append("</cite></div></li>\n");
                        break;
                    default:
                        html.Append("<div class=\"vrwrap\"><h3 class=\"vrTitle\"><a href=\"").Append(result.Url).Append("\">").Append(title).Append("</a></h3><cite>").Append(shown).Append("</cite></div>\n");
                        break;
                }
            }
            if (engine == "so")
            {
                html.Append("</ul>\n<div class=\"pagination\"><strong>").Append(page).Append("</strong>");
                if (page < last) html.Append("<a href=\"/s?q=").Append(U(q)).Append("&pn=").Append(page + 1).Append("\">").Append(page + 1).Append("</a><a id=\"snext\" href=\"/s?q=").Append(U(q)).Append("&pn=").Append(page + 1).Append("\">下一页</a>");
                html.Append("</div></div>\n");
            }
            for (int p = 1; p <= last && engine != "so" && count > 0; p++)
            {
                if (p == page) continue;
                string href = engine == "google" ? "/search?q=" + U(q) + "&start=" + (p - 1) * 10
                    : engine == "bing" ? "/search?q=" + U(q) + "&first=" + ((p - 1) * per + 1)
                    : engine == "soso" ? "/q?w=" + U(q) + "&pg=" + p : "/web?query=" + U(q) + "&page=" + p;
                html.Append("<a href=\"").Append(href).Append("\">").Append(engine == "google" ? "<ins>" + p + "</ins>" : engine == "bing" ? "第" + p + "页" : p.ToString()).Append("</a>\n");
            }
            if (engine == "sogou")
            {
                html.Append("<div id=\"bottom_layer\"><div><ul>");
                foreach (string related in Corpus.Related(q)) html.Append("<li><a href=\"/web?query=").Append(U(related)).Append("\">").Append(H(related)).Append("</a></li>");
                html.Append("</ul></div></div>\n");
            }
            return Html(html.Append("</body></html>").ToString());
        }

        /// <summary>A corpus site's page: title, keywords meta tag, links to its other pages and to the sites it links to.</summary>
        public static Response SitePage(Request request)
        {
            CorpusSite site = Corpus.Find(request.Host);
            CorpusPage page = site == null ? null : site.Pages.FirstOrDefault(p => p.Path == request.Path);
            if (page == null) return Response.Code(404);
            var html = new StringBuilder("<html><head><meta charset=\"utf-8\"><title>").Append(H(page.Title)).Append("</title><meta name=\"keywords\" content=\"")
                .Append(H(string.Join(",", page.Kw.OrderByDescending(k => k.Value).Select(k => k.Key)))).Append("\"></head><body><h1>").Append(H(page.Title)).Append("</h1>\n<ul>");
            foreach (CorpusPage other in site.Pages.Where(p => p != page))
                html.Append("<li><a href=\"").Append(other.Path).Append("\">").Append(H(other.Title)).Append("</a></li>");
            html.Append("</ul>\n<ul>");
            foreach (string link in page.Links)
                html.Append("<li><a href=\"http://www.").Append(link).Append("/\">").Append(H(Corpus.Find(link) == null ? link : Corpus.Find(link).Name)).Append("</a></li>");
            return Html(html.Append("</ul></body></html>").ToString());
        }
    }
}

/*
 * Stand-in, not the real service: the lookup sites the program reads (the keyword lists a site
 * ranks for, related keywords, weights, traffic figures, registration and whois records, index
 * history, backlinks, sites on one address, the rank token) and the BLL's web API on
 * webapi.example (page weights, the server-assisted rank, the blacklist, the delegated keywords
 * of the state). Every answer is computed from the corpus (Corpus.cs); a site or keyword the
 * corpus lacks gets the empty or zero answer the real site would give.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Common;
using Newtonsoft.Json;

namespace Server
{
    public static class Lookups
    {
        /// <summary>Keywords on one page of the keyword-list sites.</summary>
        const int PageSize = 5;

        public static void Add(Dictionary<string, Func<Request, Response>> hosts)
        {
            hosts["baidurank.aizhan.com"] = r => r.Path == "/api/ip" ? Plain(Corpus.BaiduVisitors(Site(r, "domain"))) : KeywordList(r, "aizhan", @"^/baidu/([^/]+)/$");
            hosts["www.aizhan.com"] = r => KeywordList(r, "aizhan", @"^/baidu/([^/]+)/position/(\d+)/$");
            hosts["rank.chinaz.com"] = r => r.Path == "/ajax.aspx" ? History(Site(r, "host")) : KeywordList(r, "chinaz", @"^/all/(.+)\.html$");
            hosts["site.chinaz.com"] = r => KeywordList(r, "chinaz", @"^/rank/all/(.+)-(\d+)\.html$");
            hosts["www.chahaochazhao.com"] = r => KeywordList(r, "chahao", @"^/([^/]+)/(?:s_(\d+)\.html)?$");
            hosts["kr.aizhan.com"] = RelatedAizhan;
            hosts["tool.chinaz.com"] = RelatedChinaz;
            hosts["weight.chinaz.com"] = r => Engines.Html("<html><body>搜狗权重：<span id=\"sogou_weight\">" + Corpus.Weight(Site(r, "url")) + "</span></body></html>");
            hosts["toolbarqueries.google.com"] = r => Plain(Site(r, "q") == null ? "" : "Rank_1:1:" + Corpus.Weight(Site(r, "q")));
            hosts["data.alexa.com"] = Alexa;
            hosts["icp.chaoyong.com"] = r => Icp(Site(r, "sitename"));
            hosts["icp.chinaz.com"] = r => IcpTable(Corpus.Find(Engines.Decode(r.Path.Trim('/'))));
            hosts["whois.chinaz.com"] = r => Whois(Corpus.Find(Engines.Decode(r.Path.Trim('/'))));
            hosts["link.aizhan.com"] = r => HomeLinks(Corpus.Find(Engines.Decode(r.Path.Trim('/'))));
            hosts["dns.aizhan.com"] = r => SameAddress(Corpus.Find(Engines.Decode(r.Path.Trim('/'))));
            hosts["www.seorpt.com"] = r => Plain(RankToken(Engines.Fields(r)) + "\r\n");
            hosts["webapi.example"] = Api;
        }

        static CorpusSite Site(Request request, string field)
        {
            return Corpus.Find(Engines.Field(Engines.Fields(request), field).Replace("info:", ""));
        }

        static Response Plain(object text)
        {
            return Response.Text(text.ToString());
        }

        /// <summary>
        /// The terms a site ranks for in the top 50, PageSize a page, as baidurank/www.aizhan.com,
        /// rank/site.chinaz.com or chahaochazhao show them; the first page links to the others.
        /// </summary>
        static Response KeywordList(Request request, string skin, string pattern)
        {
            Match match = Regex.Match(request.Path, pattern);
            if (!match.Success) return null;
            string domain = Engines.Decode(match.Groups[1].Value);
            int page = match.Groups.Count > 2 && match.Groups[2].Success ? int.Parse(match.Groups[2].Value) : 1;
            List<KeyValuePair<string, int>> terms = Corpus.RankedTerms(Corpus.Find(domain));
            int pages = Math.Max(1, (terms.Count + PageSize - 1) / PageSize);
            var shown = terms.Skip((page - 1) * PageSize).Take(PageSize).ToList();
            var html = new StringBuilder("<html><head><meta charset=\"utf-8\"><title>").Append(Engines.H(domain)).Append("</title></head><body>\n");
            if (skin == "aizhan")
            {
                html.Append("<div class=\"form-group\"><ul class=\"col-xs-12\">");
                foreach (var term in shown) html.Append("<li><a target=\"_blank\" href=\"/kw/").Append(term.Value).Append("\">").Append(Engines.H(term.Key)).Append("</a></li>");
                html.Append("</ul></div>\n");
                for (int p = 2; p <= pages && page == 1; p++) html.Append("<h3><a href=\"/baidu/").Append(domain).Append("/position/").Append(p).Append("/\">").Append(p).Append("</a></h3>\n");
            }
            else if (skin == "chinaz")
            {
                html.Append("<table class=\"content_wrap\">");
                foreach (var term in shown) html.Append("<tr><td class=\"span4\"><ul><li><a href=\"#\">").Append(Engines.H(term.Key)).Append("</a></li></ul></td><td>").Append(term.Value).Append("</td></tr>");
                html.Append("</table>\n<table class=\"pager\"><tr>");
                for (int p = 2; p <= pages && page == 1; p++) html.Append("<td><p><a href=\"rank/all/").Append(domain).Append("-").Append(p).Append(".html\"><img src=\"/p.gif\"/></a></p></td>");
                html.Append("</tr></table>\n");
            }
            else
            {
                html.Append("<div class=\"div_content\"><div class=\"div_servic_d\"><div class=\"div_mycp\"><div class=\"div_cpkw\">");
                foreach (var term in shown) html.Append("<p>").Append(Engines.H(term.Key)).Append("</p>");
                html.Append("</div></div></div></div>\n<div id=\"pages\"><div class=\"pages\"><ul>");
                for (int p = 1; p <= pages; p++) html.Append(p == page ? "<li>" + p + "</li>" : "<li><a href=\"s_" + p + ".html\">" + p + "</a></li>");
                html.Append("</ul></div></div>\n");
            }
            return Engines.Html(html.Append("</body></html>").ToString());
        }

        /// <summary>kr.aizhan.com/seo/{keyword}/: the related terms and their volumes.</summary>
        static Response RelatedAizhan(Request request)
        {
            Match match = Regex.Match(request.Path, "^/seo/([^/]+)/$");
            if (!match.Success) return null;
            var html = new StringBuilder("<html><body><table>");
            foreach (string term in Corpus.Related(Engines.Decode(match.Groups[1].Value)))
                html.Append("<tr><td><a class=\"title\" href=\"#\">").Append(Engines.H(term)).Append("</a></td><td>").Append(Corpus.Volume(term)).Append("</td></tr>");
            return Engines.Html(html.Append("</table></body></html>").ToString());
        }

        /// <summary>tool.chinaz.com POST /RelatedKeyword/SelectKeyword: related terms, 10 a page; past the last page an empty table.</summary>
        static Response RelatedChinaz(Request request)
        {
            if (request.Path != "/RelatedKeyword/SelectKeyword") return null;
            var form = request.Form;
            int page;
            if (!int.TryParse(Engines.Field(form, "page"), out page)) page = 1;
            var html = new StringBuilder("<html><body><table class=\"table-gray-border-lightgray\"><tbody>");
            foreach (string term in Corpus.Related(Engines.Field(form, "seletkeyword")).Skip((page - 1) * 10).Take(10))
                html.Append("<tr><td><p><a href=\"#\">").Append(Engines.H(term)).Append("</a></p></td><td>").Append(Corpus.Volume(term)).Append("</td></tr>");
            return Engines.Html(html.Append("</tbody></table></body></html>").ToString());
        }

        /// <summary>data.alexa.com /rank3m, /ip, /pv ?url=: the figure alone, from the site's pages and the pages linking to it.</summary>
        static Response Alexa(Request request)
        {
            CorpusSite site = Site(request, "url");
            int pages = site == null ? 0 : site.Pages.Count, links = Corpus.LinksTo(site).Count;
            int ip = 30 * pages * (1 + links);
            switch (request.Path)
            {
                case "/rank3m": return Plain(site == null ? 0 : 2000000 / (1 + 50 * links + 10 * pages));
                case "/ip": return Plain(ip);
                case "/pv": return Plain(3 * ip);
                default: return null;
            }
        }

        /// <summary>rank.chinaz.com/ajax.aspx?host=: one row per crawl date of the site's pages, newest first.</summary>
        static Response History(CorpusSite site)
        {
            var html = new StringBuilder("<html><body><script type=\"text/javascript\">var h=")
                .Append(JsonConvert.SerializeObject(new { host = site == null ? "" : site.Domain, pages = site == null ? 0 : site.Pages.Count, links = Corpus.LinksTo(site).Count }))
                .Append(";</script>\n<table><tbody><tr><td>日期</td><td>百度当天</td><td>百度总收录</td><td>谷歌</td><td>360</td><td>搜狗</td><td>百度反链</td></tr>");
            foreach (DateTime day in site == null ? new List<DateTime>() : site.Pages.Select(p => p.Crawled).Distinct().OrderByDescending(d => d).ToList())
            {
                int all = site.Pages.Count(p => p.Crawled <= day);
                object[] cells = { day.ToString("yyyy-MM-dd"), site.Pages.Count(p => p.Crawled == day), all, all, all, all, Corpus.LinksTo(site).Count(p => p.Crawled <= day) };
                html.Append("<tr><td><ul>").Append(string.Concat(cells.Select(c => "<li>" + c + "</li>"))).Append("</ul></td></tr>");
            }
            return Engines.Html(html.Append("</tbody></table></body></html>").ToString());
        }

        /// <summary>icp.chaoyong.com: the site's registration record and the other sites of its organiser; no table when none.</summary>
        static Response Icp(CorpusSite site)
        {
            var html = new StringBuilder("<html><body>");
            if (site != null && site.Icp != null)
            {
                Registration icp = site.Icp;
                html.Append("<table id=\"ctl00_main_DetailsView1\"><tr><th>主办单位名称</th><td>").Append(Engines.H(icp.Org)).Append("</td></tr><tr><th>主办单位性质</th><td>").Append(Engines.H(icp.Type))
                    .Append("</td></tr><tr><th>备案号</th><td><table><tr><td>").Append(Engines.H(icp.No)).Append("</td></tr></table></td></tr><tr><th>网站名称</th><td><table><tr><td>").Append(Engines.H(site.Name))
                    .Append("</td></tr></table></td></tr><tr><th>网站首页网址</th><td><table><tr><td><a href=\"http://").Append(site.Host).Append("/\">").Append(site.Host)
                    .Append("</a></td></tr></table></td></tr><tr><th>审核时间</th><td>").Append(icp.Audit).Append("</td></tr></table>\n")
                    .Append("<span id=\"ctl00_main_lblreturn\"><div><table><tr><th colspan=\"4\">同主办单位网站</th></tr>");
                foreach (CorpusSite other in Corpus.Sites.Where(s => s != site && s.Icp != null && s.Icp.Org == icp.Org))
                    html.Append("<tr><td>").Append(Engines.H(other.Icp.No)).Append("</td><td>").Append(Engines.H(other.Name)).Append("</td><td>").Append(other.Host).Append("</td><td>").Append(other.Icp.Audit).Append("</td></tr>");
                html.Append("</table></div></span>");
            }
            else
            {
                html.Append("<p>没有符合条件的记录</p>");
            }
            return Engines.Html(html.Append("</body></html>").ToString());
        }

        /// <summary>icp.chinaz.com/{domain}: the same record as a plain table.</summary>
        static Response IcpTable(CorpusSite site)
        {
            var html = new StringBuilder("<html><body>\n<!--信息显示框-->\n");
            if (site != null && site.Icp != null)
            {
                string[][] rows = { new[] { "主办单位名称", site.Icp.Org }, new[] { "主办单位性质", site.Icp.Type }, new[] { "备案号", site.Icp.No },
                    new[] { "网站名称", site.Name }, new[] { "网站首页地址", site.Host }, new[] { "审核时间", site.Icp.Audit } };
                html.Append("<table class=\"icp\">\n");
                foreach (string[] row in rows)
                    html.Append("<tr class=\"row\">\n <td class=\"name\"><div>").Append(row[0]).Append("</div></td>\n <td class=\"value\">").Append(Engines.H(row[1])).Append("</td>\n</tr>\n");
                html.Append("</table>\n");
            }
            return Engines.Html(html.Append("<script type=\"text/javascript\" src=\"\" ></script></body></html>").ToString());
        }

        /// <summary>whois.chinaz.com/{domain}: the registration record as whois text.</summary>
        static Response Whois(CorpusSite site)
        {
            if (site == null) return Engines.Html("<html><body><p>暂无该域名的注册信息</p></body></html>");
            return Engines.Html("<html><body><pre id=\"whois_info\">Domain Name: " + site.Domain.ToUpperInvariant() + "\r\nRegistrant: "
                + Engines.H(site.Icp == null ? site.Name : site.Icp.Org) + "\r\nCreation Date: " + site.Registered.ToString("yyyy-MM-dd") + "\r\n</pre></body></html>");
        }

        /// <summary>link.aizhan.com/{domain}/: how many other sites' home pages link to it.</summary>
        static Response HomeLinks(CorpusSite site)
        {
            int count = Corpus.LinksTo(site).Count(p => p.Path == "/");
            return Engines.Html("<html><body>首页反链：<span id=\"home_back_link\">" + count + "</span></body></html>");
        }

        /// <summary>dns.aizhan.com/{domain}/: the corpus sites on the site's address.</summary>
        static Response SameAddress(CorpusSite site)
        {
            var html = new StringBuilder("<html><body><table class=\"dns_list\"><tr><th>网站</th></tr>");
            foreach (CorpusSite other in Corpus.Sites.Where(s => site != null && s.Ip == site.Ip))
                html.Append("<tr><td>").Append(other.Host).Append("</td></tr>");
            return Engines.Html(html.Append("</table></body></html>").ToString());
        }

        /// <summary>The rank token (rid) of a keyword, site and engine.</summary>
        static string RankToken(Dictionary<string, string> fields)
        {
            return Security.Md5(Engines.Field(fields, "keyword") + "|" + Engines.Field(fields, "site", "url") + "|" + Engines.Field(fields, "engine", "searchType")).Substring(0, 16);
        }

        /// <summary>
        /// webapi.example/api/: baidupr and googlepr (form field url, Security-encrypted, answered
        /// encrypted: the site's weight), keywordrank (the site's place for the keyword, for a rid
        /// that seorpt issued; no entry when it is unplaced) and sitesafe (whether the site is blacklisted).
        /// </summary>
        static Response Api(Request request)
        {
            string action = request.Path.TrimEnd('/').ToLowerInvariant();
            var fields = Engines.Fields(request);
            switch (action)
            {
                case "/api/baidupr":
                case "/api/googlepr":
                    int weight = Corpus.Weight(Corpus.Find(Security.DecryptString(Engines.Field(request.Form, "url").Replace(' ', '+'))));
                    object reply = action == "/api/baidupr" ? (object)new { Br = weight } : new { Data = weight };
                    return Plain(Security.EncryptString(JsonConvert.SerializeObject(reply)));
                case "/api/keywordrank":
                    int rank = Engines.Field(fields, "rid") == RankToken(fields) ? Corpus.Rank(Engines.Field(fields, "keyword"), Engines.Field(fields, "url")) : 0;
                    return Response.Text(JsonConvert.SerializeObject(new { ResponseList = rank > 0 ? new[] { new { Rank = rank } } : new object[0] }), "application/json; charset=utf-8");
                case "/api/sitesafe":
                    CorpusSite site = Corpus.Find(Engines.Field(fields, "url"));
                    return Plain(site != null && site.Phish ? "true" : "false");
                case "/delegateseo/getseokeyids":
                case "/delegateseo/getseokeyinfo":
                case "/delegateseo/getseositeids":
                    return Plain(Security.EncryptString(Delegated(action, request.Form)));
                default:
                    return null;
            }
        }

        /// <summary>
        /// webapi.example/DelegateSeo/ (form fields Security-encrypted): the delegated keywords of the
        /// state, numbered from 1 in the order stored, and their sites, numbered from 1 in the order
        /// first delegated. GetSeoKeyInfo (id) gives the keyword with its site's corpus rank for it,
        /// GetSeoSiteIds (url) the site's number with its keywords' numbers, GetSeoKeyIds (keys,
        /// comma-separated, and url) the numbers of the site's keywords among keys; "" when none.
        /// </summary>
        static string Delegated(string action, Dictionary<string, string> form)
        {
            Func<string, string> field = name => Security.DecryptString(Engines.Field(form, name).Replace(' ', '+'));
            lock (Store.Lock)
            {
                var keys = Store.Data.DelegateKeys.Select((d, i) => new { Id = i + 1, Keyword = (string)d.Item["Keyword"], Url = RequestPlus.GetRootUrl(d.Url ?? ""), d.Price }).ToList();
                if (action == "/delegateseo/getseokeyinfo")
                {
                    string id = field("id");
                    var info = keys.Where(k => k.Id.ToString() == id).Select(k => new { k.Id, k.Keyword, k.Url, k.Price, Rank = Corpus.Rank(k.Keyword, k.Url) }).ToList();
                    return info.Count == 0 ? "" : Marked(info[0].Id, info);
                }
                string url = RequestPlus.GetRootUrl(field("url"));
                var ofSite = keys.Where(k => k.Url != "" && k.Url == url).ToList();
                if (action == "/delegateseo/getseositeids")
                {
                    return ofSite.Count == 0 ? "" : Marked(keys.Select(k => k.Url).Distinct().ToList().IndexOf(url) + 1, ofSite.Select(k => k.Id));
                }
                string[] wanted = field("keys").Split(',');
                var ids = ofSite.Where(k => wanted.Contains(k.Keyword)).Select(k => k.Id).ToList();
                return ids.Count == 0 ? "" : Marked(ids[0], ids);
            }
        }

        /// <summary>The reply DelegateSeo's readers cut: the number between origlist" and "payload", the list between "payload" and "status" (so no "status" inside it).</summary>
        static string Marked(int id, object payload)
        {
            return "{\"origlist\"" + id + "\"payload\"" + JsonConvert.SerializeObject(payload) + "\"status\"0}";
        }
    }
}

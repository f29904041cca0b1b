/*
 * Finds where a site ranks for a keyword on a mobile search engine, using one of two scrapers that
 * both fill a shared MbaiduResult. GetBaiduModelRank picks the scraper from the rank type.
 * methodJsonRank reads a JSON feed whose ten result fields each hold an HTML fragment, and turns
 * each one into an MbaiduNode through getNodeModel. methodHtmlRank parses the HTML results page
 * and follows each page's next-page link. Both scrapers read up to ten pages, stop early once
 * result.Current is set unless all is true, and resolve redirect links by requesting them without
 * following the redirect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using HtmlAgilityPack;
using System.Text.RegularExpressions;
using Common;
using Model.Client;
using Newtonsoft.Json;

namespace BLL
{


    /// <summary>
    /// Keeps no state between calls, because each call builds its own result and HTTP clients, so
    /// one instance can be reused for many keywords.
    /// </summary>
    public class Mbaidu
    {
        /// <summary>
        /// 兼容模式 is the default and selects the HTML scraper; every other value, 安卓手机 or 苹果手机,
        /// selects the JSON feed.
        /// </summary>
        public enum MbaiduRankType
        {
            兼容模式 = 0,
            安卓手机 = 1,
            苹果手机 = 2
        }

        /// <summary>
        /// Returns a result that is never null. If every request fails, Current stays null and
        /// ItemList keeps whatever was collected before the failure. all gathers every matching
        /// entry instead of stopping at the first one, accurate matches on the full link address
        /// rather than the root site, and title narrows the non-accurate match to entries whose
        /// title contains it.
        /// </summary>
        public MbaiduResult GetBaiduModelRank(string key, string url, string title = "", bool all = false, bool accurate = false, int maxpage = 9, MbaiduRankType ranktype = MbaiduRankType.兼容模式)
        {
            MbaiduResult result = new MbaiduResult();
            if (ranktype == MbaiduRankType.兼容模式)
            {
                methodHtmlRank(key, url, title, all, accurate, maxpage, result);
            }
            else {
                methodJsonRank(key, url, title, all, accurate, maxpage, result);
            }
            return result;
        }

        /// <summary>
        /// Pages run from 0 up to the smaller of maxpage and 9. With maxpage = 2, pages 0, 1 and 2
        /// are read; with 9 or more, ten pages are read. Each page is requested with offset page *
        /// 10 and a timestamp, so page 3 asks for offset 30.
        /// </summary>
        private static void methodJsonRank(string key, string url, string title, bool all, bool accurate, int maxpage, MbaiduResult result)
        {
            HttpClient client = new HttpClient();
            client.UserAgent = _j._V.originalString(97634);
            client.KeepAlive = true;
            // Set before the loop so that every branch below can add to the list without a null
            // check.
            result.ItemList = new List<MbaiduNode>();
            for (int page = 0; page < 10; page++)
            {
                try
                {
                    // A match found on an earlier page ends the paging here, because the break at
                    // the match only leaves the inner foreach.
                    if (result.Current != null && !all)
                    {
                        break;
                    }
                    if (page > maxpage)
                    {
                        break;
                    }
                    client.Url = string.Format(_j._V.originalString(97912), StringHelper.UrlEncode(key, Encoding.UTF8), page * 10, StringHelper.TimeStamp);
                    string json = client.GetString();
                    // A body that deserializes to null skips the page without an error, and the
                    // loop goes on to the next offset.
                    MbaiduJsonModel feed = JsonConvert.DeserializeObject<MbaiduJsonModel>(json);
                    if (feed != null)
                    {
                        // The ten fields are read in their numbered order, so the list position
                        // lines up with the order on the page. A null or missing field still
                        // produces an MbaiduNode, with default values.
                        List<string> fragments = new List<string>();
                        fragments.Add(feed.Results_www_1);
                        fragments.Add(feed.Results_www_2);
                        fragments.Add(feed.Results_www_3);
                        fragments.Add(feed.Results_www_4);
                        fragments.Add(feed.Results_www_5);
                        fragments.Add(feed.Results_www_6);
                        fragments.Add(feed.Results_www_7);
                        fragments.Add(feed.Results_www_8);
                        fragments.Add(feed.Results_www_9);
                        fragments.Add(feed.Results_www_10);
                        foreach (var fragment in fragments)
                        {
                            MbaiduNode item = getNodeModel(fragment);
                            // Order is the position within the page, so an entry with Order 3 on
                            // page 2 gets rank 23. An entry whose container could not be parsed
                            // keeps Rank 0 and ends up with just page * 10.
                            item.Rank += page * 10;
                            // When all is false, every entry on the page is kept, matching or not.
                            // When all is true, only entries on the target root site are kept, by
                            // the branch below.
                            if (!all)
                            {
                                result.ItemList.Add(item);
                            }
                            if (!all && !accurate)
                            {
                                if (RequestPlus.GetRootUrl(item.Site) == RequestPlus.GetRootUrl(url))
                                {
                                    // A same-site entry whose title lacks the wanted text is
                                    // skipped, and the search goes on to the next entry on the
                                    // page.
                                    if (!string.IsNullOrEmpty(title) && !item.Title.Contains(title))
                                    {
                                        continue;
                                    }
                                    result.Current = item;
                                    break;
                                }
                            }
                            else if (all && RequestPlus.GetRootUrl(item.Site) == RequestPlus.GetRootUrl(url))
                            {
                                result.ItemList.Add(item);
                                if (accurate && RequestPlus.GetHttpUrl(item.LinkUrl) == RequestPlus.GetHttpUrl(url))
                                {
                                    result.Current = item;
                                }
                            }
                            else if (item.LinkUrl != null)
                            {
                                // In accurate mode Current is set without breaking, so a later
                                // exact match on the same page replaces an earlier one. Paging
                                // still stops at the top of the next iteration.
                                if (accurate)
                                {
                                    if (RequestPlus.GetHttpUrl(item.LinkUrl) == RequestPlus.GetHttpUrl(url))
                                    {
                                        result.Current = item;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The catch wraps only one page, so a failed request, a bad JSON body or an
                    // error in getNodeModel loses the rest of that page, and paging goes on with
                    // the next one.
                    Logs.Error(_j._V.originalString(98142), ex);
                }
            }
        }

        /// <summary>
        /// Builds one entry from an HTML fragment. Position and address come from a JSON attribute
        /// on the container node, and title, link and summary come from child nodes. If the
        /// container or its JSON is missing, it returns an MbaiduNode with all default values. It
        /// makes a blocking HTTP request whenever the link contains the redirect marker, so each
        /// call may cost one round trip.
        /// </summary>
        private static MbaiduNode getNodeModel(string html)
        {
            MbaiduNode model = new MbaiduNode();
            HtmlDocument htmlDoc = new HtmlDocument();
            htmlDoc.LoadHtml(html);
            // Child nodes are looked up by appending a path suffix to the container's own XPath,
            // which keeps every lookup inside this container rather than anywhere in the fragment.
            HtmlNode node_c_container = htmlDoc.DocumentNode.SelectSingleNode(_j._V.originalString(98182));
            if (node_c_container != null)
            {
                string nodeJson = node_c_container.GetAttributeValue(_j._V.originalString(98250), "");
                MbaiduJsonNodeModel nodeData = JsonConvert.DeserializeObject<MbaiduJsonNodeModel>(nodeJson);
                if (nodeData != null)
                {
                    model.Rank = nodeData.Order;
                    // The site comes from the Mu address through GetDryUrl. The site node's text
                    // is used only when that gives an empty string.
                    model.Site = RequestPlus.GetDryUrl(nodeData.Mu);
                    if (string.IsNullOrEmpty(model.Site))
                    {
                        var node_site = node_c_container.SelectSingleNode(node_c_container.XPath + _j._V.originalString(98270));
                        if (node_site != null)
                        {
                            model.Site = node_site.InnerText;
                        }
                    }
                    var node_title_a = node_c_container.SelectSingleNode(node_c_container.XPath + _j._V.originalString(98354));
                    if (node_title_a != null)
                    {
                        model.Title = node_title_a.InnerText.Trim();
                        // Mu is preferred as the link. If it is empty, the anchor's decoded href
                        // is used and given the prefix from originalString(98370) when it lacks
                        // the start from originalString(3768).
                        model.LinkUrl = nodeData.Mu;
                        if (string.IsNullOrEmpty(model.LinkUrl))
                        {
                            model.LinkUrl = StringHelper.HtmlDecode(node_title_a.GetAttributeValue(_j._V.originalString(68106), ""));
                            if (!model.LinkUrl.StartsWith(_j._V.originalString(3768)))
                            {
                                model.LinkUrl = _j._V.originalString(98370) + model.LinkUrl;
                            }
                        }
                        // Only links containing this marker are resolved. The request turns off
                        // auto-redirect so that the target can be read from the response header
                        // instead of being fetched.
                        if (model.LinkUrl.Contains(_j._V.originalString(98410)))
                        {
                            var http = new HttpClient(model.LinkUrl);
                            http.AllowAutoRedirect = false;
                            string htmlcontent = http.GetString();
                            model.LinkUrl = http.ResponseHeaders[_j._V.originalString(68340)];
                            // If the header is absent, the address is taken from the body: first
                            // by a regex, then, when the body contains the marker from
                            // originalString(98482), from a parsed node's href, with a second
                            // regex as the fallback.
                            if (model.LinkUrl == null)
                            {
                                model.LinkUrl = StringHelper.getMatchValue(htmlcontent, _j._V.originalString(98450), RegexOptions.IgnoreCase);
                                if (htmlcontent.Contains(_j._V.originalString(98482)))
                                {
                                    HtmlDocument redirectDoc = new HtmlDocument();
                                    redirectDoc.LoadHtml(htmlcontent);
                                    HtmlNode node = redirectDoc.DocumentNode.SelectSingleNode(_j._V.originalString(98518));
                                    if (node != null && node.Attributes[_j._V.originalString(68106)] != null)
                                    {
                                        model.LinkUrl = node.Attributes[_j._V.originalString(68106)].Value;
                                    }
                                    else
                                    {
                                        model.LinkUrl = StringHelper.getMatchValue(htmlcontent, _j._V.originalString(98562), RegexOptions.IgnoreCase);
                                    }
                                }
                            }
                        }
                    }
                    // The summary is read only when the container's JSON parsed, so entries
                    // without it keep Abs null.
                    var node_abs = node_c_container.SelectSingleNode(node_c_container.XPath + _j._V.originalString(98626));
                    if (node_abs != null)
                    {
                        model.Abs = node_abs.InnerText;
                    }
                }
            }
            return model;
        }

        /// <summary>
        /// Unlike the JSON scraper, only entries whose site contains the target root address are
        /// resolved and added to ItemList, and the rank counts every listed container on the page.
        /// One try block covers the whole loop, so the first failure ends paging while keeping
        /// everything gathered so far.
        /// </summary>
        private static void methodHtmlRank(string key, string url, string title, bool all, bool accurate, int maxpage, MbaiduResult result)
        {
            try
            {
                // Holds the next-page link of the last page read; a page without one ends the
                // paging after it.
                string nextPage = "";
                var http = new HttpClient(_j._V.originalString(98652) + StringHelper.UrlEncode(key, Encoding.UTF8) + _j._V.originalString(98780));
                http.UserAgent = _j._V.originalString(99110);
                http.RequestHeaders.Add(_j._V.originalString(99302), _j._V.originalString(99336));
                HtmlDocument htmlDoc = new HtmlDocument();
                for (int page = 0; page < 10; page++)
                {
                    if ((result.Current != null && !all) || (page > maxpage) || (page > 0 && string.IsNullOrEmpty(nextPage)))
                    {
                        break;
                    }
                    // Page 0 uses the search address set in the constructor. Later pages join the
                    // base from originalString(99378) with the stored next-page path.
                    if (page > 0 && !string.IsNullOrEmpty(nextPage))
                    {
                        http.Url = _j._V.originalString(99378) + nextPage;
                    }
                    string html = http.GetString();
                    htmlDoc.LoadHtml(html);
                    var node_npage = htmlDoc.DocumentNode.SelectSingleNode(_j._V.originalString(99492));
                    if (node_npage != null)
                    {
                        // Reading the attribute directly assumes the next-page node always carries
                        // the href named by originalString(68106).
                        nextPage = StringHelper.HtmlDecode(node_npage.Attributes[_j._V.originalString(68106)].Value.Replace(_j._V.originalString(99546), _j._V.originalString(99558)));
                    }
                    else
                    {
                        nextPage = "";
                    }
                    var list = htmlDoc.DocumentNode.SelectNodes(_j._V.originalString(99566));
                    if (list != null)
                    {
                        for (int i = 0; i < list.Count; i++)
                        {
                            MbaiduNode item = new MbaiduNode();
                            HtmlNode node_c_container = list[i];
                            HtmlNode node_title_a = node_c_container.SelectSingleNode(node_c_container.XPath +_j._V.originalString(99616));
                            if (node_title_a != null)
                            {
                                item.Title = StringHelper.HtmlDecode(node_title_a.InnerText);
                            }
                            HtmlNode node_abs = node_c_container.SelectSingleNode(node_c_container.XPath + _j._V.originalString(99624));
                            if (node_abs != null)
                            {
                                item.Abs = StringHelper.HtmlDecode(node_abs.InnerText);
                            }
                            HtmlNode node_site = node_c_container.SelectSingleNode(node_c_container.XPath + _j._V.originalString(99664));
                            if (node_site != null)
                            {
                                item.Site = node_site.InnerText;
                            }
                            HtmlNode node_date = node_c_container.SelectSingleNode(node_c_container.XPath + _j._V.originalString(99710));
                            if (node_date != null)
                            {
                                item.Date = node_date.InnerText;
                            }
                            if (item.Site != null && item.Site.Contains(RequestPlus.GetRootUrl(url)))
                            {
                                item.Title = StringHelper.Replace(item.Title ?? "", _j._V.originalString(99756), "").Trim();
                                // Removes the site-and-date text that the summary repeats, joined
                                // exactly as the separators build it, so the summary keeps only
                                // its own text.
                                item.Abs = (item.Abs ?? "").Replace(_j._V.originalString(90544) + item.Site + _j._V.originalString(99774) + item.Date, "").Trim();
                                // Counts from 1 within the page: the fifth container on page 1
                                // gets rank 15.
                                item.Rank = page * 10 + (i + 1);
                                if (node_title_a != null && node_title_a.Attributes[_j._V.originalString(68106)] != null)
                                {
                                    string redirectUrl = _j._V.originalString(99378);
                                    // The first two characters of the decoded href are dropped
                                    // before it is joined to the base and the suffix, so the
                                    // request goes to the engine's own redirect address.
                                    redirectUrl += StringHelper.HtmlDecode(node_title_a.Attributes[_j._V.originalString(68106)].Value).Substring(2);
                                    redirectUrl += _j._V.originalString(99780);
                                    Common.HttpItem redirectItem = new Common.HttpItem();
                                    redirectItem.UserAgent = _j._V.originalString(99870);
                                    redirectItem.Url = redirectUrl;
                                    // Turning off auto-redirect lets the redirect header give the
                                    // real address without loading the target site. The fallbacks
                                    // below follow the same order as in getNodeModel.
                                    redirectItem.Allowautoredirect = false;
                                    Common.HttpHelper helper = new Common.HttpHelper();
                                    Common.HttpResult redirectResult = helper.GetHtml(redirectItem, false);
                                    item.LinkUrl = redirectResult.Header[_j._V.originalString(68340)];
                                    if (item.LinkUrl == null)
                                    {
                                        item.LinkUrl = StringHelper.getMatchValue(redirectResult.Html, _j._V.originalString(98450), RegexOptions.IgnoreCase);
                                        if (redirectResult.Html.Contains(_j._V.originalString(98482)))
                                        {
                                            HtmlDocument redirectDoc = new HtmlDocument();
                                            redirectDoc.LoadHtml(redirectResult.Html);
                                            HtmlNode node_result = redirectDoc.DocumentNode.SelectSingleNode(_j._V.originalString(98518));
                                            if (node_result != null && node_result.Attributes[_j._V.originalString(68106)] != null)
                                            {
                                                item.LinkUrl = node_result.Attributes[_j._V.originalString(68106)].Value;
                                            }
                                            else
                                            {
                                                item.LinkUrl = StringHelper.getMatchValue(redirectResult.Html, _j._V.originalString(98562), RegexOptions.IgnoreCase);
                                            }
                                        }
                                    }
                                }
                                // ItemList is created lazily, so it stays null when no entry on
                                // any page matches the root site.
                                if (result.ItemList == null)
                                {
                                    result.ItemList = new List<MbaiduNode>();
                                }
                                result.ItemList.Add(item);
                                if (!all && !accurate)
                                {
                                    if (!string.IsNullOrEmpty(title))
                                    {
                                        // With a title, the site text must equal url exactly, not
                                        // just contain its root, and the title must contain the
                                        // wanted text.
                                        if (item.Title.Contains(title) && item.Site == url)
                                        {
                                            result.Current = item;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        result.Current = item;
                                        break;
                                    }
                                }
                                else if (accurate)
                                {
                                    // The break ends only this page's scan. With all set, paging
                                    // then continues from the next page.
                                    if (RequestPlus.GetHttpUrl(item.LinkUrl) == RequestPlus.GetHttpUrl(url))
                                    {
                                        result.Current = item;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged once for the whole scan, because the catch sits outside the page loop.
                Logs.Error(_j._V.originalString(100098), ex);
            }
        }
        /// <summary>
        /// Mirrors the JSON feed. Each numbered field holds one result as an HTML fragment, which
        /// getNodeModel parses.
        /// </summary>
        public class MbaiduJsonModel
        {
            public string Results_www_1 { get; set; }
            public string Results_www_2 { get; set; }
            public string Results_www_3 { get; set; }
            public string Results_www_4 { get; set; }
            public string Results_www_5 { get; set; }
            public string Results_www_6 { get; set; }
            public string Results_www_7 { get; set; }
            public string Results_www_8 { get; set; }
            public string Results_www_9 { get; set; }
            public string Results_www_10 { get; set; }

            public string Html_brs { get; set; }
            public string Html_ctr { get; set; }
        }

        /// <summary>
        /// Deserialized from the JSON attribute on a result container. Order is the position within
        /// its page, and Mu is the result's address, used for both the site and the link.
        /// </summary>
        public class MbaiduJsonNodeModel
        {
            public int Order { get; set; }
            public string Mu { get; set; }
        }
    }
}

/*
 * Checks the BLL's rank, count, keyword and lookup methods against the pages StandIn's server
 * answers for the corpus in the class summary. Lvyou and Hotel are sites the corpus holds; Absent
 * is one it lacks. Each method is called with only a keyword, site or page and returns figures the
 * corpus fixes. Most tests also assert the not-found value, which differs by method: 0, -1, "0",
 * "-1", null, DateTime.MinValue or an empty list. One test serves its own page through a
 * one-request local proxy set as WebRequest.DefaultWebProxy and restores the previous proxy
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BLL;
using Common;
using Model;
using Model.Client;
using Xunit;
using ClientBaidu = BLL.Client.Baidu;
using Keywords = BLL.Client.Keywords;

namespace Tests
{
    /// <summary>
    /// The BLL's search-engine and lookup jobs against the stand-in server's outside sites, for sites
    /// of its corpus (stubs/Server/corpus.json) and a site it lacks.
    /// In the corpus "北京旅游" finds www.lvyou-bj.com's home and 攻略 page, www.hotel-jd.com/beijing/
    /// (third) and the 亲子游 page, with one ad; www.lvyou-bj.com has 4 pages and 4 pages of three
    /// other sites link to it.
    /// </summary>
    [Collection("stand-in")]
    public class BllTests
    {
        /// <summary>
        /// Absent appears in no page of the corpus, so each call with it shows the method's
        /// not-found value.
        /// </summary>
        const string Lvyou = "www.lvyou-bj.com", Hotel = "www.hotel-jd.com", Absent = "www.nosuch-site.com";

        readonly StandIn standIn;

        public BllTests(StandIn standIn)
        {
            this.standIn = standIn;
        }

        [Fact]
        public void NewBaiduRanksTheSiteAndCountsResultsAdsAndCompetitors()
        {
            BaiduResult result = new NewBaidu().GetRank("北京旅游", Hotel, "", false, 10);
            Assert.Equal(3, result.Current.Rank);
            Assert.Equal("http://www.hotel-jd.com/beijing/", result.Current.Url);
            // The 4 results and 1 ad match the corpus for this keyword. Competitor is 1.
            Assert.Equal(new object[] { 4, 1, 1 }, new object[] { result.Nums, result.E, result.Competitor });
            Assert.Contains("北京旅游攻略", result.Relevant);

            // With Absent there is no current result, yet ItemList still carries the page's
            // results in order, so index 3 is the fourth.
            BaiduResult none = new NewBaidu().GetRank("北京旅游", Absent, "", true, 50);
            Assert.Null(none.Current);
            // the fourth result shows a shortened address: its own comes from the redirect
            Assert.Equal("http://www.lvyou-bj.com/ziyouxing/beijing-five-days-with-kids.html", none.ItemList[3].Url);
        }

        [Fact]
        public void NewBaiduFollowsTheNextPageLink()
        {
            // two results a page: the hotel's page, third, is on the second page
            BaiduResult result = new NewBaidu().GetRank("北京旅游", Hotel, "", false, 2);
            Assert.Equal(3, result.Current.Rank);
            // The rank of 3 counts across both pages, while ItemList holds only 2 entries.
            Assert.Equal(2, result.ItemList.Count);
        }

        [Fact]
        public void ClientBaiduRankInfoFollowsTheFuzzyLinkAndFailsForASiteNotOnThePage()
        {
            KeywordRankInfo info = new ClientBaidu().GetRankInfo("北京旅游", Hotel);
            // SiteList holds all 4 results. KeywordTitle is the title of the hotel's result.
            Assert.Equal(new object[] { 3, 1, 1, 4 }, new object[] { info.Rank, info.E, info.Competitor, info.SiteList.Count });
            Assert.Equal("北京酒店预订_北京特价酒店", info.KeywordTitle);
            Assert.Equal(3, new ClientBaidu().GetRankInfo("北京旅游景点大全", Hotel).Rank);
            // A site not on the page gives -1 here, unlike the 0 of GetBaiduLink below.
            Assert.Equal(-1, new ClientBaidu().GetRankInfo("北京旅游", Absent).Rank);
        }

        [Fact]
        public void BaiduLinkResolvesTheResultRedirects()
        {
            KeywordRankInfo info = new ClientBaidu().GetBaiduLink("北京旅游", "http://www.hotel-jd.com/beijing/", false);
            Assert.Equal(3, info.Rank);
            Assert.Equal("北京酒店预订_北京特价酒店", info.KeywordTitle);
            // Takes a full page address rather than a host; an address not among the results gives
            // rank 0.
            Assert.Equal(0, new ClientBaidu().GetBaiduLink("北京旅游", "http://" + Absent + "/", false).Rank);
        }

        [Fact]
        public void SnapshotDateIsTheHomePagesCrawlDate()
        {
            Assert.Equal(new DateTime(2024, 5, 1), new BLL.Baidu().GetSiteShotTime(Lvyou));
            // Both Baidu classes read the same snapshot date for the home page, and both give
            // DateTime.MinValue for Absent.
            Assert.Equal(new DateTime(2024, 5, 1), new ClientBaidu().GetSiteShotTime(Lvyou));
            Assert.Equal(DateTime.MinValue, new BLL.Baidu().GetSiteShotTime(Absent));
            Assert.Equal(DateTime.MinValue, new ClientBaidu().GetSiteShotTime(Absent));
        }

        [Fact]
        public void NoSnapshotDateForAResultWithoutItsAddress()
        {
            // A result block whose link has no href yields DateTime.MinValue rather than an error.
            Assert.Equal(DateTime.MinValue, new BLL.Baidu().GetPageShotTimeNew("<div class=\"result c-container \" id=\"1\"><h3><a>北京旅游</a></h3></div>"));
        }

        [Fact]
        public void EveryEngineCountsTheSitesPagesAndBacklinks()
        {
            Assert.Equal(4, new BLL.Baidu().GetIncludeNum(Lvyou));
            // Baidu's backlink figure is 8, while Sogou reports 4 for the same site on the next
            // lines.
            Assert.Equal(8, new BLL.Baidu().GetRefLinks(Lvyou));
            var counts = new ISearchEnginer[] { new So(), new Sogou(), new Soso(), new Google(), new Bing() }.Select(e => e.GetIncludeNum(Lvyou));
            Assert.Equal(new[] { 4, 4, 4, 4, 4 }, counts);
            Assert.Equal(4, new Sogou().GetRefLinks(Lvyou));
            var helper = new SiteHelper();
            // SiteHelper returns strings, but they carry the same figures as the engine classes.
            Assert.Equal(new[] { "4", "8", "4" }, new[] { helper.GetSiteInclude(Lvyou, Engine.soso), helper.GetRefLink(Lvyou, Engine.baidu), helper.GetRefLink(Lvyou, Engine.soso) });
            Assert.Equal(new[] { 0, 0, 0 }, new[] { new BLL.Baidu().GetIncludeNum(Absent), new So().GetRefLinks(Absent), new Bing().GetIncludeNum(Absent) });
        }

        [Fact]
        public void PaidListingIsSeenOnlyForKeywordsWithAds()
        {
            // Only the first keyword has an ad in the corpus.
            Assert.True(new BLL.Baidu().IsTuiguang("北京旅游"));
            Assert.False(new BLL.Baidu().IsTuiguang("北京景点"));
        }

        [Fact]
        public void OneResultPageRanksSeveralSites()
        {
            var baidu = new BLL.Baidu();
            string html = baidu.GetBaiduHtmlSource("北京旅游");
            Assert.Equal(new[] { 1, 3, 0 }, new[] { baidu.GetRankByHtml(html, "lvyou-bj.com"), baidu.GetRankByHtml(html, "hotel-jd.com"), baidu.GetRankByHtml(html, "nosuch-site.com") });
            // The hotel's single matching result carries its rank, 3, as Id. An unmatched domain
            // gives an empty list, not null.
            Assert.Equal(3, baidu.GetResultListByDomain("hotel-jd.com", "北京旅游", 0).Single().Id);
            Assert.Empty(baidu.GetResultListByDomain("nosuch-site.com", "北京旅游", 0));
        }

        [Fact]
        public void RankingListsOfBaiduGoogleAndBing()
        {
            List<KeysView> ranks = new Bing().GetAllRanking("北京旅游.酒店预订", Hotel);
            // The '.' splits the input into two keywords, and every hit is listed, so the second
            // keyword appears twice, at ranks 1 and 2.
            Assert.Equal(new[] { "北京旅游:3", "酒店预订:1", "酒店预订:2" }, ranks.Select(k => k.Keyword + ":" + k.CurrentRanking));
            Assert.Equal(1, new Google().GetRank("酒店预订", Hotel));
            Assert.Equal(3, new BLL.Baidu().GetRank("北京旅游", Hotel));
            string page = new HttpClient("http://www.sogou.com/web?query=北京旅游").GetString();
            // The client Sogou class ranks from a page fetched separately by HttpClient.
            Assert.Equal(3, new BLL.Client.Sogou().GetRanking(page, Hotel).Rank);
            Assert.Empty(new Bing().GetAllRanking("北京旅游", Absent));
            Assert.Equal(0, new Google().GetRank("酒店预订", Absent));
        }

        [Fact]
        public void ClientBingRanksAnIndependentKeywordByItsPageTitle()
        {
            string page = new HttpClient("http://cn.bing.com/search?q=酒店预订").GetString();
            Assert.Equal(1, new BLL.Client.Bing().GetRanking(page, Hotel).Rank);
            // Given the independent-keyword type and a title, the result matching that title ranks
            // second instead of the first-place hit.
            Assert.Equal(2, new BLL.Client.Bing().GetRanking(page, Hotel, KeywordType.独立关键词, "北京酒店预订").Rank);
        }

        [Fact]
        public void So360RanksAndCounts()
        {
            KeywordRankInfo info = new So().GetRankInfo("北京旅游", Hotel);
            // IncludeNum comes with the rank, and RealLinkUrl is the result's host alone.
            Assert.Equal(new object[] { 3, 4, "www.hotel-jd.com" }, new object[] { info.Rank, info.IncludeNum, info.RealLinkUrl });
            Assert.Equal(0, new So().GetRankInfo("北京旅游", Absent).Rank);
        }

        [Fact]
        public void So360RanksOnlyTheDomainAndItsSubdomains()
        {
            // The bare domain matches its www host.
            Assert.Equal(3, new So().GetRankInfo("北京旅游", "hotel-jd.com").Rank);
            // www.hotel-jd.com is no page of jd.com
            Assert.Equal(0, new So().GetRankInfo("北京旅游", "jd.com").Rank);
        }

        [Fact]
        public void So360ReadsTheHostOfARedirectTargetThatCarriesItsScheme()
        {
            // a 360 page whose result link's target starts with "http://", answered by a proxy of one request
            string page = "<div class=\"res-list\"><h3 class=\"res-title \"><a href=\"http://www.so.com/rdr?url=http%3A%2F%2Fwww.hotel-jd.com%2Fbeijing%2F&q=x\">北京酒店</a></h3></div>";
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint for
            // the proxy address.
            var proxy = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            proxy.Start();
            System.Threading.Tasks.Task.Run(() =>
            {
                using (var client = proxy.AcceptTcpClient())
                {
                    var stream = client.GetStream();
                    var reader = new System.IO.StreamReader(stream);
                    // Reads request lines up to the blank line that ends the headers, then answers
                    // with one response. Content-Length and Connection: close let the client read
                    // the body to its end.
                    while (!string.IsNullOrEmpty(reader.ReadLine())) { }
                    byte[] body = System.Text.Encoding.UTF8.GetBytes(page);
                    byte[] head = System.Text.Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/html; charset=utf-8\r\nConnection: close\r\nContent-Length: " + body.Length + "\r\n\r\n");
                    stream.Write(head, 0, head.Length);
                    stream.Write(body, 0, body.Length);
                }
            });
            var before = System.Net.WebRequest.DefaultWebProxy;
            System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("http://127.0.0.1:" + ((System.Net.IPEndPoint)proxy.LocalEndpoint).Port);
            try
            {
                KeywordRankInfo info = new So().GetRankInfo("北京酒店", Hotel);
                // The rank and host come from the percent-encoded url parameter of the result
                // link.
                Assert.Equal(new object[] { 1, "www.hotel-jd.com" }, new object[] { info.Rank, info.RealLinkUrl });
            }
            finally
            {
                // Restored even if an assert fails, and Stop frees the port.
                System.Net.WebRequest.DefaultWebProxy = before;
                proxy.Stop();
            }
        }

        [Fact]
        public void RankingListsOf360SogouAndSosoFromTheResultsTheirPagesList()
        {
            foreach (ISearchEnginer engine in new ISearchEnginer[] { new So(), new Sogou(), new Soso() })
            {
                // The three engines must agree on both the hit list and the empty result for
                // Absent.
                Assert.Equal(new[] { "北京旅游:3", "酒店预订:1", "酒店预订:2" }, engine.GetAllRanking("北京旅游.酒店预订", Hotel).Select(k => k.Keyword + ":" + k.CurrentRanking));
                Assert.Empty(engine.GetAllRanking("北京旅游", Absent));
            }
        }

        [Fact]
        public void KeywordPopularityIsItsVolume()
        {
            // GetKeyHot is static; a keyword with no volume gives 0.
            Assert.Equal(5400, BLL.Baidu.GetKeyHot("北京旅游"));
            Assert.Equal(0, BLL.Baidu.GetKeyHot("无此词"));
        }

        [Fact]
        public void KeywordsASiteRanksForAcrossTheListPages()
        {
            foreach (var site in new[] { new { Url = "http://baidurank.aizhan.com/baidu/{0}/", Type = Keywords.WebType.Aizhan }, new { Url = "http://rank.chinaz.com/all/{0}.html", Type = Keywords.WebType.Chinaz } })
            {
                string url = string.Format(site.Url, Lvyou);
                // Keywords from the first list page are joined with those of each further page it
                // links. The total is 7 across exactly one further page, for both rank sites.
                List<string> keys = Keywords.GetHtmlKeywords(url, site.Type);
                List<string> pages = Keywords.GetUrlList(new HttpClient(url).GetString(), site.Type);
                keys.AddRange(pages.SelectMany(p => Keywords.GetHtmlKeywords(p, site.Type)));
                Assert.Equal(7, keys.Count);
                Assert.Contains("故宫门票", keys);
                Assert.Single(pages);
                string none = string.Format(site.Url, Absent);
                // For Absent both the keyword list and the page list are empty.
                Assert.Empty(Keywords.GetHtmlKeywords(none, site.Type));
                Assert.Empty(Keywords.GetUrlList(new HttpClient(none).GetString(), site.Type));
            }
        }

        [Fact]
        public void RelatedKeywordsFromEachSource()
        {
            string[] related = { "旅游攻略", "北京酒店", "北京旅游攻略", "北京景点", "北京亲子游" };
            // The 百度 and 搜狗 sources return the related list twice with duplicates kept, so five
            // words give ten entries. The 爱站 and 站长 sources give each word once.
            Assert.Equal(related.Concat(related), Keywords.GetRelatedKey("北京旅游", Keywords.SearchType.百度));
            Assert.Equal(related.Concat(related), Keywords.GetRelatedKey("北京旅游", Keywords.SearchType.搜狗));
            Assert.Equal(related, Keywords.GetRelatedKeyAizhanChinaz("北京旅游", Keywords.SearchType.爱站));
            Assert.Equal(related, Keywords.GetRelatedKeyAizhanChinaz("北京旅游", Keywords.SearchType.站长));
            // A keyword with no related entries gives an empty list for both kinds of source.
            Assert.Empty(Keywords.GetRelatedKey("zzqq", Keywords.SearchType.百度));
            Assert.Empty(Keywords.GetRelatedKeyAizhanChinaz("zzqq", Keywords.SearchType.站长));
        }

        [Fact]
        public void RelatedKeywordsOfAKeywordWithAnAmpersandAreOfTheWholeKeyword()
        {
            // both passes search "酒店&机票", not "酒店" alone
            foreach (var type in new[] { Keywords.SearchType.百度, Keywords.SearchType.搜狗 })
                Assert.Equal(2, Keywords.GetRelatedKey("酒店&机票", type).Count(k => k == "机票预订"));
        }

        [Fact]
        public void WeightsGrowWithTheSitesLinkingIn()
        {
            // All three engines give 4 for Lvyou, the number of linking pages in the corpus, and 0
            // for Absent.
            Assert.Equal(new[] { 4, 4, 4 }, new[] { new BLL.Baidu().GetPageRank(Lvyou), new Sogou().GetPageRank(Lvyou), new Google().GetPageRank(Lvyou) });
            Assert.Equal(new[] { 0, 0, 0 }, new[] { new BLL.Baidu().GetPageRank(Absent), new Sogou().GetPageRank(Absent), new Google().GetPageRank(Absent) });
        }

        [Fact]
        public void TrafficFigures()
        {
            // The traffic figures are strings, and Absent gives "0".
            Assert.Equal(new[] { "8298", "600", "1800", "5247" }, new[] { Alexa.Alexa3month(Lvyou), Alexa.AlexaIP(Lvyou), Alexa.AlexaPV(Lvyou), new BLL.Baidu().GetBaiduIp(Lvyou) });
            Assert.Equal(new[] { "0", "0" }, new[] { Alexa.Alexa3month(Absent), new BLL.Baidu().GetBaiduIp(Absent) });
        }

        [Fact]
        public void BrCheckOfASiteWhoseFirstResultIsItself()
        {
            Assert.Equal("1", new BLL.Baidu().DownBr("lvyou-bj.com"));
            Assert.Equal("-1", new BLL.Baidu().DownBr("nosuch-site.com"));
        }

        [Fact]
        public void RegistrationRecordsWithTheOrganisersOtherSites()
        {
            List<BeianInfo> records = ICP.GetICP("hotel-jd.com");
            // Both records of the hotel's organiser come back in number order. The first carries
            // the organiser's name, host and audit date.
            Assert.Equal(new[] { "沪ICP备12004567号-2", "沪ICP备12004567号-3" }, records.Select(r => r.No));
            Assert.Equal(new[] { "上海旅程网络科技有限公司", "www.hotel-jd.com", "2020-11-05" }, new[] { records[0].OrgName, records[0].Url, records[0].AuditDate });
            // A site with no record and one missing from the corpus both give null.
            Assert.Null(ICP.GetICP("pump-sy.com"));
            Assert.Null(ICP.GetICP("nosuch-site.com"));
        }

        [Fact]
        public void IndexHistoryOneRowPerCrawlDate()
        {
            HistoryRecordInfo history = new HistoryRecord().GetHistoryRecord("lvyou-bj.com");
            // Rows run newest crawl date first, and the figures are strings.
            Assert.Equal(new[] { "2024-05-01", "2024-04-28", "2024-04-20" }, history.Info.Select(h => h.Date));
            Assert.Equal(new[] { "1", "4", "1" }, new[] { history.Info[0].BaiduDay, history.Info[0].BaiduAll, history.Info[0].BaiduLink });
            Assert.Single(history.AllData);
            // An unknown site gives an empty Info list.
            Assert.Empty(new HistoryRecord().GetHistoryRecord("nosuch-site.com").Info);
        }

        [Fact]
        public void ServerAssistedRank()
        {
            // The engine is named by a string, and a site not ranked gives -1.
            Assert.Equal(3, new BLL.KeyWordRank().GetKeyWordRank("北京旅游", Hotel, "百度"));
            Assert.Equal(-1, new BLL.KeyWordRank().GetKeyWordRank("北京旅游", Absent, "百度"));
        }

        [Fact]
        public void ServerAssistedRankOfTheWholeKeywordAndAddress()
        {
            // "北京旅游&酒店" is not "北京旅游"; an address with its own query still names the site
            Assert.Equal(-1, new BLL.KeyWordRank().GetKeyWordRank("北京旅游&酒店", Hotel, "百度"));
            Assert.Equal(3, new BLL.KeyWordRank().GetKeyWordRank("北京旅游", "http://www.hotel-jd.com/?from=a&to=b", "百度"));
        }

        [Fact]
        public void DelegateKeywordsFromTheWebAcrossItsPages()
        {
            // Keywords are gathered from all of the site's pages, 7 in total, and keep page order,
            // so the first is the home page's keyword.
            List<string> keys = BLL.Client.DelegateSeo.GetSeoKeyByWeb(Lvyou);
            Assert.Equal(7, keys.Count);
            Assert.Equal("北京旅游", keys[0]);
            Assert.Empty(BLL.Client.DelegateSeo.GetSeoKeyByWeb(Absent));
        }

        [Fact]
        public void DelegatedKeywordOfASiteFromTheWebApi()
        {
            // Registers the keyword for Lvyou through the data layer under a new user, so the web
            // lookup that follows can find it. Absent has no such entry.
            SEO.Dal.DelegateSeo.SendList(standIn.NewUser(), Lvyou, new List<CheckKey> { new CheckKey { Keyword = "故宫门票" } }, 100);
            Assert.NotNull(BLL.Client.DelegateSeo.GetDelegateKeyWord("故宫门票", Lvyou));
            Assert.Null(BLL.Client.DelegateSeo.GetDelegateKeyWord("故宫门票", Absent));
        }

        [Fact]
        public void SiteContrastFiguresLinksAndKeywords()
        {
            Assert.Equal(new[] { "3", "0" }, new[] { Link.GetHomebackLinkByAizhan(Lvyou), Link.GetHomebackLinkByAizhan(Absent) });
            // DNS counts are strings: 2 for the hotel, 1 for Lvyou, 0 for Absent.
            Assert.Equal(new[] { "2", "1", "0" }, new[] { SiteDns.GetDnsNum(Hotel), SiteDns.GetDnsNum(Lvyou), SiteDns.GetDnsNum(Absent) });
            Assert.Equal(new[] { "http://www.lvyou-bj.com/", "http://www.jipiao-go.com/" }, new SiteHelper().GetLinks(Hotel, LinkType.外链).Select(l => l.Url));
            Assert.Equal(new[] { "北京旅游", "北京旅游攻略", "北京景点" }, new BLL.Client.URLKeywords().GetKeywords(Lvyou, false).Keywords);
            // a site that can't be read gives its address as the one keyword
            Assert.Equal(new[] { "lvyou-bj.com" }, new BLL.Client.URLKeywords().GetKeywords("lvyou-bj.com", false).Keywords);
            Assert.Equal("北京悦游网_北京旅游攻略_北京景点门票", BLL.Client.UrlHelper.GetTitle("http://" + Lvyou));
            // The keyword is percent-encoded as UTF-8. Rank 13 gives pn=10, the offset of the
            // second ten-result page.
            Assert.Equal("http://www.baidu.com/s?wd=%e5%8c%97%e4%ba%ac&pn=10", BLL.Client.UrlHelper.GetSearchUrlOfMaxRank("北京", "百度", 13));
        }

        [Fact]
        public void FreeUserChecksRefuseBlacklistedAndUnregisteredSites()
        {
            // IsPhish is asked with SiteSafe.TimeStamp. IsSafe refuses both a listed site and one
            // missing from the corpus.
            Assert.True(SiteSafe.IsPhish("www.win-dd.net", SiteSafe.TimeStamp));
            Assert.False(SiteSafe.IsPhish(Lvyou, SiteSafe.TimeStamp));
            Assert.True(SiteSafe.IsSafe(Lvyou));
            Assert.False(SiteSafe.IsSafe("www.pump-sy.com"));
            Assert.False(SiteSafe.IsSafe(Absent));
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Model.Client;
using SEO.Dal;
using Xunit;

namespace Tests
{
    /// <summary>Each SEO.Dal class without a screen, against the stand-in server: what is sent is stored and comes back.</summary>
    [Collection("stand-in")]
    public class DalTests
    {
        /// <summary>
        /// The collection's shared fixture, handed in by xUnit through the constructor.
        /// </summary>
        readonly StandIn standIn;

        public DalTests(StandIn standIn)
        {
            this.standIn = standIn;
        }

        [Fact]
        public void UrlsAddBindListAndDeleteSites()
        {
            UserInfo user = standIn.NewUser("pw-sites");
            var urls = new Urls();
            Assert.False(urls.AddSite(user.Username, "pw-sites", "http://www.site-a.example/page.html", "A", "A", Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty).IsError);
            // The first add, a full URL, is stored under its host alone (see the list below);
            // adding that host again without a scheme gives an error.
            Assert.True(urls.AddSite(user.Username, "pw-sites", "www.site-a.example", "A", "A", Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty).IsError);
            // BindUrl adds a second site given without a scheme and succeeds, unlike the second
            // AddSite above.
            Assert.False(urls.BindUrl(user.Username, user.Password, Guid.Empty, "www.site-b.example", Guid.Empty).IsError);
            Assert.Equal(new[] { "www.site-a.example", "www.site-b.example" }, urls.GetUrlList(user).List.Select(u => u.Url));
            Assert.False(urls.DelUrl(user, "http://www.site-a.example/").IsError);
            Assert.Equal(new[] { "www.site-b.example" }, urls.GetUrlList(user).List.Select(u => u.Url));
            // A fresh login reads the site list back from the server, so this shows the deletion
            // was stored there.
            Assert.Single(new User().Login(user.Username, "pw-sites", Guid.Empty).BaseConfig.UrlList);
        }

        [Fact]
        public void IncludeUrlKeepsQuickAndSuperSubmissionsApartAndChecksThem()
        {
            UserInfo user = standIn.NewUser();
            var include = new IncludeUrl();
            Guid id = include.SendUrl(user, "http://www.site-c.example/a.html").UrlID;
            Assert.NotEqual(Guid.Empty, include.SendSuperIncludeUrl(user, "http://www.site-c.example/b.html").UrlID);
            // Quick and super submissions go to separate lists, each holding only its own kind.
            Assert.Equal(new[] { id }, include.GetUrlList(user).List.Select(i => i.Id));
            Assert.Equal("http://www.site-c.example/b.html", include.GetSuperIncludeList(user).List.Single().Url);
            Assert.False(include.IncludeCheck(user, id).IsError);
            // The super check refuses an id from the quick list, so the two kinds stay apart when
            // checked as well.
            Assert.True(include.SuperIncludeCheck(user, id).IsError);
        }

        [Fact]
        public void LinkRevisitsAreListedByUrlAndDeleted()
        {
            UserInfo user = standIn.NewUser();
            var include = new IncludeUrl();
            var pages = new List<Model.IncludeUrlInfo> { new Model.IncludeUrlInfo { Url = "http://www.friend.example/" }, new Model.IncludeUrlInfo { Url = "http://www.other.example/" } };
            Assert.False(include.SendLinkRevisit(user, pages).IsError);
            // The filter matches part of the URL: "friend" picks the one page holding it.
            Model.IncludeUrlInfo friend = include.GetLinkRevisit(user, "friend").List.Single();
            Assert.False(include.LinkRevisitDel(user, friend.Id).IsError);
            // An empty filter lists every remaining page.
            Assert.Equal(new[] { "http://www.other.example/" }, include.GetLinkRevisit(user, "").List.Select(i => i.Url));
        }

        [Fact]
        public void UpdateBaiduCacheListsOnlySnapshotSubmissions()
        {
            UserInfo user = standIn.NewUser();
            var cache = new UpdateBaiduCache();
            Guid id = cache.SendUrl(user, "http://www.site-d.example/").UrlID;
            new IncludeUrl().SendUrl(user, "http://www.site-d.example/quick.html");
            // The quick submission to the same site is not listed here; only what UpdateBaiduCache
            // sent is.
            Assert.Equal(new[] { id }, cache.GetUrlList(user).List.Select(i => i.Id));
            Assert.False(cache.IncludeCheck(user, id).IsError);
        }

        [Fact]
        public void DelegateOrdersAreStoredUnpaidWithTheirDailyRanks()
        {
            UserInfo user = standIn.NewUser();
            Assert.False(DelegateSeo.SendList(user, "www.site-e.example", new List<CheckKey> { new CheckKey { Keyword = "茶叶" } }, 100).IsError);
            // The order is stored but not paid, so it is listed under 停止优化 and not under 正在优化.
            Assert.Empty(DelegateSeo.GetList(user, KeyDelegateStatus.正在优化).List);
            DataType.Get_DelegateSeo.Model order = DelegateSeo.GetList(user, KeyDelegateStatus.停止优化).List.Single();
            Assert.Equal("茶叶", order.Keyword);
            DelegateSeo.UpdateDelegateKey(user, order.KeyId, new DateTime(2024, 5, 1, 9, 0, 0), 8);
            DelegateSeo.UpdateDelegateKey(user, order.KeyId, new DateTime(2024, 5, 1, 18, 0, 0), 6);
            // Two ranks recorded for the same day leave one record holding the later rank, 6.
            Assert.Equal(6, DelegateSeo.GetKeyDelegateRecord(user, order.KeyId).List.Single().Rank);
        }

        [Fact]
        public void NoRankKeywordsAreStoredAndListed()
        {
            UserInfo user = standIn.NewUser();
            // The Dal class and the model share the name NoRankKeyWord, so both are written with
            // their namespaces.
            Assert.False(SEO.Dal.NoRankKeyWord.SendList(user, new List<Model.Client.NoRankKeyWord> { new Model.Client.NoRankKeyWord { Keyword = "绿茶" } }, 50).IsError);
            Assert.Equal("绿茶", SEO.Dal.NoRankKeyWord.GetNoRankKeyWordList(user).List.Single().Keyword);
        }

        [Fact]
        public void AgentRechargeIsRefusedAsUnpaid()
        {
            UserInfo user = standIn.NewUser();
            // The recharge is refused as unpaid; a fresh login below shows the score still at
            // zero.
            DataType.Send_AgentRecharge.Get get = new AgentRecharge().AgentRechargeMethod("agent", user.Username, PayUnitType.积分, 1000);
            Assert.True(get.IsError);
            Assert.Equal(0, new User().Login(user.Username, user.Password, Guid.Empty).BaseConfig.UserInfo.Score);
        }

        [Fact]
        public void MessagesAreListedWithTheUnreadCount()
        {
            UserInfo user = standIn.NewUser();
            DataType.Get_Message.Get first = new MessageInfo().GetMessageList(user.Username, user.Password);
            // A new account holds exactly one message, the registration notice, counted as unread.
            Assert.Equal(new[] { "注册成功" }, first.List.Select(m => m.Title));
            Assert.Equal(1, first.NoReadCount);
        }

        [Fact]
        public void PhoneQueryReachesTheServerAsTyped()
        {
            // the '+' stays a '+', so the token checks out and only the number's form is refused
            string phone = "+8613600003333";
            // The token is derived from the exact phone text by Security.SnParam; the server's
            // reply is itself a ResultData<string>, so it comes back wrapped in another and the
            // server's text is in Data.Msg.
            ResultData<ResultData<string>> result = new HttpApiManager().Request_Get<ResultData<string>>(HttpApiManager.TelSms, new { id = phone, token = Security.SnParam(phone) });
            Assert.Equal("手机号格式错误", result.Data.Msg);
        }

        [Fact]
        public void UpdateUserAnswersTheAccount()
        {
            UserInfo user = standIn.NewUser();
            // UpdateUser sends the account back unchanged; the test only expects no error.
            Assert.False(new User().UpdateUser(user).IsError);
        }
    }
}

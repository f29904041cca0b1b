/*
 * Takes one keyword through the Keywords data class against the StandIn server: added with a rank,
 * read back, its rank updated, status changes tried, the deletion checked, and finally found by a
 * case query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Model.Client;
using SEO.Dal;
using Xunit;

namespace Tests
{
    /// <summary>SEO.Dal.Keywords against the stand-in server: keywords are stored unpaid, ranked, stopped only when running, deleted.</summary>
    [Collection("stand-in")]
    public class KeywordsDalTests
    {
        readonly StandIn standIn;

        public KeywordsDalTests(StandIn standIn)
        {
            this.standIn = standIn;
        }

        [Fact]
        public void KeywordsAreAddedUnpaidRankedStoppedOnlyWhenRunningAndDeleted()
        {
            UserInfo user = standIn.NewUser();
            var keywords = new Keywords();
            var rows = new List<DataType.Send_Keywords.Model> { new DataType.Send_Keywords.Model { Keywords = "红木家具", Ranking = 12, UrlPrefix = "http://" } };
            // CanAdd, not IsError, is this call's success flag.
            Assert.True(keywords.AddTaskKeyWord(user, rows, 10, "www.shop.example", "百度", 5).CanAdd);
            DataType.Get_Keywords.Model key = keywords.GetKeywords("www.shop.example", "百度", user, GetKeywordsType.GetKeywords, KeywordsType.停止优化).ModelList.Single();
            // ScoreEndTime is null because no points were paid for the keyword.
            Assert.Equal(new object[] { "红木家具", 12, "http://www.shop.example", null }, new object[] { key.Keyword, key.CurrentRanking, key.FullUrl, key.ScoreEndTime });

            keywords.KeyWord_Rank_Update(user, new DataType.Send_KeywordUpdateRank.Model { KeyId = key.KeywordID, Rank = 3 });
            // KeyWord_Rank_Update replaces the current rank: 12 becomes 3.
            Assert.Equal(3, keywords.GetKeywords("www.shop.example", "百度", user, GetKeywordsType.GetKeywords, KeywordsType.全部状态).ModelList.Single().CurrentRanking);
            var ids = new List<DataType.Send_UpdateKeywords.Model> { new DataType.Send_UpdateKeywords.Model { KeywordID = key.KeywordID } };
            Assert.True(keywords.UpdateKeywordsStatus(user, ids, UpdateKeywordsAction.优化, 1, 10).IsError);
            // Optimising needs payment and stopping needs a running keyword, so both fail on this
            // stopped, unpaid keyword.
            Assert.True(keywords.UpdateKeywordsStatus(user, ids, UpdateKeywordsAction.停止, 1, 10).IsError);
            Assert.False(keywords.UpdateKeywordsStatus(user, ids, UpdateKeywordsAction.删除, 1, 10).IsError);
            // A deleted keyword stays on the server, flagged IsDel and listed under 已经删除.
            Assert.True(keywords.GetKeywords("www.shop.example", "百度", user, GetKeywordsType.GetKeywords, KeywordsType.已经删除).ModelList.Single().IsDel);
            // The case query takes no site or engine, both empty here, and matches part of the
            // keyword: 红木 in 红木家具.
            Assert.Single(keywords.GetKeywords("", "", user, GetKeywordsType.GetKeywords, KeywordsType.案例查询, "红木").ModelList);
        }
    }
}

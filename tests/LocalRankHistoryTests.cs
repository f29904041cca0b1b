/*
 * Checks that LocalRankHistory keeps one rank per KeyId, KeyType and calendar day in a SQLite file
 * beside the executable. The file is deleted before and after each test, so every run starts
 * empty.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SEO.Data;
using Xunit;

namespace Tests
{
    public class LocalRankHistoryTests : IDisposable
    {
        private readonly string database = Application.StartupPath + "/healper.sqlite";

        public LocalRankHistoryTests()
        {
            File.Delete(database);
        }

        public void Dispose()
        {
            File.Delete(database);
        }

        [Fact]
        public void KeepsTheFirstRankOfADayAndReadsItBack()
        {
            LocalRankHistory history = new LocalRankHistory();
            DateTime day = new DateTime(2024, 3, 5, 9, 30, 0);
            history.AddRankHistory(new LocalRankHistoryModel { KeyId = "it's", KeyType = "百度", KeyRank = 5, KeyDate = day });
            Assert.True(File.Exists(database));
            // This is the same key, type and day six hours later, and the test expects this rank 3
            // to be dropped so the first rank 5 stays.
            history.AddRankHistory(new LocalRankHistoryModel { KeyId = "it's", KeyType = "百度", KeyRank = 3, KeyDate = day.AddHours(6) });
            history.AddRankHistory(new LocalRankHistoryModel { KeyId = "it's", KeyType = "360", KeyRank = 7, KeyDate = day });
            history.AddRankHistory(new LocalRankHistoryModel { KeyId = "it's", KeyType = "百度", KeyRank = 2, KeyDate = day.AddDays(1) });

            // The filter is raw SQL text, so the apostrophe in the key is doubled here.
            var rows = history.GetRankHistoryList("Where KeyId='it''s' and KeyType='百度' order by KeyDate");
            Assert.Equal(new[] { 5, 2 }, rows.Select(r => r.KeyRank));
            // Dates come back cut to midnight, so stored times are expected to keep only the day.
            Assert.Equal(new[] { day.Date, day.Date.AddDays(1) }, rows.Select(r => r.KeyDate));
            Assert.True(rows[0].Id > 0);
            // An empty filter returns every row: two days for the first type plus one for the
            // other gives 3.
            Assert.Equal(3, history.GetRankHistoryList("").Count);
        }
    }
}

/*
 * Keeps one rank record per keyword, type and day in a local SQLite table named LocalRankHistory,
 * read and written through SQLiteHelper. Both methods create the table from the localTableSql
 * resource when healper.sqlite is missing from the startup folder.
 */
namespace SEO.Data
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using Common;
    using WinformMng.Data;

    /// <summary>
    /// 排名历史浏览记录
    /// </summary>
    public class LocalRankHistory
    {
        /// <summary>
        /// 获取排名历史浏览记录
        /// </summary>
        public List<LocalRankHistoryModel> GetRankHistoryList(string sql)
        {
            try
            {

                if (!File.Exists(Application.StartupPath + "/healper.sqlite"))
                {
                    SQLiteHelper.CreateTable("LocalRankHistory", SEO.Properties.Resources.localTableSql);
                }
                // sql is condition text such as the Where clause AddRankHistory builds, and any
                // exception is logged and yields null.
                return SQLiteHelper.DatabaseToModels<LocalRankHistoryModel>("LocalRankHistory", sql);

            }
            catch (Exception ex)
            {
                Common.Logs.Error(ex);
                return null;
            }
        }
        /// <summary>
        /// 添加排名历史记录
        /// </summary>
        /// <param name="model">排名历史记录</param>
        public void AddRankHistory(LocalRankHistoryModel model)
        {
            try
            {
                if (!File.Exists(Application.StartupPath + "/healper.sqlite"))
                {
                    SQLiteHelper.CreateTable("LocalRankHistory", SEO.Properties.Resources.localTableSql);
                }
                // A record counts as a duplicate when KeyId, KeyType and the yyyy-MM-dd text of
                // KeyDate all match. Two ranks for one keyword at different hours of one day
                // therefore keep only the first.
                var sql = "Where KeyId='" + EscapeSql(model.KeyId) + "' and KeyType='" + EscapeSql(model.KeyType) + "' and KeyDate='" + model.KeyDate.ToString("yyyy-MM-dd") + "'";
                List<LocalRankHistoryModel> sameDay = GetRankHistoryList(sql);
                if (sameDay.Count == 0)
                {
                    SQLiteHelper.ModelToDatabase("LocalRankHistory", model, "Id");
                }
            }
            catch (Exception ex)
            {
                Common.Logs.Error(ex);
            }
        }

        private static string EscapeSql(string value)
        {
            // Doubling single quotes keeps a value like it's inside its quoted literal.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}

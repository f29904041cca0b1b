/*
 * Fetches a site's historical indexing statistics from a public lookup service. It turns them into
 * a HistoryRecordInfo that holds the raw script blocks plus one HistoryRecord per dated row. The
 * public entry point uses the HTML-table parser in GetHistoryRecordFromTables.
 * GetHistoryRecordFromScript is a form-post and regex variant that maps similar fields in a
 * different column order. Failures are logged and rethrown, so callers must handle exceptions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Model;
using Common;

using HtmlAgilityPack;
namespace BLL
{
    /// <summary>
    /// 历史收录
    /// </summary>
    public class HistoryRecord
    {
        public HistoryRecordInfo GetHistoryRecord(string url)
        {
            try
            {
                return GetHistoryRecordFromTables(url);
            }
            catch (Exception ex)
            {
                Logs.Error("获取历史收录失败", ex);
                // Because the exception is rethrown after logging, the caller still sees the
                // failure and no default result is supplied.
                throw ex;
            }

        }
        private static HistoryRecordInfo GetHistoryRecordFromScript(string url)
        {
            string schurl = "http://seo.chinaz.com/shouludst.aspx";
            HttpClient httpClient = new HttpClient(schurl);
            // Posts the site, today's date in yyyy-MM-dd form and a fixed action value as form
            // fields.
            httpClient.PostingData.Add("txturl", url);
            httpClient.PostingData.Add("date", DateTime.Now.ToString("yyyy-MM-dd"));
            httpClient.PostingData.Add("action", "seoadmin");
            string html = httpClient.GetString();
            //获取最新数据
            List<string> allData = StringHelper.getMatchValueList(html, @"<\s*?script[\s]+?type=""text/javascript"">(.+?)</script>", RegexOptions.IgnoreCase);

            //循环收录
            List<HistoryRecordInfo.HistoryRecord> records = new List<HistoryRecordInfo.HistoryRecord>();
            // Each new cl(...) call in the page's script is one day's row; the text of its
            // arguments is captured for the inner pattern.
            List<string> rowCalls = StringHelper.getMatchValueList(html, @"(?:new cl\()(.+?)(?:\);)", RegexOptions.IgnoreCase);
            foreach (string call in rowCalls)
            {
                List<string> fields = StringHelper.getMatchValueList(call, @""".{0,}"".*?""(.*?)"".*?""(.*?)"".*?""(.*?)"".*?""(.*?)"".*?""(.*?)"".*?""(.*?)"".*?""(.*?)"".*?""(.*?)""", RegexOptions.IgnoreCase);
                // Only rows that yield exactly eight captures are kept. The captures map in order
                // to date, Baidu total, Baidu daily, Google, Sogou, SoSo, Baidu links and Youdao
                // links.
                if (fields.Count == 8)
                {
                    HistoryRecordInfo.HistoryRecord historyRecord = new HistoryRecordInfo.HistoryRecord();
                    historyRecord.Date = fields[0];
                    historyRecord.BaiduAll = fields[1];
                    historyRecord.BaiduDay = fields[2];
                    historyRecord.Google = fields[3];
                    historyRecord.Sogou = fields[4];
                    historyRecord.SoSo = fields[5];
                    historyRecord.BaiduLink = fields[6];
                    historyRecord.YoudaoLink = fields[7];
                    records.Add(historyRecord);
                }
            }
            HistoryRecordInfo historyRecordInfo = new HistoryRecordInfo();
            historyRecordInfo.AllData = allData;
            historyRecordInfo.Info = records;
            return historyRecordInfo;
        }

        /// <summary>
        /// 从站长之家获取历史收录数据
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        private static HistoryRecordInfo GetHistoryRecordFromTables(string url)
        {
            // Requests the host's history as backlink-type results in descending order, using a
            // plain GET.
            string schurl = string.Format("http://rank.chinaz.com/ajax.aspx?host={0}&resulttype=backlink&orderType=desc", url);
            HttpClient httpClient = new HttpClient(schurl);
            string html = httpClient.GetString();

            HistoryRecordInfo historyRecordInfo = new HistoryRecordInfo();
            // An empty response returns a HistoryRecordInfo with neither AllData nor Info
            // assigned.
            if (!string.IsNullOrEmpty(html))
            {
                //循环收录
                List<HistoryRecordInfo.HistoryRecord> records = new List<HistoryRecordInfo.HistoryRecord>();
                HtmlDocument doc = new HtmlDocument();
                doc.LoadHtml(html);


                //获取最新数据
                List<string> allData = StringHelper.getMatchValueList(html, @"<\s*?script[\s]+?type=""text/javascript"">(.+?)</script>", RegexOptions.IgnoreCase);
                // The script blocks are kept as raw text next to the parsed rows.
                historyRecordInfo.AllData = allData;

                // Every table on the page is scanned, so rows from several tables are merged into
                // one list.
                HtmlAgilityPack.HtmlNodeCollection nodes = doc.DocumentNode.SelectNodes("//table");
                if (nodes != null)
                {
                    foreach (HtmlNode node in nodes)
                    {
                        HtmlAgilityPack.HtmlNodeCollection rows = node.SelectNodes("tbody/tr");

                        if (rows != null)
                        {
                            // The first row of each tbody is dropped before the remaining rows are
                            // parsed.
                            rows.Remove(0);
                            foreach (HtmlNode row in rows)
                            {
                                HtmlAgilityPack.HtmlNodeCollection cells = row.SelectNodes("td/ul/li");
                                // Only rows with exactly seven li cells count; rows with other
                                // layouts are skipped without notice.
                                if (cells != null && cells.Count == 7)
                                {
                                    // The break ends the loop after its first pass, so each
                                    // qualifying row adds exactly one record.
                                    for (int i = 0; i < cells.Count; i++)
                                    {

                                        HistoryRecordInfo.HistoryRecord historyRecord = new HistoryRecordInfo.HistoryRecord();
                                        historyRecord.Date = cells[0].InnerText;
                                        historyRecord.BaiduDay = cells[1].InnerText;
                                        historyRecord.BaiduAll = cells[2].InnerText;
                                        historyRecord.Google = cells[3].InnerText;
                                        // The column order differs from
                                        // GetHistoryRecordFromScript: the daily Baidu count comes
                                        // before the total, So takes the place of SoSo, and there
                                        // is no Youdao column. SoSo is set to an empty string.
                                        historyRecord.So = cells[4].InnerText;
                                        historyRecord.Sogou = cells[5].InnerText;
                                        historyRecord.BaiduLink = cells[6].InnerText;
                                        historyRecord.SoSo = "";
                                        records.Add(historyRecord);
                                        break;
                                    }
                                }
                            }

                        }
                    }
                    // Info is assigned only when the page contains at least one table; otherwise
                    // it keeps its default.
                    historyRecordInfo.Info = records;
                }
            }
            return historyRecordInfo;
        }
    }
}

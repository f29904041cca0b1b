/*
 * Fetches a site's historical indexing statistics from a public lookup service. It turns them into
 * a HistoryRecordInfo that holds the raw script blocks plus one HistoryRecord per dated row. The
 * public entry point uses the HTML-table parser in GetHistoryRecord2. GetHistoryRecord1 is a
 * form-post and regex variant that maps similar fields in a different column order. Failures are
 * logged and rethrown, so callers must handle exceptions.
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
                return GetHistoryRecord2(url);
            }
            catch (Exception ex)
            {
                Logs.Error("获取历史收录失败", ex);
                // Because the exception is rethrown after logging, the caller still sees the
                // failure and no default result is supplied.
                throw ex;
            }

        }
        private static HistoryRecordInfo GetHistoryRecord1(string url)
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
            List<string> AllData = StringHelper.getMatchValueList(html, @"<\s*?script[\s]+?type=""text/javascript"">(.+?)</script>", RegexOptions.IgnoreCase);

            //循环收录
            List<HistoryRecordInfo.HistoryRecord> list_HistoryRecord = new List<HistoryRecordInfo.HistoryRecord>();
            // Each new cl(...) call in the page's script is one day's row; the text of its
            // arguments is captured for the inner pattern.
            List<string> CrontabLine = StringHelper.getMatchValueList(html, @"(?:new cl\()(.+?)(?:\);)", RegexOptions.IgnoreCase);
            foreach (string item in CrontabLine)
            {
                List<string> list_tmp = StringHelper.getMatchValueList(item, @""".{0,}"".*?""(.*?)"".*?""(.*?)"".*?""(.*?)"".*?""(.*?)"".*?""(.*?)"".*?""(.*?)"".*?""(.*?)"".*?""(.*?)""", RegexOptions.IgnoreCase);
                // Only rows that yield exactly eight captures are kept. The captures map in order
                // to date, Baidu total, Baidu daily, Google, Sogou, SoSo, Baidu links and Youdao
                // links.
                if (list_tmp.Count == 8)
                {
                    HistoryRecordInfo.HistoryRecord historyRecord = new HistoryRecordInfo.HistoryRecord();
                    historyRecord.Date = list_tmp[0];
                    historyRecord.BaiduAll = list_tmp[1];
                    historyRecord.BaiduDay = list_tmp[2];
                    historyRecord.Google = list_tmp[3];
                    historyRecord.Sogou = list_tmp[4];
                    historyRecord.SoSo = list_tmp[5];
                    historyRecord.BaiduLink = list_tmp[6];
                    historyRecord.YoudaoLink = list_tmp[7];
                    list_HistoryRecord.Add(historyRecord);
                }
            }
            HistoryRecordInfo historyRecordInfo = new HistoryRecordInfo();
            historyRecordInfo.AllData = AllData;
            historyRecordInfo.Info = list_HistoryRecord;
            return historyRecordInfo;
        }

        /// <summary>
        /// 从站长之家获取历史收录数据
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        private static HistoryRecordInfo GetHistoryRecord2(string url)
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
                List<HistoryRecordInfo.HistoryRecord> list_HistoryRecord = new List<HistoryRecordInfo.HistoryRecord>();
                HtmlDocument doc = new HtmlDocument();
                doc.LoadHtml(html);


                //获取最新数据
                List<string> AllData = StringHelper.getMatchValueList(html, @"<\s*?script[\s]+?type=""text/javascript"">(.+?)</script>", RegexOptions.IgnoreCase);
                // The script blocks are kept as raw text next to the parsed rows.
                historyRecordInfo.AllData = AllData;

                // Every table on the page is scanned, so rows from several tables are merged into
                // one list.
                HtmlAgilityPack.HtmlNodeCollection nodes = doc.DocumentNode.SelectNodes("//table");
                if (nodes != null)
                {
                    foreach (HtmlNode node in nodes)
                    {
                        HtmlAgilityPack.HtmlNodeCollection table_nodes = node.SelectNodes("tbody/tr");

                        if (table_nodes != null)
                        {
                            // The first row of each tbody is dropped before the remaining rows are
                            // parsed.
                            table_nodes.Remove(0);
                            foreach (HtmlNode node_tr in table_nodes)
                            {
                                HtmlAgilityPack.HtmlNodeCollection table_nodes_line = node_tr.SelectNodes("td/ul/li");
                                // Only rows with exactly seven li cells count; rows with other
                                // layouts are skipped without notice.
                                if (table_nodes_line != null && table_nodes_line.Count == 7)
                                {
                                    // The break ends the loop after its first pass, so each
                                    // qualifying row adds exactly one record.
                                    for (int i = 0; i < table_nodes_line.Count; i++)
                                    {

                                        HistoryRecordInfo.HistoryRecord historyRecord = new HistoryRecordInfo.HistoryRecord();
                                        historyRecord.Date = table_nodes_line[0].InnerText;
                                        historyRecord.BaiduDay = table_nodes_line[1].InnerText;
                                        historyRecord.BaiduAll = table_nodes_line[2].InnerText;
                                        historyRecord.Google = table_nodes_line[3].InnerText;
                                        // The column order differs from GetHistoryRecord1: the
                                        // daily Baidu count comes before the total, So takes the
                                        // place of SoSo, and there is no Youdao column. SoSo is
                                        // set to an empty string.
                                        historyRecord.So = table_nodes_line[4].InnerText;
                                        historyRecord.Sogou = table_nodes_line[5].InnerText;
                                        historyRecord.BaiduLink = table_nodes_line[6].InnerText;
                                        historyRecord.SoSo = "";
                                        list_HistoryRecord.Add(historyRecord);
                                        break;
                                    }
                                }
                            }

                        }
                    }
                    // Info is assigned only when the page contains at least one table; otherwise
                    // it keeps its default.
                    historyRecordInfo.Info = list_HistoryRecord;
                }
            }
            return historyRecordInfo;
        }
    }
}

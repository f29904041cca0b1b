/*
 * Implements the search-engine contract for Google and delegates page fetching and pattern
 * matching to UrlHelper. Rankings use an exact-phrase query against a fixed search host.
 * Indexed-page and link counts are prefixed with a host picked at random from the embedded
 * StaticConfig resource. Page rank comes from UrlHelper.GooglePR, with the app's HTTP API as a
 * fallback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Model;
using System.Web;
using Common;
using Model.Client;

namespace BLL
{
    public class Google : ISearchEnginer
    {
        /// <summary>
        /// Matches bold text in result pages; the ranking, result-count and include-count lookups
        /// all use it.
        /// </summary>
        private string regexResult = @"<b>(.*?)</b>";
        /// <summary>
        /// Goes to UrlHelper in the pagination-pattern position and matches digits inside ins tags.
        /// </summary>
        private string pagerRegex = @"<ins>(\d+?)</ins>";
        public string RegexResult
        {
            get { return regexResult; }
            set { regexResult = value; }
        }
        /// <summary>
        /// 获取搜索结果中所有排名
        /// </summary>
        /// <param name="keywords">关键字</param>
        /// <param name="url">网址</param>
        /// <returns></returns>
        public List<KeysView> GetAllRanking(string keywords, string url)
        {
            // The doubled quotes wrap the keywords in quotes, so the search is for the exact
            // phrase.
            return UrlHelper.GetAllRanking(keywords, url, @"http://www.google.cn/search?sa=d&q=""{keywords}""&start={pid}", regexResult, pagerRegex);
        }

        public KeysView GetFirstRank(string keywords, string url)
        {
            KeysView keysview = null;
            // Both trailing true flags pass through to UrlHelper.GetRankings, and only the first
            // returned entry is kept.
            List<KeysView> list = new UrlHelper().GetRankings(keywords, url, @"http://www.google.cn/search?sa=d&q=""{keywords}""&start={pid}", regexResult, pagerRegex, true, true);
            if (list.Count > 0)
            {
                keysview = list[0];
            }
            return keysview;
        }

        /// <summary>
        /// Returns 0 when GetFirstRank finds no entry.
        /// </summary>
        public int GetRank(string keyword, string url)
        {
            int result = 0;
            KeysView key = GetFirstRank(keyword, url);
            if (key != null)
            {
                result = key.CurrentRanking;
            }
            return result;
        }

        public int GetResultNum(string html)
        {
            return UrlHelper.GetResultNum(html, regexResult);
        }

        /// <summary>
        /// GooglePR is tried first, and any negative value triggers the googlepr API request; a
        /// null reply becomes -1. An exception is logged and the value held at that moment is
        /// returned, for example 0 if GooglePR itself threw.
        /// </summary>
        public int GetPageRank(string url)
        {
            int num = 0;
            try
            {
                num = UrlHelper.GooglePR(url);
                if (num < 0)
                {
                    GooglePrModel model = new HttpApiManager().HttpApiRequest<GooglePrModel>("googlepr", url, true);
                    if (model == null)
                    {
                        num = -1;
                    }
                    else
                    {
                        num = model.Data;
                    }
                }
            }
            catch (Exception ex)
            {
                Logs.Error(ex);
            }
            return num;
        }

        public int GetIncludeNum(string url)
        {
            string schurl = GetGoogleUrl() + "/search?q=site:" + url;
            return GetResults(schurl);
        }

        public int GetRefLinks(string url)
        {
            string schurl = GetGoogleUrl() + "/search?q=url:" + url;
            return GetResults(schurl);
        }

        public int GetResults(string schurl)
        {
            return UrlHelper.GetIncludeNum(schurl, regexResult);
        }
        /// <summary>
        /// 获取GOOGLE地址
        /// </summary>
        /// <returns></returns>
        public static string GetGoogleUrl()
        {
            // The default address is used when the config cannot be read, when the chosen node is
            // empty, or when selection throws, as it does when there is no GoogleUrl node.
            string result = "http://www.google.com";
            try
            {
                //读取静态文件
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.LoadXml(BLL.Client.Properties.Resources.StaticConfig);
                //读取所有GOOGLEURL
                System.Xml.XmlNodeList nodeList = xmlDoc.SelectNodes("/Root/Urls/GoogleUrl");
                Random rd = new Random();
                int index = rd.Next(0, nodeList.Count);
                result = nodeList[index].FirstChild.Value;//获取url
                if (string.IsNullOrEmpty(result))
                {
                    result = "http://www.google.com";
                }
            }
            catch (Exception)
            {
                result = "http://www.google.com";
            }
            return result;
        }
    }
}

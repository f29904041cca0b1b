/*
 * Implements the search-engine contract for Bing by handing URL templates and regular expressions
 * to UrlHelper, which does the fetching and matching. Ranking lists, indexed-page counts and link
 * counts are supported. Reading a result count from HTML and page rank both throw
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using Model;
using System.Web;
using Common;
using Model.Client;

namespace BLL
{
    /// <summary>
    /// Bing搜索
    /// </summary>
    public class Bing : ISearchEnginer
    {
        /// <summary>
        /// Captures each result's link and title from an h2 heading that is followed by the
        /// attribution div. GetAllRanking and GetResults both read this pattern, so replacing it
        /// through RegexResult changes both.
        /// </summary>
        private string regexResult = "<h2><a.*?id=.*?href=\"(.*?)\".*?>(.*?)</a></i></h2><div\\s*class=\"b_attribution\"";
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
            // Requests 50 results per page, with first as the paging offset. The last pattern
            // captures the number in each pager link that carries first=.
            return UrlHelper.GetAllRanking(keywords, url, "http://cn.bing.com/search?count=50&q={keywords}&first={pid}", regexResult, @"first=(?:\d+)""[^>]*?>(?:[\s\S]*?)第(\d+)页");
        }
        public int GetResultNum(string html)
        {
            throw new NotSupportedException();
        }

        public int GetPageRank(string url)
        {
            throw new NotSupportedException();
        }

        public int GetIncludeNum(string url)
        {
            string schurl = "http://cn.bing.com/search?q=site:" + url;
            return GetResults(schurl);
        }

        public int GetRefLinks(string url)
        {
            string schurl = "http://cn.bing.com/search?q=url:" + url;
            return GetResults(schurl);
        }

        public int GetResults(string schurl)
        {
            return UrlHelper.GetIncludeNum(schurl, regexResult);
        }
    }
}

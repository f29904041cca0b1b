/*
 * Soso search adapter with the same pattern as the Sogou one. RegexResult, set to SOSO_RESULT by
 * the constructor and replaceable through the property, is the pattern every count and ranking
 * call passes to UrlHelper. GetIncludeNum and GetRefLinks only build the query URL and delegate to
 * GetResults.
 */
using System.Collections.Generic;
using Common;
using Model;
using HtmlAgilityPack;

namespace BLL
{
    public partial class Soso : ISearchEnginer
    {
        string _RegexResult;

        /// <summary>
        /// 正则文本结果
        /// </summary>
        public string RegexResult
        {
            get { return _RegexResult; }
            set { _RegexResult = value; }
        }

        /// <summary>
        /// 获取全部关键词排名
        /// </summary>
        /// <param name="keywords">待查询关键词，用.分开</param>
        /// <param name="url">网站网址，可为域名</param>
        /// <returns></returns>
        public List<KeysView> GetAllRanking(string keywords, string url)
        {
            // The page suffix template is handed to UrlHelper along with the base query URL and
            // the count pattern.
            return UrlHelper.GetAllRanking(keywords, url, "http://www.soso.com/q?w=", _RegexResult, "&st=wwdht&pg={0}");
        }



        public int GetIncludeNum(string url)
        {
            // site%3A is the encoded "site:" operator.
            string schurl = @"http://www.soso.com/q?w=site%3A" + url;
            return GetResults(schurl);
        }
        public int GetRefLinks(string url)
        {
            // %22 opens a quoted phrase search for the URL, with no closing quote.
            string schurl = @"http://www.soso.com/q?w=%22" + url;
            return GetResults(schurl);
        }

        /// <summary>
        /// 查询结果
        /// </summary>
        /// <param name="schurl"></param>
        /// <returns></returns>
        public int GetResults(string schurl)
        {
            return UrlHelper.GetIncludeNum(schurl, _RegexResult);
        }


        public Soso()
        {
            _RegexResult = Regex.SOSO_RESULT;
        }
    }
}

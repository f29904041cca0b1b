/*
 * Sogou search adapter. RegexResult holds the pattern that reads result counts. The constructor
 * sets it to SOGOU_RESULT, and it can be replaced through the property before use. GetAllRanking,
 * GetIncludeNum and GetRefLinks all hand that pattern to UrlHelper. GetPageRank is separate: it
 * fetches a page from an external rating service and pulls out a weight number.
 */
using System.Collections.Generic;
using System.Text;
using Common;
using Model;
using HtmlAgilityPack;

namespace BLL
{
    public partial class Sogou : ISearchEnginer
    {
        string _RegexResult;

        /// <summary>
        /// 搜狗结果个数正则文本结果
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
            // The base query URL, the current count pattern and the page suffix template are
            // passed to UrlHelper, which does the ranking work.
            return UrlHelper.GetAllRanking(keywords, url, "http://www.sogou.com/web?query=", _RegexResult, "&page={0}");
        }

        /// <summary>
        /// 返回搜狗权重
        /// </summary>
        /// <returns></returns>
        public int GetPageRank(string url)
        {
            int weight = 0;

            string weightUrl = "http://weight.chinaz.com/pr/weight.sogou.com.aspx?url=http://" + url + "/";
            Common.HttpClient client = new Common.HttpClient(weightUrl);

            string html = client.GetString();
            // An empty string means the CNZZ_WEIGHT pattern found nothing, and the weight stays 0.
            string weightText = StringPlus.RegularInput(Regex.CNZZ_WEIGHT, html);
            if (weightText != "")
            {
                // int.Parse throws if the matched text is not a plain integer.
                weight = int.Parse(weightText);
            }
            return weight;
        }

        /// <summary>
        /// 返回搜狗收录量
        /// </summary>
        /// <returns></returns>
        public int GetIncludeNum(string url)
        {
            // site%3A is the encoded "site:" operator, so this counts the pages the engine lists
            // for the site.
            string schurl = @"http://www.sogou.com/sogou?koi=UTF-8&query=site%3A" + url;
            return GetResults(schurl);
        }



        /// <summary>
        /// 返回搜狗反链
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>

        public int GetRefLinks(string url)
        {
            // %22 is an encoded double quote that opens a phrase search for the URL. No closing
            // quote is added.
            string schurl = @"http://www.sogou.com/web?query=%22" + url;
            return GetResults(schurl);
        }

        /// <summary>
        /// 查询结果
        /// </summary>
        /// <param name="schurl"></param>
        /// <returns></returns>
        public int GetResults(string schurl)
        {
            // Uses whatever pattern RegexResult holds when it is called.
            return UrlHelper.GetIncludeNum(schurl, _RegexResult);
        }



        public Sogou()
        {
            _RegexResult = Regex.SOGOU_RESULT;
        }
    }
}

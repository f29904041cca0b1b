/*
 * What every desktop engine reader (Baidu, Bing, Google, So, Sogou, Soso) answers: rankings of a
 * site for keywords, result counts, the page weight and the indexed-page and backlink counts.
 */
using System.Collections.Generic;
using Model;

namespace BLL
{
    public interface ISearchEnginer
    {
        /// <summary>The pattern the counts are read with.</summary>
        string RegexResult { get; set; }
        List<KeysView> GetAllRanking(string keywords, string url);
        int GetResultNum(string html);
        int GetPageRank(string url);
        int GetIncludeNum(string url);
        int GetRefLinks(string url);
    }
}

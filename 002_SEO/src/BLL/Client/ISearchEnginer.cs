/*
 * What the client-side engine readers (Baidu, Bing, Google, Sogou, Soso) answer: where a site
 * stands on a result page already fetched. Completed is the event type some of them declare.
 */
using Common;
using Model.Client;

namespace BLL.Client
{
    public interface ISearchEnginer
    {
        KeywordRankInfo GetRanking(string html, string url, KeywordType keyType, string pageTitle);
    }

    /// <summary>Raised when an engine has worked through its keyword tasks.</summary>
    public delegate void Completed(object sender, System.EventArgs e);
}

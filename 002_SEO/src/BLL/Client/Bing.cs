/*
 * Fits the bing engine to ISearchEnginer by only parsing already-fetched result HTML through
 * UrlHelper.GetRanking, with "cite" as the selector.
 */
using Common;
using Model.Client;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Web;

namespace BLL.Client
{
    public class Bing: ISearchEnginer
    {
        public event Completed OnCompleted;
        string resultBlock = "";

        /// <param name="html">源码</param>
        /// <param name="url">查询地址</param>
        /// <returns></returns>
        public KeywordRankInfo GetRanking(string html, string url, Common.KeywordType KeyType = Common.KeywordType.普通关键词, string PageTitle = "")
        {
            return BLL.UrlHelper.GetRanking(html, url, "cite", this.resultBlock, Common.Engine.bing, KeyType, PageTitle);
        }
    }
}

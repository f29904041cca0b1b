/*
 * Adapts Google to the ISearchEnginer interface. Ranking lookups go to UrlHelper.GetRanking with
 * Google's two Config values, GetResultNum throws NotSupportedException, and InputKeywords does
 * nothing.
 */
using System;
using System.Collections.Generic;
using Common;
using Model.Client;
using System.Windows.Forms;
namespace BLL.Client
{
    public  class Google:ISearchEnginer
    {
        /// <summary>
        /// 查询关键词排名
        /// </summary>
        /// <param name="html"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        public KeywordRankInfo GetRanking(string html, string url, KeywordType KeyType = KeywordType.普通关键词, string PageTitle = "")
        {
            // KeyType and PageTitle are not forwarded; the call always passes 普通关键词 and an empty
            // title.
            return UrlHelper.GetRanking(html, url, Config.GoogleShownUrl, Config.GoogleResultBlock, Common.Engine.google, KeywordType.普通关键词, "");
        }

        public void InputKeywords(TabControl tab, List<TasksInfo> tasks)
        {
        }
        public event Completed OnCompleted;

        #region ISearchEngn 成员


        public int GetResultNum(string html)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}

/*
 * Adapts Soso to the ISearchEnginer interface in the same way as Sogou. Ranking goes to
 * UrlHelper.GetRanking with Config.SosoShownUrl and a local address. InputKeywords and GetResultNum
 * throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using Common;
using Model.Client;
using System.Windows.Forms;
namespace BLL.Client
{
    public class Soso:ISearchEnginer
    {
      
        /// <summary>
        /// Unlike Sogou's searchUrl, this is a complete address with no format placeholder,
        /// passed as the second config value.
        /// </summary>
        private string searchUrl = "http://www.soso.com/q?pid=s.idx&w=&cid=s.idx";
        /// <summary>
        /// 查询关键词排名
        /// </summary>
        /// <param name="html"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        public KeywordRankInfo GetRanking(string html, string url, KeywordType KeyType = KeywordType.普通关键词, string PageTitle = "")
        {

            // KeyType and PageTitle are dropped; 普通关键词 and an empty title are always sent.
            return UrlHelper.GetRanking(html, url, Config.SosoShownUrl, searchUrl, Common.Engine.soso, KeywordType.普通关键词, "");
        }

        public void InputKeywords(TabControl tab, List<TasksInfo> tasks)
        {
            throw new NotSupportedException();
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

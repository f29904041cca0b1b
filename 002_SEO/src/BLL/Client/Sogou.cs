/*
 * Adapts Sogou to the ISearchEnginer interface. Only ranking works, through UrlHelper.GetRanking.
 * InputKeywords and GetResultNum throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using Common;
using Model.Client;
using System.Windows.Forms;
namespace BLL.Client
{
    public class Sogou:ISearchEnginer
    {
        /// <summary>
        /// A format string with one placeholder, passed to UrlHelper.GetRanking as the second
        /// config value in place of a Config entry.
        /// </summary>
        private string searchUrl = "http://www.sogou.com/web?ie={0}&";
        /// <summary>
        /// 查询关键词排名
        /// </summary>
        /// <param name="html"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        public KeywordRankInfo GetRanking(string html, string url, KeywordType KeyType = KeywordType.普通关键词, string PageTitle = "")
        {
            // KeyType and PageTitle are ignored; 普通关键词 and an empty title are always passed.
            return UrlHelper.GetRanking(html, url, Config.SogouShownUrl, searchUrl, Common.Engine.sogou, KeywordType.普通关键词,"");
        }

        public void InputKeywords(TabControl tab,List<TasksInfo> tasks)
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

/*
 * Holds one monitored keyword: its identifier, the keyword text, its category, and the page title
 * where the keyword is expected to appear.
 */
using System;

using Common;
using Model;

namespace BLL.Client
{
    /// <summary>
    /// 监控关键词
    /// </summary>
    public class CheckKeywords
    {
        public Guid KeywordID { get; set; }
        /// <summary>
        /// 关键词
        /// </summary>
        public string Keyword { get; set; }
        /// <summary>
        /// 关键词分类
        /// </summary>
        public KeywordType KeywordClass { get; set; }
        /// <summary>
        /// 期望出现此关键词的页面标题
        /// </summary>
        public string PageTitle { get; set; }
    }
}

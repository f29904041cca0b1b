/*
 * Request and reply types for keyword management over the web API: adding keywords or reporting
 * their ranks, updating one keyword's rank, listing a site's managed keywords and changing their
 * status. Each namespace pairs a Send request with a reply. Every Send derives from UserSendBase,
 * so it carries the user's credentials. The two Model types differ in form. Send_Keywords.Model
 * holds the keyword id as a string and its kind as KeywordType. Get_Keywords.Model holds the id as
 * a Guid, with the kind in KeywordClass and the status in KeywordType.
 */
using System;
using System.Collections.Generic;
using Common;

namespace DataType.Send_Keywords
{
    /// <summary>Adds keywords to a site's tasks, or (IsUrlTask) reports their ranks.</summary>
    public class Send : UserSendBase
    {
        /// <summary>
        /// Days and Rate apply to every keyword in ModelList; Send_UpdateKeywords carries the same
        /// pair.
        /// </summary>
        public int Days { get; set; }
        public int Rate { get; set; }
        public string Url { get; set; }
        public string PageTitle { get; set; }
        public List<Model> ModelList { get; set; }
        public string SearchEngine { get; set; }
        /// <summary>
        /// When true, the request reports ranks for the keywords; when false, it adds them.
        /// </summary>
        public bool IsUrlTask { get; set; }
    }

    public class Get
    {
        /// <summary>
        /// CanAdd is false when the server refuses the keywords, and Error then gives its reason.
        /// </summary>
        public bool CanAdd { get; set; }
        public string Error { get; set; }
    }

    /// <summary>A keyword row of the dig grid and of the add/report requests.</summary>
    public class Model
    {
        /// <summary>
        /// Text, not a Guid, so a row that was dug but not yet saved can leave it empty.
        /// </summary>
        public string KeywordID { get; set; }
        public string Keywords { get; set; }
        public int Ranking { get; set; }
        public bool IsChecked { get; set; }
        public bool IsSelect { get; set; }
        public KeywordType KeywordType { get; set; }
        public string Url { get; set; }
        public string UrlPrefix { get; set; }
        public string LinkUrl { get; set; }
        public string RalateUrl { get; set; }
        public string SearchEngine { get; set; }
        public string Title { get; set; }
        public string PageTitle { get; set; }
        public int IncludeNum { get; set; }
        public bool IsMobile { get; set; }
        public string Status { get; set; }
        public string Index { get; set; }
        /// <summary>
        /// Single-letter field, carried as sent.
        /// </summary>
        public int E { get; set; }
        public int Competitor { get; set; }
        public string RankM { get; set; }
    }
}

namespace DataType.Send_KeywordUpdateRank
{
    public class Send : UserSendBase
    {
        /// <summary>
        /// One keyword per request; use Send_UpdateKeywords to change many at once.
        /// </summary>
        public Model Keyword { get; set; }
    }

    public class Model
    {
        public Guid KeyId { get; set; }
        public int Rank { get; set; }
    }

    public class Get : ReplyBase
    {
    }
}

namespace DataType.Get_Keywords
{
    public class Send : UserSendBase
    {
        public string Url { get; set; }
        public string SearchEngine { get; set; }
        /// <summary>
        /// An int, sent as it is.
        /// </summary>
        public int ActionType { get; set; }
        public KeywordsType KeywordsType { get; set; }
        public string CaseKeyword { get; set; }
    }

    public class Get
    {
        public List<Model> ModelList { get; set; }
    }

    /// <summary>A managed keyword. KeywordClass is its kind, KeywordType its status.</summary>
    public class Model
    {
        public Guid KeywordID { get; set; }
        public string Keyword { get; set; }
        public string FullUrl { get; set; }
        public string PageTitle { get; set; }
        /// <summary>
        /// The property names swap the enum names: KeywordClass has type KeywordType, while
        /// KeywordType has type KeywordsType.
        /// </summary>
        public KeywordType KeywordClass { get; set; }
        public KeywordsType KeywordType { get; set; }
        public bool IsMobile { get; set; }
        public bool IsOptimization { get; set; }
        public bool IsDel { get; set; }
        public int CurrentRanking { get; set; }
        public int StartRanking { get; set; }
        /// <summary>
        /// These dates are nullable, so a keyword that never started scoring can leave them unset.
        /// </summary>
        public DateTime? GenerateDate { get; set; }
        public DateTime? ScoreStartTime { get; set; }
        public DateTime? ScoreEndTime { get; set; }
        public bool IsSelected { get; set; }
        public string UpdateKeyStatue { get; set; }
    }
}

namespace DataType.Send_UpdateKeywords
{
    /// <summary>Changes the status of keywords (Action is an UpdateKeywordsAction).</summary>
    public class Send : UserSendBase
    {
        /// <summary>
        /// Days and Rate are sent with every Action, whether the action reads them or not.
        /// </summary>
        public int Days { get; set; }
        public int Rate { get; set; }
        public int Action { get; set; }
        public List<Model> ModelList { get; set; }
    }

    public class Model
    {
        public Guid KeywordID { get; set; }
        /// <summary>
        /// Only KeywordID and a rank travel per keyword; the other keyword data is not sent.
        /// </summary>
        public int KeyRank { get; set; }
    }

    /// <summary>
    /// Declares its own IsError and Error rather than deriving from ReplyBase, so code written for
    /// ReplyBase cannot take it.
    /// </summary>
    public class Get
    {
        public bool IsError { get; set; }
        public string Error { get; set; }
    }
}

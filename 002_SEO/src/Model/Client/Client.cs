using System;
using System.Collections.Generic;
using System.Drawing;
using Common;

namespace Model.Client
{
    /// <summary>The signed-in account. Password holds the MD5 the web API returns.</summary>
    public class UserInfo
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public Guid SiteID { get; set; }
        public UserLevel UserLevel { get; set; }
        public UserRole Role { get; set; }
        public int Score { get; set; }
        public decimal Money { get; set; }
    }

    /// <summary>The client's settings and the account state the web API hands out at login.</summary>
    public class BaseConfigInfo
    {
        public UserInfo UserInfo { get; set; }
        public List<UrlInfo> UrlList { get; set; } = new List<UrlInfo>();
        public bool IsFree { get; set; }
        public bool AutoLogin { get; set; }
        public string UI { get; set; }
        public string UIName { get; set; }
        public string SoftName { get; set; }
        public string Extended { get; set; }
        public string ToolUI { get; set; }
        public ClientType ClientType { get; set; }
        public int ScoreUsedPerDay { get; set; }
        public List<SearchEngineInfo> SearchEngineList { get; set; }
        public List<ToolboxGroupInfo> ToolBoxGrops { get; set; } = new List<ToolboxGroupInfo>();
        public List<ToolInfo> HomeTools { get; set; } = new List<ToolInfo>();
    }

    /// <summary>One of the user's sites; the images are set by the client for its lists.</summary>
    public class UrlInfo
    {
        public string Url { get; set; }
        public SiteType UrlType { get; set; }
        public Image BaiduRefresh { get; set; }
        public Image GoogleRefresh { get; set; }
        public Image SogouRefresh { get; set; }
        public Image BindImg { get; set; }
    }

    /// <summary>A search engine of the StaticConfig resource.</summary>
    public class SearchEngineInfo
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public string HomePage { get; set; }
        public string SearchUrl { get; set; }
    }

    /// <summary>A group of the toolbox.</summary>
    public class ToolboxGroupInfo
    {
        public string GroupName { get; set; }
        public List<ToolInfo> Tools { get; set; } = new List<ToolInfo>();
    }

    /// <summary>A tool of the toolbox.</summary>
    public class ToolInfo
    {
        public string Type { get; set; }
        public string Name { get; set; }
        public Image Image { get; set; }
    }

    /// <summary>A tool group the web API grants: ToolNumIDs is "Type=Name|Type=Name".</summary>
    public class SiteToolGroup
    {
        public string GroupName { get; set; }
        public string ToolNumIDs { get; set; }
        public bool IsHome { get; set; }
    }

    /// <summary>A reply of the web API's plain JSON calls: Status 1 is success, 0 failure.</summary>
    public class ResultData<T>
    {
        public int Status { get; set; }
        public string Msg { get; set; }
        public T Data { get; set; }
    }

    /// <summary>Where a site ranks for a keyword: Rank -1 is a failed query, 0 not ranked.</summary>
    public class KeywordRankInfo
    {
        public string Keyword { get; set; }
        public int Rank { get; set; }
        public int Competitor { get; set; }
        public int E { get; set; }
        public int IncludeNum { get; set; }
        public string KeywordTitle { get; set; }
        public string LinkUrl { get; set; }
        public string RealLinkUrl { get; set; }
        public string NextPageUrl { get; set; }
        public List<string> SiteList { get; set; } = new List<string>();
    }

    /// <summary>Reply of the keyword rank API: the ranks reported for a keyword.</summary>
    public class KeyWordRank
    {
        public List<KeywordRankInfo> ResponseList { get; set; } = new List<KeywordRankInfo>();
    }

    /// <summary>The site and keywords a keyword check runs on.</summary>
    public class KeywordCheckerInfo
    {
        public string Title { get; set; }
        public string Url { get; set; }
        public KeywordType KeywordType { get; set; }
        public bool IsMobile { get; set; }
        public string KeywordEngineType { get; set; }
        public List<string> YourKeywordList { get; set; }
    }

    /// <summary>A keyword of a delegated-optimisation order.</summary>
    public class CheckKey
    {
        public string Keyword { get; set; }
    }

    /// <summary>A keyword of a no-rank order.</summary>
    public class NoRankKeyWord
    {
        public string Keyword { get; set; }
    }

    /// <summary>A keyword task handed to a search engine's page.</summary>
    public class TasksInfo
    {
    }

    /// <summary>A delegated keyword as the delegate service lists it.</summary>
    public class DelegateKeyWord
    {
    }

    /// <summary>The outcome of a mobile rank query: Current is the target's entry, null when not found.</summary>
    public class MbaiduResult
    {
        public MbaiduNode Current { get; set; }
        public List<MbaiduNode> ItemList { get; set; } = new List<MbaiduNode>();
    }

    /// <summary>One mobile search result.</summary>
    public class MbaiduNode
    {
        public int Rank { get; set; }
        public string Title { get; set; }
        public string Site { get; set; }
        public string LinkUrl { get; set; }
        public string Abs { get; set; }
        public string Date { get; set; }
    }

    /// <summary>One search result row of the rank and link tools.</summary>
    public class ShotInfo
    {
        public string Keyword { get; set; }
        public string Title { get; set; }
        public string Url { get; set; }
        public string ResultUrl { get; set; }
        public string RedirectUrl { get; set; }
        public int Rank { get; set; }
    }
}

/*
 * Stand-in, not the real service: what the stand-in server stores. Everything lives in one State
 * object in memory, guarded by Store.Lock, and is written through to a JSON file (temp file, then
 * rename) after each change; it is read back at start. Delete the file to start afresh.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Server
{
    /// <summary>An account; Extended "delegateform" (set in state.json) marks it for managed optimisation (the client opens DelegateForm).</summary>
    public class UserRec
    {
        public string UserName, PassMd5, Email, Tel, QQ, Name, ClientNo, Extended;
        public Guid SiteID;
        public int UserLevel;
        public DateTime Created;
    }

    public class SiteRec
    {
        public Guid Id, SiteID;
        public string User, Url, UrlName, Title;
        public Guid BigType, SmallType, SiteType, Privince, City;
        public SiteType UrlType;
        public JToken Rate;
        public DateTime Created;
    }

    public class RankRec
    {
        public DateTime Time;
        public int Rank;
    }

    public class KeywordRec
    {
        public Guid Id;
        public string User, Url, SearchEngine, Keyword, UrlPrefix, LinkUrl, RalateUrl, Title, PageTitle;
        public bool IsMobile;
        public KeywordType KeywordClass;
        public KeywordsType Status;
        public int IncludeNum, StartRanking, CurrentRanking, Days, Rate;
        public DateTime GenerateDate;
        public DateTime? ScoreStartTime, ScoreEndTime;
        public List<RankRec> History = new List<RankRec>();
    }

    public class IncludeRec
    {
        public Guid Id;
        public string User, SiteID, Url, Status;
        public IncludeType IncludeType;
        public DateTime SubmitTime;
        public DateTime? CheckTime;
        public int Checks;
    }

    /// <summary>A stored JSON item (link revisits, no-rank keywords, delegate keywords) with its owner.</summary>
    public class ItemRec
    {
        public Guid Id;
        public string User, SiteID, Url;
        public int Price;
        public int Status;
        public DateTime Created;
        public JToken Item;
    }

    public class DayRec
    {
        public Guid KeyId;
        public string User;
        public DateTime Day;
        public int Rank;
    }

    public class MessageRec
    {
        public Guid Id;
        public string User, Title, Content;
        public DateTime Created;
        public bool Delivered;
    }

    public class NoticeRec
    {
        public string Title, Text;
        public DateTime ExpiryDate;
    }

    public class State
    {
        public List<UserRec> Users = new List<UserRec>();
        public List<SiteRec> Sites = new List<SiteRec>();
        public List<KeywordRec> Keywords = new List<KeywordRec>();
        public List<IncludeRec> Includes = new List<IncludeRec>();
        public List<ItemRec> LinkRevisits = new List<ItemRec>();
        public List<ItemRec> DelegateKeys = new List<ItemRec>();
        public List<DayRec> DelegateDays = new List<DayRec>();
        public List<ItemRec> NoRankKeys = new List<ItemRec>();
        public List<MessageRec> Messages = new List<MessageRec>();
        public List<NoticeRec> Notices = new List<NoticeRec>();
    }

    public static class Store
    {
        public static readonly object Lock = new object();
        public static State Data = new State();
        static string path;

        public static void Load(string file)
        {
            path = file;
            if (File.Exists(file))
            {
                Data = JsonConvert.DeserializeObject<State>(File.ReadAllText(file)) ?? new State();
            }
        }

        /// <summary>Writes the state through to its file; call it under Lock after a change.</summary>
        public static void Save()
        {
            if (path == null) return;
            string temp = path + ".tmp";
            File.WriteAllText(temp, JsonConvert.SerializeObject(Data, Formatting.Indented));
            if (File.Exists(path)) File.Delete(path);
            File.Move(temp, path);
        }
    }
}

using System.Collections.Generic;

namespace Model
{
    /// <summary>One keyword of a site and where the site ranks for it.</summary>
    public class KeysView
    {
        public string Keyword { get; set; }
        public string Url { get; set; }
        public int CurrentRanking { get; set; }
    }

    /// <summary>A page sent for inclusion or link revisiting.</summary>
    public class IncludeUrlInfo
    {
        public System.Guid Id { get; set; }
        public string Url { get; set; }
    }

    /// <summary>A site's history of index counts: the raw data and one record per day.</summary>
    public class HistoryRecordInfo
    {
        public List<string> AllData { get; set; }
        public List<HistoryRecord> Info { get; set; }

        public class HistoryRecord
        {
            public string Date { get; set; }
            public string BaiduAll { get; set; }
            public string BaiduDay { get; set; }
            public string BaiduLink { get; set; }
            public string Google { get; set; }
            public string So { get; set; }
            public string SoSo { get; set; }
            public string Sogou { get; set; }
            public string YoudaoLink { get; set; }
        }
    }

    /// <summary>A site's registration (备案) record.</summary>
    public class BeianInfo
    {
        public string No { get; set; }
        public string OrgName { get; set; }
        public string OrgType { get; set; }
        public string SiteName { get; set; }
        public string Url { get; set; }
        public string AuditDate { get; set; }
    }

    /// <summary>Reply of the page-weight API (Br).</summary>
    public class BaiduBrModel
    {
        public int Br { get; set; }
    }

    /// <summary>Reply of the PageRank API.</summary>
    public class GooglePrModel
    {
        public int Data { get; set; }
    }
}

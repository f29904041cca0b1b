/*
 * Request and reply types for delegated keyword work: handing keywords over, listing them,
 * recording and reading a keyword's daily rank, renewing or ending a delegation, and reporting
 * keywords with no rank. Each namespace pairs a Send request with a Get reply. Every Send here
 * derives from UserSendBase, so it carries the user's credentials. Each one names its site by a
 * SiteID string, unlike the Guid SiteID of the account requests. The records are tied together by
 * KeyId: the Guid listed in Get_DelegateSeo.Model is the one later sent to the record, renewal and
 * end-day calls.
 */
using System;
using System.Collections.Generic;
using Model.Client;

namespace DataType.Send_DelegateSeo
{
    public class Send : UserSendBase
    {
        /// <summary>
        /// Url names the site whose keywords in List are delegated, at the given Price.
        /// </summary>
        public string Url { get; set; }
        public string SiteID { get; set; }
        public List<CheckKey> List { get; set; }
        public int Price { get; set; }
    }

    public class Get : ReplyBase
    {
    }
}

namespace DataType.Get_DelegateSeo
{
    /// <summary>KeyStatus is a KeyDelegateStatus.</summary>
    public class Send : UserSendBase
    {
        public string SiteID { get; set; }
        /// <summary>
        /// The status goes out as a plain int, while the reply's Model.Status is typed as the enum,
        /// so the number sent must match that enum's values.
        /// </summary>
        public int KeyStatus { get; set; }
    }

    public class Get
    {
        public List<Model> List { get; set; }
    }

    /// <summary>A delegated keyword of the user.</summary>
    public class Model
    {
        public Guid KeyId { get; set; }
        public string Keyword { get; set; }
        public Common.KeyDelegateStatus Status { get; set; }
    }
}

namespace DataType.send_KeyDelegateRecord
{
    /// <summary>
    /// This namespace starts with a lower-case "send", unlike the others, so references to it must
    /// use that spelling.
    /// </summary>
    public class Send : UserSendBase
    {
        public string SiteID { get; set; }
        public Guid KeyId { get; set; }
        /// <summary>
        /// One rank for one day; a series is read back through Get_KeyDelegateRecord.
        /// </summary>
        public DateTime DayTime { get; set; }
        public int Rank { get; set; }
    }

    public class Get : ReplyBase
    {
    }
}

namespace DataType.Get_KeyDelegateRecord
{
    public class Send : UserSendBase
    {
        public string SiteID { get; set; }
        public Guid KeyId { get; set; }
    }

    public class Get
    {
        public List<Model> List { get; set; }
    }

    /// <summary>A delegated keyword's rank on one day.</summary>
    public class Model
    {
        public DateTime DayTime { get; set; }
        public int Rank { get; set; }
    }
}

namespace DataType.Send_RenewalKeyDelegate
{
    public class Send : UserSendBase
    {
        public string SiteID { get; set; }
        public Guid KeyId { get; set; }
    }

    public class Get : ReplyBase
    {
    }
}

namespace DataType.Send_AddEndDayKeyDelegate
{
    public class Send : UserSendBase
    {
        public string SiteID { get; set; }
        public Guid KeyId { get; set; }
    }

    public class Get : ReplyBase
    {
    }
}

namespace DataType.Send_NoRankKeyWord
{
    /// <summary>
    /// The same shape as the delegation request, but List holds NoRankKeyWord items and the request
    /// carries no Url.
    /// </summary>
    public class Send : UserSendBase
    {
        public string SiteID { get; set; }
        public List<NoRankKeyWord> List { get; set; }
        public int Price { get; set; }
    }

    public class Get : ReplyBase
    {
    }
}

namespace DataType.Get_NoRankKeyWord
{
    public class Send : UserSendBase
    {
        public string SiteID { get; set; }
    }

    public class Get
    {
        public List<NoRankKeyWord> List { get; set; }
    }
}

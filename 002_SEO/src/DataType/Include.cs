/*
 * Request and reply types for the URL inclusion calls of the web API: submitting a URL, listing
 * submitted URLs, checking one URL, and adding to or deleting from the revisit list. Every Send
 * here derives from UserSendBase. Each call is scoped by an IncludeType and a SiteID string. A URL
 * is identified by the UrlID Guid that the submit reply returns; the check request sends that Guid
 * back.
 */
using System;
using System.Collections.Generic;
using Common;

namespace DataType.Send_IncludeUrl
{
    public class Send : UserSendBase
    {
        public string Url { get; set; }
        public IncludeType IncludeType { get; set; }
        public string SiteID { get; set; }
    }

    public class Get : ReplyBase
    {
        /// <summary>
        /// The id given to the new URL; keep it to check that URL later through Send_IncludeCheck.
        /// </summary>
        public Guid UrlID { get; set; }
    }
}

namespace DataType.Get_IncludeUrl
{
    public class Send : UserSendBase
    {
        public IncludeType IncludeType { get; set; }
        public string SiteID { get; set; }
    }

    public class Get
    {
        public List<Model.IncludeUrlInfo> List { get; set; }
    }
}

namespace DataType.Send_IncludeCheck
{
    public class Send : UserSendBase
    {
        public IncludeType IncludeType { get; set; }
        public string SiteID { get; set; }
        /// <summary>
        /// The UrlID taken from the Send_IncludeUrl reply, which the reply echoes.
        /// </summary>
        public Guid UrlID { get; set; }
    }

    public class Get : ReplyBase
    {
        public Guid UrlID { get; set; }
    }
}

namespace DataType.Send_LinkRevisit
{
    /// <summary>Action 0 adds Urls, 1 deletes DelID.</summary>
    public class Send : UserSendBase
    {
        /// <summary>
        /// Only read when Action is 0, as DelID is only read when Action is 1.
        /// </summary>
        public List<Model.IncludeUrlInfo> Urls { get; set; }
        public int Action { get; set; }
        public Guid DelID { get; set; }
        public IncludeType IncludeType { get; set; }
        public string SiteID { get; set; }
    }

    public class Get : ReplyBase
    {
    }
}

namespace DataType.Get_LinkRevisit
{
    public class Send : UserSendBase
    {
        public IncludeType IncludeType { get; set; }
        public string SiteID { get; set; }
        /// <summary>
        /// Narrows the listed revisit URLs to this address.
        /// </summary>
        public string Url { get; set; }
    }

    public class Get
    {
        public List<Model.IncludeUrlInfo> List { get; set; }
    }
}

/*
 * Request and reply shapes for the site-list calls: each namespace pairs a Send, built on SendBase
 * or UserSendBase, with the Get that call returns. The URL-list reply carries a list of UrlInfo.
 * The site, delete, bind and rate replies add no members of their own to ReplyBase.
 */
using System;
using System.Collections.Generic;
using Model.Client;

namespace DataType.Get_UrlList
{
    public class Send : SendBase
    {
        public string UserName { get; set; }
    }

    public class Get
    {
        public List<UrlInfo> List { get; set; }
    }
}

namespace DataType.Send_Site
{
    public class Send : SendBase
    {
        public string UserName { get; set; }
        public string PassWord { get; set; }
        public string Url { get; set; }
        public string UrlName { get; set; }
        public string Title { get; set; }
        public Guid BigType { get; set; }
        public Guid SmallType { get; set; }
        public Guid SiteType { get; set; }
        public Guid Privince { get; set; }
        public Guid City { get; set; }
    }

    public class Get : ReplyBase
    {
    }
}

namespace DataType.Send_DelUrl
{
    public class Send : UserSendBase
    {
        public string Url { get; set; }
    }

    public class Get : ReplyBase
    {
    }
}

namespace DataType.Send_BindUrl
{
    public class Send : UserSendBase
    {
        public Guid Id { get; set; }
        public string Url { get; set; }
        public Guid SiteID { get; set; }
    }

    public class Get : ReplyBase
    {
    }
}

namespace DataType.Send_UrlRate
{
    public class Send : UserSendBase
    {
        /// <summary>
        /// Model here resolves to the empty class declared beside it in this namespace, not to the
        /// Model namespace imported above, so Url holds that object rather than a string.
        /// </summary>
        public Model Url { get; set; }
    }

    /// <summary>A site's update rate (sent in Send.Url).</summary>
    public class Model
    {
    }

    public class Get : ReplyBase
    {
    }
}

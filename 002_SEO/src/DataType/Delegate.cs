using System;
using System.Collections.Generic;
using Model.Client;

namespace DataType.Send_DelegateSeo
{
    public class Send : UserSendBase
    {
        public string Url { get; set; }
        public string SiteID { get; set; }
        public List<CheckKey> List { get; set; }
        public int Price { get; set; }
    }

    public class Get
    {
    }
}

namespace DataType.Get_DelegateSeo
{
    /// <summary>KeyStatus is a KeyDelegateStatus.</summary>
    public class Send : UserSendBase
    {
        public string SiteID { get; set; }
        public int KeyStatus { get; set; }
    }

    public class Get
    {
    }
}

namespace DataType.send_KeyDelegateRecord
{
    public class Send : UserSendBase
    {
        public string SiteID { get; set; }
        public Guid KeyId { get; set; }
        public DateTime DayTime { get; set; }
        public int Rank { get; set; }
    }

    public class Get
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
    }
}

namespace DataType.Send_RenewalKeyDelegate
{
    public class Send : UserSendBase
    {
        public string SiteID { get; set; }
        public Guid KeyId { get; set; }
    }

    public class Get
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

    public class Get
    {
    }
}

namespace DataType.Send_NoRankKeyWord
{
    public class Send : UserSendBase
    {
        public string SiteID { get; set; }
        public List<NoRankKeyWord> List { get; set; }
        public int Price { get; set; }
    }

    public class Get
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
    }
}

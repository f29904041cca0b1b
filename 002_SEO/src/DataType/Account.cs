/*
 * Request and reply types for the account calls of the web API: login, registration, the user-info
 * update, messages and agent recharge. Each namespace pairs a Send, the request, with a Get, the
 * reply. Send types that act for a signed-in user derive from UserSendBase and so carry UserName
 * and Password; registration and agent recharge derive from SendBase only and carry their own user
 * fields. Get types that only report success or failure derive from ReplyBase.
 */
using System;
using System.Collections.Generic;
using Model.Client;

namespace DataType.Send_Login
{
    /// <summary>
    /// Login sends the stored credentials plus the SiteID the user is signing in to.
    /// </summary>
    public class Send : UserSendBase
    {
        public Guid SiteID { get; set; }
    }

    /// <summary>
    /// On success the reply carries the base configuration and the tool groups; on failure Islogin
    /// is false and Error holds the text.
    /// </summary>
    public class Get
    {
        public bool Islogin { get; set; }
        public string Error { get; set; }
        public BaseConfigInfo BaseConfig { get; set; }
        public List<SiteToolGroup> SiteToolGropList { get; set; }
    }
}

namespace DataType.Send_Reg
{
    /// <summary>
    /// Derives from SendBase, not UserSendBase, so the account fields here are its own, and
    /// Password is spelled PassWord.
    /// </summary>
    public class Send : SendBase
    {
        public string UserName { get; set; }
        public string PassWord { get; set; }
        public string PassMd5 { get; set; }
        public string NewPassWord { get; set; }
        public string Email { get; set; }
        public string Tel { get; set; }
        public string QQ { get; set; }
        public string Name { get; set; }
        public int UserLevel { get; set; }
        public bool IsAdd { get; set; }
        public Guid SiteID { get; set; }
    }

    public class Get
    {
        public bool IsReg { get; set; }
        public string Error { get; set; }
    }
}

namespace DataType.Send_UpdateUserInfo
{
    public class Send : UserSendBase
    {
        public Guid SiteID { get; set; }
    }

    /// <summary>
    /// Adds nothing to ReplyBase: IsError and Error are the whole reply.
    /// </summary>
    public class Get : ReplyBase
    {
    }
}

namespace DataType.Get_Message
{
    public class Send : UserSendBase
    {
    }

    public class Get
    {
        public List<Model> List { get; set; }
        /// <summary>
        /// The unread count comes with the reply apart from List, so it need not equal the number
        /// of models.
        /// </summary>
        public int NoReadCount { get; set; }
    }

    public class Model
    {
        public string Title { get; set; }
    }
}

namespace DataType.Send_AgentRecharge
{
    /// <summary>
    /// Names both the paying and the receiving account, so it carries no signed-in user's
    /// credentials.
    /// </summary>
    public class Send : SendBase
    {
        public string FromUserName { get; set; }
        public string ToUserName { get; set; }
        public Common.PayUnitType PayUnitType { get; set; }
        public int Integral_Banlance { get; set; }
    }

    public class Get : ReplyBase
    {
    }
}

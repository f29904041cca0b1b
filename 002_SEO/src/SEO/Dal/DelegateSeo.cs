/*
 * Wraps the delegated-optimization calls to the server as static methods. Each method builds the
 * matching DataType Send object and fills the same header: user name, password, SiteID as text,
 * assembly version, machine info from GetMcInfo and the configured ClientType. It then adds its
 * own fields and posts the object through a new HttpApiManager with its own IOAction. The methods
 * keep no state and need no call order; the typed reply, or any exception from Request, goes
 * straight back to the caller.
 */
using System;
using System.Collections.Generic;

namespace SEO.Dal
{
    /// <summary>
    /// 托管优化
    /// </summary>
    public class DelegateSeo
    {
        /// <summary>
        /// 发送关键词
        /// </summary>
        /// <returns></returns>
        public static DataType.Send_DelegateSeo.Get SendList(Model.Client.UserInfo userinfo, string url, List<Model.Client.CheckKey> keyList, int price)
        {
            // SendList submits the whole keyList and the price in one request; url goes out
            // exactly as given, without the GetRootUrl step that the Keywords calls apply.
            var send = new DataType.Send_DelegateSeo.Send();
            send.UserName = userinfo.Username;
            send.Password = userinfo.Password;
            send.Url = url;
            send.Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            send.ClientType = Seting.ClientConfig.Instance.ClientType;
            // SiteID is sent as its ToString() text, so the Send DTO holds a string whatever type
            // UserInfo uses for it.
            send.SiteID = userinfo.SiteID.ToString();
            send.ClientNo = Common.GetInfo.GetMcInfo();
            send.List = keyList;
            send.Price = price;
            return new HttpApiManager().Request<DataType.Send_DelegateSeo.Get>(send, Common.IOAction.send_delegateseo);
        }
        /// <summary>
        /// 列出用户订单
        /// </summary>
        /// <param name="userinfo"></param>
        /// <param name="keyStatus"></param>
        /// <returns></returns>
        public static DataType.Get_DelegateSeo.Get GetList(Model.Client.UserInfo userinfo, Common.KeyDelegateStatus keyStatus)
        {
            var send = new DataType.Get_DelegateSeo.Send();
            send.UserName = userinfo.Username;
            send.Password = userinfo.Password;
            send.Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            send.ClientType = Seting.ClientConfig.Instance.ClientType;
            send.SiteID = userinfo.SiteID.ToString();
            send.ClientNo = Common.GetInfo.GetMcInfo();
            // KeyStatus travels as the enum's integer value, so renumbering
            // Common.KeyDelegateStatus changes what the server receives for the same status name.
            send.KeyStatus = (int)keyStatus;
            return new HttpApiManager().Request<DataType.Get_DelegateSeo.Get>(send, Common.IOAction.get_delegateseo);
        }

        /// <summary>
        /// 托管词设置排名
        /// </summary>
        /// <param name="userinfo"></param>
        /// <param name="keyId"></param>
        /// <param name="dayTime"></param>
        /// <param name="rank"></param>
        /// <returns></returns>
        public static DataType.send_KeyDelegateRecord.Get UpdateDelegateKey(Model.Client.UserInfo userinfo, Guid keyId, DateTime dayTime, int rank)
        {
            // UpdateDelegateKey records one rank for one key on one day: KeyId picks the key,
            // DayTime the day and Rank the position, all passed through without checks.
            var send = new DataType.send_KeyDelegateRecord.Send();
            send.UserName = userinfo.Username;
            send.Password = userinfo.Password;
            send.Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            send.ClientType = Seting.ClientConfig.Instance.ClientType;
            send.SiteID = userinfo.SiteID.ToString();
            send.ClientNo = Common.GetInfo.GetMcInfo();
            send.KeyId = keyId;
            send.DayTime = dayTime;
            send.Rank = rank;
            return new HttpApiManager().Request<DataType.send_KeyDelegateRecord.Get>(send, Common.IOAction.send_updatedelegatekey);
        }

        /// <summary>
        /// 列出关键词统计
        /// </summary>
        /// <param name="userinfo"></param>
        /// <param name="keyId"></param>
        /// <returns></returns>
        public static DataType.Get_KeyDelegateRecord.Get GetKeyDelegateRecord(Model.Client.UserInfo userinfo, Guid keyId)
        {
            // GetKeyDelegateRecord needs only the header fields plus KeyId; the per-key records
            // come back in Get_KeyDelegateRecord.Get.
            var send = new DataType.Get_KeyDelegateRecord.Send();
            send.UserName = userinfo.Username;
            send.Password = userinfo.Password;
            send.Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            send.ClientType = Seting.ClientConfig.Instance.ClientType;
            send.SiteID = userinfo.SiteID.ToString();
            send.ClientNo = Common.GetInfo.GetMcInfo();
            send.KeyId = keyId;
            return new HttpApiManager().Request<DataType.Get_KeyDelegateRecord.Get>(send, Common.IOAction.get_keydelegaterecord);
        }


        /// <summary>
        /// 关键词续费
        /// </summary>
        /// <param name="userinfo"></param>
        /// <param name="keyId"></param>
        /// <returns></returns>
        public static DataType.Send_RenewalKeyDelegate.Get RenewalKey(Model.Client.UserInfo userinfo, Guid keyId)
        {
            // RenewalKey and AddEndDayKey send the same fields, the header plus KeyId. Only the
            // DTO type and the IOAction, send_renewalkeydelegate versus send_addenddaykeydelegate,
            // tell the two requests apart.
            var send = new DataType.Send_RenewalKeyDelegate.Send();
            send.UserName = userinfo.Username;
            send.Password = userinfo.Password;
            send.Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            send.ClientType = Seting.ClientConfig.Instance.ClientType;
            send.SiteID = userinfo.SiteID.ToString();
            send.ClientNo = Common.GetInfo.GetMcInfo();
            send.KeyId = keyId;
            // Each method fills its Send object by hand, so a header field added to one method
            // must be added to every other method in this class as well.
            return new HttpApiManager().Request<DataType.Send_RenewalKeyDelegate.Get>(send, Common.IOAction.send_renewalkeydelegate);
        }

        /// <summary>
        /// 增加关键词期限
        /// </summary>
        /// <param name="userinfo"></param>
        /// <param name="keyId"></param>
        /// <returns></returns>
        public static DataType.Send_AddEndDayKeyDelegate.Get AddEndDayKey(Model.Client.UserInfo userinfo, Guid keyId)
        {
            var send = new DataType.Send_AddEndDayKeyDelegate.Send();
            send.UserName = userinfo.Username;
            send.Password = userinfo.Password;
            send.Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            send.ClientType = Seting.ClientConfig.Instance.ClientType;
            send.SiteID = userinfo.SiteID.ToString();
            send.ClientNo = Common.GetInfo.GetMcInfo();
            send.KeyId = keyId;
            return new HttpApiManager().Request<DataType.Send_AddEndDayKeyDelegate.Get>(send, Common.IOAction.send_addenddaykeydelegate);
        }


    }
}

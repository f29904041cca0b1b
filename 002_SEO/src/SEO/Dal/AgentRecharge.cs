/*
 * Sends an agent recharge to the server. AgentRechargeMethod copies the source user, the target
 * user, the PayUnitType and the amount into a Send_AgentRecharge.Send, adds the client version,
 * machine info and ClientType, and posts it through HttpApiManager.Request under
 * IOAction.send_AgentRecharge. No password or SiteID field is set here, and any exception from
 * Request reaches the caller.
 */
using System;
using Newtonsoft.Json;

namespace SEO.Dal
{
    /// <summary>
    /// 代理商充值
    /// </summary>
    public class AgentRecharge
    {

        /// <summary>
        /// 代理商充值
        /// </summary>
        /// <param name="fromUserName">来源用户</param>
        /// <param name="toUserName">充值用户</param>
        /// <param name="payUnitType">充值类型</param>
        /// <param name="integral_Banlance">充值数量</param>
        /// <returns></returns>
        public DataType.Send_AgentRecharge.Get AgentRechargeMethod(string fromUserName, string toUserName, Common.PayUnitType payUnitType, Int32 integral_Banlance)
        {

            DataType.Send_AgentRecharge.Send send = new DataType.Send_AgentRecharge.Send();
            send.FromUserName =  fromUserName;
            send.ToUserName = toUserName;
            send.PayUnitType = payUnitType;
            send.Integral_Banlance = integral_Banlance;
            // Version comes from the assembly that holds this class, not from the calling program,
            // and is sent as its four-part string, for example 1.0.0.0.
            send.Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            send.ClientNo = Common.GetInfo.GetMcInfo();
            send.ClientType = Seting.ClientConfig.Instance.ClientType;
            return new HttpApiManager().Request<DataType.Send_AgentRecharge.Get>(send, Common.IOAction.send_AgentRecharge);
        }
      
    }
}

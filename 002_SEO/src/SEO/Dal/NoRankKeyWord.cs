/*
 * Builds request models for the keyword-without-ranking endpoints and hands each to
 * HttpApiManager.Request with the matching IOAction, returning the typed reply. Both methods fill
 * the same identity fields from the UserInfo, the executing assembly's version,
 * ClientConfig.Instance.ClientType and GetInfo.GetMcInfo(). SendList adds the keyword list and a
 * price, while GetNoRankKeyWordList sends identity alone.
 */
namespace SEO.Dal
{
    using Common;
    using DataType.Get_NoRankKeyWord;
    using DataType.Send_NoRankKeyWord;
    using Model.Client;
    using SEO.Seting;
    using System;
    using System.Collections.Generic;
    using System.Reflection;

    /// <summary>
    /// 没有排名的KeyWord
    /// </summary>
    public class NoRankKeyWord
    {
        /// <summary>
        /// 发送没有排名关键词
        /// </summary>
        public static DataType.Send_NoRankKeyWord.Get SendList(UserInfo userinfo, List<Model.Client.NoRankKeyWord> keyList, int price)
        {
            DataType.Send_NoRankKeyWord.Send send = new DataType.Send_NoRankKeyWord.Send();
            send.UserName = userinfo.Username;
            send.Password = userinfo.Password;
            // Version is the version of the assembly that contains this class, read again on every
            // call.
            send.Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            send.ClientType = ClientConfig.Instance.ClientType;
            // SiteID is converted to text for this request model.
            send.SiteID = userinfo.SiteID.ToString();
            send.ClientNo = GetInfo.GetMcInfo();
            // The list reference is assigned as given and no filtering happens here, so an empty
            // or null list goes out unchanged.
            send.List = keyList;
            send.Price = price;
            return new HttpApiManager().Request<DataType.Send_NoRankKeyWord.Get>(send, IOAction.send_norankkeyword);
        }
        /// <summary>
        /// 获取没有排名关键词列表
        /// </summary>
        public static DataType.Get_NoRankKeyWord.Get GetNoRankKeyWordList(UserInfo userinfo)
        {
            DataType.Get_NoRankKeyWord.Send send = new DataType.Get_NoRankKeyWord.Send();
            send.UserName = userinfo.Username;
            send.Password = userinfo.Password;
            send.Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            send.ClientType = ClientConfig.Instance.ClientType;
            send.SiteID = userinfo.SiteID.ToString();
            send.ClientNo = GetInfo.GetMcInfo();
            return new HttpApiManager().Request<DataType.Get_NoRankKeyWord.Get>(send, IOAction.get_norankkeyword);
        }
    }
}

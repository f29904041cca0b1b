/*
 * Fetches the user's message list: GetMessageList takes the user name and password directly
 * instead of a UserInfo, adds version, machine info and ClientType, sends no SiteID, and posts
 * through HttpApiManager.Request under get_messageList.
 */
using System;

namespace SEO.Dal
{
    public class MessageInfo
    {
        public DataType.Get_Message.Get GetMessageList(string userName, string password)
        {
            var send = new DataType.Get_Message.Send();
            send.UserName = userName;
            send.Password = password;
            send.Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            send.ClientNo = Common.GetInfo.GetMcInfo();
            send.ClientType = Seting.ClientConfig.Instance.ClientType;
            return new HttpApiManager().Request<DataType.Get_Message.Get>(send, Common.IOAction.get_messageList);
        }
    }
}

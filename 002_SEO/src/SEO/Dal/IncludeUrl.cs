/*
 * Wraps the URL-inclusion and link-revisit calls to the server. Every method fills a DataType Send
 * object with the same header: machine info from GetMcInfo, user name, password, assembly version,
 * ClientType and SiteID as text. It also sets Common.IncludeType to 快速收录 or 超级收录 and posts through
 * HttpApiManager.Request with an IOAction. The two include types share the same DTOs and actions
 * (send_includeurl, get_includeurl, send_includecheck), so IncludeType is the field that separates
 * them. The link-revisit calls always use 快速收录 and choose between submit and delete through the
 * Action field.
 */
using System;
using System.Collections.Generic;

namespace SEO.Dal
{
  public  class IncludeUrl
    {
        /// <summary>
        /// 发送快速收录URL
        /// </summary>
        /// <param name="userinfo"></param>
        /// <returns></returns>
        public DataType.Send_IncludeUrl.Get SendUrl(Model.Client.UserInfo userinfo, string url)
        {
            // SendUrl submits one URL under 快速收录; url is sent as given, without root-URL
            // normalization.
            var send = new DataType.Send_IncludeUrl.Send();
            send.ClientNo = Common.GetInfo.GetMcInfo();
            send.UserName = userinfo.Username;
            send.Password = userinfo.Password;
            send.Url = url;
            send.IncludeType = Common.IncludeType.快速收录;
            send.Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            send.ClientType = Seting.ClientConfig.Instance.ClientType;
            send.SiteID = userinfo.SiteID.ToString();
            return new HttpApiManager().Request<DataType.Send_IncludeUrl.Get>(send, Common.IOAction.send_includeurl);
        }

        /// <summary>
        /// 获取快速收录URL
        /// </summary>
        /// <param name="userinfo"></param>
        /// <returns></returns>
        public DataType.Get_IncludeUrl.Get GetUrlList(Model.Client.UserInfo userinfo)
        {
            // GetUrlList sends only the header fields and IncludeType; GetSuperIncludeList builds
            // the identical request with 超级收录, so the two differ in that one field.
            var send = new DataType.Get_IncludeUrl.Send();
            send.ClientNo = Common.GetInfo.GetMcInfo();
            send.UserName = userinfo.Username;
            send.Password = userinfo.Password;
            send.IncludeType = Common.IncludeType.快速收录;
            send.Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            send.ClientType = Seting.ClientConfig.Instance.ClientType;
            send.SiteID = userinfo.SiteID.ToString();
            return new HttpApiManager().Request<DataType.Get_IncludeUrl.Get>(send, Common.IOAction.get_includeurl);
        }

        /// <summary>
        /// 获取快速收录URL的检查情况
        /// </summary>
        /// <param name="userinfo"></param>
        /// <returns></returns>
        public DataType.Send_IncludeCheck.Get IncludeCheck(Model.Client.UserInfo userinfo, Guid urlId)
        {
            // IncludeCheck targets one stored URL by urlId. SuperIncludeCheck uses the same
            // send_includecheck action and differs only in IncludeType.
            var send = new DataType.Send_IncludeCheck.Send();
            send.ClientNo = Common.GetInfo.GetMcInfo();
            send.UserName = userinfo.Username;
            send.Password = userinfo.Password;
            send.IncludeType = Common.IncludeType.快速收录;
            send.Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            send.ClientType = Seting.ClientConfig.Instance.ClientType;
            send.SiteID = userinfo.SiteID.ToString();
            send.UrlID = urlId;
            return new HttpApiManager().Request<DataType.Send_IncludeCheck.Get>(send, Common.IOAction.send_includecheck);
        }


        /// <summary>
        /// 获取超级收录URL
        /// </summary>
        /// <param name="userinfo"></param>
        /// <returns></returns>
        public DataType.Get_IncludeUrl.Get GetSuperIncludeList(Model.Client.UserInfo userinfo)
        {
            // Same request and reply type as GetUrlList, except that IncludeType is 超级收录.
            var send = new DataType.Get_IncludeUrl.Send();
            send.ClientNo = Common.GetInfo.GetMcInfo();
            send.UserName = userinfo.Username;
            send.Password = userinfo.Password;
            send.IncludeType = Common.IncludeType.超级收录;
            send.Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            send.ClientType = Seting.ClientConfig.Instance.ClientType;
            send.SiteID = userinfo.SiteID.ToString();
            return new HttpApiManager().Request<DataType.Get_IncludeUrl.Get>(send, Common.IOAction.get_includeurl);
        }


        /// <summary>
        /// 发送超级收录URL
        /// </summary>
        /// <param name="userinfo"></param>
        /// <returns></returns>
        public DataType.Send_IncludeCheck.Get SendSuperIncludeUrl(Model.Client.UserInfo userinfo, string url)
        {
            // Builds the same Send_IncludeUrl.Send as SendUrl, with IncludeType 超级收录, and posts it
            // under send_includeurl.
            var send = new DataType.Send_IncludeUrl.Send();
            send.ClientNo = Common.GetInfo.GetMcInfo();
            send.UserName = userinfo.Username;
            send.Password = userinfo.Password;
            send.Url = url;
            send.IncludeType = Common.IncludeType.超级收录;
            send.Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            send.ClientType = Seting.ClientConfig.Instance.ClientType;
            send.SiteID = userinfo.SiteID.ToString();
            return new HttpApiManager().Request<DataType.Send_IncludeCheck.Get>(send, Common.IOAction.send_includeurl);
        }


        /// <summary>
        /// 获取超级收录URL的检查情况
        /// </summary>
        /// <param name="userinfo"></param>
        /// <returns></returns>
        public DataType.Send_IncludeCheck.Get SuperIncludeCheck(Model.Client.UserInfo userinfo, Guid urlId)
        {
            // Matches IncludeCheck field for field except for IncludeType 超级收录.
            var send = new DataType.Send_IncludeCheck.Send();
            send.ClientNo = Common.GetInfo.GetMcInfo();
            send.UserName = userinfo.Username;
            send.Password = userinfo.Password;
            send.IncludeType = Common.IncludeType.超级收录;
            send.Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            send.ClientType = Seting.ClientConfig.Instance.ClientType;
            send.SiteID = userinfo.SiteID.ToString();
            send.UrlID = urlId;
            return new HttpApiManager().Request<DataType.Send_IncludeCheck.Get>(send, Common.IOAction.send_includecheck);
        }


        /// <summary>
        /// 发送友情链接查询URL
        /// </summary>
        /// <param name="userinfo"></param>
        /// <returns></returns>
        public DataType.Send_LinkRevisit.Get SendLinkRevisit(Model.Client.UserInfo userinfo, List<Model.IncludeUrlInfo> includeList)
        {
            // Action 0 with DelID set to Guid.Empty marks this as a submission of includeList.
            // LinkRevisitDel posts to the same send_linkrevisit action with Action 1 and a real
            // DelID.
            var send = new DataType.Send_LinkRevisit.Send();
            send.ClientNo = Common.GetInfo.GetMcInfo();
            send.UserName = userinfo.Username;
            send.Password = userinfo.Password;
            send.Urls = includeList;
            send.Action = 0;
            send.DelID = Guid.Empty;
            send.IncludeType = Common.IncludeType.快速收录;
            send.Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            send.ClientType = Seting.ClientConfig.Instance.ClientType;
            send.SiteID = userinfo.SiteID.ToString();
            return new HttpApiManager().Request<DataType.Send_LinkRevisit.Get>(send, Common.IOAction.send_linkrevisit);
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="userinfo"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataType.Send_LinkRevisit.Get LinkRevisitDel(Model.Client.UserInfo userinfo, Guid id)
        {
            // Urls is never assigned here, so it keeps the Send type's default; only Action 1 and
            // DelID = id describe the deletion.
            var send = new DataType.Send_LinkRevisit.Send();
            send.ClientNo = Common.GetInfo.GetMcInfo();
            send.UserName = userinfo.Username;
            send.Password = userinfo.Password;
            send.Action = 1;
            send.DelID = id;
            send.IncludeType = Common.IncludeType.快速收录;
            send.Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            send.ClientType = Seting.ClientConfig.Instance.ClientType;
            send.SiteID = userinfo.SiteID.ToString();
            return new HttpApiManager().Request<DataType.Send_LinkRevisit.Get>(send, Common.IOAction.send_linkrevisit);
        }


        /// <summary>
        /// GetLinkRevisit filters by url, passed unchanged, and fixes IncludeType to 快速收录 like the
        /// other link-revisit calls.
        /// </summary>
        public DataType.Get_LinkRevisit.Get GetLinkRevisit(Model.Client.UserInfo userinfo, string url)
        {
            var send = new DataType.Get_LinkRevisit.Send();
            send.ClientNo = Common.GetInfo.GetMcInfo();
            send.UserName = userinfo.Username;
            send.Password = userinfo.Password;
            send.IncludeType = Common.IncludeType.快速收录;
            send.Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            send.ClientType = Seting.ClientConfig.Instance.ClientType;
            send.SiteID = userinfo.SiteID.ToString();
            send.Url = url;
            return new HttpApiManager().Request<DataType.Get_LinkRevisit.Get>(send, Common.IOAction.get_linkrevisit);
        }
    }
}

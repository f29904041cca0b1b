/*
 * Wraps three calls for snapshot refresh of pages: submitting a URL, listing submitted URLs and
 * checking whether a submitted URL is included. Each method builds its own request model with the
 * same login fields, client number, assembly version, client type and site, tags it with
 * IncludeType.快照更新, and passes it to HttpApiManager.Request under its own IOAction. IncludeCheck
 * names the page by a Guid urlId rather than by URL text.
 */
namespace SEO.Dal
{
    using Common;
    using DataType.Get_IncludeUrl;
    using DataType.Send_IncludeCheck;
    using DataType.Send_IncludeUrl;
    using Model.Client;
    using SEO.Seting;
    using System;
    using System.Reflection;

    /// <summary>
    /// 更新百度
    /// </summary>
    public class UpdateBaiduCache
    {
        /// <summary>
        /// 发送URL
        /// </summary>
        public DataType.Send_IncludeUrl.Get SendUrl(UserInfo userinfo, string url)
        {
            DataType.Send_IncludeUrl.Send model = new DataType.Send_IncludeUrl.Send();
            model.ClientNo = GetInfo.GetMcInfo();
            model.UserName = userinfo.Username;
            model.Password = userinfo.Password;
            // The url goes out unchanged, unlike Urls.DelUrl, which passes its argument through
            // RequestPlus.GetRootUrl first.
            model.Url = url;
            // The include type is fixed to 快照更新 in all three requests, so these methods never
            // submit any other kind of inclusion.
            model.IncludeType = Common.IncludeType.快照更新;
            model.Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            model.ClientType = ClientConfig.Instance.ClientType;
            model.SiteID = userinfo.SiteID.ToString();
            return new HttpApiManager().Request<DataType.Send_IncludeUrl.Get>(model, IOAction.send_includeurl);
        }

        /// <summary>
        /// Lists the URLs already submitted for snapshot refresh, using the same fields as SendUrl
        /// except Url.
        /// </summary>
        public DataType.Get_IncludeUrl.Get GetUrlList(UserInfo userinfo)
        {
            DataType.Get_IncludeUrl.Send model = new DataType.Get_IncludeUrl.Send();
            model.ClientNo = GetInfo.GetMcInfo();
            model.UserName = userinfo.Username;
            model.Password = userinfo.Password;
            model.IncludeType = Common.IncludeType.快照更新;
            model.Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            model.ClientType = ClientConfig.Instance.ClientType;
            model.SiteID = userinfo.SiteID.ToString();
            return new HttpApiManager().Request<DataType.Get_IncludeUrl.Get>(model, IOAction.get_includeurl);
        }
        /// <summary>
        /// 检查页面是否在收录里
        /// </summary>
        /// <param name="urlId"></param>
        /// <returns></returns>
        public DataType.Send_IncludeCheck.Get IncludeCheck(UserInfo userinfo, Guid urlId)
        {
            DataType.Send_IncludeCheck.Send model = new DataType.Send_IncludeCheck.Send();
            model.ClientNo = GetInfo.GetMcInfo();
            model.UserName = userinfo.Username;
            model.Password = userinfo.Password;
            model.IncludeType = Common.IncludeType.快照更新;
            model.Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            model.ClientType = ClientConfig.Instance.ClientType;
            model.SiteID = userinfo.SiteID.ToString();
            // UrlID is the only field that sets this request apart from GetUrlList's, and no URL
            // string is sent.
            model.UrlID = urlId;
            return new HttpApiManager().Request<DataType.Send_IncludeCheck.Get>(model, IOAction.send_includecheck);
        }
    }
}

/*
 * Site management calls on the ranking service: adding a site, deleting one, binding a URL,
 * setting its update rate and listing a user's sites. Every method copies its arguments into a
 * request model from the DataType namespace and adds the assembly version, GetInfo.GetMcInfo() and
 * ClientConfig.Instance.ClientType. It then returns whatever HttpApiManager.Request yields for the
 * matching IOAction. The class holds no state, so the methods can be called in any order. AddSite
 * and BindUrl take raw credentials, while the others read them from a UserInfo.
 */
namespace SEO.Dal
{
    using Common;
    using DataType.Get_UrlList;
    using DataType.Send_BindUrl;
    using DataType.Send_DelUrl;
    using DataType.Send_Site;
    using DataType.Send_UrlRate;
    using Model.Client;
    using SEO.Seting;
    using System;
    using System.Reflection;

    /// <summary>
    /// 站点的逻辑处理
    /// </summary>
    public class Urls
    {
        /// <summary>
        /// 增加站点
        /// </summary>
        public DataType.Send_Site.Get AddSite(string userName, string password, string url, string urlName, string title, Guid bigType, Guid smallType, Guid siteType, Guid privince, Guid city)
        {
            // Category and location arrive as Guids (bigType, smallType, siteType, privince, city)
            // and are passed without checks, so Guid.Empty goes through as is.
            DataType.Send_Site.Send sendSite = new DataType.Send_Site.Send();
            sendSite.UserName = userName;
            sendSite.PassWord = password;
            sendSite.Url = url;
            sendSite.UrlName = urlName;
            sendSite.Title = title;
            sendSite.BigType = bigType;
            sendSite.SmallType = smallType;
            sendSite.SiteType = siteType;
            sendSite.Privince = privince;
            sendSite.City = city;
            sendSite.Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            sendSite.ClientNo = GetInfo.GetMcInfo();
            sendSite.ClientType = ClientConfig.Instance.ClientType;
            return new HttpApiManager().Request<DataType.Send_Site.Get>(sendSite, IOAction.send_site);
        }
        /// <summary>
        /// 删除站点
        /// </summary>
        public DataType.Send_DelUrl.Get DelUrl(UserInfo userInfo, string url)
        {
            DataType.Send_DelUrl.Send model = new DataType.Send_DelUrl.Send();
            model.ClientNo = GetInfo.GetMcInfo();
            model.UserName = userInfo.Username;
            model.Password = userInfo.Password;
            // The URL is passed through RequestPlus.GetRootUrl before sending rather than used as
            // given, and this request carries no SiteID.
            model.Url = RequestPlus.GetRootUrl(url);
            model.Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            model.ClientType = ClientConfig.Instance.ClientType;
            return new HttpApiManager().Request<DataType.Send_DelUrl.Get>(model, IOAction.send_delurl);
        }
        /// <summary>
        /// 站点
        /// </summary>
        public DataType.Send_BindUrl.Get BindUrl(string username, string password, Guid id, string url, Guid siteid)
        {
            DataType.Send_BindUrl.Send model = new DataType.Send_BindUrl.Send();
            model.Id = id;
            model.Url = url;
            model.UserName = username;
            model.Password = password;
            model.Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            model.ClientType = ClientConfig.Instance.ClientType;
            // SiteID here is the Guid argument itself rather than a value taken from a UserInfo.
            model.SiteID = siteid;
            model.ClientNo = GetInfo.GetMcInfo();
            return new HttpApiManager().Request<DataType.Send_BindUrl.Get>(model, IOAction.send_bindurl);
        }
        /// <summary>
        /// 设置更新频率
        /// </summary>
        public DataType.Send_UrlRate.Get SetTime(UserInfo userInfo, DataType.Send_UrlRate.Model urlModel)
        {
            DataType.Send_UrlRate.Send model = new DataType.Send_UrlRate.Send();
            model.ClientNo = GetInfo.GetMcInfo();
            model.UserName = userInfo.Username;
            model.Password = userInfo.Password;
            // The rate settings travel as one Send_UrlRate.Model object in the Url field instead
            // of as separate fields.
            model.Url = urlModel;
            model.Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            model.ClientType = ClientConfig.Instance.ClientType;
            return new HttpApiManager().Request<DataType.Send_UrlRate.Get>(model, IOAction.send_urlrate);
        }
        /// <summary>
        /// 获取该用户的所有站点
        /// </summary>
        public DataType.Get_UrlList.Get GetUrlList(UserInfo userInfo)
        {
            DataType.Get_UrlList.Send model = new DataType.Get_UrlList.Send();
            model.Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            model.ClientNo = GetInfo.GetMcInfo();
            model.ClientType = ClientConfig.Instance.ClientType;
            // The request names the user by user name alone.
            model.UserName = userInfo.Username;
            return new HttpApiManager().Request<DataType.Get_UrlList.Get>(model, IOAction.get_UrlList);
        }
    }
}

/*
 * Account operations against the ranking service: registering or adding a user, logging in and
 * refreshing user information. Each method fills a request model with credentials, the assembly
 * version, GetInfo.GetMcInfo() and ClientConfig.Instance.ClientType, then sends it through
 * HttpApiManager.Request. Login also readies the returned site list for display by attaching
 * icons. UpdateUser turns any exception into a logged error and a null result.
 */
namespace SEO.Dal
{
    using Common;
    using DataType.Send_Login;
    using DataType.Send_Reg;
    using DataType.Send_UpdateUserInfo;
    using Model.Client;
    using SEO.Seting;
    using System;
    using System.Reflection;

    public class User
    {
        public DataType.Send_Reg.Get Reg(string username, string password, string newPassword, string email, string tel, string qq, string name, bool isAdd, Guid siteId, int userLevel)
        {
            DataType.Send_Reg.Send regmodel = new DataType.Send_Reg.Send();
            regmodel.UserName = username;
            regmodel.PassWord = password;
            // PassMd5 hashes the new password when one is given and the current one otherwise.
            // Reg("a","p1","",…) hashes "p1", while Reg("a","p1","p2",…) hashes "p2". Both plain
            // values are still sent alongside the hash.
            regmodel.PassMd5 = Security.Md5(string.IsNullOrEmpty(newPassword) ? password : newPassword);
            regmodel.NewPassWord = newPassword;
            regmodel.Email = email;
            regmodel.Tel = tel;
            regmodel.QQ = qq;
            regmodel.Name = name;
            regmodel.UserLevel = userLevel;
            regmodel.IsAdd = isAdd;
            regmodel.SiteID = siteId;
            regmodel.Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            regmodel.ClientNo = GetInfo.GetMcInfo();
            regmodel.ClientType = ClientConfig.Instance.ClientType;
            // isAdd picks the endpoint: true sends to send_adduser and false to send_reg, with the
            // same request body either way.
            return new HttpApiManager().Request<DataType.Send_Reg.Get>(regmodel, isAdd ? IOAction.send_adduser : IOAction.send_reg);
        }
        public DataType.Send_Login.Get Login(string username, string password, Guid siteId)
        {
            DataType.Send_Login.Send model = new DataType.Send_Login.Send();
            model.ClientNo = GetInfo.GetMcInfo();
            model.UserName = username;
            model.Password = password;
            model.Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            model.ClientType = ClientConfig.Instance.ClientType;
            model.SiteID = siteId;
            DataType.Send_Login.Get get = new HttpApiManager().Request<DataType.Send_Login.Get>(model, IOAction.send_login);
            // Icons are attached only after a successful login, and a null reply or one with
            // Islogin false is returned untouched.
            if (get != null && get.Islogin)
            {
                foreach (UrlInfo urlInfo in get.BaseConfig.UrlList)
                {
                    urlInfo.BaiduRefresh=Properties.Resources.refresh;
                    urlInfo.GoogleRefresh = Properties.Resources.refresh;
                    urlInfo.SogouRefresh = Properties.Resources.refresh;
                    // Sites whose UrlType is 独立网站 get star2 and all others get star1, while the
                    // three refresh icons use the same resource for every site.
                    urlInfo.BindImg = urlInfo.UrlType == SiteType.独立网站 ? Properties.Resources.star2 : Properties.Resources.star1;
                }
            }
            return get;
        }
        /// <summary>
        /// 更新用户信息
        /// </summary>
        public DataType.Send_UpdateUserInfo.Get UpdateUser(UserInfo userInfo)
        {
            DataType.Send_UpdateUserInfo.Get model = null;
            // Any exception from building or sending the request is logged and swallowed, leaving
            // model null. Callers therefore get null both for a failure and for a null reply.
            try
            {
                DataType.Send_UpdateUserInfo.Send updateUserInfo = new DataType.Send_UpdateUserInfo.Send();
                updateUserInfo.ClientNo = GetInfo.GetMcInfo();
                updateUserInfo.UserName = userInfo.Username;
                updateUserInfo.Password = userInfo.Password;
                updateUserInfo.Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                updateUserInfo.ClientType = ClientConfig.Instance.ClientType;
                updateUserInfo.SiteID = userInfo.SiteID;
                model = new HttpApiManager().Request<DataType.Send_UpdateUserInfo.Get>(updateUserInfo, IOAction.Send_UpdateUserInfo);
            }
            catch (Exception ex)
            {
                Logs.Error(ex);
            }
            return model;
        }
    }
}

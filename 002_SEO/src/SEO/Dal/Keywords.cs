/*
 * Wraps the keyword calls to the server. Each method fills a DataType Send object with machine
 * info from GetMcInfo, user name, password, assembly version and ClientType, with no SiteID, adds
 * its own fields and posts it through HttpApiManager.Request. Methods that take a url first pass
 * it through Common.RequestPlus.GetRootUrl, so the request carries the root form rather than the
 * full page address. AddTaskKeyWord and UpdateKeywordsRank share the Send_Keywords DTO and the
 * send_keywords action and differ in Days, Rate, PageTitle and IsUrlTask.
 */
using System;
using System.Collections.Generic;

namespace SEO.Dal
{
    /// <summary>
    /// 获取关键词
    /// </summary>
    public class Keywords
    {
        /// <summary>
        /// 特定URL增加优化词
        /// </summary>
        /// <returns></returns>
        public DataType.Send_Keywords.Get AddTaskKeyWord(Model.Client.UserInfo userInfo, List<DataType.Send_Keywords.Model> list, int days, string url, string searchEngine, int rate)
        {
            var send = new DataType.Send_Keywords.Send();
            send.ClientNo = Common.GetInfo.GetMcInfo();
            send.UserName = userInfo.Username;
            send.Password = userInfo.Password;
            send.Days = days;
            send.Rate = rate;
            // The stored Url is the root form returned by GetRootUrl, and the IsUrl check and the
            // title lookup below use that root, not the url argument.
            send.Url = Common.RequestPlus.GetRootUrl(url);
            send.Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            send.ClientType = Seting.ClientConfig.Instance.ClientType;
            // PageTitle is filled only when IsUrl accepts the root URL, and otherwise keeps the
            // DTO default. The GetTitle call runs inside this method before the API request, so
            // its duration adds to the call.
            if (Common.RequestPlus.IsUrl(send.Url))
            {
                send.PageTitle = BLL.Client.UrlHelper.GetTitle("http://" + send.Url);
            }
            send.ModelList = list;
            // searchEngine is passed as a plain string and is not checked here.
            send.SearchEngine = searchEngine;


            return new HttpApiManager().Request<DataType.Send_Keywords.Get>(send, Common.IOAction.send_keywords);
        }


        /// <summary>
        /// 特定Url批量增加关建词
        /// </summary>
        /// <param name="userInfo"></param>
        /// <param name="list"></param>
        /// <param name="url"></param>
        /// <param name="searchEngine"></param>
        /// <returns></returns>
        public DataType.Send_Keywords.Get UpdateKeywordsRank(Model.Client.UserInfo userInfo, List<DataType.Send_Keywords.Model> list, string url, string searchEngine)
        {
            var send = new DataType.Send_Keywords.Send();
            send.ClientNo = Common.GetInfo.GetMcInfo();
            send.UserName = userInfo.Username;
            send.Password = userInfo.Password;
            // UpdateKeywordsRank sets IsUrlTask to true, clears PageTitle and leaves Days and Rate
            // unset; these fields set it apart from AddTaskKeyWord on the shared send_keywords
            // action.
            send.Url = Common.RequestPlus.GetRootUrl(url);
            send.PageTitle = null;
            send.ModelList = list;
            send.IsUrlTask = true;
            send.SearchEngine = searchEngine;
            send.Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            send.ClientType = Seting.ClientConfig.Instance.ClientType;
            return new HttpApiManager().Request<DataType.Send_Keywords.Get>(send, Common.IOAction.send_keywords);
        }

        /// <summary>
        /// 单独更新一个关键词
        /// </summary>
        /// <param name="userInfo"></param>
        /// <param name="keyModel"></param>
        /// <returns></returns>
        public DataType.Send_KeywordUpdateRank.Get KeyWord_Rank_Update(Model.Client.UserInfo userInfo, DataType.Send_KeywordUpdateRank.Model keyModel)
        {
            // Sends a single keyword model under send_keywords_rank_update; no URL or search
            // engine field is set, so keyModel is the only keyword data in the request.
            var send = new DataType.Send_KeywordUpdateRank.Send();
            send.ClientNo = Common.GetInfo.GetMcInfo();
            send.UserName = userInfo.Username;
            send.Password = userInfo.Password;
            send.Keyword = keyModel;
            send.Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            send.ClientType = Seting.ClientConfig.Instance.ClientType;
            return new HttpApiManager().Request<DataType.Send_KeywordUpdateRank.Get>(send, Common.IOAction.send_keywords_rank_update);
        }


        /// <summary>
        /// 获取关键词
        /// </summary>
        /// <returns></returns>
        public DataType.Get_Keywords.Get GetKeywords(string url, string searchEngine, Model.Client.UserInfo userinfo, Common.GetKeywordsType actionType, Common.KeywordsType keywordsType)
        {
            var send = new DataType.Get_Keywords.Send();
            send.ClientNo = Common.GetInfo.GetMcInfo();
            send.Url = Common.RequestPlus.GetRootUrl(url);
            send.SearchEngine = searchEngine;
            send.Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            send.ClientType = Seting.ClientConfig.Instance.ClientType;
            send.Password = userinfo.Password;
            send.UserName = userinfo.Username;
            // ActionType goes out as the enum's integer value, while KeywordsType is assigned as
            // the enum itself and serialized however Newtonsoft handles that type.
            send.ActionType = (int)actionType;
            send.KeywordsType = keywordsType;
            return new HttpApiManager().Request<DataType.Get_Keywords.Get>(send, Common.IOAction.get_keywords);
        }


        /// <summary>
        /// 获取关键词
        /// </summary>
        /// <returns></returns>
        public DataType.Get_Keywords.Get GetKeywords(string url, string searchEngine, Model.Client.UserInfo userinfo, Common.GetKeywordsType actionType, Common.KeywordsType keywordsType, string caseKeyword)
        {
            // This overload differs from the one above only in setting CaseKeyword; the other
            // overload leaves it at the DTO default.
            var send = new DataType.Get_Keywords.Send();
            send.ClientNo = Common.GetInfo.GetMcInfo();
            send.Url = Common.RequestPlus.GetRootUrl(url);
            send.SearchEngine = searchEngine;
            send.Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            send.ClientType = Seting.ClientConfig.Instance.ClientType;
            send.Password = userinfo.Password;
            send.UserName = userinfo.Username;
            send.ActionType = (int)actionType;
            send.KeywordsType = keywordsType;
            send.CaseKeyword = caseKeyword;
            return new HttpApiManager().Request<DataType.Get_Keywords.Get>(send, Common.IOAction.get_keywords);
        }


        /// <summary>
        /// 更新关键词状态
        /// </summary>
        /// <returns></returns>
        public DataType.Send_UpdateKeywords.Get UpdateKeywordsStatus(Model.Client.UserInfo userInfo, List<DataType.Send_UpdateKeywords.Model> list, Common.UpdateKeywordsAction action,int days, int rate)
        {
            var send = new DataType.Send_UpdateKeywords.Send();
            send.ClientNo = Common.GetInfo.GetMcInfo();
            send.UserName = userInfo.Username;
            send.Password = userInfo.Password;
            send.Days = days;
            send.Rate = rate;
            // The UpdateKeywordsAction is sent as its integer value, and Days and Rate are sent
            // whatever the action is.
            send.Action = (int)action;
            send.Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            send.ClientType = Seting.ClientConfig.Instance.ClientType;
            send.ModelList = list;
            return new HttpApiManager().Request<DataType.Send_UpdateKeywords.Get>(send, Common.IOAction.send_updatekeywords);
        }

    }
}

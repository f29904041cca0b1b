/*
 * Stand-in, not the real service: accounts, sign-in, billing and messages of the web API.
 * Sign-in is a plain stand-in: the accounts are those registered through it (send_adduser), found
 * by user name, e-mail or phone; the password or its MD5 is accepted (after the first login the
 * client sends the MD5 it was given). Billing is a plain stand-in that answers unpaid: Score and
 * Money stay 0, every user is a free user, recharge is refused and nothing ever adds points.
 * The tools granted at login are every Tool entry of the StaticConfig resource (embedded from BLL).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Xml;
using Common;
using Model.Client;

namespace Server
{
    public static partial class Api
    {
        /// <summary>Display names of the StaticConfig tool types; a type not listed shows as itself.</summary>
        static readonly Dictionary<string, string> toolNames = new Dictionary<string, string>
        {
            { "Index", "首页" }, { "KeywordsManage", "关键词管理" }, { "CaseQuery", "案例查询" },
            { "DigFromSite", "站内挖掘" }, { "DigBatch", "批量挖掘" }, { "DigFromWeb", "全网挖掘" },
            { "DigKeyword", "关键词挖掘" }, { "DigIndependent", "独立关键词" }, { "DigBatchCache", "批量缓存" },
            { "DigBatchCacheImport", "缓存导入" }, { "KeywordsSort", "排名查询" }, { "SiteContrast", "网站对比" },
            { "Whois", "Whois查询" },
        };

        static void AccountActions()
        {
            On<DataType.Send_Login.Send>(IOAction.send_login, send =>
            {
                UserRec user = Auth(send.UserName, send.Password);
                if (user == null) return new DataType.Send_Login.Get { Islogin = false, Error = "用户名或密码错误！" };
                user.ClientNo = send.ClientNo;
                var config = new BaseConfigInfo
                {
                    UserInfo = UserInfoOf(user),
                    UrlList = SitesOf(user.UserName),
                    UI = "", UIName = "", Extended = user.Extended ?? "", ToolUI = "Default", SoftName = "SEO 工具",
                    IsFree = true, ScoreUsedPerDay = 1, ClientType = send.ClientType, SearchEngineList = null,
                };
                return new DataType.Send_Login.Get { Islogin = true, Error = "", BaseConfig = config, SiteToolGropList = ToolGroups() };
            });
            On<DataType.Send_Reg.Send>(IOAction.send_adduser, AddUser);
            On<DataType.Send_Reg.Send>(IOAction.send_reg, ChangePassword);
            On<DataType.Send_UpdateUserInfo.Send>(IOAction.Send_UpdateUserInfo, send =>
            {
                UserRec user = Auth(send.UserName, send.Password);
                return user == null
                    ? Reply(true, "用户名或密码错误！")
                    : new { IsError = false, Error = "", UserInfo = UserInfoOf(user) };
            });
            On<DataType.Get_Message.Send>(IOAction.get_messageList, send =>
            {
                var reply = new DataType.Get_Message.Get { List = new List<DataType.Get_Message.Model>() };
                UserRec user = Auth(send.UserName, send.Password);
                if (user == null) return reply;
                // Each message is delivered once; nothing here reads them, so the new ones are the unread ones.
                foreach (MessageRec message in Store.Data.Messages.Where(m => m.User == user.UserName && !m.Delivered))
                {
                    message.Delivered = true;
                    reply.List.Add(new DataType.Get_Message.Model { Title = message.Title });
                }
                reply.NoReadCount = reply.List.Count;
                return reply;
            });
            On<DataType.Send_AgentRecharge.Send>(IOAction.send_AgentRecharge, send =>
            {
                UserRec to = FindUser(send.ToUserName);
                if (to != null) AddMessage(to.UserName, "充值未到账", "本地替身服务不支持充值，积分和余额不变。");
                return Reply(true, "充值失败：本地替身服务不支持充值。");
            });
        }

        static object AddUser(DataType.Send_Reg.Send send)
        {
            string error = null;
            if (string.IsNullOrWhiteSpace(send.UserName) || string.IsNullOrEmpty(send.PassMd5)) error = "用户名和密码不能为空！";
            else if (FindUser(send.UserName) != null) error = "用户名已经存在！";
            else if (!string.IsNullOrEmpty(send.Email) && FindUser(send.Email) != null) error = "该邮箱已经注册！";
            else if (!string.IsNullOrEmpty(send.Tel) && FindUser(send.Tel) != null) error = "该手机号已经注册！";
            if (error != null) return new DataType.Send_Reg.Get { IsReg = false, Error = error };
            Store.Data.Users.Add(new UserRec
            {
                UserName = send.UserName.Trim(), PassMd5 = send.PassMd5.ToLowerInvariant(), Email = send.Email, Tel = send.Tel,
                QQ = send.QQ, Name = send.Name, SiteID = send.SiteID, UserLevel = send.UserLevel, ClientNo = send.ClientNo, Created = DateTime.Now,
            });
            AddMessage(send.UserName.Trim(), "注册成功", "欢迎注册，账号 " + send.UserName.Trim() + " 已经开通。");
            return new DataType.Send_Reg.Get { IsReg = true, Error = "" };
        }

        /// <summary>
        /// send_reg with a new password: allowed with the current password, or, for a recovery, when the
        /// account's phone has just passed a code check (PassWord then holds that code).
        /// </summary>
        static object ChangePassword(DataType.Send_Reg.Send send)
        {
            UserRec user = FindUser(send.UserName);
            if (user == null) return new DataType.Send_Reg.Get { IsReg = false, Error = "用户不存在！" };
            if (string.IsNullOrEmpty(send.NewPassWord)) return new DataType.Send_Reg.Get { IsReg = false, Error = "新密码不能为空！" };
            bool byPhone = !string.IsNullOrEmpty(send.Tel) && send.Tel == user.Tel && TakeVerified(send.Tel);
            if (!byPhone && Auth(send.UserName, send.PassWord) == null)
                return new DataType.Send_Reg.Get { IsReg = false, Error = "原密码或手机验证错误！" };
            user.PassMd5 = Security.Md5(send.NewPassWord).ToLowerInvariant();
            AddMessage(user.UserName, "密码已修改", "账号 " + user.UserName + " 的密码已经修改。");
            return new DataType.Send_Reg.Get { IsReg = true, Error = "" };
        }

        /// <summary>The account whose user name, e-mail or phone is the given text (case aside).</summary>
        static UserRec FindUser(string name)
        {
            if (string.IsNullOrWhiteSpace(name)) return null;
            name = name.Trim();
            Func<string, bool> same = s => string.Equals(s, name, StringComparison.OrdinalIgnoreCase);
            return Store.Data.Users.FirstOrDefault(u => same(u.UserName)) ?? Store.Data.Users.FirstOrDefault(u => same(u.Email) || same(u.Tel));
        }

        /// <summary>The account if the password, or the MD5 sent back by the client, is its own; else null.</summary>
        static UserRec Auth(string name, string password)
        {
            UserRec user = FindUser(name);
            if (user == null || string.IsNullOrEmpty(password)) return null;
            bool ok = string.Equals(Security.Md5(password), user.PassMd5, StringComparison.OrdinalIgnoreCase)
                || string.Equals(password, user.PassMd5, StringComparison.OrdinalIgnoreCase);
            return ok ? user : null;
        }

        static UserInfo UserInfoOf(UserRec user)
        {
            return new UserInfo
            {
                Username = user.UserName, Password = user.PassMd5, SiteID = user.SiteID,
                Score = 0, Money = 0, UserLevel = UserLevel.免费用户, Role = UserRole.网站主,
            };
        }

        static object Reply(bool isError, string error)
        {
            return new { IsError = isError, Error = error };
        }

        static void AddMessage(string user, string title, string content)
        {
            Store.Data.Messages.Add(new MessageRec { Id = Guid.NewGuid(), User = user, Title = title, Content = content, Created = DateTime.Now });
        }

        /// <summary>Every tool of the StaticConfig resource, grouped as its Line entries divide them; the first group is the home group.</summary>
        static List<SiteToolGroup> ToolGroups()
        {
            var doc = new XmlDocument();
            doc.LoadXml(new ResourceManager("StaticConfig", typeof(Api).Assembly).GetString("StaticConfig"));
            var groups = new List<SiteToolGroup>();
            var types = new List<string>();
            string[] groupNames = { "常用工具", "关键词挖掘", "站点工具" };
            foreach (XmlElement tool in doc.SelectNodes("/Root/Tool").Cast<XmlElement>().Concat(new XmlElement[] { null }))
            {
                string type = tool == null ? "Line" : tool.GetAttribute("Type");
                if (type != "Line") { types.Add(type); continue; }
                if (types.Count == 0) continue;
                groups.Add(new SiteToolGroup
                {
                    GroupName = groups.Count < groupNames.Length ? groupNames[groups.Count] : "工具" + (groups.Count + 1),
                    ToolNumIDs = string.Join("|", types.Select(t => t + "=" + (toolNames.ContainsKey(t) ? toolNames[t] : t))),
                    IsHome = groups.Count == 0,
                });
                types.Clear();
            }
            return groups;
        }
    }
}

/*
 * Stand-in, not the real service: the web API's stored work. Sites, keywords with their status and
 * ranks, include and snapshot submissions and their checks, link revisits, and no-rank and delegate
 * orders are kept per user and returned from what was sent. Orders are stored unpaid: keywords
 * start stopped (停止优化) with no paid period, optimise/renew and delegate renewals are refused as
 * unpaid, and whether a page is included stays unknown (that would need a search engine).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Model.Client;
using Newtonsoft.Json.Linq;

namespace Server
{
    public static partial class Api
    {
        const string Unpaid = "积分不足：本地替身服务不计费，付费操作不会执行。";
        const string BadLogin = "用户名或密码错误！";

        static void WorkActions()
        {
            // Sites
            On<DataType.Send_Site.Send>(IOAction.send_site, send =>
            {
                UserRec user = Auth(send.UserName, send.PassWord);
                string url = RequestPlus.GetRootUrl(send.Url ?? "");
                string error = user == null ? BadLogin : url == "" ? "网址不能为空！"
                    : Store.Data.Sites.Any(s => s.User == user.UserName && Same(s.Url, url)) ? "该站点已经存在！" : null;
                if (error != null) return Reply(true, error);
                Store.Data.Sites.Add(new SiteRec
                {
                    Id = Guid.NewGuid(), User = user.UserName, SiteID = user.SiteID, Url = url, UrlName = send.UrlName, Title = send.Title,
                    BigType = send.BigType, SmallType = send.SmallType, SiteType = send.SiteType, Privince = send.Privince, City = send.City, Created = DateTime.Now,
                });
                return Reply(false, "");
            });
            On<DataType.Send_DelUrl.Send>(IOAction.send_delurl, send =>
            {
                UserRec user = Auth(send.UserName, send.Password);
                if (user == null) return Reply(true, BadLogin);
                int removed = Store.Data.Sites.RemoveAll(s => s.User == user.UserName && Same(s.Url, RequestPlus.GetRootUrl(send.Url ?? "")));
                return Reply(removed == 0, removed == 0 ? "站点不存在！" : "");
            });
            On<DataType.Send_BindUrl.Send>(IOAction.send_bindurl, send =>
            {
                UserRec user = Auth(send.UserName, send.Password);
                if (user == null) return Reply(true, BadLogin);
                SiteRec site = Store.Data.Sites.FirstOrDefault(s => s.User == user.UserName && s.Id == send.Id);
                if (site == null)
                {
                    site = new SiteRec { Id = send.Id == Guid.Empty ? Guid.NewGuid() : send.Id, User = user.UserName, Created = DateTime.Now };
                    Store.Data.Sites.Add(site);
                }
                site.Url = RequestPlus.GetRootUrl(send.Url ?? "");
                site.SiteID = send.SiteID;
                return Reply(false, "");
            });
            On<DataType.Send_UrlRate.Send>(IOAction.send_urlrate, send =>
            {
                UserRec user = Auth(send.UserName, send.Password);
                if (user == null) return Reply(true, BadLogin);
                JToken rate = send.Url == null ? null : JToken.FromObject(send.Url);
                string url = rate == null ? null : (string)rate["Url"];
                SiteRec site = Store.Data.Sites.FirstOrDefault(s => s.User == user.UserName && Same(s.Url, RequestPlus.GetRootUrl(url ?? "")));
                if (site == null) return Reply(true, "站点不存在！");
                site.Rate = rate;
                return Reply(false, "");
            });
            On<DataType.Get_UrlList.Send>(IOAction.get_UrlList, send =>
            {
                UserRec user = FindUser(send.UserName);
                return new DataType.Get_UrlList.Get { List = user == null ? new List<UrlInfo>() : SitesOf(user.UserName) };
            });

            // Keywords
            On<DataType.Send_Keywords.Send>(IOAction.send_keywords, send =>
            {
                UserRec user = Auth(send.UserName, send.Password);
                if (user == null) return new DataType.Send_Keywords.Get { CanAdd = false, Error = BadLogin };
                if (send.ModelList == null || send.ModelList.Count == 0) return new DataType.Send_Keywords.Get { CanAdd = false, Error = "没有关键词！" };
                string url = RequestPlus.GetRootUrl(send.Url ?? "");
                foreach (DataType.Send_Keywords.Model row in send.ModelList)
                {
                    if (send.IsUrlTask) ReportRank(user, row, url, send.SearchEngine);
                    else AddKeyword(user, row, send, url);
                }
                return new DataType.Send_Keywords.Get { CanAdd = true, Error = "" };
            });
            On<DataType.Send_KeywordUpdateRank.Send>(IOAction.send_keywords_rank_update, send =>
            {
                UserRec user = Auth(send.UserName, send.Password);
                KeywordRec key = user == null || send.Keyword == null ? null
                    : Store.Data.Keywords.FirstOrDefault(k => k.User == user.UserName && k.Id == send.Keyword.KeyId);
                if (key == null) return Reply(true, user == null ? BadLogin : "关键词不存在！");
                SetRank(key, send.Keyword.Rank);
                return Reply(false, "");
            });
            On<DataType.Get_Keywords.Send>(IOAction.get_keywords, send =>
            {
                var reply = new DataType.Get_Keywords.Get { ModelList = new List<DataType.Get_Keywords.Model>() };
                UserRec user = Auth(send.UserName, send.Password);
                if (user == null) return reply;
                IEnumerable<KeywordRec> keys = Store.Data.Keywords.Where(k => k.User == user.UserName);
                if (send.KeywordsType == KeywordsType.案例查询)
                {
                    keys = keys.Where(k => k.Keyword.IndexOf(send.CaseKeyword ?? "", StringComparison.OrdinalIgnoreCase) >= 0);
                }
                else
                {
                    string url = RequestPlus.GetRootUrl(send.Url ?? "");
                    keys = keys.Where(k => (url == "" || Same(k.Url, url)) && (string.IsNullOrEmpty(send.SearchEngine) || k.SearchEngine == send.SearchEngine));
                    if (send.KeywordsType != KeywordsType.全部状态) keys = keys.Where(k => k.Status == send.KeywordsType);
                }
                reply.ModelList.AddRange(keys.Select(k => new DataType.Get_Keywords.Model
                {
                    KeywordID = k.Id, Keyword = k.Keyword, FullUrl = FullUrl(k), PageTitle = k.PageTitle, KeywordClass = k.KeywordClass,
                    KeywordType = k.Status, IsMobile = k.IsMobile, IsOptimization = k.Status == KeywordsType.正在优化, IsDel = k.Status == KeywordsType.已经删除,
                    CurrentRanking = k.CurrentRanking, StartRanking = k.StartRanking, GenerateDate = k.GenerateDate,
                    ScoreStartTime = k.ScoreStartTime, ScoreEndTime = k.ScoreEndTime,
                }));
                return reply;
            });
            On<DataType.Send_UpdateKeywords.Send>(IOAction.send_updatekeywords, send =>
            {
                UserRec user = Auth(send.UserName, send.Password);
                if (user == null) return Reply(true, BadLogin);
                var action = (UpdateKeywordsAction)send.Action;
                if (action == UpdateKeywordsAction.优化 || action == UpdateKeywordsAction.续期) return Reply(true, Unpaid);
                KeywordsType from = action == UpdateKeywordsAction.停止 ? KeywordsType.正在优化 : KeywordsType.停止优化;
                KeywordsType to = action == UpdateKeywordsAction.停止 ? KeywordsType.停止优化 : KeywordsType.已经删除;
                var skipped = new List<string>();
                foreach (DataType.Send_UpdateKeywords.Model row in send.ModelList ?? new List<DataType.Send_UpdateKeywords.Model>())
                {
                    KeywordRec key = Store.Data.Keywords.FirstOrDefault(k => k.User == user.UserName && k.Id == row.KeywordID);
                    if (key == null || key.Status != from)
                    {
                        skipped.Add(key == null ? row.KeywordID.ToString() : key.Keyword);
                        continue;
                    }
                    key.Status = to;
                    if (row.KeyRank > 0) SetRank(key, row.KeyRank);
                }
                return new DataType.Send_UpdateKeywords.Get
                {
                    IsError = skipped.Count > 0,
                    Error = skipped.Count > 0 ? "以下关键词的状态不能" + action + "：" + string.Join("，", skipped) : "",
                };
            });

            // Include, snapshot and link revisit
            On<DataType.Send_IncludeUrl.Send>(IOAction.send_includeurl, send =>
            {
                UserRec user = Auth(send.UserName, send.Password);
                if (user == null || string.IsNullOrWhiteSpace(send.Url)) return new { IsError = true, Error = user == null ? BadLogin : "网址不能为空！" };
                var item = new IncludeRec
                {
                    Id = Guid.NewGuid(), User = user.UserName, SiteID = send.SiteID, Url = send.Url.Trim(), IncludeType = send.IncludeType,
                    SubmitTime = DateTime.Now, Status = "已提交",
                };
                Store.Data.Includes.Add(item);
                // SendSuperIncludeUrl reads this reply as Send_IncludeCheck.Get: it carries the fields of both.
                return new { IsError = false, Error = "", UrlID = item.Id, item.Status, IsInclude = (bool?)null, item.CheckTime };
            });
            On<DataType.Get_IncludeUrl.Send>(IOAction.get_includeurl, send =>
            {
                UserRec user = Auth(send.UserName, send.Password);
                return new
                {
                    List = Store.Data.Includes.Where(i => user != null && i.User == user.UserName && i.IncludeType == send.IncludeType)
                        .Select(i => new { i.Id, i.Url, i.IncludeType, i.SubmitTime, i.Status, i.CheckTime, i.Checks }).ToList(),
                };
            });
            On<DataType.Send_IncludeCheck.Send>(IOAction.send_includecheck, send =>
            {
                UserRec user = Auth(send.UserName, send.Password);
                IncludeRec item = Store.Data.Includes.FirstOrDefault(i => user != null && i.User == user.UserName && i.Id == send.UrlID && i.IncludeType == send.IncludeType);
                if (item == null) return Reply(true, user == null ? BadLogin : "没有这条提交记录！");
                item.Checks++;
                item.CheckTime = DateTime.Now;
                // Whether the page is included would take a search engine: it stays unknown.
                return new { IsError = false, Error = "", UrlID = item.Id, item.Status, IsInclude = (bool?)null, item.CheckTime };
            });
            On<DataType.Send_LinkRevisit.Send>(IOAction.send_linkrevisit, (send, sent) =>
            {
                UserRec user = Auth(send.UserName, send.Password);
                if (user == null) return Reply(true, BadLogin);
                if (send.Action == 1)
                {
                    int removed = Store.Data.LinkRevisits.RemoveAll(r => r.User == user.UserName && r.Id == send.DelID);
                    return Reply(removed == 0, removed == 0 ? "没有这条记录！" : "");
                }
                foreach (JObject info in (sent["Urls"] as JArray ?? new JArray()).OfType<JObject>())
                {
                    Store.Data.LinkRevisits.Add(Item(user, send.SiteID, info, 0, 0));
                }
                return Reply(false, "");
            });
            On<DataType.Get_LinkRevisit.Send>(IOAction.get_linkrevisit, send =>
            {
                UserRec user = Auth(send.UserName, send.Password);
                return new
                {
                    List = Items(Store.Data.LinkRevisits.Where(r => user != null && r.User == user.UserName
                        && (string.IsNullOrEmpty(send.Url) || (r.Url ?? "").IndexOf(send.Url, StringComparison.OrdinalIgnoreCase) >= 0))),
                };
            });

            // Delegated optimisation and no-rank keywords: stored unpaid.
            On<DataType.Send_DelegateSeo.Send>(IOAction.send_delegateseo, (send, sent) =>
            {
                UserRec user = Auth(send.UserName, send.Password);
                if (user == null) return Reply(true, BadLogin);
                foreach (JObject key in (sent["List"] as JArray ?? new JArray()).OfType<JObject>())
                {
                    ItemRec item = Item(user, send.SiteID, key, send.Price, (int)KeyDelegateStatus.停止优化);
                    item.Url = item.Url ?? send.Url;
                    Store.Data.DelegateKeys.Add(item);
                }
                return Reply(false, "");
            });
            On<DataType.Get_DelegateSeo.Send>(IOAction.get_delegateseo, send =>
            {
                UserRec user = Auth(send.UserName, send.Password);
                return new
                {
                    List = Store.Data.DelegateKeys.Where(d => user != null && d.User == user.UserName && d.Status == send.KeyStatus).Select(d => new
                    {
                        KeyId = d.Id, Keyword = (string)d.Item["Keyword"], d.Url, d.Price, Status = (KeyDelegateStatus)d.Status, d.Created,
                        CurrentRank = Store.Data.DelegateDays.Where(r => r.KeyId == d.Id).OrderBy(r => r.Day).Select(r => r.Rank).LastOrDefault(),
                    }).ToList(),
                };
            });
            On<DataType.send_KeyDelegateRecord.Send>(IOAction.send_updatedelegatekey, send =>
            {
                UserRec user = Auth(send.UserName, send.Password);
                if (OwnDelegate(user, send.KeyId) == null) return Reply(true, user == null ? BadLogin : "没有这个托管关键词！");
                Store.Data.DelegateDays.RemoveAll(r => r.KeyId == send.KeyId && r.Day == send.DayTime.Date);
                Store.Data.DelegateDays.Add(new DayRec { KeyId = send.KeyId, User = user.UserName, Day = send.DayTime.Date, Rank = send.Rank });
                return Reply(false, "");
            });
            On<DataType.Get_KeyDelegateRecord.Send>(IOAction.get_keydelegaterecord, send =>
            {
                UserRec user = Auth(send.UserName, send.Password);
                return new
                {
                    List = Store.Data.DelegateDays.Where(r => OwnDelegate(user, send.KeyId) != null && r.KeyId == send.KeyId).OrderBy(r => r.Day)
                        .Select(r => new { r.KeyId, DayTime = r.Day, r.Rank }).ToList(),
                };
            });
            On<DataType.Send_RenewalKeyDelegate.Send>(IOAction.send_renewalkeydelegate, send =>
                Reply(true, OwnDelegate(Auth(send.UserName, send.Password), send.KeyId) == null ? "没有这个托管关键词！" : Unpaid));
            On<DataType.Send_AddEndDayKeyDelegate.Send>(IOAction.send_addenddaykeydelegate, send =>
                Reply(true, OwnDelegate(Auth(send.UserName, send.Password), send.KeyId) == null ? "没有这个托管关键词！" : Unpaid));
            On<DataType.Send_NoRankKeyWord.Send>(IOAction.send_norankkeyword, (send, sent) =>
            {
                UserRec user = Auth(send.UserName, send.Password);
                if (user == null) return Reply(true, BadLogin);
                foreach (JObject key in (sent["List"] as JArray ?? new JArray()).OfType<JObject>())
                {
                    Store.Data.NoRankKeys.Add(Item(user, send.SiteID, key, send.Price, 0));
                }
                return Reply(false, "");
            });
            On<DataType.Get_NoRankKeyWord.Send>(IOAction.get_norankkeyword, send =>
            {
                UserRec user = Auth(send.UserName, send.Password);
                return new { List = Items(Store.Data.NoRankKeys.Where(r => user != null && r.User == user.UserName)) };
            });
        }

        static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        static List<UrlInfo> SitesOf(string user)
        {
            return Store.Data.Sites.Where(s => s.User == user).Select(s => new UrlInfo { Url = s.Url, UrlType = s.UrlType }).ToList();
        }

        /// <summary>The keyword's own address: an independent keyword's page as the program sent it (RalateUrl), else its site; never the engine link a report leaves in LinkUrl.</summary>
        static string FullUrl(KeywordRec key)
        {
            return (key.UrlPrefix ?? "") + (key.KeywordClass == KeywordType.独立关键词 && !string.IsNullOrEmpty(key.RalateUrl) ? key.RalateUrl : key.Url);
        }

        static void AddKeyword(UserRec user, DataType.Send_Keywords.Model row, DataType.Send_Keywords.Send send, string url)
        {
            if (string.IsNullOrWhiteSpace(row.Keywords)) return;
            KeywordRec key = Store.Data.Keywords.FirstOrDefault(k => k.User == user.UserName && Same(k.Url, url)
                && k.SearchEngine == send.SearchEngine && k.Keyword == row.Keywords && k.IsMobile == row.IsMobile && k.KeywordClass == row.KeywordType
                && (row.KeywordType != KeywordType.独立关键词 || (Same(k.RalateUrl, row.RalateUrl) && k.UrlPrefix == row.UrlPrefix)));
            if (key == null)
            {
                key = new KeywordRec { Id = Guid.NewGuid(), User = user.UserName, Url = url, SearchEngine = send.SearchEngine, Keyword = row.Keywords, IsMobile = row.IsMobile, Status = KeywordsType.停止优化 };
                Store.Data.Keywords.Add(key);
            }
            else if (key.Status == KeywordsType.已经删除) key.Status = KeywordsType.停止优化;
            key.KeywordClass = row.KeywordType;
            key.UrlPrefix = row.UrlPrefix;
            key.LinkUrl = row.LinkUrl;
            key.RalateUrl = row.RalateUrl;
            key.Title = row.Title;
            key.PageTitle = string.IsNullOrEmpty(row.PageTitle) ? send.PageTitle : row.PageTitle;
            key.IncludeNum = row.IncludeNum;
            key.StartRanking = key.CurrentRanking = row.Ranking;
            key.GenerateDate = DateTime.Now;
            key.Days = send.Days;
            key.Rate = send.Rate;
            key.History.Add(new RankRec { Time = DateTime.Now, Rank = row.Ranking });
        }

        /// <summary>A rank report (IsUrlTask): the row names its keyword by KeywordID, else by url, engine and keyword.</summary>
        static void ReportRank(UserRec user, DataType.Send_Keywords.Model row, string url, string engine)
        {
            Guid id;
            bool byId = Guid.TryParse(row.KeywordID ?? "", out id);
            KeywordRec key = Store.Data.Keywords.FirstOrDefault(k => k.User == user.UserName
                && (byId ? k.Id == id : Same(k.Url, url) && k.SearchEngine == engine && k.Keyword == row.Keywords && k.IsMobile == row.IsMobile));
            if (key == null) return;
            if (!string.IsNullOrEmpty(row.LinkUrl)) key.LinkUrl = row.LinkUrl;
            if (!string.IsNullOrEmpty(row.PageTitle)) key.PageTitle = row.PageTitle;
            if (row.IncludeNum > 0) key.IncludeNum = row.IncludeNum;
            SetRank(key, row.Ranking);
        }

        static void SetRank(KeywordRec key, int rank)
        {
            key.CurrentRanking = rank;
            if (key.StartRanking == 0) key.StartRanking = rank;
            key.History.Add(new RankRec { Time = DateTime.Now, Rank = rank });
        }

        /// <summary>Stores a sent item as JSON with its owner; its Id is kept, or given one when it has none.</summary>
        static ItemRec Item(UserRec user, string siteId, JObject json, int price, int status)
        {
            Guid id;
            if (!Guid.TryParse((string)json["Id"] ?? "", out id) || id == Guid.Empty) id = Guid.NewGuid();
            if (json.Property("Id") != null) json["Id"] = id;
            return new ItemRec { Id = id, User = user.UserName, SiteID = siteId, Url = (string)json["Url"], Price = price, Status = status, Created = DateTime.Now, Item = json };
        }

        static List<JToken> Items(IEnumerable<ItemRec> items)
        {
            return items.Select(i => i.Item).ToList();
        }

        static ItemRec OwnDelegate(UserRec user, Guid keyId)
        {
            return user == null ? null : Store.Data.DelegateKeys.FirstOrDefault(d => d.User == user.UserName && d.Id == keyId);
        }
    }
}

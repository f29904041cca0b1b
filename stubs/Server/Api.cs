/*
 * Stand-in, not the real service: the program's web API on api.example.
 * POST /api/ carries the form fields Action (an IOAction name or number) and Json (the
 * Security-encrypted JSON of the request model); the reply is the encrypted JSON of the reply model
 * the caller reads. The actions themselves are in Account.cs and Work.cs.
 * GET /api/Phone?id=PHONE&token=SnParam(PHONE) makes a 6-digit code and writes it to sms.log in
 * the data folder (the stand-in for the SMS service); ?id=&code=&token=SnParam(PHONE+CODE) checks
 * it. /api/TelSms/ does the same for a phone that belongs to an account (password recovery).
 * Both answer plain JSON ResultData<string> with Status 1 for success.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;
using Common;
using Model.Client;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Server
{
    public static partial class Api
    {
        static readonly Dictionary<IOAction, Func<string, object>> actions = new Dictionary<IOAction, Func<string, object>>();

        /// <summary>Phone → the code sent to it and when; a verified phone → when it was verified.</summary>
        static readonly Dictionary<string, KeyValuePair<string, DateTime>> codes = new Dictionary<string, KeyValuePair<string, DateTime>>();
        static readonly Dictionary<string, DateTime> verified = new Dictionary<string, DateTime>();
        static readonly Random random = new Random();

        static Api()
        {
            AccountActions();
            WorkActions();
        }

        static void On<TSend>(IOAction action, Func<TSend, object> handler)
        {
            actions[action] = json => handler(JsonConvert.DeserializeObject<TSend>(json));
        }

        /// <summary>A handler that also reads the sent JSON itself (for lists of items it stores as sent).</summary>
        static void On<TSend>(IOAction action, Func<TSend, JObject, object> handler)
        {
            actions[action] = json => handler(JsonConvert.DeserializeObject<TSend>(json), JObject.Parse(json));
        }

        public static Response Handle(Request request)
        {
            string path = request.Path.TrimEnd('/').ToLowerInvariant();
            if (path == "/api" && request.Method == "POST") return Action(request.Form);
            if (path == "/api/phone") return Phone(request.QueryFields, false);
            if (path == "/api/telsms") return Phone(request.QueryFields, true);
            return null;
        }

        static Response Action(Dictionary<string, string> form)
        {
            string name, json;
            IOAction action;
            object reply;
            if (!form.TryGetValue("Action", out name) || !Enum.TryParse(name, true, out action) || !actions.ContainsKey(action))
            {
                reply = new { IsError = true, Error = "未知的操作：" + name };
            }
            else
            {
                // A Base64 '+' that was not URL-encoded arrives as a space.
                form.TryGetValue("Json", out json);
                string text = Security.DecryptString((json ?? "").Replace(' ', '+'));
                lock (Store.Lock)
                {
                    reply = actions[action](text);
                    Store.Save();
                }
                Program.Log("  " + action);
            }
            return Response.Text(Security.EncryptString(JsonConvert.SerializeObject(reply)));
        }

        static Response Phone(Dictionary<string, string> query, bool account)
        {
            string id, code, token;
            query.TryGetValue("id", out id);
            query.TryGetValue("code", out code);
            query.TryGetValue("token", out token);
            id = id ?? "";
            var result = new ResultData<string> { Status = 0 };
            if (token != Security.SnParam(id + code))
            {
                result.Msg = "校验失败";
            }
            else if (!Regex.IsMatch(id, @"^\d{5,20}$"))
            {
                result.Msg = "手机号格式错误";
            }
            else
            {
                lock (Store.Lock)
                {
                    KeyValuePair<string, DateTime> sent;
                    if (account && FindUser(id) == null)
                    {
                        result.Msg = "该手机号没有注册";
                    }
                    else if (string.IsNullOrEmpty(code))
                    {
                        sent = new KeyValuePair<string, DateTime>(random.Next(1000000).ToString("D6"), DateTime.Now);
                        codes[id] = sent;
                        Program.Append("sms.log", id + " " + sent.Key);
                        result.Status = 1;
                        result.Msg = "验证码已发送";
                    }
                    else if (codes.TryGetValue(id, out sent) && sent.Key == code && DateTime.Now - sent.Value < TimeSpan.FromMinutes(10))
                    {
                        codes.Remove(id);
                        verified[id] = DateTime.Now;
                        result.Status = 1;
                        result.Msg = "验证成功";
                    }
                    else
                    {
                        result.Msg = "验证码错误或已过期";
                    }
                }
            }
            return Response.Text(JsonConvert.SerializeObject(result), "application/json; charset=utf-8");
        }

        /// <summary>True once per check that the phone passed a code check in the last 30 minutes.</summary>
        static bool TakeVerified(string phone)
        {
            DateTime when;
            bool ok = phone != null && verified.TryGetValue(phone, out when) && DateTime.Now - when < TimeSpan.FromMinutes(30);
            if (ok) verified.Remove(phone);
            return ok;
        }
    }

    /// <summary>www.updates.example: info.xml lists the stored notices; version.xml is served only when the data folder holds one.</summary>
    public static class Updates
    {
        public static Response Handle(Request request)
        {
            string path = request.Path.ToLowerInvariant();
            if (path == "/register/version.xml")
            {
                string file = System.IO.Path.Combine(Program.DataDir, "version.xml");
                return System.IO.File.Exists(file) ? Response.Text(System.IO.File.ReadAllText(file), "text/xml; charset=utf-8") : null;
            }
            if (path != "/register/info.xml") return null;
            var doc = new XmlDocument();
            XmlElement root = doc.CreateElement("seo");
            doc.AppendChild(root);
            lock (Store.Lock)
            {
                foreach (NoticeRec notice in Store.Data.Notices)
                {
                    XmlElement info = doc.CreateElement("info");
                    info.SetAttribute("expiryDate", notice.ExpiryDate.ToString("yyyy-MM-dd HH:mm:ss"));
                    info.SetAttribute("title", notice.Title);
                    info.InnerText = notice.Text;
                    root.AppendChild(info);
                }
            }
            return Response.Text(doc.OuterXml, "text/xml; charset=utf-8");
        }
    }
}

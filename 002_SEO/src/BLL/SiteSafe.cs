/*
 * The checks a free user's site must pass before mining: not on the blacklist that the program's
 * web API keeps (the request carries a time stamp), and holding a registration (ICP) record.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Common;
using Model;

namespace BLL
{
    public class SiteSafe
    {
        public static string TimeStamp
        {
            get { return StringHelper.TimeStamp; }
        }

        /// <summary>Whether the site is blacklisted; an answer that is neither yes nor no throws.</summary>
        public static bool IsPhish(string url, string timeStamp)
        {
            string answer = new HttpClient(HttpApiManager.ApiUrl + "sitesafe?url=" + StringHelper.UrlEncode(Whois.Domain(url), Encoding.UTF8) + "&stamp=" + timeStamp).GetString().Trim();
            if (answer != "true" && answer != "false")
            {
                throw new InvalidOperationException("安全数据获取失败：" + answer);
            }
            return answer == "true";
        }

        /// <summary>Whether the site's domain has a registration record.</summary>
        public static bool IsSafe(string url)
        {
            List<BeianInfo> records = ICP.GetICP(Whois.Domain(url));
            return records != null && records.Count > 0;
        }
    }
}

/*
 * Looks up a site's registration records on two public lookup pages and returns them as BeianInfo
 * entries. GetICP tries the HTML-table parser GetICPFromChaoyong first and falls back to the regex
 * parser GetICPFromChinaz only when GetICPFromChaoyong returns null. Any exception in either path
 * is logged and turned into a null result, so callers must check for null as well as for an empty
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

using Model;
using Common;
using System.Web;

using HtmlAgilityPack;
namespace BLL
{
    public class ICP
    {
        public static List<BeianInfo> GetICP(string url)
        {
            try
            {
                List<BeianInfo> beianInfo = GetICPFromChaoyong(url);
                if (beianInfo == null)
                {
                    return GetICPFromChinaz(url);
                }
                return beianInfo;
            }
            catch (Exception ex)
            {
                Logs.Error("获取网站备案信息失败：" + url, ex);
                return null;
            }
        }



        private static List<BeianInfo> GetICPFromChinaz(string url)
        {
            string schurl = string.Format("http://icp.chinaz.com/{0}", url);
            HttpClient httpClient = new HttpClient(schurl);
            string html = httpClient.GetString();

            // When the marker-delimited block matches, the entry at index 1 replaces the whole
            // page, so the field pattern searches only that block.
            List<string> list = StringHelper.getMatchValueList(html, @"<!--信息显示框-->(.+?)<script type=""text/javascript"" src="""" ></script>", RegexOptions.IgnoreCase);
            if (list.Count > 1)
            {
                html = list[1];
            }
            html = StringHelper.Replace(html, @"\n", "");
            //有备案信息
            List<string> fields = StringHelper.getMatchValueList(html, @"<tr.*?>\s+?<td.*?><div>主办单位名称</div></td>\s+?<td.+?>(.+?)</td>\s+?</tr>\s+?<tr.*?>\s+?<td.+?><div>主办单位性质</div></td>\s+?<td.+?>(.+?)</td>\s+?</tr>\s+?<tr.*?>\s+?<td.+?><div>备案号</div></td>\s+?<td.+?>(.+?)</td>\s+?</tr>\s+?<tr.*?>\s+?<td.+?><div>网站名称</div></td>\s+?<td.+?>(.+?)</td>\s+?</tr>\s+?<tr.*?>\s+?<td.+?><div>网站首页地址</div></td>\s+?<td.+?>(.+?)</td>\s+?</tr>\s+?<tr.*?>\s+?<td.+?><div>审核时间</div></td>\s+?<td.+?>(.+?)</td>\s+?</tr>", RegexOptions.IgnoreCase);

            // Six captured fields are expected, so fewer than six entries means no record and null
            // is returned. Entries 0 to 5 fill, in order, organiser name, organiser type, number,
            // site name, home URL and audit date.
            if (fields.Count < 6)
            {
                return null;
            }
            List<BeianInfo> result = new List<BeianInfo>();
            BeianInfo beian = new BeianInfo();
            beian.OrgName = fields[0];
            beian.OrgType = fields[1];
            beian.No = fields[2];
            beian.SiteName = fields[3];
            beian.Url = fields[4];
            beian.AuditDate = fields[5];

            result.Add(beian);
            return result;
        }


        private static List<BeianInfo> GetICPFromChaoyong(string url)
        {
            string schurl = string.Format(@"http://icp.chaoyong.com/index.asp?a=searchlist&sitename={0}", url);
            HttpClient httpClient = new HttpClient(schurl);
            string html = httpClient.GetString();
            // Decodes HTML entities, then rewrites the relative /beian/ link target to an absolute
            // address on the same host.
            html = StringHelper.HtmlDecode(html).Replace("\"/beian/\"", "\"http://icp.chaoyong.com/beian/\"");
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(html);

            List<BeianInfo> list = new List<BeianInfo>();
            BeianInfo beian = new BeianInfo();
            // The first record comes from rows 1 to 6 of the details table. A page without that
            // table has no record, and GetICP then tries GetICPFromChinaz. If one of the rows is
            // missing, SelectSingleNode yields null, InnerText throws, and GetICP returns null.
            if (doc.DocumentNode.SelectSingleNode("//*[@id=\"ctl00_main_DetailsView1\"]") == null)
                return null;
            beian.OrgName = doc.DocumentNode.SelectSingleNode("//*[@id=\"ctl00_main_DetailsView1\"]/tr[1]/td").InnerText;
            beian.OrgType = doc.DocumentNode.SelectSingleNode("//*[@id=\"ctl00_main_DetailsView1\"]/tr[2]/td").InnerText;
            beian.No = doc.DocumentNode.SelectSingleNode("//*[@id=\"ctl00_main_DetailsView1\"]/tr[3]/td/table/tr/td[1]").InnerText;
            beian.SiteName = doc.DocumentNode.SelectSingleNode("//*[@id=\"ctl00_main_DetailsView1\"]/tr[4]/td/table/tr/td[1]").InnerText;
            beian.Url = doc.DocumentNode.SelectSingleNode("//*[@id=\"ctl00_main_DetailsView1\"]/tr[5]/td/table/tr/td/a[1]").InnerText;
            beian.AuditDate = doc.DocumentNode.SelectSingleNode("//*[@id=\"ctl00_main_DetailsView1\"]/tr[6]/td").InnerText;
            list.Add(beian);

            // Further registrations under the same organiser are read from the result table that
            // follows.
            HtmlAgilityPack.HtmlNodeCollection rows = doc.DocumentNode.SelectNodes("//*[@id=\"ctl00_main_lblreturn\"]/div/table/tr");

            if (rows != null)
            {
                foreach (HtmlNode row in rows)
                {
                    // Only rows with exactly four child nodes are read. Each such row copies the
                    // organiser name and type from the first record and takes number, site name,
                    // URL and audit date from its own cells.
                    if (row.ChildNodes.Count == 4)
                    {
                        BeianInfo other = new BeianInfo();
                        other.OrgName = beian.OrgName;
                        other.OrgType = beian.OrgType;
                        other.No = row.ChildNodes[0].InnerText;
                        other.SiteName = row.ChildNodes[1].InnerText;
                        other.Url = row.ChildNodes[2].InnerText;
                        other.AuditDate = row.ChildNodes[3].InnerText;
                        list.Add(other);
                    }
                }
            }
            return list;
        }



    }
}

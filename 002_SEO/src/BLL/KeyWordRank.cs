/*
 * Gets a keyword's ranking for a site in two steps. First a request token is fetched from a public
 * ranking page. That token is then sent with the keyword, site and engine to the app's HTTP API,
 * which returns candidate ranks. The result is -1 whenever the token or the API reply is empty.
 */
using System;
using System.Linq;
using System.Text;
using Model.Client;
using Common;

namespace BLL
{
    public class KeyWordRank
    {
        public int GetKeyWordRank(string key, string url, string searchType)
        {
            int rank = -1;
            string log_name = GetRankLogName(key, url, searchType);
            if (!string.IsNullOrEmpty(log_name))
            {
                System.Threading.Thread.Sleep(100);
                // The loop makes a single pass, so exactly one API request is sent; when several
                // ranks come back, one is picked at random.
                for (int i = 0; i < 1; i++)
                {
                    if (i == 3 || i == 6)
                    {
                        log_name = GetRankLogName(key, url, searchType);
                    }
                    string schurl = string.Format("keywordrank?rid={0}&keyword={1}&url={2}&searchType={3}", StringHelper.UrlEncode(log_name, Encoding.UTF8), StringHelper.UrlEncode(key, Encoding.UTF8), StringHelper.UrlEncode(url, Encoding.UTF8), StringHelper.UrlEncode(searchType, Encoding.UTF8));
                    Model.Client.KeyWordRank keywordRank = new HttpApiManager().Request<Model.Client.KeyWordRank>(schurl);
                    if (keywordRank != null)
                    {
                        if (keywordRank.ResponseList.Count > 0)
                        {
                            rank = keywordRank.ResponseList[new Random().Next(0, keywordRank.ResponseList.Count)].Rank;
                            break;
                        }
                    }
                }
            }
            return rank;

        }
        private string GetRankLogName(string keyword, string site, string engine)
        {
            string result = "";
            try
            {
                string schurl = string.Format(@"http://www.seorpt.com/tools/rank.html?keyword={0}&site={1}&engine={2}", StringHelper.UrlEncode(keyword, Encoding.UTF8), StringHelper.UrlEncode(site, Encoding.UTF8), StringHelper.UrlEncode(engine, Encoding.UTF8));
                HttpClient httpClient = new HttpClient(schurl);
                httpClient.TimeOut = 5000;
                result = httpClient.GetString();
                // Line breaks are stripped so the page body can serve as the rid value. Any
                // failure, including the 5000 ms timeout, leaves an empty string.
                result = result.Replace("\r\n", "");
            }
            catch (Exception)
            {

            }
            return result;
        }
    }
}

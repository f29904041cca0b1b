/*
 * Fetches managed-keyword data from a web API and gathers a site's keywords from a lookup site.
 * Each API call posts its fields encrypted with Security.EncryptString, including a timestamp that
 * is also sent in the query string. It returns the decrypted reply, or an empty string after
 * logging any failure. GetDelegateKeyWord(word, url) chains these calls: it gets the keyword-ID
 * reply, cuts an ID out of it, fetches that keyword's details and deserializes them.
 * GetSeoKeyByWeb reads the first page, counts the pager entries and fetches the further pages,
 * gathering paragraph text from each.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Model.Client;
using Newtonsoft.Json;
using HtmlAgilityPack;
using Common;
using System.Text.RegularExpressions;

namespace BLL.Client
{
    public class DelegateSeo
    {
        /// <summary>  
        /// 根据站点ID和关键词文本,获取关键词ID数组
        /// </summary>  
        /// <returns></returns>  
        public static string GetSeoKeyIds(string keys,string url)
        {
            string result = "";
            try
            {
                // One timestamp value serves both the query string and the encrypted stamp field,
                // so the two copies always agree.
                string ts =StringHelper.TimeStamp;
                HttpClient http = new HttpClient("http://webapi.example/DelegateSeo/GetSeoKeyIds?stamp=" + ts);
                http.PostingData.Add("keys", Security.EncryptString(keys));
                http.PostingData.Add("url", Security.EncryptString(url));
                http.PostingData.Add("stamp", Security.EncryptString(ts));
                string data = http.GetString();
                // Any failure in the request or the decryption leaves result empty, so callers
                // receive "" instead of an exception.
                result = Security.DecryptString(data);
            }
            catch(Exception ex)
            {
                OprBugs.Error("",ex, BugProduct.客户端);
            }
            return result; 
        }
        

        /// <summary>  
        /// 获取关键词托管详细信息
        /// </summary>  
        /// <param name="id"></param>
        /// <returns></returns>  
        public static string GetSeoKeyInfo(int id)
        {
            string result = ""; 
            try
            {
                string ts = StringHelper.TimeStamp;
                HttpClient http = new HttpClient("http://webapi.example/DelegateSeo/GetSeoKeyInfo?stamp=" + ts);
                http.PostingData.Add("id", Security.EncryptString(id.ToString()));
                http.PostingData.Add("stamp", Security.EncryptString(ts));
                string data = http.GetString();
                result = Security.DecryptString(data);
            }
            catch (Exception ex)
            {
                OprBugs.Error("", ex, BugProduct.客户端);
            }
            return result; 
        }
        
        /// <summary>  
        ///  根据站点域名,获取站点ID
        /// </summary>  
        /// <param name="url"></param>
        /// <returns></returns>  
        public static string GetSeoSiteIds(string url)
        {
            string result = "";
            try
            {
                string ts = StringHelper.TimeStamp;
                HttpClient http = new HttpClient("http://webapi.example/DelegateSeo/GetSeoSiteIds?stamp=" + ts);
                http.PostingData.Add("url", Security.EncryptString(url));
                http.PostingData.Add("stamp", Security.EncryptString(ts));
                string data = http.GetString();
                result = Security.DecryptString(data);
            }
            catch (Exception ex)
            {
                OprBugs.Error("", ex, BugProduct.客户端);
            }
            return result; 
        }

        /// <summary>
        /// 获取关键词托管详细信息
        /// </summary>
        /// <param name="word"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        public static DelegateKeyWord GetDelegateKeyWord(string word, string url)
        {
            try
            {
                string ids = GetSeoKeyIds(word, url);
                // The ID is the text between the origlist and payload markers of the raw reply,
                // found by regex rather than JSON parsing. An empty reply from GetSeoKeyIds leaves
                // nothing to match.
                int id = IntPlus.Parse(StringHelper.getMatchValue(ids, @"(?<=origlist"")(.*?)(?=""payload"")", RegexOptions.IgnoreCase));
                return GetDelegateKeyWord(id);
            }catch(Exception ex)
            {
                Logs.Error(ex);
            }
            return null;
        }

        /// <summary>
        /// 获取关键词托管详细信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static DelegateKeyWord GetDelegateKeyWord(int id)
        {
            List<DelegateKeyWord> delegatedKeys = new List<DelegateKeyWord>();
            try
            {
                string result = DelegateSeo.GetSeoKeyInfo(id);
                // Only the text between the payload and status markers is deserialized as a list
                // of DelegateKeyWord. A parse failure is logged and leaves the empty list.
                delegatedKeys = JsonConvert.DeserializeObject<List<DelegateKeyWord>>(StringHelper.getMatchValue(result, @"(?<=""payload"").+?(?=""status"")", RegexOptions.IgnoreCase));
            }catch(Exception ex)
            {
                Logs.Error(ex);
            }
            // A null or empty list yields null; otherwise only the first entry is returned, even
            // if several came back.
            if (delegatedKeys == null || delegatedKeys.Count <= 0)
                return null;
            return delegatedKeys[0];
        }

        /// <summary>
        /// 从网页获取站点关键词
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static List<string> GetSeoKeyByWeb(string url)
        {
            List<string> keywords = new List<string>();
            try
            {
                // The site's address is placed in the path; this first page holds the first
                // keywords and the pager.
                HttpClient http = new HttpClient("http://www.chahaochazhao.com/" + url + "/");
                string html = http.GetString();
                HtmlDocument doc = new HtmlDocument();
                doc.LoadHtml(html);
                int pageCount = 0;
                HtmlNodeCollection pagerItems = doc.DocumentNode.SelectNodes("//div[@id='pages']//div[@class='pages']//ul//li");
                keywords.AddRange(GetSeoKeysOfPage(doc));
                // Page count is the number of pager items plus one, and pages 2 to pageCount - 1
                // are then fetched. For example, 4 pager items give pageCount 5 and pages s_2 to
                // s_4, three extra requests. With no pager, only the first page is read.
                if (pagerItems == null)
                    pageCount = 1;
                else
                    pageCount = pagerItems.Count + 1;
                if (pageCount > 1)
                {
                    for (int i = 2; i <= pageCount - 1; i++)
                    {
                        http.Url = "http://www.chahaochazhao.com/" + url + "/s_" + i + ".html";
                        string nextHtml = http.GetString();
                        // Reusing doc replaces the previous page's nodes, whose text has already
                        // been copied into keywords.
                        doc.LoadHtml(nextHtml);
                        keywords.AddRange(GetSeoKeysOfPage(doc));
                    }
                }
            }catch(Exception e)
            {
                // A failure on any page stops the paging, but the keywords gathered so far are
                // still returned.
                Logs.Error(e);
            }
            return keywords;
        }
        
        /// <summary>
        /// 转换类目关键词
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        private static List<string> GetSeoKeysOfPage(HtmlDocument doc)
        {
            // Each p under this nested div chain is one keyword, and its text is trimmed. An empty
            // list comes back when the chain is absent.
            string xpath = "//div[@class='div_content']//div[@class='div_servic_d']//div[@class='div_mycp']//div[@class='div_cpkw']//p";
            HtmlNodeCollection nodes = doc.DocumentNode.SelectNodes(xpath);
            List<string> keywords = new List<string>();
            if (nodes != null)
            {
                foreach (HtmlNode node in nodes)
                {
                    keywords.Add(node.InnerText.Trim());
                }
            }
            return keywords;
        }
    }
}

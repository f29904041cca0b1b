/*
 * The BLL's own resource strings: the request templates, patterns and XPaths the readers fill and
 * apply. Templates take {0} = the Baidu address from GetBaiduUrl and {1} = the site or keyword
 * unless noted. The values fit the pages of the outside sites.
 */
namespace BLL
{
    internal class Resources
    {
        /// <summary>Result count of a Baidu page; group 1 holds the digits.</summary>
        internal const string StaticRegex = @"找到相关结果数?约?([\d,]+)个";
        /// <summary>Display address of each Baidu result; group 1 holds it.</summary>
        internal const string BaiduRegex = @"<span class="" c-showurl"">([^<\s]+)";
        internal const string BaiduIncludeApi = "{0}s?wd=site%3A{1}&ie=utf-8";
        internal const string BaiduRefLinkApi = "{0}s?wd=domain%3A{1}&ie=utf-8";
        internal const string PageShotApi = "{0}s?wd={1}";
        /// <summary>{1} = the url-encoded keyword, {2} = the result offset.</summary>
        internal const string BaiduKeyValidate = "{0}s?wd={1}&pn={2}&rn=50";
        internal const string BaiduBrLinkApi = "{0}s?wd=domain%3A{1}";
        /// <summary>{0} = the root address; the answer is the figure itself.</summary>
        internal const string BaiduIPTemplate = "http://baidurank.aizhan.com/api/ip?domain={0}";
        /// <summary>A format string: {0} = the encoded keyword, {1} = the result offset.</summary>
        internal const string BaiduSearchAddress = "http://www.baidu.com/s?wd={0}&pn={1}";
        internal const string BaiduNormalNode = "//div[@class='result c-container ']";
        internal const string BaiduResultNode = "//table[contains(@class,'result')]";
        internal const string RegScreenShotDate = @"\d{4}-\d{1,2}-\d{1,2}";
        internal const string BaiduToday = "小时前";
        /// <summary>Action of the BLL web API that answers a site's Baidu weight.</summary>
        internal const string HttpApiBaiduPr = "baidupr";
        /// <summary>{0} = the root address; the answers are the figures themselves.</summary>
        internal const string AlexaUrlTemplate = "http://data.alexa.com/rank3m?url={0}";
        internal const string AlexaIPTemplate = "http://data.alexa.com/ip?url={0}";
        internal const string AlexaPVTemplate = "http://data.alexa.com/pv?url={0}";
        internal const string LoadError = "加载失败";
    }

    /// <summary>Count and weight patterns of the Sogou, Soso and weight pages.</summary>
    internal static class Regex
    {
        internal const string CNZZ_WEIGHT = @"(?<=id=""sogou_weight"">)\d+";
        internal const string SOGOU_RESULT = @"找到约?([\d,]+)条相关结果";
        internal const string SOSO_RESULT = @"搜索到约?([\d,]+)项结果";
    }
}

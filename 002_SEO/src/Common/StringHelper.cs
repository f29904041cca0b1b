/*
 * Text helpers: regular-expression shortcuts, URL and HTML coding, full-width to half-width
 * conversion, the input checks, and the URL normalisers the keyword jobs compare sites with.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace Common
{
    public static class StringHelper
    {
        public static bool IsMatch(string input, string pattern, RegexOptions options)
        {
            return input != null && Regex.IsMatch(input, pattern, options);
        }

        /// <summary>The first match's named group when the pattern has one, else the whole match; "" when none.</summary>
        public static string getMatchValue(string input, string pattern, RegexOptions options)
        {
            if (input == null)
                return "";
            Match match = Regex.Match(input, pattern, options);
            Group named = match.Groups.Cast<Group>().FirstOrDefault(g => !char.IsDigit(g.Name[0]));
            return named == null ? match.Value : named.Value;
        }

        /// <summary>Groups 1..n of every match in order (the whole match when the pattern has no group).</summary>
        public static List<string> getMatchValueList(string input, string pattern, RegexOptions options)
        {
            List<string> list = new List<string>();
            if (input == null)
                return list;
            foreach (Match match in Regex.Matches(input, pattern, options))
            {
                if (match.Groups.Count == 1)
                    list.Add(match.Value);
                for (int i = 1; i < match.Groups.Count; i++)
                    list.Add(match.Groups[i].Value);
            }
            return list;
        }

        public static string Replace(string input, string pattern, string replacement)
        {
            return input == null ? null : Regex.Replace(input, pattern, replacement);
        }

        public static string UrlEncode(string text, Encoding encoding)
        {
            return HttpUtility.UrlEncode(text, encoding);
        }

        public static string UrlDecode(string text)
        {
            return HttpUtility.UrlDecode(text);
        }

        public static string HtmlDecode(string text)
        {
            return HttpUtility.HtmlDecode(text);
        }

        /// <summary>Milliseconds since 1970-01-01 UTC, as text.</summary>
        public static string TimeStamp
        {
            get { return ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds).ToString(); }
        }
    }

    public static class StringPlus
    {
        /// <summary>Full-width character to half-width (U+FF01..U+FF5E and the ideographic space).</summary>
        public static char FullCodeToHalfCode(char c)
        {
            if (c == '\u3000')
                return ' ';
            if (c >= '\uFF01' && c <= '\uFF5E')
                return (char)(c - 0xFEE0);
            return c;
        }

        public static string FullCodeToHalfCode(string text)
        {
            return text == null ? null : new string(text.Select(FullCodeToHalfCode).ToArray());
        }

        public static bool IsNotNull(string text)
        {
            return !string.IsNullOrWhiteSpace(text);
        }

        /// <summary>The first match of pattern in input; "" when none.</summary>
        public static string RegularInput(string pattern, string input)
        {
            return StringHelper.getMatchValue(input, pattern, RegexOptions.None);
        }
    }

    public static class PageValidate
    {
        /// <summary>An optional sign and digits that fit an int.</summary>
        public static bool IsNumberSign(string text)
        {
            int value;
            return int.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>Digits only.</summary>
        public static bool IsNumber(string text)
        {
            return text != null && Regex.IsMatch(text, @"^[0-9]+$");
        }

        public static bool IsDateTime(string text)
        {
            DateTime value;
            return DateTime.TryParse(text, out value);
        }
    }

    public static class RegularStr
    {
        /// <summary>A site address or a word without spaces or punctuation.</summary>
        public const string RegUrl = @"^(https?://)?[\w\-]+(\.[\w\-]+)*(:\d+)?(/[\w\-./?%&=#+]*)?$";
    }

    public static class RequestPlus
    {
        private const string UrlPattern = @"^(https?://)?([\w\-]+\.)+[\w\-]+(:\d+)?([/?#]\S*)?$";

        /// <summary>A web address, with or without http(s)://, e.g. "demo.com" or "http://www.demo.com/a".</summary>
        public static bool IsUrl(string url)
        {
            return url != null && Regex.IsMatch(url.Trim(), UrlPattern, RegexOptions.IgnoreCase);
        }

        /// <summary>The host (and port) in lower case, e.g. "www.demo.com"; "" when url is no address.</summary>
        public static string GetRootUrl(string url)
        {
            if (!IsUrl(url))
                return "";
            string dry = StripScheme(url.Trim());
            int end = dry.IndexOfAny(new[] { '/', '?', '#' });
            return (end < 0 ? dry : dry.Substring(0, end)).ToLowerInvariant();
        }

        /// <summary>The address without its scheme and trailing slash, e.g. "www.demo.com/a".</summary>
        public static string GetDryUrl(string url)
        {
            return url == null ? "" : StripScheme(url.Trim()).TrimEnd('/');
        }

        /// <summary>"https://" for an https address, else "http://".</summary>
        public static string GetUrlPrefix(string url)
        {
            return url != null && url.Trim().StartsWith("https://", StringComparison.OrdinalIgnoreCase) ? "https://" : "http://";
        }

        /// <summary>The address with a scheme ("http://" added when it has none).</summary>
        public static string GetHttpUrl(string url)
        {
            if (url == null)
                return "";
            url = url.Trim();
            return StripScheme(url) == url ? "http://" + url : url;
        }

        /// <summary>The address with a scheme and a host that starts with "www.".</summary>
        public static string GetHttpWWWUrl(string url)
        {
            string dry = GetDryUrl(url);
            if (!dry.StartsWith("www.", StringComparison.OrdinalIgnoreCase))
                dry = "www." + dry;
            return GetUrlPrefix(url) + dry;
        }

        private static string StripScheme(string url)
        {
            return Regex.Replace(url, "^https?://", "", RegexOptions.IgnoreCase);
        }
    }
}

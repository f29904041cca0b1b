/*
 * The other half of Soso: the members of ISearchEnginer that Soso.cs lacks. Soso gives no page
 * weight.
 */
using System;

namespace BLL
{
    public partial class Soso
    {
        public int GetResultNum(string html)
        {
            return UrlHelper.GetResultNum(html, _RegexResult);
        }

        public int GetPageRank(string url)
        {
            throw new NotSupportedException();
        }
    }
}

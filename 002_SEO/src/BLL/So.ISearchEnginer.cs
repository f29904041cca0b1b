/*
 * The other half of So: the members of ISearchEnginer that So.cs lacks. The count pattern is the
 * results-container marker that GetResultNum and GetResults use; 360 gives no page weight.
 */
using System;
using System.Collections.Generic;
using Model;

namespace BLL
{
    public partial class So
    {
        string _RegexResult = "div id=\"container\"";

        public string RegexResult
        {
            get { return _RegexResult; }
            set { _RegexResult = value; }
        }

        public List<KeysView> GetAllRanking(string keywords, string url)
        {
            return UrlHelper.GetAllRanking(keywords, url, "http://www.so.com/s?q=", _RegexResult, "&pn={0}");
        }

        public int GetPageRank(string url)
        {
            throw new NotSupportedException();
        }
    }
}

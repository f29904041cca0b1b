/*
 * The other half of Sogou: the member of ISearchEnginer that Sogou.cs lacks.
 */
namespace BLL
{
    public partial class Sogou
    {
        public int GetResultNum(string html)
        {
            return UrlHelper.GetResultNum(html, _RegexResult);
        }
    }
}

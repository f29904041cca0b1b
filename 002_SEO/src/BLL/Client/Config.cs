/*
 * The selectors the client-side Google, Soso and Sogou readers hand to UrlHelper.GetRanking: the
 * element that shows a result's address, and Google's result block.
 */
namespace BLL.Client
{
    public static class Config
    {
        public const string GoogleConfig1 = "cite";
        public const string GoogleConfig2 = "li.g";
        public const string SosoConfig1 = "cite";
        public const string SogouConfig1 = "cite";
    }
}

/*
 * The selectors the client-side Google, Soso and Sogou readers hand to UrlHelper.GetRanking: the
 * element that shows a result's address, and Google's result block.
 */
namespace BLL.Client
{
    public static class Config
    {
        public const string GoogleShownUrl = "cite";
        public const string GoogleResultBlock = "li.g";
        public const string SosoShownUrl = "cite";
        public const string SogouShownUrl = "cite";
    }
}

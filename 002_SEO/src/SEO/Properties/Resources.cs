/*
 * Supplies the program's message strings, the local rank table's schema and its icons as static
 * properties built in code rather than loaded from a resource file. Each string is a fixed
 * literal. Each image getter returns a new, distinct bitmap from Blank on every read.
 */
using System.Drawing;

namespace SEO.Properties
{
    /// <summary>
    /// The program's strings and images, written in code: the images are blank placeholders.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Each text getter returns its literal directly, so no culture or resource lookup happens
        /// and the same text comes back on every read.
        /// </summary>
        internal static string tips { get { return "请输入帐号和密码，然后点击登陆"; } }
        internal static string error { get { return "错误"; } }
        internal static string serverError { get { return "<b>暂时无法获取服务器状态</b>"; } }
        internal static string loginNameOrEmailOrPhone { get { return "请输入手机号、邮箱或用户名"; } }
        internal static string loginPassWord { get { return "请输入密码"; } }
        internal static string connectingServerFailer { get { return "连接服务器失败，请检查网络后重试！"; } }
        internal static string pleaseConnecting { get { return "正在连接服务器，请稍候..."; } }
        internal static string pleaseReConnect { get { return "连接失败，正在第"; } }
        internal static string pleaseReConnectCount { get { return "次重新连接..."; } }
        internal static string clicent { get { return "客户端登陆出错"; } }
        internal static string deviceDeleteStaus { get { return "已清除本机保存的帐号"; } }
        internal static string deviceDeleteError { get { return "清除本机保存的帐号失败！"; } }
        internal static string pluginDoesntExists { get { return "没有找到更新程序，请到官网下载最新的客户端！"; } }
        internal static string doesntUpadateByHand { get { return "无法启动更新程序"; } }
        internal static string unableOpenUpadteClient { get { return "无法打开更新程序！"; } }

        /// <summary>Columns of the local rank history table (SQLiteHelper.CreateTable).</summary>
        internal static string localTableSql { get { return "CREATE TABLE LocalRankHistory (Id INTEGER PRIMARY KEY AUTOINCREMENT, KeyId TEXT, KeyType TEXT, KeyRank INTEGER, KeyDate TEXT)"; } }

        /// <summary>
        /// Each of these getters calls Blank anew, so two reads of one property return two separate
        /// Bitmap objects. Nothing is cached or shared between callers.
        /// </summary>
        internal static Bitmap refresh { get { return Blank(); } }
        internal static Bitmap star1 { get { return Blank(); } }
        internal static Bitmap star2 { get { return Blank(); } }
        internal static Bitmap check1 { get { return Blank(); } }
        internal static Bitmap check2 { get { return Blank(); } }
        internal static Bitmap ok { get { return Blank(); } }
        internal static Bitmap no { get { return Blank(); } }
        internal static Bitmap delete { get { return Blank(); } }

        /// <summary>
        /// Builds a 16x16 bitmap with the Bitmap(int, int) constructor, which uses 32-bit ARGB
        /// pixels that all start at zero, so the image is fully transparent.
        /// </summary>
        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }
    }
}

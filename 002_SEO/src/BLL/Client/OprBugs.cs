/*
 * The error report: a failure with its title, product, user and any extra details goes to the
 * error log. It never throws, as it is called from catch blocks.
 */
using System;
using Common;

namespace BLL.Client
{
    public static class OprBugs
    {
        public static void Error(string title, Exception ex, BugProduct product, string userName = "", params string[] extra)
        {
            try
            {
                string details = extra == null || extra.Length == 0 ? "" : " [" + string.Join(", ", extra) + "]";
                Logs.Error(string.Format("{0} ({1}, 用户: {2}){3}", title, product, userName, details), ex);
            }
            catch (Exception)
            {
            }
        }
    }
}

/*
 * Reports an error that a user operation met: it goes to the error log with the product part, the
 * user and any extra values the caller names.
 */
using System;
using Common;

namespace BLL.Client
{
    public static class OprBugs
    {
        public static void Error(string message, Exception ex, BugProduct product, string user = "", params string[] extra)
        {
            string text = string.Format("[{0}] {1} 用户:{2}", product, message, user);
            if (extra != null && extra.Length > 0)
            {
                text += " " + string.Join(" | ", extra);
            }
            Logs.Error(text, ex);
        }
    }
}

/*
 * Orders browser history entries oldest first. The IComparer casts both objects to STATURL and
 * lets the Win32 CompareFileTime compare their ftLastVisited times, and SortFileTimeAscending
 * returns a new comparer for each sort.
 */
using System.Runtime.InteropServices;

namespace Common
{
    /// <summary>
    /// 帮助排序的类
    /// </summary>
    public class SortFileTimeAscendingHelper : System.Collections.IComparer
    {
        /// <summary>
        /// 排序函数
        /// </summary>
        /// <param name="p0"></param>
        /// <param name="p1"></param>
        /// <returns></returns>
        [DllImport("kernel32.dll")]
        private static extern int CompareFileTime([In] ref System.Runtime.InteropServices.FILETIME p0, [In] ref System.Runtime.InteropServices.FILETIME p1);

        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        int System.Collections.IComparer.Compare(object x, object y)
        {
            STATURL first = (STATURL)x;
            STATURL second = (STATURL)y;
            // CompareFileTime returns -1, 0 or 1, which fits the IComparer contract directly; an
            // argument that is not a STATURL makes the cast throw.
            return CompareFileTime(ref first.ftLastVisited, ref second.ftLastVisited);
        }

        /// <summary>
        /// 按时间升序排序（从先到后）
        /// </summary>
        /// <returns>System.Collections.IComparer.</returns>
        public static System.Collections.IComparer SortFileTimeAscending()
        {
            return new SortFileTimeAscendingHelper();
        }
    }
}

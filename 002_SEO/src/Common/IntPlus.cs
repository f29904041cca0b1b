/*
 * Converts text to an int, giving 0 instead of throwing when the text is null, empty or rejected
 * by PageValidate.IsNumberSign.
 */
using log4net;
using System.Management;


namespace Common
{
    /// <summary>
    /// 整形增强方法类
    /// </summary>
    public class IntPlus
    {
        /// <summary>
        /// 字符串转换为数字
        /// </summary>
        /// <param name="str">转换的字符串</param>
        /// <returns></returns>
        public static int Parse(string str)
        {
            int intOut = 0;
            if (!string.IsNullOrEmpty(str) && PageValidate.IsNumberSign(str))
            {
                intOut = int.Parse(str);
            }
            return intOut;
        }
    }
}

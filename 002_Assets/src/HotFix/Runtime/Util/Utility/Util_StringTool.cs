/*
 * Truncates strings to at most length characters. The StringExtends extension goes through the
 * shared UtilMgr.String.
 */
namespace Util
{
    /// <summary>
    /// 字符串工具
    /// </summary>
    public class StringTool
    {
        /// <summary>
        /// 截取前 length 个字符，不足则返回原字符串
        /// </summary>
        public string ToInterception(string str, int length)
        {
            // This counts UTF-16 chars, so a surrogate pair can be split. A negative length makes
            // Substring throw ArgumentOutOfRangeException.
            return str.Length <= length ? str : str.Substring(0, length);
        }
    }
}

namespace Util.StaticExtends
{
    public static class StringExtends
    {
        public static string ToInterception(this string str, int length)
        {
            return UtilMgr.String.ToInterception(str, length);
        }
    }
}

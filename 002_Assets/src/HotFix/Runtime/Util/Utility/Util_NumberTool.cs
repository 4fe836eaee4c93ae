/*
 * Formats numbers as text with the invariant culture. Extension methods widen every integer type
 * to long or ulong and every float or double to decimal. They then end in the decimal rounding
 * methods or in UtilMgr.Number.ToFormat, which prints a fixed count of decimals. The rounding
 * variants first round with Math.Round at digits places and then print with "F" + digits, so
 * trailing zeros show: 2.5 rounded to 2 digits prints "2.50".
 */
using System;
using System.Globalization;
using Util.StaticExtends;

namespace Util
{
    /// <summary>
    /// 数字工具
    /// </summary>
    public class NumberTool
    {
        /// <summary>
        /// 数字标准输出，保留 digits 位小数
        /// </summary>
        public string ToFormat(decimal value, int digits = 0)
        {
            // For example, "F2" turns 3.14159m into "3.14" and 2m into "2.00". The invariant
            // culture always uses '.' as the separator.
            return value.ToString("F" + digits, CultureInfo.InvariantCulture);
        }
    }
}

namespace Util.StaticExtends
{
    /// <summary>
    /// 数字扩展方法：整数统一转为 long/ulong，小数统一转为 decimal（float 经 decimal 转换避免精度尾数）
    /// </summary>
    public static class NumberExtends
    {
        public static string ToFormat(this byte value, int digits) => ((ulong)value).ToFormat(digits);
        public static string ToFormat(this ushort value, int digits) => ((ulong)value).ToFormat(digits);
        public static string ToFormat(this uint value, int digits) => ((ulong)value).ToFormat(digits);
        /// <summary>
        /// long and ulong convert implicitly to decimal here, so with digits 2 the value 5 prints
        /// "5.00".
        /// </summary>
        public static string ToFormat(this ulong value, int digits) => UtilMgr.Number.ToFormat(value, digits);
        public static string ToFormat(this sbyte value, int digits) => ((long)value).ToFormat(digits);
        public static string ToFormat(this short value, int digits) => ((long)value).ToFormat(digits);
        public static string ToFormat(this int value, int digits) => ((long)value).ToFormat(digits);
        public static string ToFormat(this long value, int digits) => UtilMgr.Number.ToFormat(value, digits);

        public static string ToFillZero(this byte value, int digits) => ((ulong)value).ToFillZero(digits);
        public static string ToFillZero(this ushort value, int digits) => ((ulong)value).ToFillZero(digits);
        public static string ToFillZero(this uint value, int digits) => ((ulong)value).ToFillZero(digits);
        public static string ToFillZero(this ulong value, int digits) => ((decimal)value).ToFillZero(digits);
        public static string ToFillZero(this sbyte value, int digits) => ((long)value).ToFillZero(digits);
        public static string ToFillZero(this short value, int digits) => ((long)value).ToFillZero(digits);
        public static string ToFillZero(this int value, int digits) => ((long)value).ToFillZero(digits);
        public static string ToFillZero(this long value, int digits) => ((decimal)value).ToFillZero(digits);

        /// <summary>
        /// An explicit float-to-decimal conversion keeps at most 7 significant digits, so 0.1f
        /// becomes 0.1m rather than its binary tail. A double keeps at most 15. NaN, infinity, or
        /// values outside decimal's range throw OverflowException.
        /// </summary>
        public static string ToFormatRound(this float value, int digits) => ((decimal)value).ToFormatRound(digits);
        public static string ToFormatRound(this double value, int digits) => ((decimal)value).ToFormatRound(digits);
        public static string ToFormatFloor(this float value, int digits) => ((decimal)value).ToFormatFloor(digits);
        public static string ToFormatFloor(this double value, int digits) => ((decimal)value).ToFormatFloor(digits);
        public static string ToFormatCeil(this float value, int digits) => ((decimal)value).ToFormatCeil(digits);
        public static string ToFormatCeil(this double value, int digits) => ((decimal)value).ToFormatCeil(digits);
        public static string ToFillZero(this float value, int digits) => ((decimal)value).ToFillZero(digits);
        public static string ToFillZero(this double value, int digits) => ((decimal)value).ToFillZero(digits);

        /// <summary>
        /// 四舍六入五成双
        /// </summary>
        public static string ToFormatRound(this decimal value, int digits)
        {
            // Midpoints go to the even neighbour: with digits 0, 2.5 gives "2" and 3.5 gives "4".
            // With digits 2, 2.345 gives "2.34".
            return UtilMgr.Number.ToFormat(Math.Round(value, digits, MidpointRounding.ToEven), digits);
        }

        /// <summary>
        /// 向零取整
        /// </summary>
        public static string ToFormatFloor(this decimal value, int digits)
        {
            // ToZero truncates, not just at midpoints: with digits 1, 1.29 gives "1.2" and -1.29
            // gives "-1.2". For negatives this is above the true floor.
            return UtilMgr.Number.ToFormat(Math.Round(value, digits, MidpointRounding.ToZero), digits);
        }

        /// <summary>
        /// 远离零取整
        /// </summary>
        public static string ToFormatCeil(this decimal value, int digits)
        {
            // Each sign rounds toward its own infinity, so any remainder moves away from zero:
            // with digits 1, 1.21 gives "1.3" and -1.21 gives "-1.3".
            MidpointRounding mode = value < 0 ? MidpointRounding.ToNegativeInfinity : MidpointRounding.ToPositiveInfinity;
            return UtilMgr.Number.ToFormat(Math.Round(value, digits, mode), digits);
        }

        /// <summary>
        /// 整数部分补零到 digits 位，数值本身不变
        /// </summary>
        public static string ToFillZero(this decimal value, int digits)
        {
            // With digits 3 the format is "000." followed by 28 '#' (decimal's largest scale). So
            // 5m gives "005", 12.5m gives "012.5", 1.50m gives "001.5" with the trailing zero
            // dropped, and 1234m stays "1234". Digits of 0 or less still force one leading zero,
            // so 0.5m gives "0.5". A negative value keeps its sign: -5m gives "-005".
            string format = new string('0', Math.Max(digits, 1)) + ".############################";
            return value.ToString(format, CultureInfo.InvariantCulture);
        }
    }
}

/*
 * Converts between Unix timestamps and stated time, which is UTC plus 8 hours held as plain
 * DateTime values. ToStatedDateTime adds the offset to the epoch and ToTimeStamp subtracts it, so
 * for millisecond stamps the two are inverses. Each input stamp first passes ToMilliseconds. Day
 * starts and offsets are returned in milliseconds; differences are returned as whole seconds in
 * text.
 */
using System;

namespace Util
{
    /// <summary>
    /// 时间工具：规定时间为东八区；传入的时间戳可为秒或毫秒，返回的时间戳均为毫秒
    /// </summary>
    public class TimeTool
    {
        /// <summary>
        /// 8 × 3600 × 1000 = 28,800,000 ms.
        /// </summary>
        private const long STATED_OFFSET_MS = 8 * 3600 * 1000L;
        private const long DAY_MS = 24 * 3600 * 1000L;
        private static readonly DateTime EPOCH = new DateTime(1970, 1, 1);

        /// <summary>
        /// 当前规定时间
        /// </summary>
        public DateTime CurDate
        {
            // The value is shifted by 8 hours but its Kind stays Utc from UtcNow. ToTimeStamp
            // still works on it, because DateTime subtraction ignores Kind.
            get { return DateTime.UtcNow.AddMilliseconds(STATED_OFFSET_MS); }
        }

        /// <summary>
        /// 秒级时间戳转为毫秒，毫秒不变
        /// </summary>
        private long ToMilliseconds(long timeStamp)
        {
            // The cut-off is 100000000000: a seconds stamp such as 1700000000 is multiplied by
            // 1000, while 1700000000000 passes unchanged. A millisecond stamp before about March
            // 1973 is therefore read as seconds.
            return timeStamp < 100000000000L ? timeStamp * 1000 : timeStamp;
        }

        /// <summary>
        /// 时间戳转为规定时间
        /// </summary>
        public DateTime ToStatedDateTime(long timeStamp)
        {
            // For example, stamp 0 gives 1970-01-01 08:00:00.
            return EPOCH.AddMilliseconds(ToMilliseconds(timeStamp) + STATED_OFFSET_MS);
        }

        /// <summary>
        /// 规定时间转为毫秒时间戳
        /// </summary>
        public long ToTimeStamp(DateTime statedDate)
        {
            // The cast truncates any fractional millisecond toward zero.
            return (long)(statedDate - EPOCH).TotalMilliseconds - STATED_OFFSET_MS;
        }

        /// <summary>
        /// 两个时间戳相差的秒数
        /// </summary>
        private long GetOffsetSec(long timeStamp1, long timeStamp2)
        {
            // The absolute value makes argument order irrelevant, and integer division drops
            // partial seconds: 1500 ms gives 1.
            return Math.Abs(ToMilliseconds(timeStamp2) - ToMilliseconds(timeStamp1)) / 1000;
        }

        /// <summary>
        /// 时间差格式化为 时:分:秒
        /// </summary>
        public string FormatTimeStampToHour(long timeStamp1, long timeStamp2)
        {
            long sec = GetOffsetSec(timeStamp1, timeStamp2);
            // 3725 s gives "1:02:05". Hours do not wrap at 24, so 90000 s gives "25:00:00".
            return string.Format("{0}:{1:D2}:{2:D2}", sec / 3600, sec / 60 % 60, sec % 60);
        }

        /// <summary>
        /// 时间差格式化为 分:秒
        /// </summary>
        public string FormatTimeStampToMin(long timeStamp1, long timeStamp2)
        {
            long sec = GetOffsetSec(timeStamp1, timeStamp2);
            // Minutes are not capped: 3725 s gives "62:05".
            return string.Format("{0}:{1:D2}", sec / 60, sec % 60);
        }

        /// <summary>
        /// 时间差格式化为 秒
        /// </summary>
        public string FormatTimeStampToSec(long timeStamp1, long timeStamp2)
        {
            return GetOffsetSec(timeStamp1, timeStamp2).ToString();
        }

        /// <summary>
        /// 是否为规定时间的同一天
        /// </summary>
        public bool IsSameDay(long timeStamp1, long timeStamp2)
        {
            // Both stamps pass through ToZeroTimeStamp, so one may be in seconds and the other in
            // milliseconds.
            return ToZeroTimeStamp(timeStamp1) == ToZeroTimeStamp(timeStamp2);
        }

        /// <summary>
        /// 规定时间当天零点的时间戳
        /// </summary>
        public long ToZeroTimeStamp(long timeStamp)
        {
            long statedMs = ToMilliseconds(timeStamp) + STATED_OFFSET_MS;
            // The stamp is shifted to stated time, cut back to its day start, then shifted back.
            // Stamp 0 gives statedMs 28,800,000, whose remainder is the same, so the result is
            // -28,800,000: midnight on 1 Jan in stated time, 16:00 UTC the day before.
            return statedMs - statedMs % DAY_MS - STATED_OFFSET_MS;
        }

        /// <summary>
        /// 时间戳偏移 时、分、秒
        /// </summary>
        public long ToOffsetTimeStamp(long timeStamp, int hour, int min, int sec)
        {
            return ToOffsetTimeStamp(timeStamp, 0, hour, min, sec);
        }

        /// <summary>
        /// 时间戳偏移 天、时、分、秒
        /// </summary>
        public long ToOffsetTimeStamp(long timeStamp, int day, int hour, int min, int sec)
        {
            // 24L makes the arithmetic long, so large day counts do not overflow int, and negative
            // parts move backward. For example, day 1 and hour 2 add 93,600,000 ms. The result is
            // in milliseconds even when the input was in seconds.
            return ToMilliseconds(timeStamp) + (((day * 24L + hour) * 60 + min) * 60 + sec) * 1000;
        }
    }
}

namespace Util.StaticExtends
{
    public static class TimeExtends
    {
        /// <summary>
        /// 规定时间转为毫秒时间戳
        /// </summary>
        public static long ToTimeStamp(this DateTime statedDate)
        {
            return UtilMgr.Time.ToTimeStamp(statedDate);
        }
    }
}

/*
 * Checks the time helpers on UtilMgr.Time against fixed timestamps and expected results, printing
 * True or False for each check. Every timestamp is given both in milliseconds (the MS constants)
 * and in seconds (the S constants, the same value divided by 1000). Both forms are expected to
 * give the same answer. This means the helpers must tell the two units apart by themselves. The
 * constructor runs the five groups of checks in order.
 */
using System;

namespace Util.Demo
{
    public class Demo_Time
    {
        /// <summary>
        /// TIME_STMAP_MS_1 through _3 are the inputs, and DATA_1 through _3 are the exact strings
        /// their converted values must print as.
        /// </summary>
        private const long TIME_STMAP_MS_1 = 1649400995000;
        private const int TIME_STMAP_S_1 = 1649400995;
        private const string DATA_1 = "2022/4/8 14:56:35";
        private const long TIME_STMAP_MS_2 = 1650668706000;
        private const int TIME_STMAP_S_2 = 1650668706;
        private const string DATA_2 = "2022/4/23 7:05:06";
        /// <summary>
        /// The three offset strings are the gap between stamps 1 and 2: 1650668706 - 1649400995 =
        /// 1267711 s. That is 352 h (1267200 s) plus 511 s, which is 8 min 31 s. It is also 21128
        /// min (1267680 s) plus 31 s.
        /// </summary>
        private const string FOMAT_OFFSET_HOUR = "352:08:31";
        private const string FOMAT_OFFSET_MIN = "21128:31";
        private const string FOMAT_OFFSET_SEC = "1267711";


        /// <summary>
        /// Stamp 3 is 592 s after stamp 1, so the two fall on the same day by DATA_1 and DATA_3.
        /// </summary>
        private const long TIME_STMAP_MS_3 = 1649401587000;
        private const int TIME_STMAP_S_3 = 1649401587;
        private const string DATA_3 = "2022/4/8 15:06:27";

        /// <summary>
        /// Stamps 4 and 5 are the starts of the days of stamps 1/3 and stamp 2. Stamp 1 is 53795 s
        /// after stamp 4, which is 14:56:35.
        /// </summary>
        private const long TIME_STMAP_MS_4 = 1649347200000;
        private const int TIME_STMAP_S_4 = 1649347200;
        private const string DATA_4 = "2022/4/8 0:00:00";
        private const long TIME_STMAP_MS_5 = 1650643200000;
        private const int TIME_STMAP_S_5 = 1650643200;
        private const string DATA_5 = "2022/4/23 0:00:00";
        public Demo_Time()
        {
            TestDate();
            TestFomate();
            TestIsSameDay();
            TestZeroTimeStmap();
            TestOffsetTimeStmap();
        }
        private static void TestDate()
        {
            var result1 = UtilMgr.Time.ToStatedDateTime(TIME_STMAP_MS_1);
            var result2 = UtilMgr.Time.ToStatedDateTime(TIME_STMAP_S_1);
            // The check compares the result's ToString text, so it passes only if the formatting
            // gives exactly this text.
            Console.WriteLine($"UtilMgr.Time.ToStatedDateTime:{result1.ToString() == DATA_1}");
            Console.WriteLine($"UtilMgr.Time.ToStatedDateTime:{result2.ToString() == DATA_1}");
            var result3 = UtilMgr.Time.ToStatedDateTime(TIME_STMAP_MS_2);
            var result4 = UtilMgr.Time.ToStatedDateTime(TIME_STMAP_S_2);
            Console.WriteLine($"UtilMgr.Time.ToStatedDateTime:{result3.ToString() == DATA_2}");
            Console.WriteLine($"UtilMgr.Time.ToStatedDateTime:{result4.ToString() == DATA_2}");

            var result5 = UtilMgr.Time.ToStatedDateTime(TIME_STMAP_MS_3);
            var result6 = UtilMgr.Time.ToStatedDateTime(TIME_STMAP_S_3);
            Console.WriteLine($"UtilMgr.Time.ToStatedDateTime:{result5.ToString() == DATA_3}");
            Console.WriteLine($"UtilMgr.Time.ToStatedDateTime:{result6.ToString() == DATA_3}");
        }

        private static void TestFomate()
        {
            // Each format call takes the earlier stamp first, and the seconds-only form is
            // expected to give the same text as the millisecond form.
            var result1 = UtilMgr.Time.FormatTimeStampToHour(TIME_STMAP_MS_1, TIME_STMAP_MS_2);
            var result2 = UtilMgr.Time.FormatTimeStampToHour(TIME_STMAP_S_1, TIME_STMAP_S_2);
            Console.WriteLine($"UtilMgr.Time.FormatTimeStampToHour:{result1 == FOMAT_OFFSET_HOUR}");
            Console.WriteLine($"UtilMgr.Time.FormatTimeStampToHour:{result2 == FOMAT_OFFSET_HOUR}");

            var result3 = UtilMgr.Time.FormatTimeStampToMin(TIME_STMAP_MS_1, TIME_STMAP_MS_2);
            var result4 = UtilMgr.Time.FormatTimeStampToMin(TIME_STMAP_S_1, TIME_STMAP_S_2);
            Console.WriteLine($"UtilMgr.Time.FormatTimeStampToMin:{result3 == FOMAT_OFFSET_MIN}");
            Console.WriteLine($"UtilMgr.Time.FormatTimeStampToMin:{result4 == FOMAT_OFFSET_MIN}");

            var result5 = UtilMgr.Time.FormatTimeStampToSec(TIME_STMAP_MS_1, TIME_STMAP_MS_2);
            var result6 = UtilMgr.Time.FormatTimeStampToSec(TIME_STMAP_S_1, TIME_STMAP_S_2);
            Console.WriteLine($"UtilMgr.Time.FormatTimeStampToSec:{result5 == FOMAT_OFFSET_SEC}");
            Console.WriteLine($"UtilMgr.Time.FormatTimeStampToSec:{result6 == FOMAT_OFFSET_SEC}");
        }
        private static void TestIsSameDay()
        {
            // Stamps 1 and 2 fall on different dates in DATA_1 and DATA_2, so false is expected.
            var result1 = UtilMgr.Time.IsSameDay(TIME_STMAP_MS_1, TIME_STMAP_MS_2);
            var result2 = UtilMgr.Time.IsSameDay(TIME_STMAP_S_1, TIME_STMAP_S_2);
            Console.WriteLine($"UtilMgr.Time.IsSameDay:{result1 == false}");
            Console.WriteLine($"UtilMgr.Time.IsSameDay:{result2 == false}");

            var result3 = UtilMgr.Time.IsSameDay(TIME_STMAP_MS_1, TIME_STMAP_MS_3);
            var result4 = UtilMgr.Time.IsSameDay(TIME_STMAP_S_1, TIME_STMAP_S_3);
            Console.WriteLine($"UtilMgr.Time.IsSameDay:{result3 == true}");
            Console.WriteLine($"UtilMgr.Time.IsSameDay:{result4 == true}");

            var result5 = UtilMgr.Time.IsSameDay(TIME_STMAP_MS_2, TIME_STMAP_MS_3);
            var result6 = UtilMgr.Time.IsSameDay(TIME_STMAP_S_2, TIME_STMAP_S_3);
            Console.WriteLine($"UtilMgr.Time.IsSameDay:{result5 == false}");
            Console.WriteLine($"UtilMgr.Time.IsSameDay:{result6 == false}");
        }

        private static void TestZeroTimeStmap()
        {
            // The expected value is always the millisecond constant, even when the input is given
            // in seconds.
            var result1 = UtilMgr.Time.ToZeroTimeStamp(TIME_STMAP_MS_1);
            var result2 = UtilMgr.Time.ToZeroTimeStamp(TIME_STMAP_S_1);
            Console.WriteLine($"UtilMgr.Time.ToZeroTimeStamp:{result1 == TIME_STMAP_MS_4}");
            Console.WriteLine($"UtilMgr.Time.ToZeroTimeStamp:{result2 == TIME_STMAP_MS_4}");

            var result3 = UtilMgr.Time.ToZeroTimeStamp(TIME_STMAP_MS_2);
            var result4 = UtilMgr.Time.ToZeroTimeStamp(TIME_STMAP_S_2);
            Console.WriteLine($"UtilMgr.Time.ToZeroTimeStamp:{result3 == TIME_STMAP_MS_5}");
            Console.WriteLine($"UtilMgr.Time.ToZeroTimeStamp:{result4 == TIME_STMAP_MS_5}");

            var result5 = UtilMgr.Time.ToZeroTimeStamp(TIME_STMAP_MS_3);
            var result6 = UtilMgr.Time.ToZeroTimeStamp(TIME_STMAP_S_3);
            Console.WriteLine($"UtilMgr.Time.ToZeroTimeStamp:{result5 == TIME_STMAP_MS_4}");
            Console.WriteLine($"UtilMgr.Time.ToZeroTimeStamp:{result6 == TIME_STMAP_MS_4}");
        }
        private static void TestOffsetTimeStmap()
        {
            // Adding 14 h 56 min 35 s (53795 s) to stamp 4 is expected to give stamp 1.
            var result1 = UtilMgr.Time.ToOffsetTimeStamp(TIME_STMAP_MS_4, 14, 56, 35);
            var result2 = UtilMgr.Time.ToOffsetTimeStamp(TIME_STMAP_S_4, 14, 56, 35);
            Console.WriteLine($"UtilMgr.Time.ToOffsetTimeStamp:{result1 == TIME_STMAP_MS_1}");
            Console.WriteLine($"UtilMgr.Time.ToOffsetTimeStamp:{result2 == TIME_STMAP_MS_1}");


            // The expected result, stamp 5, is 1296000 s after stamp 4, which is exactly 15 days.
            var result3 = UtilMgr.Time.ToOffsetTimeStamp(TIME_STMAP_MS_4, 15, 0, 0, 0);
            var result4 = UtilMgr.Time.ToOffsetTimeStamp(TIME_STMAP_S_4, 15, 0, 0, 0);
            Console.WriteLine($"UtilMgr.Time.ToOffsetTimeStamp:{result3 == TIME_STMAP_MS_5}");
            Console.WriteLine($"UtilMgr.Time.ToOffsetTimeStamp:{result4 == TIME_STMAP_MS_5}");
        }
    }
}

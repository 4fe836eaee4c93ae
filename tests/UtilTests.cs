/*
 * Exercises the Util library through both UtilMgr and the extension methods: number formatting and
 * rounding, random ranges and weights, time conversions fixed at UTC+8, and string cutting. The
 * assembly-wide attribute turns off parallel test runs, because the game tests share static state.
 */
using System;
using System.Linq;
using Util;
using Util.StaticExtends;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class UtilTests
{
    [Fact]
    public void U1_NumberFormatsAsTheDemosCall()
    {
        // ToFormat with no digits gives an integer string, and 3 gives three decimals even for
        // negative sbyte values. ToFillZero(2) pads 5 to "05", while width 0 keeps 10.6 as is.
        Assert.Equal("10", UtilMgr.Number.ToFormat(10));
        Assert.Equal("10.000", 10.ToFormat(3));
        Assert.Equal("-10.000", ((sbyte)-10).ToFormat(3));
        Assert.Equal("11", 10.6f.ToFormatRound(0));
        Assert.Equal("10.600", 10.6f.ToFormatFloor(3));
        Assert.Equal("05", 5.ToFillZero(2));
        Assert.Equal("10.6", 10.6d.ToFillZero(0));
    }

    [Fact]
    public void NumberRoundsHalfToEvenFloorsTowardZeroAndCeilsAwayFromZero()
    {
        // Rounding is half to even, so 10.5 goes to 10 and 11.5 to 12. Floor cuts toward zero
        // (-10.5 to -10), and Ceil moves away from zero (-10.4 to -11, 0.4 to 1). ToFillZero pads
        // the integer digits after the sign, so -7.5 becomes "-007.5".
        Assert.Equal("10", 10.5d.ToFormatRound(0));
        Assert.Equal("12", 11.5m.ToFormatRound(0));
        Assert.Equal("-10", (-10.5f).ToFormatRound(0));
        Assert.Equal("-10", (-10.5d).ToFormatFloor(0));
        Assert.Equal("-10.454", (-10.45453m).ToFormatFloor(3));
        Assert.Equal("1", 0.4f.ToFormatCeil(0));
        Assert.Equal("-11", (-10.4d).ToFormatCeil(0));
        Assert.Equal("-10.455", (-10.45453m).ToFormatCeil(3));
        Assert.Equal("-007.5", (-7.5m).ToFillZero(3));
    }

    [Fact]
    public void U2_RandomStaysInItsRanges()
    {
        for (int i = 0; i < 1000; i++)
        {
            // Range excludes its upper bound; RangeDecimal includes both ends and keeps at most 2
            // decimals.
            double d = UtilMgr.Random.Range(2, 3);
            Assert.True(d >= 2 && d < 3);
            decimal m = UtilMgr.Random.RangeDecimal(2, 10, 2);
            Assert.True(m >= 2 && m <= 10 && m == Math.Round(m, 2));
        }
        // A chance of 0 in 1 is never true, and 1 in 1 is always true.
        Assert.False(UtilMgr.Random.RangeBool(0, 1));
        Assert.True(UtilMgr.Random.RangeBool(1, 1));
        int[] arr = new int[] { 0, 1, 2, 3, 4 };
        // Shuffling returns a new array with the same elements and leaves the input order
        // untouched.
        int[] shuffled = UtilMgr.Random.ShuffleRandom(arr);
        Assert.Equal(new int[] { 0, 1, 2, 3, 4 }, arr);
        Assert.Equal(arr, shuffled.OrderBy(x => x));
    }

    [Fact]
    public void RandomIntegerHonoursIncludeMaxAndZeroWeightIsNeverPicked()
    {
        // 2000 draws make it practically certain that every allowed value shows up, so Distinct
        // reveals whether the maximum 2 is included.
        long[] withMax = Enumerable.Range(0, 2000).Select(i => UtilMgr.Random.RangeInteger(0, 2, true)).ToArray();
        long[] withoutMax = Enumerable.Range(0, 2000).Select(i => UtilMgr.Random.RangeInteger(0, 2, false)).ToArray();
        Assert.Equal(new long[] { 0, 1, 2 }, withMax.Distinct().OrderBy(x => x));
        Assert.Equal(new long[] { 0, 1 }, withoutMax.Distinct().OrderBy(x => x));
        // Only indices with non-zero weight (1 and 3) may ever be picked.
        double[] weight = new double[] { 0, 1, 0, 1, 0 };
        int[] picked = Enumerable.Range(0, 2000).Select(i => UtilMgr.Random.WeightRandomReturnIndex(weight)).Distinct().ToArray();
        Assert.Equal(new int[] { 1, 3 }, picked.OrderBy(x => x));
    }

    [Fact]
    public void U3_TimeUsesStatedUtcPlus8()
    {
        // 1649400995 s is 06:56:35 UTC, shown as 14:56:35 at UTC+8. The gap to 1650668706 is
        // 1267711 s: 352 h (1267200 s) plus 511 s gives "352:08:31", and 21128 min plus 31 s gives
        // "21128:31". The zero stamp is the UTC+8 midnight, returned in milliseconds. Five
        // arguments add days (15 days = 1296000 s), and four add hours, minutes and seconds
        // (14:56:35 = 53795 s).
        Assert.Equal(new DateTime(2022, 4, 8, 14, 56, 35), UtilMgr.Time.ToStatedDateTime(1649400995));
        Assert.Equal("352:08:31", UtilMgr.Time.FormatTimeStampToHour(1649400995000, 1650668706000));
        Assert.Equal("21128:31", UtilMgr.Time.FormatTimeStampToMin(1649400995, 1650668706));
        Assert.Equal("1267711", UtilMgr.Time.FormatTimeStampToSec(1649400995, 1650668706));
        Assert.Equal(1649347200000, UtilMgr.Time.ToZeroTimeStamp(1649400995));
        Assert.Equal(1650643200000, UtilMgr.Time.ToOffsetTimeStamp(1649347200, 15, 0, 0, 0));
        Assert.Equal(1649400995000, UtilMgr.Time.ToOffsetTimeStamp(1649347200000, 14, 56, 35));
        long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        Assert.InRange(UtilMgr.Time.CurDate.ToTimeStamp() - now, -1000, 1000);
    }

    [Fact]
    public void TimeAcceptsSecondsOrMillisecondsAndSplitsDaysAtStatedMidnight()
    {
        // Seconds and milliseconds for the same instant must give the same result.
        Assert.Equal(UtilMgr.Time.ToStatedDateTime(1650668706000), UtilMgr.Time.ToStatedDateTime(1650668706));
        Assert.Equal(UtilMgr.Time.ToZeroTimeStamp(1650668706000), UtilMgr.Time.ToZeroTimeStamp(1650668706));
        //2022/4/8 15:59:59 UTC 与 16:00:00 UTC 是同一个 UTC 日，却分属东八区的 4/8 与 4/9
        Assert.False(UtilMgr.Time.IsSameDay(1649433599, 1649433600000));
        // 1649347200 and 1649433599 are the first and last seconds of one UTC+8 day (86399 s
        // apart). The next second, 1649433600, is its own midnight, while 1649433599999 ms still
        // maps to the previous one.
        Assert.True(UtilMgr.Time.IsSameDay(1649347200, 1649433599000));
        Assert.Equal(1649433600000, UtilMgr.Time.ToZeroTimeStamp(1649433600));
        Assert.Equal(1649347200000, UtilMgr.Time.ToZeroTimeStamp(1649433599999));
    }

    [Fact]
    public void U4_StringInterceptionCutsToLength()
    {
        Assert.Equal("asfuha", UtilMgr.String.ToInterception("asfuhasiogjag", 6));
        Assert.Equal("asfuha", "asfuhasiogjag".ToInterception(6));
        // Strings shorter than the limit come back unchanged.
        Assert.Equal("abc", "abc".ToInterception(6));
    }
}

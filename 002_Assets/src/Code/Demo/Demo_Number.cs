/*
 * Runs a fixed set of checks on the number-formatting extension methods imported from
 * Util.StaticExtends and prints one console line per check. The line reads "label:True" or
 * "label:False", depending on whether the returned string equals a hard-coded expected string. The
 * constructor runs five check groups in turn: plain formatting, round, floor, ceil and zero fill.
 * All groups read the same readonly-in-practice sample fields, and nothing in the class writes to
 * them after initialisation. A mismatch only prints False; nothing throws, asserts or stops later
 * checks.
 */
using System;
using Util;
using Util.StaticExtends;

namespace Util.Demo
{
    /// <summary>
    /// 数字扩展方法演示类
    /// </summary>
    class Demo_Number
    {
        /// <summary>
        /// Sample values per type follow a naming pattern: the field ending in 1 holds 10, the one
        /// ending in 2 holds 0, and for signed types the one ending in 3 holds -10. Unsigned types
        /// stop at 2 because they cannot hold a negative value.
        /// </summary>
        private byte byte1 = 10;
        private byte byte2 = 0;

        private ushort ushort1 = 10;
        private ushort ushort2 = 0;

        private uint uint1 = 10;
        private uint uint2 = 0;

        private ulong ulong1 = 10;
        private ulong ulong2 = 0;

        /// <summary>
        /// Signed integer types add the third field with -10, so every signed check covers
        /// positive, zero and negative input.
        /// </summary>
        private sbyte sbyte1 = 10;
        private sbyte sbyte2 = 0;
        private sbyte sbyte3 = -10;

        private short short1 = 10;
        private short short2 = 0;
        private short short3 = -10;

        private int int1 = 10;
        private int int2 = 0;
        private int int3 = -10;

        private long long1 = 10;
        private long long2 = 0;
        private long long3 = -10;


        /// <summary>
        /// Fractional samples follow a pattern. Fields 1 to 3 sit exactly halfway between two
        /// integers (10.5, 0.5, -10.5). Fields 4 to 6 sit just off the halfway point (10.6, 0.4,
        /// -10.4). Field 7 has five decimals, so cutting it to three places has to drop real
        /// digits. 10.5 and 0.5 are exact in binary floating point, so they are true ties, while
        /// 10.6, 0.4 and 10.45453 are only the nearest representable float.
        /// </summary>
        private float float1 = 10.5f;
        private float float2 = 0.5f;
        private float float3 = -10.5f;
        private float float4 = 10.6f;
        private float float5 = 0.4f;
        private float float6 = -10.4f;
        private float float7 = -10.45453f;

        /// <summary>
        /// Same numeric values as the float fields, so every method is checked against identical
        /// expected strings for float and double. Only the storage precision differs.
        /// </summary>
        private double double1 = 10.5d;
        private double double2 = 0.5d;
        private double double3 = -10.5d;
        private double double4 = 10.6d;
        private double double5 = 0.4d;
        private double double6 = -10.4d;
        private double double7 = -10.45453d;


        /// <summary>
        /// Same values again as decimal, which stores them exactly in base ten. These lines check
        /// the decimal overloads without any binary rounding error in the input.
        /// </summary>
        private decimal decimal1 = 10.5m;
        private decimal decimal2 = 0.5m;
        private decimal decimal3 = -10.5m;
        private decimal decimal4 = 10.6m;
        private decimal decimal5 = 0.4m;
        private decimal decimal6 = -10.4m;
        private decimal decimal7 = -10.45453m;


        /// <summary>
        /// Calls the five check groups in a fixed order. None of them changes a field, so the order
        /// only decides the sequence of console lines, not the results. Creating an instance is the
        /// only way the private groups run, and every line prints during construction.
        /// </summary>
        public Demo_Number()
        {
            TestFormat();
            TestFormatRound();
            TestFormatFloor();
            TestFormatCeil();
            TestToFillZero();
        }

        /// <summary>
        /// 数字标准输出
        /// </summary>
        private void TestFormat()
        {
            // Expected texts for whole-number formatting: a bare integer for 0 places and three
            // trailing zeros after a '.' for 3 places. The comparison is plain string equality, so
            // a different decimal separator or any group separator in the returned text would
            // print False.
            var result10 = "10";
            var result0 = "0";
            var result_10 = "-10";
            var result10_000 = "10.000";
            var result0_000 = "0.000";
            var result_10_000 = "-10.000";

            //无符号整数
            Console.WriteLine($"byte1.ToFormat0:{byte1.ToFormat(0) == result10}");
            // Each label names the field, the method and the argument (for example
            // "byte2.ToFormat0"), followed by whether the output matched. Zero with 0 places must
            // come out as "0", not an empty string, and with 3 places as "0.000".
            Console.WriteLine($"byte2.ToFormat0:{byte2.ToFormat(0) == result0}");
            // With 3 places an integer gains exactly three zeros: byte 10 → "10.000". This holds
            // for every unsigned type below.
            Console.WriteLine($"byte1.ToFormat3:{byte1.ToFormat(3) == result10_000}");
            Console.WriteLine($"byte2.ToFormat3:{byte2.ToFormat(3) == result0_000}");

            Console.WriteLine($"ushort1.ToFormat0:{ushort1.ToFormat(0) == result10}");
            Console.WriteLine($"ushort2.ToFormat0:{ushort2.ToFormat(0) == result0}");
            Console.WriteLine($"ushort1.ToFormat3:{ushort1.ToFormat(3) == result10_000}");
            Console.WriteLine($"ushort2.ToFormat3:{ushort2.ToFormat(3) == result0_000}");

            Console.WriteLine($"uint1.ToFormat0:{uint1.ToFormat(0) == result10}");
            Console.WriteLine($"uint2.ToFormat0:{uint2.ToFormat(0) == result0}");
            Console.WriteLine($"uint1.ToFormat3:{uint1.ToFormat(3) == result10_000}");
            Console.WriteLine($"uint2.ToFormat3:{uint2.ToFormat(3) == result0_000}");

            Console.WriteLine($"ulong1.ToFormat0:{ulong1.ToFormat(0) == result10}");
            Console.WriteLine($"ulong2.ToFormat0:{ulong2.ToFormat(0) == result0}");
            Console.WriteLine($"ulong1.ToFormat3:{ulong1.ToFormat(3) == result10_000}");
            Console.WriteLine($"ulong2.ToFormat3:{ulong2.ToFormat(3) == result0_000}");

            //有符号整数
            Console.WriteLine($"sbyte1.ToFormat0:{sbyte1.ToFormat(0) == result10}");
            // Signed types add the negative sample. The sign must stay in front of the digits and
            // the zero padding goes after the point: -10 with 3 places → "-10.000", and with 0
            // places → "-10".
            Console.WriteLine($"sbyte2.ToFormat0:{sbyte2.ToFormat(0) == result0}");
            Console.WriteLine($"sbyte3.ToFormat0:{sbyte3.ToFormat(0) == result_10}");
            Console.WriteLine($"sbyte1.ToFormat3:{sbyte1.ToFormat(3) == result10_000}");
            Console.WriteLine($"sbyte2.ToFormat3:{sbyte2.ToFormat(3) == result0_000}");
            Console.WriteLine($"sbyte2.ToFormat3:{sbyte3.ToFormat(3) == result_10_000}");

            // Same six checks for short, in the same order as sbyte: 0 places for positive, zero
            // and negative, then 3 places for each.
            Console.WriteLine($"short1.ToFormat0:{short1.ToFormat(0) == result10}");
            Console.WriteLine($"short2.ToFormat0:{short2.ToFormat(0) == result0}");
            Console.WriteLine($"short3.ToFormat0:{short3.ToFormat(0) == result_10}");
            Console.WriteLine($"short1.ToFormat3:{short1.ToFormat(3) == result10_000}");
            Console.WriteLine($"short2.ToFormat3:{short2.ToFormat(3) == result0_000}");
            Console.WriteLine($"short2.ToFormat3:{short3.ToFormat(3) == result_10_000}");

            // Same six checks for int, with identical expected strings, so the result must not
            // depend on the integer width.
            Console.WriteLine($"int1.ToFormat0:{int1.ToFormat(0) == result10}");
            Console.WriteLine($"int2.ToFormat0:{int2.ToFormat(0) == result0}");
            Console.WriteLine($"int3.ToFormat0:{int3.ToFormat(0) == result_10}");
            Console.WriteLine($"int1.ToFormat3:{int1.ToFormat(3) == result10_000}");
            Console.WriteLine($"int2.ToFormat3:{int2.ToFormat(3) == result0_000}");
            Console.WriteLine($"int2.ToFormat3:{int3.ToFormat(3) == result_10_000}");

            // Same six checks for long, the widest signed type covered here.
            Console.WriteLine($"long1.ToFormat0:{long1.ToFormat(0) == result10}");
            Console.WriteLine($"long2.ToFormat0:{long2.ToFormat(0) == result0}");
            Console.WriteLine($"long3.ToFormat0:{long3.ToFormat(0) == result_10}");
            Console.WriteLine($"long1.ToFormat3:{long1.ToFormat(3) == result10_000}");
            Console.WriteLine($"long2.ToFormat3:{long2.ToFormat(3) == result0_000}");
            Console.WriteLine($"long2.ToFormat3:{long3.ToFormat(3) == result_10_000}");
        }

        /// <summary>
        /// 数字四舍五入输出
        /// </summary>
        private void TestFormatRound()
        {
            // Expected texts for rounding. result and result_ hold the same text as result0 and
            // result_10. They are used for the just-off-half samples (0.4 and -10.4), while
            // result0 and result_10 are used for the exact halves.
            var result10 = "10";
            var result0 = "0";
            var result_10 = "-10";
            var result11 = "11";
            var result = "0";
            var result_ = "-10";
            var result10_500 = "10.500";
            var result0_500 = "0.500";
            var result_10_500 = "-10.500";
            var result10_600 = "10.600";
            var result0_400 = "0.400";
            var result_10_400 = "-10.400";
            var result_10_454 = "-10.454";

            //浮点
            Console.WriteLine($"float1.ToFormatRound0:{float1.ToFormatRound(0) == result10}");
            // The 0-place expectations for the halfway samples are 10.5 → "10", 0.5 → "0" and
            // -10.5 → "-10". Each tie goes to the even neighbour, not always up. The next lines
            // contrast this with non-ties: 10.6 → "11", 0.4 → "0", -10.4 → "-10".
            Console.WriteLine($"float2.ToFormatRound0:{float2.ToFormatRound(0) == result0}");
            Console.WriteLine($"float3.ToFormatRound0:{float3.ToFormatRound(0) == result_10}");
            Console.WriteLine($"float4.ToFormatRound0:{float4.ToFormatRound(0) == result11}");
            Console.WriteLine($"float5.ToFormatRound0:{float5.ToFormatRound(0) == result}");
            Console.WriteLine($"float6.ToFormatRound0:{float6.ToFormatRound(0) == result_}");
            // With 3 places, samples that already have one decimal digit are not changed, only
            // padded: 10.5 → "10.500", 0.4 → "0.400". So these lines check padding and sign
            // handling rather than the rounding rule.
            Console.WriteLine($"float1.ToFormatRound3:{float1.ToFormatRound(3) == result10_500}");
            Console.WriteLine($"float2.ToFormatRound3:{float2.ToFormatRound(3) == result0_500}");
            Console.WriteLine($"float3.ToFormatRound3:{float3.ToFormatRound(3) == result_10_500}");
            Console.WriteLine($"float4.ToFormatRound3:{float4.ToFormatRound(3) == result10_600}");
            Console.WriteLine($"float5.ToFormatRound3:{float5.ToFormatRound(3) == result0_400}");
            Console.WriteLine($"float6.ToFormatRound3:{float6.ToFormatRound(3) == result_10_400}");
            Console.WriteLine($"float7.ToFormatRound3:{float7.ToFormatRound(3) == result_10_454}");

            //双浮点
            Console.WriteLine($"double1.ToFormatRound0:{double1.ToFormatRound(0) == result10}");
            Console.WriteLine($"double2.ToFormatRound0:{double2.ToFormatRound(0) == result0}");
            Console.WriteLine($"double3.ToFormatRound0:{double3.ToFormatRound(0) == result_10}");
            Console.WriteLine($"double4.ToFormatRound0:{double4.ToFormatRound(0) == result11}");
            Console.WriteLine($"double5.ToFormatRound0:{double5.ToFormatRound(0) == result}");
            Console.WriteLine($"double6.ToFormatRound0:{double6.ToFormatRound(0) == result_}");
            Console.WriteLine($"double1.ToFormatRound3:{double1.ToFormatRound(3) == result10_500}");
            Console.WriteLine($"double2.ToFormatRound3:{double2.ToFormatRound(3) == result0_500}");
            Console.WriteLine($"double3.ToFormatRound3:{double3.ToFormatRound(3) == result_10_500}");
            Console.WriteLine($"double4.ToFormatRound3:{double4.ToFormatRound(3) == result10_600}");
            Console.WriteLine($"double5.ToFormatRound3:{double5.ToFormatRound(3) == result0_400}");
            Console.WriteLine($"double6.ToFormatRound3:{double6.ToFormatRound(3) == result_10_400}");
            Console.WriteLine($"double7.ToFormatRound3:{double7.ToFormatRound(3) == result_10_454}");

            //十进制小数
            Console.WriteLine($"decimal1.ToFormatRound0:{decimal1.ToFormatRound(0) == result10}");
            Console.WriteLine($"decimal2.ToFormatRound0:{decimal2.ToFormatRound(0) == result0}");
            Console.WriteLine($"decimal3.ToFormatRound0:{decimal3.ToFormatRound(0) == result_10}");
            Console.WriteLine($"decimal4.ToFormatRound0:{decimal4.ToFormatRound(0) == result11}");
            Console.WriteLine($"decimal5.ToFormatRound0:{decimal5.ToFormatRound(0) == result}");
            Console.WriteLine($"decimal6.ToFormatRound0:{decimal6.ToFormatRound(0) == result_}");
            Console.WriteLine($"decimal1.ToFormatRound3:{decimal1.ToFormatRound(3) == result10_500}");
            Console.WriteLine($"decimal2.ToFormatRound3:{decimal2.ToFormatRound(3) == result0_500}");
            Console.WriteLine($"decimal3.ToFormatRound3:{decimal3.ToFormatRound(3) == result_10_500}");
            Console.WriteLine($"decimal4.ToFormatRound3:{decimal4.ToFormatRound(3) == result10_600}");
            Console.WriteLine($"decimal5.ToFormatRound3:{decimal5.ToFormatRound(3) == result0_400}");
            Console.WriteLine($"decimal6.ToFormatRound3:{decimal6.ToFormatRound(3) == result_10_400}");
            Console.WriteLine($"decimal7.ToFormatRound3:{decimal7.ToFormatRound(3) == result_10_454}");
        }

        /// <summary>
        /// 数字向下取整输出
        /// </summary>
        private void TestFormatFloor()
        {
            // Expected texts for floor formatting. There is no "11" here, because no sample may
            // move up to the next integer.
            var result10 = "10";
            var result0 = "0";
            var result_10 = "-10";
            var result = "0";
            var result_ = "-10";
            var result10_500 = "10.500";
            var result0_500 = "0.500";
            var result_10_500 = "-10.500";
            var result10_600 = "10.600";
            var result0_400 = "0.400";
            var result_10_400 = "-10.400";
            var result_10_454 = "-10.454";

            //浮点
            Console.WriteLine($"float1.ToFormatFloor0:{float1.ToFormatFloor(0) == result10}");
            Console.WriteLine($"float2.ToFormatFloor0:{float2.ToFormatFloor(0) == result0}");
            Console.WriteLine($"float3.ToFormatFloor0:{float3.ToFormatFloor(0) == result_10}");
            Console.WriteLine($"float4.ToFormatFloor0:{float4.ToFormatFloor(0) == result10}");
            Console.WriteLine($"float5.ToFormatFloor0:{float5.ToFormatFloor(0) == result}");
            Console.WriteLine($"float6.ToFormatFloor0:{float6.ToFormatFloor(0) == result_}");
            // With 3 places, one-decimal samples pass through padded: -10.5 → "-10.500". Field 7
            // drops its last two digits: -10.45453 → "-10.454".
            Console.WriteLine($"float1.ToFormatFloor3:{float1.ToFormatFloor(3) == result10_500}");
            Console.WriteLine($"float2.ToFormatFloor3:{float2.ToFormatFloor(3) == result0_500}");
            Console.WriteLine($"float3.ToFormatFloor3:{float3.ToFormatFloor(3) == result_10_500}");
            Console.WriteLine($"float4.ToFormatFloor3:{float4.ToFormatFloor(3) == result10_600}");
            Console.WriteLine($"float5.ToFormatFloor3:{float5.ToFormatFloor(3) == result0_400}");
            Console.WriteLine($"float6.ToFormatFloor3:{float6.ToFormatFloor(3) == result_10_400}");
            Console.WriteLine($"float7.ToFormatFloor3:{float7.ToFormatFloor(3) == result_10_454}");

            //双浮点
            Console.WriteLine($"double1.ToFormatFloor0:{double1.ToFormatFloor(0) == result10}");
            Console.WriteLine($"double2.ToFormatFloor0:{double2.ToFormatFloor(0) == result0}");
            Console.WriteLine($"double3.ToFormatFloor0:{double3.ToFormatFloor(0) == result_10}");
            Console.WriteLine($"double4.ToFormatFloor0:{double4.ToFormatFloor(0) == result10}");
            Console.WriteLine($"double5.ToFormatFloor0:{double5.ToFormatFloor(0) == result}");
            Console.WriteLine($"double6.ToFormatFloor0:{double6.ToFormatFloor(0) == result_}");
            Console.WriteLine($"double1.ToFormatFloor3:{double1.ToFormatFloor(3) == result10_500}");
            Console.WriteLine($"double2.ToFormatFloor3:{double2.ToFormatFloor(3) == result0_500}");
            Console.WriteLine($"double3.ToFormatFloor3:{double3.ToFormatFloor(3) == result_10_500}");
            Console.WriteLine($"double4.ToFormatFloor3:{double4.ToFormatFloor(3) == result10_600}");
            Console.WriteLine($"double5.ToFormatFloor3:{double5.ToFormatFloor(3) == result0_400}");
            Console.WriteLine($"double6.ToFormatFloor3:{double6.ToFormatFloor(3) == result_10_400}");
            Console.WriteLine($"double7.ToFormatFloor3:{double7.ToFormatFloor(3) == result_10_454}");

            //十进制小数
            Console.WriteLine($"decimal1.ToFormatFloor0:{decimal1.ToFormatFloor(0) == result10}");
            Console.WriteLine($"decimal2.ToFormatFloor0:{decimal2.ToFormatFloor(0) == result0}");
            Console.WriteLine($"decimal3.ToFormatFloor0:{decimal3.ToFormatFloor(0) == result_10}");
            Console.WriteLine($"decimal4.ToFormatFloor0:{decimal4.ToFormatFloor(0) == result10}");
            Console.WriteLine($"decimal5.ToFormatFloor0:{decimal5.ToFormatFloor(0) == result}");
            Console.WriteLine($"decimal6.ToFormatFloor0:{decimal6.ToFormatFloor(0) == result_}");
            Console.WriteLine($"decimal1.ToFormatFloor3:{decimal1.ToFormatFloor(3) == result10_500}");
            Console.WriteLine($"decimal2.ToFormatFloor3:{decimal2.ToFormatFloor(3) == result0_500}");
            Console.WriteLine($"decimal3.ToFormatFloor3:{decimal3.ToFormatFloor(3) == result_10_500}");
            Console.WriteLine($"decimal4.ToFormatFloor3:{decimal4.ToFormatFloor(3) == result10_600}");
            Console.WriteLine($"decimal5.ToFormatFloor3:{decimal5.ToFormatFloor(3) == result0_400}");
            Console.WriteLine($"decimal6.ToFormatFloor3:{decimal6.ToFormatFloor(3) == result_10_400}");
            Console.WriteLine($"decimal7.ToFormatFloor3:{decimal7.ToFormatFloor(3) == result_10_454}");
        }

        /// <summary>
        /// 数字向上取整输出
        /// </summary>
        private void TestFormatCeil()
        {
            // Expected texts for ceil formatting. No sample is expected to keep its integer part
            // at 0 places, because every sample here has a nonzero fraction.
            var result11 = "11";
            var result1 = "1";
            var result_11 = "-11";
            var result10_500 = "10.500";
            var result0_500 = "0.500";
            var result_10_500 = "-10.500";
            var result10_600 = "10.600";
            var result0_400 = "0.400";
            var result_10_400 = "-10.400";
            var result_10_455 = "-10.455";

            //浮点
            Console.WriteLine($"float1.ToFormatCeil0:{float1.ToFormatCeil(0) == result11}");
            Console.WriteLine($"float2.ToFormatCeil0:{float2.ToFormatCeil(0) == result1}");
            Console.WriteLine($"float3.ToFormatCeil0:{float3.ToFormatCeil(0) == result_11}");
            Console.WriteLine($"float4.ToFormatCeil0:{float4.ToFormatCeil(0) == result11}");
            Console.WriteLine($"float5.ToFormatCeil0:{float5.ToFormatCeil(0) == result1}");
            Console.WriteLine($"float6.ToFormatCeil0:{float6.ToFormatCeil(0) == "-9"}");
            // With 3 places, samples with a single decimal need no carry and come out padded: 10.6
            // → "10.600", 0.5 → "0.500", -10.4 → "-10.400".
            Console.WriteLine($"float1.ToFormatCeil3:{float1.ToFormatCeil(3) == result10_500}");
            Console.WriteLine($"float2.ToFormatCeil3:{float2.ToFormatCeil(3) == result0_500}");
            Console.WriteLine($"float3.ToFormatCeil3:{float3.ToFormatCeil(3) == result_10_500}");
            Console.WriteLine($"float4.ToFormatCeil3:{float4.ToFormatCeil(3) == result10_600}");
            Console.WriteLine($"float5.ToFormatCeil3:{float5.ToFormatCeil(3) == result0_400}");
            Console.WriteLine($"float6.ToFormatCeil3:{float6.ToFormatCeil(3) == result_10_400}");
            Console.WriteLine($"float7.ToFormatCeil3:{float7.ToFormatCeil(3) == result_10_455}");

            //双浮点
            Console.WriteLine($"double1.ToFormatCeil0:{double1.ToFormatCeil(0) == result11}");
            Console.WriteLine($"double2.ToFormatCeil0:{double2.ToFormatCeil(0) == result1}");
            Console.WriteLine($"double3.ToFormatCeil0:{double3.ToFormatCeil(0) == result_11}");
            Console.WriteLine($"double4.ToFormatCeil0:{double4.ToFormatCeil(0) == result11}");
            Console.WriteLine($"double5.ToFormatCeil0:{double5.ToFormatCeil(0) == result1}");
            Console.WriteLine($"double6.ToFormatCeil0:{double6.ToFormatCeil(0) == "-9"}");
            Console.WriteLine($"double1.ToFormatCeil3:{double1.ToFormatCeil(3) == result10_500}");
            Console.WriteLine($"double2.ToFormatCeil3:{double2.ToFormatCeil(3) == result0_500}");
            Console.WriteLine($"double3.ToFormatCeil3:{double3.ToFormatCeil(3) == result_10_500}");
            Console.WriteLine($"double4.ToFormatCeil3:{double4.ToFormatCeil(3) == result10_600}");
            Console.WriteLine($"double5.ToFormatCeil3:{double5.ToFormatCeil(3) == result0_400}");
            Console.WriteLine($"double6.ToFormatCeil3:{double6.ToFormatCeil(3) == result_10_400}");
            Console.WriteLine($"double7.ToFormatCeil3:{double7.ToFormatCeil(3) == result_10_455}");

            //十进制小数
            Console.WriteLine($"decimal1.ToFormatCeil0:{decimal1.ToFormatCeil(0) == result11}");
            Console.WriteLine($"decimal2.ToFormatCeil0:{decimal2.ToFormatCeil(0) == result1}");
            Console.WriteLine($"decimal3.ToFormatCeil0:{decimal3.ToFormatCeil(0) == result_11}");
            Console.WriteLine($"decimal4.ToFormatCeil0:{decimal4.ToFormatCeil(0) == result11}");
            Console.WriteLine($"decimal5.ToFormatCeil0:{decimal5.ToFormatCeil(0) == result1}");
            Console.WriteLine($"decimal6.ToFormatCeil0:{decimal6.ToFormatCeil(0) == "-9"}");
            Console.WriteLine($"decimal1.ToFormatCeil3:{decimal1.ToFormatCeil(3) == result10_500}");
            Console.WriteLine($"decimal2.ToFormatCeil3:{decimal2.ToFormatCeil(3) == result0_500}");
            Console.WriteLine($"decimal3.ToFormatCeil3:{decimal3.ToFormatCeil(3) == result_10_500}");
            Console.WriteLine($"decimal4.ToFormatCeil3:{decimal4.ToFormatCeil(3) == result10_600}");
            Console.WriteLine($"decimal5.ToFormatCeil3:{decimal5.ToFormatCeil(3) == result0_400}");
            Console.WriteLine($"decimal6.ToFormatCeil3:{decimal6.ToFormatCeil(3) == result_10_400}");
            Console.WriteLine($"decimal7.ToFormatCeil3:{decimal7.ToFormatCeil(3) == result_10_455}");
        }

        /// <summary>
        /// 数字补零输出
        /// </summary>
        public void TestToFillZero()
        {
            // Expected texts for zero fill with argument 0. Unlike the other groups, this method
            // is public, so it can also be run again on an existing instance to repeat just these
            // checks.
            var result10 = "10";
            var result0 = "0";
            var result_10 = "-10";
            var result10_6 = "10.6";
            var result0_4 = "0.4";
            var result10_45453 = "10.45453";

            //整数
            Console.WriteLine($"byte1.ToFillZero0:{byte1.ToFillZero(0) == result10}");
            // Integers with fill argument 0 must come out as their plain digits with no padding:
            // 10 → "10", 0 → "0", -10 → "-10". This holds for every integer width, signed or
            // unsigned.
            Console.WriteLine($"byte2.ToFillZero0:{byte2.ToFillZero(0) == result0}");
            Console.WriteLine($"ushort1.ToFillZero0:{ushort1.ToFillZero(0) == result10}");
            Console.WriteLine($"ushort2.ToFillZero0:{ushort2.ToFillZero(0) == result0}");
            Console.WriteLine($"uint1.ToFillZero0:{uint1.ToFillZero(0) == result10}");
            Console.WriteLine($"uint2.ToFillZero0:{uint2.ToFillZero(0) == result0}");
            Console.WriteLine($"ulong1.ToFillZero0:{ulong1.ToFillZero(0) == result10}");
            Console.WriteLine($"ulong2.ToFillZero0:{ulong2.ToFillZero(0) == result0}");
            // The signed integer types add their negative sample. The minus sign is part of the
            // expected text, so filling must not drop or move it.
            Console.WriteLine($"sbyte1.ToFillZero0:{sbyte1.ToFillZero(0) == result10}");
            Console.WriteLine($"sbyte2.ToFillZero0:{sbyte2.ToFillZero(0) == result0}");
            Console.WriteLine($"sbyte3.ToFillZero0:{sbyte3.ToFillZero(0) == result_10}");
            Console.WriteLine($"short1.ToFillZero0:{short1.ToFillZero(0) == result10}");
            Console.WriteLine($"short2.ToFillZero0:{short2.ToFillZero(0) == result0}");
            Console.WriteLine($"short3.ToFillZero0:{short3.ToFillZero(0) == result_10}");
            Console.WriteLine($"int1.ToFillZero0:{int1.ToFillZero(0) == result10}");
            Console.WriteLine($"int2.ToFillZero0:{int2.ToFillZero(0) == result0}");
            Console.WriteLine($"int3.ToFillZero0:{int3.ToFillZero(0) == result_10}");
            Console.WriteLine($"long1.ToFillZero0:{long1.ToFillZero(0) == result10}");
            Console.WriteLine($"long2.ToFillZero0:{long2.ToFillZero(0) == result0}");
            Console.WriteLine($"long3.ToFillZero0:{long3.ToFillZero(0) == result_10}");

            //浮点
            Console.WriteLine($"float1.ToFillZero0:{float1.ToFillZero(0) == result10}");
            // The fractional section checks samples 1 to 5 and 7, but not sample 6. For samples 4
            // and 5 the expected text keeps the written fraction as is: 10.6 → "10.6", 0.4 →
            // "0.4", with no added zeros.
            Console.WriteLine($"float2.ToFillZero0:{float2.ToFillZero(0) == result0}");
            Console.WriteLine($"float3.ToFillZero0:{float3.ToFillZero(0) == result_10}");
            Console.WriteLine($"float4.ToFillZero0:{float4.ToFillZero(0) == result10_6}");
            Console.WriteLine($"float5.ToFillZero0:{float5.ToFillZero(0) == result0_4}");
            Console.WriteLine($"float7.ToFillZero0:{float7.ToFillZero(0) == result10_45453}");
            // Double zero-fill checks use the same fields and expected strings as float. Sample 6
            // is again left out.
            Console.WriteLine($"double1.ToFillZero0:{double1.ToFillZero(0) == result10}");
            Console.WriteLine($"double2.ToFillZero0:{double2.ToFillZero(0) == result0}");
            Console.WriteLine($"double3.ToFillZero0:{double3.ToFillZero(0) == result_10}");
            Console.WriteLine($"double4.ToFillZero0:{double4.ToFillZero(0) == result10_6}");
            Console.WriteLine($"double5.ToFillZero0:{double5.ToFillZero(0) == result0_4}");
            Console.WriteLine($"double7.ToFillZero0:{double7.ToFillZero(0) == result10_45453}");
            // Decimal zero-fill checks, with the same six expectations as float and double.
            Console.WriteLine($"decimal1.ToFillZero0:{decimal1.ToFillZero(0) == result10}");
            Console.WriteLine($"decimal2.ToFillZero0:{decimal2.ToFillZero(0) == result0}");
            Console.WriteLine($"decimal3.ToFillZero0:{decimal3.ToFillZero(0) == result_10}");
            Console.WriteLine($"decimal4.ToFillZero0:{decimal4.ToFillZero(0) == result10_6}");
            Console.WriteLine($"decimal5.ToFillZero0:{decimal5.ToFillZero(0) == result0_4}");
            Console.WriteLine($"decimal7.ToFillZero0:{decimal7.ToFillZero(0) == result10_45453}");
        }
    }
}

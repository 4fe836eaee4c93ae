/*
 * Each RandomTool owns one System.Random, and UtilMgr.Random holds the shared instance. The
 * methods turn NextDouble's [0, 1) value, Next or NextInt64 into ranges, chances, weighted picks
 * and shuffles.
 */
namespace Util
{
    /// <summary>
    /// 随机数工具
    /// </summary>
    public class RandomTool
    {
        private System.Random mRandom = new System.Random();

        /// <summary>
        /// [min, max) 的随机小数
        /// </summary>
        public double Range(double min, double max)
        {
            // With min 2 and max 5 this is 2 + r × 3, which lies in [2, 5).
            return min + mRandom.NextDouble() * (max - min);
        }

        /// <summary>
        /// 随机整数，isIncludeMax 为 true 时包含 max
        /// </summary>
        public long RangeInteger(long min, long max, bool isIncludeMax)
        {
            // NextInt64's upper bound is exclusive, so adding 1 includes max: 1 to 6 inclusive
            // calls NextInt64(1, 7). It throws ArgumentOutOfRangeException when min exceeds that
            // bound.
            return mRandom.NextInt64(min, isIncludeMax ? max + 1 : max);
        }

        /// <summary>
        /// 以 n/total 的概率返回 true
        /// </summary>
        public bool RangeBool(double n, double total)
        {
            // With n = 30 and total = 100 this is true 30% of the time. n ≥ total is always true,
            // and n ≤ 0 is never true.
            return mRandom.NextDouble() * total < n;
        }

        /// <summary>
        /// 按权重随机，返回下标；权重为 0 的下标不会被选中
        /// </summary>
        public int WeightRandomReturnIndex(double[] weight)
        {
            double sum = 0;
            foreach (double item in weight)
            {
                sum += item;
            }
            // Each index owns a band of [0, sum). With weights {1, 0, 3}, sum is 4: values in [0,
            // 1) give 0, index 1's band is empty, and [1, 4) gives 2.
            double value = mRandom.NextDouble() * sum;
            double cur = 0;
            for (int i = 0; i < weight.Length; i++)
            {
                cur += weight[i];
                if (value < cur)
                {
                    return i;
                }
            }
            // This is reached only when no band catches the value, as when every weight is 0; then
            // the last index is returned, and an empty array gives -1.
            return weight.Length - 1;
        }

        /// <summary>
        /// 返回打乱顺序后的新数组
        /// </summary>
        public int[] ShuffleRandom(int[] arr)
        {
            // A Fisher–Yates shuffle on a clone, so the caller's array keeps its order.
            int[] result = (int[])arr.Clone();
            for (int i = result.Length - 1; i > 0; i--)
            {
                int j = mRandom.Next(i + 1);
                int temp = result[i];
                result[i] = result[j];
                result[j] = temp;
            }
            return result;
        }

        /// <summary>
        /// [min, max] 的随机小数，保留 digits 位小数
        /// </summary>
        public decimal RangeDecimal(decimal min, decimal max, int digits)
        {
            // Math.Round here rounds half to even, and rounding can reach max itself: min 1, max
            // 2, digits 1 and r 0.96 give 1.96, which rounds to 2.0.
            return System.Math.Round(min + (decimal)mRandom.NextDouble() * (max - min), digits);
        }
    }
}

/*
 * Runs each random helper on UtilMgr.Random thousands of times and prints how often each outcome
 * occurred, so the spread can be checked by eye. The constructor runs every test in turn. Each
 * test picks one ConsoleRandomRangeResture overload. That overload turns the helper's result into
 * a bucket index and hands it to the int-count overload, which does the tallying. Shuffle results
 * are the exception and are tallied per position instead.
 */
using System;
using System.Collections.Generic;
namespace Util.Demo
{
    internal class Demo_Random
    {
        public Demo_Random()
        {
            TestRange();
            TestRandomInteger();
            TestRandomBool();
            TestWeightRandomReturnIndex();
            TestShuffleRandom();
        }
        private void TestRange()
        {
            // Each double result is truncated to int, so it is counted only if it lies in [0, 10);
            // a result of exactly 10 would fall outside the ten buckets.
            ConsoleRandomRangeResture(0, 10, UtilMgr.Random.Range);
        }

        private void TestRandomInteger()
        {
            // Both calls should produce ten buckets: 0..9 with the maximum included, and 0..10
            // with it excluded.
            ConsoleRandomRangeResture(0, 9, true, UtilMgr.Random.RangeInteger);
            ConsoleRandomRangeResture(0, 10, false, UtilMgr.Random.RangeInteger);
        }
        private void TestRandomBool()
        {
            // Result true is counted in bucket 1 and false in bucket 0, so about 5000 each is
            // expected at 0.5.
            ConsoleRandomRangeResture(0.5, UtilMgr.Random.RangeBool);
        }
        
        private void TestWeightRandomReturnIndex()
        {
            // These weights sum to 1.0, so over 10000 draws indexes 0..3 should land near 1000,
            // 2000, 3000 and 4000.
            double[] weight = new double[] { 0.1, 0.2, 0.3, 0.4 };
            ConsoleRandomRangeResture(weight, UtilMgr.Random.WeightRandomReturnIndex);
        }

        private void TestShuffleRandom()
        {
            // The input holds exactly the values 0..4, so every shuffled value is also a valid
            // bucket index.
            int[] arr = new int[] {0,1,2,3,4};
            ConsoleRandomRangeResture(arr, UtilMgr.Random.ShuffleRandom);
        }

        /// <summary>
        /// Builds one counter row per position, with one counter per possible value, so row j
        /// counts which values ended up at position j.
        /// </summary>
        private void ConsoleRandomRangeResture(int[] arr, Func<int[], int[]> func)
        {
            Console.WriteLine($"{func.Method.Name} =  ");
            List<int[]> resultArr = new List<int[]>();
            for (int i = 0; i < arr.Length; i++)
            {
                resultArr.Add(new int[arr.Length]);
            }
            for (int i = 0; i < 10000; i++)
            {
                int[] temp = func.Invoke(arr);
                for (int j = 0; j < temp.Length; j++)
                {
                    int number = temp[j];
                    // This relies on every returned value being below arr.Length and the result
                    // being no longer than arr; otherwise the indexing throws.
                    resultArr[j][number]++;
                }
            }
            for (int i = 0; i < resultArr.Count; i++)
            {
                for (int j = 0; j < resultArr[i].Length; j++)
                {
                    Console.WriteLine($"|{i}| 出现 {j} 的次数：{resultArr[i][j]}");
                }
                Console.WriteLine("----------------");
            }
        }
        private void ConsoleRandomRangeResture(double[] weight, Func<double[], int> func)
        {
            Console.Write($"{func.Method.Name} weight:");
            foreach (var item in weight)
                Console.Write($"|{item}|");
            Console.Write($" =  ");
            // One bucket per weight; the returned index is used directly as the bucket.
            ConsoleRandomRangeResture(weight.Length, () =>
            {
                return func.Invoke(weight);
            });
        }
        private void ConsoleRandomRangeResture(double n, Func<double, double, bool> func)
        {
            Console.Write($"{func.Method.Name} =  ");
            ConsoleRandomRangeResture(2, () =>
            {
                return func.Invoke(n, 1) ? 1 : 0;
            });
        }
        private void ConsoleRandomRangeResture(
            double min, double max, Func<double, double, double> func)
        {
            // The (int) cast drops any fraction, so min 0 and max 10 give ten buckets.
            var distance = (int)(max - min);
            Console.Write($"{func.Method.Name} min:{min} max:{max} =  ");
            ConsoleRandomRangeResture(distance, () =>
            {
                return (int)func.Invoke(min, max);
            });
        }

        private void ConsoleRandomRangeResture(
            long min, long max, bool isIncualMax, Func<long, long, bool, long> func)
        {
            // When max is included, one more bucket is needed: (0, 9, true) gives 9 + 1 = 10.
            var distance = (int)(max - min) + (isIncualMax ? 1 : 0);
            Console.Write($"{func.Method.Name} min:{min} max:{max} =  ");
            ConsoleRandomRangeResture(distance, () =>
            {
                return (int)func.Invoke(min, max, isIncualMax);
            });
        }

        /// <summary>
        /// Tallies 10000 calls into arrCount buckets and prints them as "index:count;". Any result
        /// outside 0..arrCount-1 throws IndexOutOfRangeException.
        /// </summary>
        private void ConsoleRandomRangeResture(
            int arrCount, Func<int> func)
        {
            int[] resultArr = new int[arrCount];
            for (int i = 0; i < 10000; i++)
            {
                int number = func.Invoke();
                resultArr[number]++;
            }
            for (int i = 0; i < resultArr.Length; i++)
            {
                Console.Write($"{i}:{resultArr[i]};");
            }
            Console.WriteLine();
        }
    }
}

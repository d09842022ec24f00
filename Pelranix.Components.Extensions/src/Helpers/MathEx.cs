/*
 * Small numeric helpers: comparing one value against others, rounding with conversion to int or
 * byte, clamping, maximum and minimum over many values, absolute difference, and median and modes
 * of sequences. Null entries are skipped wherever the parameters are nullable. Rounding uses
 * Math.Round's default half-to-even rule, and Convert then throws OverflowException when the
 * rounded value does not fit the target type.
 */
namespace Pelranix.Components.Extensions.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public static class MathEx
    {
        /// <summary>
        /// Returns true only if first has a value and is strictly greater than every non-null
        /// other. For example, (3, 2, null) gives true, (3, 3) gives false, and with no others the
        /// result is true.
        /// </summary>
        public static bool IsFirstValueBigger(float? first, params float?[] others)
        {
            var returnValue = true;

            if (!first.HasValue)
            {
                returnValue = false;
            }
            else
            {
                foreach (var current in others)
                {
                    if (current != null && current.Value >= first.Value)
                    {
                        returnValue = false;
                        break;
                    }
                }
            }

            return returnValue;
        }

        public static int RoundToInt(double value)
        {
            return Convert.ToInt32(Math.Round(value));
        }

        public static int RoundToInt(decimal value)
        {
            return Convert.ToInt32(Math.Round(value));
        }

        public static byte RoundToByte(double value)
        {
            // Half-to-even rounding applies here, so 254.5 gives 254 while 255.5 rounds to 256 and
            // throws.
            return Convert.ToByte(Math.Round(value));
        }

        public static byte RoundToByte(decimal value)
        {
            return Convert.ToByte(Math.Round(value));
        }

        public static double MinMax(double value, double min, double max)
        {
            // Clamps value into the range min to max. If min exceeds max, the result is always
            // max.
            return Math.Min(max, Math.Max(min, value));
        }

        public static int MinMax(int value, int min, int max)
        {
            return Math.Min(max, Math.Max(min, value));
        }

        public static int MaxOfMany(params int?[] values)
        {
            // If every value is null or none is passed, int.MinValue is returned.
            var returnValue = int.MinValue;

            foreach (var value in values)
            {
                if (value.HasValue)
                {
                    returnValue = Math.Max(returnValue, value.Value);
                }
            }

            return returnValue;
        }

        public static double MaxOfMany(params double?[] values)
        {
            // Starts at double.MinValue, the most negative finite double, which is also the result
            // when no value is present.
            var returnValue = double.MinValue;

            foreach (var value in values)
            {
                if (value.HasValue)
                {
                    returnValue = Math.Max(returnValue, value.Value);
                }
            }

            return returnValue;
        }

        public static double MinOfMany(params double[] values)
        {
            // No values yields double.MaxValue.
            var returnValue = double.MaxValue;

            foreach (var value in values)
            {
                returnValue = Math.Min(returnValue, (double)value);
            }

            return returnValue;
        }

        public static int MinOfMany(params int[] values)
        {
            var returnValue = int.MaxValue;

            foreach (var value in values)
            {
                returnValue = Math.Min(returnValue, value);
            }

            return returnValue;
        }

        public static double Delta(double first, double second)
        {
            return Math.Abs(first - second);
        }

        public static double Median(this IEnumerable<double> list)
        {
            var sortedList = list.OrderBy(numbers => numbers).ToList();
            int listSize = sortedList.Count;
            double median;

            // An even count averages the two middle elements, so {1, 2, 3, 4} gives 2.5. An empty
            // sequence also takes this branch, and ElementAt(-1) then throws.
            if (listSize % 2 == 0)
            {
                int indexMedianAverage = listSize / 2;
                median = (sortedList.ElementAt(indexMedianAverage - 1) + sortedList.ElementAt(indexMedianAverage)) / 2;
            }
            else
            {
                double middle = listSize / 2d;
                // For an odd count such as 5, middle is 2.5, which rounds away from zero to 3, and
                // index 2 is the middle element.
                var medianIndex = (int)Math.Round(middle, MidpointRounding.AwayFromZero);
                median = sortedList.ElementAt((int)(medianIndex - 1));
            }

            return median;
        }

        public static int Median(this IEnumerable<int> list)
        {
            var sortedList = list.OrderBy(numbers => numbers).ToList();
            int listSize = sortedList.Count;
            int median;

            if (listSize == 0)
            {
                // Unlike the double overload, an empty sequence yields 0.
                median = 0;
            }
            else if (listSize % 2 == 0)
            {
                int indexMedianAverage = listSize / 2;
                // The sum is divided as integers, so the two middle values 2 and 5 give 3.
                median = (sortedList.ElementAt(indexMedianAverage - 1) + sortedList.ElementAt(indexMedianAverage)) / 2;
            }
            else
            {
                double middle = listSize / 2d;
                var medianIndex = (int)Math.Round(middle, MidpointRounding.AwayFromZero);
                median = sortedList.ElementAt((int)(medianIndex - 1));
            }

            return median;
        }

        public static IEnumerable<double> Modes(this IEnumerable<double> list)
        {
            var combinedList = (from values in list
                              group values by values into valueCluster
                              select new { Value = valueCluster.Key, Occurrence = valueCluster.Count() }).ToList();

            // Max throws on an empty sequence.
            var maxOccurrence = combinedList.Max(g => g.Occurrence);

            // Returns every value that shares the highest count, and nothing if no value occurs
            // more than once. For example, {1, 2, 2, 3, 3} gives 2 and 3. The result is evaluated
            // lazily.
            return combinedList.Where(x => x.Occurrence == maxOccurrence && maxOccurrence > 1).Select(x => x.Value);
        }
    }
}

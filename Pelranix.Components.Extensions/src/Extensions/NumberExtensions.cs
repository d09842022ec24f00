/*
 * Range checks on any IComparable type. IsBetween excludes both bounds and IsBetweenOrEqual
 * includes them, so 5 against 5 and 10 gives false and true. If lower is greater than higher, both
 * return false.
 */
using System;
// ReSharper disable CheckNamespace

namespace Pelranix.Components.Extensions.Extensions
{

    public static class NumberExtensions
    {
        public static bool IsBetween<T>(this T checkNumber, T lower, T higher) where T : IComparable<T>
        {
            if(checkNumber.CompareTo(lower) <= 0){
                return false;
            }

            if(checkNumber.CompareTo(higher) >= 0){
                return false;
            }
            return true;
        }

        public static bool IsBetweenOrEqual<T>(this T checkNumber, T lower, T higher) where T : IComparable<T>
        {
            if(checkNumber.CompareTo(lower) < 0){
                return false;
            }

            if(checkNumber.CompareTo(higher) > 0){
                return false;
            }
            return true;
        }
    }
}

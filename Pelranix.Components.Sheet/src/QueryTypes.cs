/*
 * Lists the query comparison operators as flags. Each operator is a distinct power of two from 1
 * to 524288, so several can be combined with | and tested with a mask.
 */
using System;
namespace Pelranix.Components.Sheet {
    [Flags]
    public enum QueryTypes {
        Contains               = 1,
        ContainsNot            = 2,
        SoundsLike             = 4,
        SoundsNotLike          = 8,
        Is                     = 16,
        IsNot                  = 32,
        IsEmpty                = 64,
        IsNotEmpty             = 128,
        IsGreater              = 256,
        IsSmaller              = 512,
        IsGreaterOrEqual       = 1024,
        IsSmallerOrEqual       = 2048,
        BeginsWith             = 4096,
        BeginsNotWith          = 8192,
        EndsWith               = 16384,
        EndsNotWith            = 32768,
        IsLaterThen            = 65536,
        IsEarlierThen          = 131072,
        IsPartOfGroup          = 262144,
        ContainsWithToLower    = 524288,
        /// <summary>
        /// Equal, IsEqualTo and Less are aliases that reuse the values of Is (16) and IsSmaller
        /// (512), so they add no bits, and ToString on 16 may return any of the three names.
        /// </summary>
        Equal                  = Is,
        IsEqualTo              = Is,
        Less                   = IsSmaller
    }
}

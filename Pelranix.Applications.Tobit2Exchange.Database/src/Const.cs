/*
 * Groups application-wide constant values; at present only one background color, nested inside a
 * colors class.
 */
using System.Drawing;

namespace Pelranix.Applications.Tobit2Exchange.Database
{
    public class Const
    {
        #region Colors
        /// <summary>
        /// Colors used in T2Ex
        /// </summary>
        public class ColorsT2Ex
        {
            /// <summary>
            /// Built from red, green and blue components; FromArgb with three arguments gives full
            /// opacity.
            /// </summary>
            public static Color Background = Color.FromArgb( 194, 217, 247 );
        }
        #endregion Colors
    }
}

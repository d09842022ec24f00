using System;
using System.Reflection;
using System.ComponentModel;
// ReSharper disable CheckNamespace

namespace Pelranix.Components.Extensions.Extensions
{
    public static class EnumStatic
    {
        /// <summary>
        /// Returns the Description of the Enum or the .ToString if no Description available
        /// </summary>
        public static string GetEnumDescription(Enum value)
        {
            // Flags combinations such as "A, B" match no field, so fi is null and the string
            // form is returned.
            FieldInfo fi = value.GetType().GetField(value.ToString());
            if (fi == null)
                return value.ToString();

            DescriptionAttribute[] attributes =
            (DescriptionAttribute[])fi.GetCustomAttributes(
            typeof(DescriptionAttribute),
            false);

            // Only the first DescriptionAttribute is used.
            if(attributes != null && attributes.Length > 0)
                return attributes[0].Description;
            else
                return value.ToString();
        }
    }
}

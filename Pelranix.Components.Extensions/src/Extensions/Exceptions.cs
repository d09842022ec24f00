/*
 * Calls Exception's non-public InternalPreserveStackTrace by reflection, so a later rethrow keeps
 * the original stack trace. Any failure, such as the method being absent, is swallowed.
 */
using System;
using System.Reflection;

namespace Pelranix.Components.Extensions.Extensions
{

    public static class Exceptions
    {
        public static void PreserveStackTrace(this Exception exception)
        {
            try{
                MethodInfo preserveStackTrace = typeof(Exception).GetMethod("InternalPreserveStackTrace", BindingFlags.Instance | BindingFlags.NonPublic);
                preserveStackTrace.Invoke(exception, null);
            }catch{
                // explizit nur im .Net 4.0 0anwendbar
            }
        }

    }
}

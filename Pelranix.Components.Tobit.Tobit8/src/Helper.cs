/*
 * Static conversions for values delivered by the COM API. Dates become non-null DateTime values,
 * with a fixed minimum standing in for missing or early dates. A photo file path is copied into
 * the temp directory so that callers receive a path to the copy.
 */
using System;
using System.IO;

namespace Pelranix.Components.Tobit.Tobit8
{
    class Helper
    {
       
        /// <summary>
        /// Konvertiert ein Objekt (das von Tobit geliefert wird) in einen DateTime-Objekt, das nicht Null werden kann
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static DateTime ConvertDateTime(object obj)
        {
            return Helper.ConvertDateTime(obj, false, true);
        }
        /// <summary>
        /// The shorter overloads default to no UTC conversion and to swallowing conversion errors.
        /// </summary>
        public static DateTime ConvertDateTime(object obj, bool convertToUTC)
        {
            return Helper.ConvertDateTime(obj, convertToUTC, true);
        }
        /// <summary>
        /// A value at or before 1970-01-01 00:00 yields Const.CalendarDateMinValue, as does a value
        /// that fails to convert when catchExceptions is true. For example, 1969-12-31 and
        /// 1970-01-01 00:00 both give the minimum, while 1970-01-02 is kept. With convertToUTC the
        /// value is marked local and shifted to UTC. User cancellation is always rethrown.
        /// </summary>
        public static DateTime ConvertDateTime(object obj, bool convertToUTC, bool catchExceptions)
        {
            DateTime d = Const.CalendarDateMinValue;
            try
            {
                d = Convert.ToDateTime(obj);
                if (d <= new DateTime(1970, 1, 1))
                {
                    d = Const.CalendarDateMinValue;
                }
                else if (convertToUTC)
                {
                    d = DateTime.SpecifyKind(d, DateTimeKind.Local);
                    d = d.ToUniversalTime();
                }
            }
            catch (Pelranix.Components.Tools.UserBreak.UserBreakException exb)
            {
                throw exb;
            }
            catch (System.Exception exGlobal)
            {
                //Tobit macht diverse, recht sinnfreie exceptions
                if (!catchExceptions)
                {
                    throw exGlobal;
                }
            }
            return d;
        }
        /// <summary>
        /// Treats the text of obj as a source file path and copies that file to contact.jpg in the
        /// temp directory, deleting an older copy first. If the older copy cannot be deleted, a
        /// random name from 0 to 9999998 is used instead. An empty path returns an empty string,
        /// and so does any failure, such as a null obj, a missing source or an existing target.
        /// </summary>
        public static string ConvertPhoto(object obj)
        {
            try
            {
                string photofile = obj.ToString();
                if (photofile != string.Empty)
                {
                    string dest = string.Format("{0}\\contact.jpg", Pelranix.GlobalInterfaces.Directories.Temp.FullName);
                    if (File.Exists(dest))
                    {
                        try
                        {
                            File.Delete(dest);
                        }
                        catch
                        {
                            Random rnd = new Random();
                            dest = string.Format("{0}\\{1}.jpg", Pelranix.GlobalInterfaces.Directories.Temp.FullName, rnd.Next(9999999));
                        }
                    }
                    File.Copy(photofile, dest);
                    return dest;
                }
                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}

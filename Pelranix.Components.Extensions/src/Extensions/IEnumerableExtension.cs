/*
 * Helpers over sequences: random reordering, projection into a typed array that drops nulls, and
 * three ways to join items into one separator-delimited string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Pelranix.Components.Extensions.Extensions
{
    public static class IEnumerableExtension
    {
        /// <summary>
        /// One generator created for the class and shared by every OrderByRandom call.
        /// </summary>
        private static Random m_Random = new Random();

        /// <summary>
        /// Gives each element a distinct random int key, then returns the elements in ascending key
        /// order. Duplicate elements are fine because the keys do not depend on the values. The
        /// source is read once, eagerly, and an empty source gives an empty array.
        /// </summary>
        public static IEnumerable<TSource> OrderByRandom<TSource>(this IEnumerable<TSource> source)
        {
            var dic = new Dictionary<int, TSource>();

            foreach(var v in source){
                int keyRandom = 0;
                // Draws again on a key collision, so Dictionary.Add never sees a duplicate key.
                do{
                    keyRandom = m_Random.Next();
                } while(dic.ContainsKey(keyRandom));
                dic.Add(keyRandom, v);
            }

            var randomList = new List<TSource>();
            foreach(var k in from items in dic.Keys
                             orderby items // wir wollen doch sortieren
                             select items){
                randomList.Add(dic[k]);
            }

            return randomList.ToArray();
        }

        /// <summary>
        /// Erzeugt ein Array mit einem bestimmtem Elementtyp
        /// </summary>
        /// <example>var blablaList = new List<object>(); blablaList.Add(new Employee("Mitarbeiter1")); blablaList.Add(new Employee("Mitarbeiter2")); var newList = blablaList.ToArrayOfType<Employee>(opt => opt as Employee);</example>
        /// <typeparam name="T">der erwünschte Zieltyp</typeparam>
        /// <param name="list">die verursachende Liste </param>
        /// <param name="lambda">die Funktion, die ein Element in den Zieltyp überführt</param>
        /// <returns>ein Array</returns>
        public static T[] ToArrayOfType<T>(this IEnumerable list, Func<object, T> lambda)
        {
            List<T> returnList = new List<T>();
            foreach(var item in list){
                // Items the lambda maps to null are dropped; for value types nothing is ever
                // dropped. With opt => opt as Employee, elements that are not Employee are left
                // out.
                T result = lambda(item);
                if (result != null){
                    returnList.Add(result);
                }
            }
            return returnList.ToArray();
        }

        /// <summary>
        /// Items the lambda maps to null are skipped together with their separator. Example: 1, 2,
        /// 3 with null returned for 2 gives "1, 3".
        /// </summary>
        public static string ToConcatedString<T>(this IEnumerable<T> list, Func<T, string> lambda, string separator = ", ")
        {
            bool first = true;
            var sb = new System.Text.StringBuilder();
            foreach (var item in list)
            {
                var content = lambda(item);
                if (content != null)
                {
                    if (!first)
                    {
                        sb.Append(separator);                        
                    }
                    else
                    {
                        first = false;
                    }
                    sb.Append(content);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// A separator is written even for null items, so a, null, b gives "a, , b". Non-null items
        /// are appended through their string form.
        /// </summary>
        public static string ToConcatedString<T>(this IEnumerable<T> list, string separator = ", ")
        {
            bool first = true;
            var sb = new System.Text.StringBuilder();
            foreach (var item in list)
            {
                if (!first){
                    sb.Append(separator);
                }
                else{
                    first = false;
                }
                var content = item;
                if (content != null){                    
                    sb.Append(content);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Each item, null included, is passed to string.Format. Example: format "[{0}]" on 1 and 2
        /// gives "[1], [2]".
        /// </summary>
        public static string ToConcatedFormatedString<T>(this IEnumerable<T> list, string formatString, string separator = ", ")
        {
            bool first = true;
            var sb = new System.Text.StringBuilder();
            foreach (var item in list)
            {
                if (!first){
                    sb.Append(separator);
                }
                else{
                    first = false;
                }
                var content = item;
                sb.Append(string.Format(formatString, content));
            }

            return sb.ToString();
        }

    }
}

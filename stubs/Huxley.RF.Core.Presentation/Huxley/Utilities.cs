// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALNEVIK.Huxley.Utilities
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// The items as a list; a null sequence gives an empty list.
        /// </summary>
        public static List<T> ToListWithCheck<T>(this IEnumerable<T> source)
        {
            return source == null ? new List<T>() : source.ToList();
        }

        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
            {
                action(item);
            }
        }
    }

}

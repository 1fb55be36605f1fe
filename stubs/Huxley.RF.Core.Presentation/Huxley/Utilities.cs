// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALNEVIK.Huxley.Utilities
{
    /// <summary>
    /// The product editions; the order matters, as a lower edition is declared first.
    /// </summary>
    public enum ProductCode
    {
        Extend30,
        TimeBilling
    }

    public static class DateUtility
    {
        /// <summary>
        /// The date and time on the client's clock.
        /// </summary>
        public static DateTime NowForClient()
        {
            return DateTime.Now;
        }
    }

    public static class EnumerableExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
            {
                action(item);
            }
        }

        /// <summary>
        /// A list of the items, or an empty list when the source is null.
        /// </summary>
        public static List<T> ToListWithCheck<T>(this IEnumerable<T> source)
        {
            return source == null ? new List<T>() : source.ToList();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;

namespace VALNEVIK.Huxley.Core.Extensions
{
    /// <summary>
    /// Query helpers over sequences.
    /// </summary>
    public static class LinqExtensions
    {
        /// <summary>
        /// Returns a HashSet for a sequence of T elements according to
        /// keySelector with keys that will be the only occurrence of
        /// that key within the sequence
        /// </summary>
        public static HashSet<TKey> SelectUniqueKeys<T, TKey>(this IEnumerable<T> source, Func<T, TKey> keySelector)
        {
            // Keys that occur two or more times are left out entirely, not reduced to one.
            return source.GroupBy(keySelector)
                .Where(g => g.Count() == 1)
                .Select(g => g.Key)
                .ToHashSet();
        }
    }
}

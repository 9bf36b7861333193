/*
 * Small helpers over sequences, lists, collections and strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.Data
{
    public static class Extensions
    {
        public static IEnumerable<T> AsSequence<T>(this T item)
        {
            yield return item;
        }

        /// <summary>
        /// The items are copied to a list first, so the action may change the source collection
        /// without breaking the loop. Remove below relies on this when it is given the collection
        /// itself as items.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items.ToList())
            {
                action(item);
            }
        }

        /// <summary>
        /// Matches are collected before anything is removed. Each match then removes one equal
        /// element, so the count returned always equals the number of matches found.
        /// </summary>
        public static int RemoveAll<T>(this IList<T> list, Func<T, bool> match)
        {
            var removed = list.Where(match).ToList();
            removed.ForEach(item => list.Remove(item));
            return removed.Count;
        }

        public static void Remove<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            items.ForEach(item => collection.Remove(item));
        }

        public static bool IsEmpty<T>(this IEnumerable<T> items)
        {
            return !items.Any();
        }

        public static bool IsNullOrWhiteSpace(this string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }
    }
}

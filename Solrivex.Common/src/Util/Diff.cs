/*
 * Generic extension helpers: typed parsing of strings with enums handled separately, running an
 * action per item, in-place shuffling, dictionary lookup with a default, and order-insensitive
 * collection comparison. The methods share no state.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Common.Util
{
    public static class Diff
    {
        public static T ConvertString<T>(this string val)
        {
            // Convert.ChangeType cannot produce enum types from strings, so enums go through
            // Enum.Parse, which matches names case-sensitively.
            if(typeof(T).GetTypeInfo().IsEnum)
                return (T)Enum.Parse(typeof(T), val);
            
            // Invariant culture makes "1.5" parse as 1.5 regardless of the machine's locale.
            return (T)Convert.ChangeType(val, typeof(T), CultureInfo.InvariantCulture);
        }

        public static void DoForEach<T>(this IEnumerable<T> list, Action<T> action)
        {
            foreach (T item in list)
            {
                action(item);
            }
        }
        
        /// <summary>
        /// Fisher-Yates shuffle in place; a new Random is created on every call.
        /// </summary>
        public static void Shuffle<T>(this IList<T> list)
        {
            Random rng = new Random();
            int n = list.Count;
            while (n > 1) {
                n--;
                // k ranges over 0..n inclusive, so an item may stay in place; a three-item list
                // gets two swap steps.
                int k = rng.Next(n + 1);
                T value = list[k];
                list[k] = list[n];
                list[n] = value;
            }
        }

        public static TVal GetValueOrDefault<TKey, TVal>(this IDictionary<TKey, TVal> dict, TKey key)
        {
            // A missing key returns default(TVal), such as 0 for int, which looks the same as a
            // stored 0.
            return dict.ContainsKey(key) ? dict[key] : default(TVal);
        }

        /// <summary>
        /// Compares how often each item occurs, so repeated items must appear equally often in
        /// both collections.
        /// </summary>
        public static bool CollectionsEquivalent<T>(ICollection<T> first, ICollection<T> second)
        {
            // For {a,a,b} and {a,b,b} the counts match, but group a occurs twice in first and once
            // in second, so the result is false.
            return first.Count == second.Count && first.GroupBy(x => x).All(g => second.Count(y => EqualityComparer<T>.Default.Equals(y, g.Key)) == g.Count());
        }
    }
}

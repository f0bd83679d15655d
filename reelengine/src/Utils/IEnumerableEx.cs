/*
 * Adds a ForEach extension that runs an action on each element of a sequence, in enumeration
 * order.
 */
using System;
using System.Collections.Generic;

namespace ReelEngine.Utils
{
    public static class IEnumerableEx
    {
        public static void ForEach<T>(this IEnumerable<T> self, Action<T> func)
        {
            foreach (var item in self)
            {
                func(item);
            }
        }
    }
}

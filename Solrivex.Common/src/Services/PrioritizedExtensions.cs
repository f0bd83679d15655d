/*
 * Sorts highest Priority first; items not implementing IPrioritized rank as -1, and stable
 * ordering keeps ties in input order.
 */
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Common.Services
{
    public static class PrioritizedExtensions
    {
        public static IEnumerable<T> OrderByPriority<T>(this IEnumerable<T> collection)
        {
            return collection.OrderByDescending(item => item is IPrioritized ? (int)((IPrioritized)item).Priority : -1);
        }
    }
}

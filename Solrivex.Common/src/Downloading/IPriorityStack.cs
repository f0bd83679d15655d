/*
 * Holds values pushed under IComparable priorities; Pop and Peek return priority-value pairs, and
 * removal works by pair or by value.
 */
using System;
using System.Collections.Generic;

namespace Solrivex.Common.Downloading
{
    public interface IPriorityStack<TPriority, TValue>
        where TPriority : IComparable
    {
        int Count { get; }
        void Push(TPriority key, TValue value);
        KeyValuePair<TPriority, TValue> Pop();
        KeyValuePair<TPriority, TValue> Peek();

        bool Remove(TPriority key, TValue value);
        /// <summary>
        /// Returns a sequence, so one value may be found under several priorities.
        /// </summary>
        IEnumerable<KeyValuePair<TPriority, TValue>> FindByValue(TValue value);
        bool RemoveByValue(TValue value);
    }
}

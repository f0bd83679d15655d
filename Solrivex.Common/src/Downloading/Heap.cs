/*
 * Keeps key/value pairs in a list arranged as a binary max-heap, so the pair whose key compares
 * greatest under the key comparer sits at index 0. Push and each removal restore order by
 * re-heapifying the whole list, while Pop moves the last pair to the root and sifts it down. Every
 * public member takes a lock on the list. Value lookups scan all entries with the value comparer
 * and do not use the heap order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Common.Downloading
{
    /// <summary>
    /// The children of parent i sit at 2i+1 and 2i+2, and each parent's key compares greater than
    /// or equal to both children's keys under _keyComparer.
    /// </summary>
    public class Heap<TKey, TValue> : IPriorityStack<TKey, TValue> where TKey : IComparable
    {
        private readonly IComparer<TKey> _keyComparer;
        private readonly IEqualityComparer<TValue> _valueComparer;
        private readonly List<KeyValuePair<TKey, TValue>> _innerStorage;

        /// <summary>
        /// Falls back to the default comparers, so keys order by their IComparable implementation
        /// and values match by Equals.
        /// </summary>
        public Heap() : this(Comparer<TKey>.Default, EqualityComparer<TValue>.Default)
        {
        }

        public Heap(IComparer<TKey> keyComparer, IEqualityComparer<TValue> valueComparer)
        {
            _keyComparer = keyComparer;
            _valueComparer = valueComparer;
            _innerStorage = new List<KeyValuePair<TKey, TValue>>();
        }

        public int Count
        {
            get
            {
                lock (_innerStorage)
                {
                    return _innerStorage.Count;
                }
            }
        }

        public void Push(TKey key, TValue value)
        {
            lock (_innerStorage)
            {
                // Inserting at the front and sifting down every parent from the midpoint up to the
                // root restores the heap order; among equal keys the newest stays on top.
                _innerStorage.Insert(0, new KeyValuePair<TKey, TValue>(key, value));
                Rebuild();
            }
        }

        public KeyValuePair<TKey, TValue> Pop()
        {
            lock (_innerStorage)
            {
                // Peek throws InvalidOperationException on an empty heap, so nothing below runs
                // then. Example: keys [5, 3, 4] give top 5; the 4 moves to index 0, the list
                // becomes [4, 3], and Heapify(0) leaves it because 3 is not greater.
                var top = Peek();
                // With a single entry this copies it onto itself, and the removal below leaves an
                // empty list, on which Heapify returns at once.
                _innerStorage[0] = _innerStorage[_innerStorage.Count - 1];
                _innerStorage.RemoveAt(_innerStorage.Count - 1);
                Heapify(0);
                return top;
            }
        }

        public KeyValuePair<TKey, TValue> Peek()
        {
            lock (_innerStorage)
            {
                if (_innerStorage.Count <= 0)
                    throw new InvalidOperationException("Stack is empty");
                return _innerStorage[0];
            }
        }

        public bool Remove(TKey key, TValue value)
        {
            lock (_innerStorage)
            {
                // A pair matches only when its key compares equal and its value is equal as well;
                // only the first match is removed.
                var index = _innerStorage.FindIndex(item => _keyComparer.Compare(item.Key, key) == 0 && _valueComparer.Equals(item.Value, value));
                if (index == -1)
                    return false;

                _innerStorage.RemoveAt(index);
                // Removing from the middle shifts every later index, so the whole list is
                // re-heapified rather than one subtree.
                Rebuild();
                return true;
            }
        }

        public IEnumerable<KeyValuePair<TKey, TValue>> FindByValue(TValue value)
        {
            lock (_innerStorage)
            {
                // ToList copies the matches inside the lock, so callers get a snapshot that later
                // changes to the heap do not affect.
                return _innerStorage.Where(item => _valueComparer.Equals(item.Value, value)).ToList();
            }
        }

        public bool RemoveByValue(TValue value)
        {
            lock (_innerStorage)
            {
                bool removed = false;
                for (int i = _innerStorage.Count - 1; i >= 0; i--)
                {
                    if (_valueComparer.Equals(_innerStorage[i].Value, value))
                    {
                        // Walking backwards keeps the unvisited indices valid after each RemoveAt.
                        // The heap order is rebuilt once the walk is done.
                        _innerStorage.RemoveAt(i);
                        removed = true;
                    }
                }
                if (removed)
                    Rebuild();
                return removed;
            }
        }

        private void Rebuild()
        {
            // Parents are heapified from the middle back to the root, so each node sifts down only
            // after both of its subtrees are already heaps; starting at Count/2 covers every index
            // that can have a child.
            for (int i = _innerStorage.Count / 2; i >= 0; i--)
                Heapify(i);
        }

        private void Heapify(int index)
        {
            // Iterative sift-down: the node swaps with its larger child until neither child's key
            // is strictly greater, so a child with an equal key never moves above its parent.
            // Example: index 1 compares against children 3 and 4.
            while (true)
            {
                int left = index * 2 + 1;
                int right = index * 2 + 2;
                int largest = index;

                // Count takes the same lock the caller already holds; Monitor locks are re-entrant
                // on one thread, so this does not block.
                if (left < Count && _keyComparer.Compare(_innerStorage[left].Key, _innerStorage[largest].Key) > 0)
                    largest = left;
                if (right < Count && _keyComparer.Compare(_innerStorage[right].Key, _innerStorage[largest].Key) > 0)
                    largest = right;

                if (largest == index)
                    return;

                var temp = _innerStorage[index];
                _innerStorage[index] = _innerStorage[largest];
                _innerStorage[largest] = temp;
                index = largest;
            }
        }
    }
}

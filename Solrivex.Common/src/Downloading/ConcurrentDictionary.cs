/*
 * Wraps an ordinary Dictionary so that each add, lookup, remove and contains check runs under a
 * lock on that dictionary, making each call atomic. Key equality comes entirely from the comparer
 * passed in at construction.
 */
using System.Collections.Generic;

namespace Solrivex.Common.Downloading
{
    public class ConcurrentDictionary<TKey, TValue>
    {
        private readonly Dictionary<TKey, TValue> _innerDictionary;

        public ConcurrentDictionary(IEqualityComparer<TKey> equalityComparer)
        {
            _innerDictionary = new Dictionary<TKey, TValue>(equalityComparer);
        }

        /// <summary>
        /// Adds only when the key is absent, and never overwrites an existing entry. The check and
        /// the insert share one lock, so two racing callers cannot both get true for the same key.
        /// </summary>
        public bool TryAdd(TKey key, TValue value)
        {
            lock (_innerDictionary)
            {
                if (!_innerDictionary.ContainsKey(key))
                {
                    _innerDictionary.Add(key, value);
                    return true;
                }
            }
            return false;
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            lock (_innerDictionary)
            {
                return _innerDictionary.TryGetValue(key, out value);
            }
        }

        /// <summary>
        /// The lookup and the removal happen under one lock, so only one caller can take a given
        /// entry. On a miss, value is left as the default from TryGetValue and the result is false.
        /// </summary>
        public bool TryRemove(TKey key, out TValue value)
        {
            lock (_innerDictionary)
            {
                if (_innerDictionary.TryGetValue(key, out value))
                {
                    _innerDictionary.Remove(key);
                    return true;
                }
            }
            return false;
        }

        public bool ContainsKey(TKey key)
        {
            lock (_innerDictionary)
            {
                return _innerDictionary.ContainsKey(key);
            }
        }
    }
    
}

/*
 * A list guarded by a lock, where Add, TryRemove and reading Items all lock the same inner list.
 * TryRemove removes only the first equal item and returns false when there is none.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Solrivex.Common.Notifications
{
    public class MessageQueue<T>
    {
        private readonly List<T> _innerList;

        public MessageQueue()
        {
            _innerList = new List<T>();
        }

        public void Add(T item)
        {
            lock (_innerList)
            {
                _innerList.Add(item);
            }
        }

        public bool TryRemove(T item)
        {
            lock (_innerList)
            {
                return _innerList.Remove(item);
            }
        }

        public IReadOnlyCollection<T> Items
        {
            get
            {
                lock (_innerList)
                {
                    // Copies the list while the lock is held, so the returned collection is a
                    // snapshot that later Add or TryRemove calls don't change.
                    var copy = new T[_innerList.Count];
                    _innerList.CopyTo(copy);
                    return new ReadOnlyCollection<T>(copy);
                }
            }
        }
    }
}

/*
 * Groups disposables under owner objects and disposes each group in one call. Owners are held
 * weakly, so a group's list lives only while its owner does. An owner collected without
 * DisposeAndRemove loses its list without disposing it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Pulse.Utils
{
    public class DisposeCollector
    {
        private readonly ConditionalWeakTable<object, List<IDisposable>> _disposableOwnershipTable;

        public DisposeCollector()
        {
            _disposableOwnershipTable = new ConditionalWeakTable<object, List<IDisposable>>();
        }

        public T Add<T>(object key, T obj)
            where T : IDisposable
        {
            // Creates the owner's list on first use; adding the same object twice means it is
            // disposed twice.
            List<IDisposable> disposeList = _disposableOwnershipTable.GetOrCreateValue(key);
            disposeList.Add(obj);
            return obj;
        }

        public T Remove<T>(object key, T obj)
            where T : IDisposable
        {
            // Creates an empty entry for an unknown owner; only the first matching occurrence is
            // removed.
            List<IDisposable> disposeList = _disposableOwnershipTable.GetOrCreateValue(key);
            disposeList.Remove(obj);
            return obj;
        }

        public void DisposeAndRemove(object key)
        {
            List<IDisposable> disposeList;
            // An owner with no entry is ignored; otherwise items are disposed in the order added
            // before the entry is dropped.
            _disposableOwnershipTable.TryGetValue(key, out disposeList);
            if (disposeList != null)
            {
                for (int i = 0; i < disposeList.Count; i++)
                {
                    disposeList[i].Dispose();
                }
                _disposableOwnershipTable.Remove(key);
            }
        }
    }
}

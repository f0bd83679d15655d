using System;
using System.Collections.Generic;

namespace Pulse
{
    // Reference counting only really makes sense for objects allocated on the heap.
    internal class RefCount
    {
        /// <summary>
        /// Only read and written through DisposableExtension; this class does not touch it itself.
        /// </summary>
        public int ReferenceCount = 0;
    }

    // A class to reference count the given object.
    public sealed class Reference : IDisposable
    {
        private readonly IDisposable _obj;

        public Reference(IDisposable obj)
        {
            _obj = obj;
            DisposableExtension.AddReference(_obj);
        }

        public void Dispose()
        {
            // Each Dispose call releases once, so disposing twice releases twice.
            DisposableExtension.Release(_obj);
        }
    }

    // A group of references.
    public sealed class ReferenceGroup : IDisposable
    {
        /// <summary>
        /// Enumerated twice, at construction and at Dispose, so a lazy sequence must yield the same
        /// items both times.
        /// </summary>
        private readonly IEnumerable<IDisposable> _objects;

        public ReferenceGroup(IEnumerable<IDisposable> objects)
        {
            _objects = objects;
            foreach (IDisposable r in _objects) { DisposableExtension.AddReference(r); }
        }

        public void Dispose()
        {
            foreach (IDisposable r in _objects) { DisposableExtension.Release(r); }
        }
    }
}

/*
 * Provides base classes for the dispose pattern and the type-and-name key that identifies
 * resources, with a comparer that lets such keys be used in hashed collections.
 */
using System;
using System.Collections.Generic;

namespace Pulse
{
	public abstract class Disposable : IDisposable
	{
		private bool _disposed;

		protected abstract void Dispose(bool disposing);

		protected Disposable()
		{
		}

		~Disposable()
		{
			Dispose(false);
		}

		public bool IsDisposed
		{
			get { return _disposed; }
		}

		public void Dispose()
		{
			// A second explicit call only logs. _disposed is set after Dispose(true) returns, and
			// the finalizer path never sets it.
			if (!_disposed)
			{
				GC.SuppressFinalize(this);
				Dispose(true);
				_disposed = true;
			}
			else Dev.Log.WriteLine("Double dispose");
		}
	}

	public abstract class DisposableResource : Disposable
	{
		public ResourceInfo ResourceInfo;

		public event Action<DisposableResource> Disposed;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Raised only on explicit disposal, not from the finalizer.
				if (Disposed != null) Disposed(this);
			}
		}
	}

	public class ResourceInfoComparer : IEqualityComparer<ResourceInfo>
	{
		public bool Equals(ResourceInfo x, ResourceInfo y)
		{
			// Calls the virtual Equals(ResourceInfo) overload, so subclasses can change equality.
			return x.Equals(y);
		}

		public int GetHashCode(ResourceInfo obj)
		{
			// Combines the Name and Type hashes by XOR.
			return obj.Name.GetHashCode() ^ obj.Type.GetHashCode();
		}
	}

	public class ResourceInfo
	{
		private bool _cachingAllowed;

		public readonly Type Type;
		public readonly string Name;

		public ResourceInfo(Type type, string name)
		{
			Type = type;
			Name = name;
			_cachingAllowed = true;
		}

		public virtual ResourceInfo NewInstance(string name)
		{
			// The copy keeps Type and starts with caching allowed again.
			return new ResourceInfo(Type, name);
		}

		public bool CachingAllowed
		{
			get { return _cachingAllowed; }
		}

		public void DisableCaching()
		{
			_cachingAllowed = false;
		}

		public virtual bool Equals(ResourceInfo other)
		{
			return Type == other.Type && string.Equals(Name, other.Name);
		}
	}
}

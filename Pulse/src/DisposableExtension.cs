using System;
using System.Runtime.CompilerServices;

namespace Pulse
{
	/// <summary>
	/// Reference counting for any IDisposable: each owner calls AddReference once and Release once,
	/// and the object is disposed when the last reference is released. An object that was never
	/// referenced is disposed by its first Release. The counts live beside the objects, so the
	/// objects need no field of their own.
	/// </summary>
	public static class DisposableExtension
	{
		private static readonly ConditionalWeakTable<IDisposable, RefCount> _counts = new ConditionalWeakTable<IDisposable, RefCount>();

		public static void AddReference(this IDisposable obj)
		{
			var count = _counts.GetOrCreateValue(obj);
			lock (count)
			{
				count.ReferenceCount++;
			}
		}

		public static void Release(this IDisposable obj)
		{
			var count = _counts.GetOrCreateValue(obj);
			bool dispose;
			lock (count)
			{
				count.ReferenceCount--;
				dispose = count.ReferenceCount <= 0;
			}

			if (dispose)
			{
				_counts.Remove(obj);
				obj.Dispose();
			}
		}
	}

	/// <summary>
	/// A value for generic results that carry nothing, e.g. TaskCompletionSource&lt;Null&gt;.
	/// </summary>
	public sealed class Null
	{
		public static readonly Null Nothing = new Null();

		private Null()
		{
		}
	}
}

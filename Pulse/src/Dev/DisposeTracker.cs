/*
 * Records the stack trace at which each disposable was registered, keyed by its hash code, and
 * drops that entry again on unregister. Every method is marked Conditional("DEBUG"), so calls to
 * them vanish from builds that do not define that symbol.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;

namespace Pulse.Dev
{
	public static class DisposeTracker
	{
		/// <summary>
		/// Keys are GetHashCode values, so two live objects with equal hash codes share one entry,
		/// and the later Register overwrites the earlier trace.
		/// </summary>
		private static readonly ConcurrentDictionary<int, string> Map = new ConcurrentDictionary<int, string>();

		[Conditional("DEBUG")]
		public static void Register(IDisposable o)
		{
			var dis = o;
			Map[dis.GetHashCode()] = GetStackTrace();
		}

		private static String GetStackTrace()
		{
			return Environment.StackTrace;
		}

		[Conditional("DEBUG")]
		public static void Verify(IDisposable o)
		{
			string stackTrace;
			Map.TryGetValue(o.GetHashCode(), out stackTrace);
		}

		[Conditional("DEBUG")]
		public static void UnRegister(IDisposable o)
		{
			string stackTrace;
			Map.TryRemove(o.GetHashCode(), out stackTrace);
		}
	}
}

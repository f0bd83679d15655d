// Plain stand-in for Android's Java.Lang (Mono.Android) so the parts run without a device: every
// Java object is a managed peer with a handle in the stand-in's own object table (Java.Interop's
// JavaHeap); there is no Java VM behind it.
using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Threading;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	public class Object : IJavaObject, IDisposable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));

		IntPtr _handle;
		bool _ownHandle;
		bool _disposed;

		/// <summary>A managed object made here gets a Java instance of its own, made when its handle
		/// is first asked for.</summary>
		public Object()
		{
			_ownHandle = true;
		}

		/// <summary>Wraps an existing Java instance; a zero handle leaves the peer without one, as
		/// the bindings expect before they create their Java instance.</summary>
		public Object(IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle(handle, transfer);
		}

		~Object()
		{
			if (_handle != IntPtr.Zero)
				JavaHeap.Delete(_handle);
		}

		public IntPtr Handle
		{
			get
			{
				if (_ownHandle && _handle == IntPtr.Zero && !_disposed)
				{
					var handle = JavaHeap.New(GetType().FullName, JavaValue);
					if (Interlocked.CompareExchange(ref _handle, handle, IntPtr.Zero) == IntPtr.Zero)
						JavaHeap.Bind(handle, this);
					else
						JavaHeap.Delete(handle);
				}
				return _handle;
			}
		}

		/// <summary>What a Java instance of a string or boxed value holds.</summary>
		internal virtual object JavaValue => null;

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => _members.ManagedPeerType;

		public Class Class => Class.FromType(GetType());

		protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
		{
			_ownHandle = false;
			_handle = value;
			if (value != IntPtr.Zero)
				JavaHeap.Bind(value, this);
		}

		/// <summary>
		/// The managed peer of a handle: the one already bound to it, or a new peer of T made through
		/// its (IntPtr, JniHandleOwnership) constructor (or T's Invoker for an abstract T). A zero
		/// handle, or an abstract T with no invoker, gives null.
		/// </summary>
		public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class
		{
			if (handle == IntPtr.Zero)
				return null;
			var peer = JavaHeap.PeerOf(handle);
			if (peer != null)
				return peer as T;
			var type = typeof(T);
			if (type.IsAbstract || type.IsInterface)
				type = type.Assembly.GetType(type.FullName + "Invoker");
			if (type == null)
				return null;
			var ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
				new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null);
			return ctor?.Invoke(new object[] { handle, transfer }) as T;
		}

		public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class
		{
			return GetObject<T>(handle, transfer);
		}

		public void Dispose()
		{
			if (_disposed)
				return;
			_disposed = true;
			Dispose(true);
			if (_handle != IntPtr.Zero)
			{
				JavaHeap.Delete(_handle);
				_handle = IntPtr.Zero;
			}
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		public static implicit operator Object(bool value) => new Boolean(value);
	}

	public sealed class Class : Object
	{
		static readonly ConcurrentDictionary<Type, Class> Classes = new ConcurrentDictionary<Type, Class>();

		Class(Type type)
		{
			Type = type;
		}

		public Type Type { get; }

		public static Class FromType(Type type) => Classes.GetOrAdd(type, t => new Class(t));

		public override string ToString() => "class " + Type.FullName;
	}

	public class Throwable : System.Exception, IJavaObject
	{
		readonly Lazy<IntPtr> _handle;

		public Throwable()
		{
			_handle = new Lazy<IntPtr>(() => JavaHeap.New(GetType().FullName, Message));
		}

		public Throwable(string message) : base(message)
		{
			_handle = new Lazy<IntPtr>(() => JavaHeap.New(GetType().FullName, Message));
		}

		public Throwable(string message, System.Exception innerException) : base(message, innerException)
		{
			_handle = new Lazy<IntPtr>(() => JavaHeap.New(GetType().FullName, Message));
		}

		public IntPtr Handle => _handle.Value;
	}

	public class Exception : Throwable
	{
		public Exception()
		{
		}

		public Exception(string message) : base(message)
		{
		}

		public Exception(string message, System.Exception innerException) : base(message, innerException)
		{
		}
	}

	public sealed class Boolean : Object
	{
		public Boolean(bool value)
		{
			Value = value;
		}

		internal override object JavaValue => Value;

		public bool Value { get; }

		public override string ToString() => Value ? "true" : "false";
	}

	public sealed class Integer : Object
	{
		public Integer(int value)
		{
			Value = value;
		}

		internal override object JavaValue => Value;

		public int Value { get; }

		public override string ToString() => Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}

	public sealed class Long : Object
	{
		public Long(long value)
		{
			Value = value;
		}

		internal override object JavaValue => Value;

		public long Value { get; }

		public override string ToString() => Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}

	public sealed class Double : Object
	{
		public Double(double value)
		{
			Value = value;
		}

		internal override object JavaValue => Value;

		public double Value { get; }

		public override string ToString() => Value.ToString("R", System.Globalization.CultureInfo.InvariantCulture);
	}

	public sealed class String : Object
	{
		readonly string _value;

		public String(string value)
		{
			_value = value;
		}

		internal override object JavaValue => _value;

		public override string ToString() => _value;
	}

	/// <summary>Memory figures come from the .NET runtime that hosts the stand-in.</summary>
	public sealed class Runtime : Object
	{
		static readonly Runtime Instance = new Runtime();

		Runtime()
		{
		}

		public static Runtime GetRuntime() => Instance;

		public long TotalMemory() => Math.Max(GC.GetGCMemoryInfo().TotalCommittedBytes, GC.GetTotalMemory(false));

		public long FreeMemory() => TotalMemory() - GC.GetTotalMemory(false);
	}
}

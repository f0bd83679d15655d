// Plain stand-in for Android's Java.Lang (Mono.Android) so the parts run without a device: every
// Java object is a managed peer with a handle in the stand-in's own object table (Java.Interop's
// JavaHeap); there is no Java VM behind it.
using System;
using System.Collections.Concurrent;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	public class Object : IJavaObject, IDisposable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));

		bool _disposed;

		/// <summary>A managed object made here gets a fresh Java instance of its own.</summary>
		public Object()
		{
			SetHandle(JavaHeap.New(GetType().FullName), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>Wraps an existing Java instance; a zero handle leaves the peer without one, as
		/// the bindings expect before they create their Java instance.</summary>
		public Object(IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle(handle, transfer);
		}

		public IntPtr Handle { get; private set; }

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => _members.ManagedPeerType;

		public Class Class => Class.FromType(GetType());

		protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
		{
			Handle = value;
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
			if (Handle != IntPtr.Zero)
			{
				JavaHeap.Delete(Handle);
				Handle = IntPtr.Zero;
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
		public Throwable()
		{
			Handle = JavaHeap.New(GetType().FullName);
		}

		public Throwable(string message) : base(message)
		{
			Handle = JavaHeap.New(GetType().FullName);
		}

		public Throwable(string message, System.Exception innerException) : base(message, innerException)
		{
			Handle = JavaHeap.New(GetType().FullName);
		}

		public IntPtr Handle { get; }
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
			JavaHeap.SetValue(Handle, value);
			Value = value;
		}

		public bool Value { get; }

		public override string ToString() => Value ? "true" : "false";
	}

	public sealed class Integer : Object
	{
		public Integer(int value)
		{
			JavaHeap.SetValue(Handle, value);
			Value = value;
		}

		public int Value { get; }

		public override string ToString() => Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}

	public sealed class Long : Object
	{
		public Long(long value)
		{
			JavaHeap.SetValue(Handle, value);
			Value = value;
		}

		public long Value { get; }

		public override string ToString() => Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}

	public sealed class Double : Object
	{
		public Double(double value)
		{
			JavaHeap.SetValue(Handle, value);
			Value = value;
		}

		public double Value { get; }

		public override string ToString() => Value.ToString("R", System.Globalization.CultureInfo.InvariantCulture);
	}

	public sealed class String : Object
	{
		readonly string _value;

		public String(string value)
		{
			JavaHeap.SetValue(Handle, value);
			_value = value;
		}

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

		public long TotalMemory() => GC.GetGCMemoryInfo().TotalCommittedBytes;

		public long FreeMemory() => Math.Max(0, TotalMemory() - GC.GetTotalMemory(false));
	}
}

// Plain stand-in for Java.Interop (Mono.Android's JNI layer) so the bindings run without a device.
// There is no Java VM: JavaHeap is a table of stand-in Java instances keyed by handle. A bound
// "Java method" records the arguments of its last call on the instance; a method that returns the
// receiver's own class returns the receiver (builders), one that returns another non-java.* class
// returns a new instance carrying the receiver's recorded calls (build()), and anything else
// returns Java null, false, zero or nothing. A static method or field of a non-java.* class type
// gives an instance of that class (factories such as Client() or Create(); enum constants, one
// instance per field).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using Android.Runtime;

namespace Java.Interop
{
	internal sealed class JavaInstance
	{
		public JavaInstance(string className, object value)
		{
			ClassName = className;
			Value = value;
		}

		public string ClassName { get; }

		/// <summary>The content of a string, boxed value or map instance.</summary>
		public object Value { get; }

		/// <summary>Arguments of the last call of each method, by method name.</summary>
		public Dictionary<string, object[]> Calls { get; } = new Dictionary<string, object[]>();

		public WeakReference<Java.Lang.Object> Peer { get; set; }
	}

	internal static class JavaHeap
	{
		static readonly object Lock = new object();
		static readonly Dictionary<IntPtr, JavaInstance> Instances = new Dictionary<IntPtr, JavaInstance>();
		static long _lastHandle;

		public static IntPtr New(string className, object value = null)
		{
			var handle = new IntPtr(Interlocked.Add(ref _lastHandle, 8));
			lock (Lock)
				Instances[handle] = new JavaInstance(className, value);
			return handle;
		}

		public static JavaInstance Get(IntPtr handle)
		{
			lock (Lock)
				return Instances.TryGetValue(handle, out var instance) ? instance : null;
		}

		public static void Bind(IntPtr handle, Java.Lang.Object peer)
		{
			lock (Lock)
			{
				if (!Instances.TryGetValue(handle, out var instance))
					Instances[handle] = instance = new JavaInstance(peer.GetType().FullName, null);
				instance.Peer = new WeakReference<Java.Lang.Object>(peer);
			}
		}

		public static Java.Lang.Object PeerOf(IntPtr handle)
		{
			var instance = Get(handle);
			return instance?.Peer != null && instance.Peer.TryGetTarget(out var peer) ? peer : null;
		}

		public static void Delete(IntPtr handle)
		{
			lock (Lock)
				Instances.Remove(handle);
		}

		/// <summary>Drops a local reference to an instance that no managed peer holds.</summary>
		public static void DeleteLocal(IntPtr handle)
		{
			lock (Lock)
			{
				if (Instances.TryGetValue(handle, out var instance) && instance.Peer == null)
					Instances.Remove(handle);
			}
		}

		/// <summary>The managed view of an argument: its peer, or the content of a string, boxed
		/// value or map.</summary>
		public static object Resolve(IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			var instance = Get(handle);
			if (instance == null)
				return null;
			return PeerOf(handle) ?? instance.Value;
		}

		/// <summary>Splits "name.(args)ret" or "(args)ret" into the name, the argument types and the
		/// return type.</summary>
		public static (string Name, List<string> Args, string Return) ParseMember(string encodedMember)
		{
			var open = encodedMember.IndexOf('(');
			var name = open > 0 ? encodedMember.Substring(0, open).TrimEnd('.') : "<init>";
			var close = encodedMember.IndexOf(')', open);
			var args = new List<string>();
			for (var i = open + 1; i < close;)
			{
				var start = i;
				while (encodedMember[i] == '[')
					i++;
				if (encodedMember[i] == 'L')
					i = encodedMember.IndexOf(';', i);
				i++;
				args.Add(encodedMember.Substring(start, i - start));
			}
			return (name, args, encodedMember.Substring(close + 1));
		}

		public static object[] ReadArguments(List<string> types, JniArguments parameters)
		{
			var values = new object[types.Count];
			if (parameters == null)
				return values;
			for (var i = 0; i < types.Count; i++)
			{
				var raw = parameters[i].Value;
				values[i] = types[i].StartsWith("L") || types[i].StartsWith("[") ? Resolve(raw) : raw;
			}
			return values;
		}
	}

	public struct JniObjectReference
	{
		public JniObjectReference(IntPtr handle)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; }

		public bool IsValid => Handle != IntPtr.Zero;
	}

	/// <summary>
	/// The arguments of a JNI call: a JniArgumentValue* (stackalloc'd by the caller) converts to it in
	/// unsafe code, and null, also in safe code, means no arguments.
	/// </summary>
	public sealed unsafe class JniArguments
	{
		readonly JniArgumentValue* _values;

		JniArguments(JniArgumentValue* values)
		{
			_values = values;
		}

		public static implicit operator JniArguments(JniArgumentValue* values) => values == null ? null : new JniArguments(values);

		internal JniArgumentValue this[int index] => _values[index];
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct JniArgumentValue
	{
		readonly IntPtr _value;

		public JniArgumentValue(IntPtr value)
		{
			_value = value;
		}

		internal IntPtr Value => _value;
	}

	public sealed class JniType
	{
		internal JniType(string name)
		{
			Name = name;
			PeerReference = new JniObjectReference(JavaHeap.New("java/lang/Class", name));
		}

		public string Name { get; }

		public JniObjectReference PeerReference { get; }
	}

	public class JniPeerMembers
	{
		JniType _peerType;

		public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods(this);
			StaticMethods = new JniStaticMethods();
			StaticFields = new JniStaticFields();
		}

		public string JniPeerTypeName { get; }

		public Type ManagedPeerType { get; }

		public JniType JniPeerType => LazyInitializer.EnsureInitialized(ref _peerType, () => new JniType(JniPeerTypeName));

		public JniInstanceMethods InstanceMethods { get; }

		public JniStaticMethods StaticMethods { get; }

		public JniStaticFields StaticFields { get; }

		/// <summary>A new instance of the class that a "L...;" return or field type names, or Java
		/// null for java.* classes and other types.</summary>
		internal static JniObjectReference NewOfType(string type)
		{
			if (!type.StartsWith("L") || type.StartsWith("Ljava/"))
				return default;
			return new JniObjectReference(JavaHeap.New(type.Substring(1, type.Length - 2)));
		}
	}

	public sealed class JniStaticFields
	{
		readonly Dictionary<string, JniObjectReference> _values = new Dictionary<string, JniObjectReference>();

		internal JniStaticFields()
		{
		}

		/// <summary>"NAME.Ltype;": the same instance of the field's class every time.</summary>
		public JniObjectReference GetObjectValue(string encodedMember)
		{
			lock (_values)
			{
				if (!_values.TryGetValue(encodedMember, out var value))
					_values[encodedMember] = value = JniPeerMembers.NewOfType(encodedMember.Substring(encodedMember.IndexOf('.') + 1));
				return value;
			}
		}
	}

	public sealed class JniInstanceMethods
	{
		readonly JniPeerMembers _members;

		internal JniInstanceMethods(JniPeerMembers members)
		{
			_members = members;
		}

		public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArguments parameters)
		{
			var member = JavaHeap.ParseMember(constructorSignature);
			var handle = JavaHeap.New(_members.JniPeerTypeName);
			JavaHeap.Get(handle).Calls[member.Name] = JavaHeap.ReadArguments(member.Args, parameters);
			return new JniObjectReference(handle);
		}

		public void FinishCreateInstance(string constructorSignature, IJavaObject self, JniArguments parameters)
		{
		}

		public JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaObject self, JniArguments parameters)
		{
			return InvokeObject(encodedMember, self, parameters);
		}

		public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaObject self, JniArguments parameters)
		{
			return InvokeObject(encodedMember, self, parameters);
		}

		public void InvokeVirtualVoidMethod(string encodedMember, IJavaObject self, JniArguments parameters)
		{
			Record(encodedMember, self, parameters);
		}

		public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaObject self, JniArguments parameters)
		{
			Record(encodedMember, self, parameters);
			return false;
		}

		public int InvokeVirtualInt32Method(string encodedMember, IJavaObject self, JniArguments parameters)
		{
			Record(encodedMember, self, parameters);
			return 0;
		}

		JniObjectReference InvokeObject(string encodedMember, IJavaObject self, JniArguments parameters)
		{
			var instance = Record(encodedMember, self, parameters);
			var returnType = JavaHeap.ParseMember(encodedMember).Return;
			if (instance == null || !returnType.StartsWith("L"))
				return default;
			var className = returnType.Substring(1, returnType.Length - 2);
			if (className == instance.ClassName)
				return new JniObjectReference(self.Handle);
			if (className.StartsWith("java/"))
				return default;
			var result = JavaHeap.New(className);
			var created = JavaHeap.Get(result);
			foreach (var call in instance.Calls)
				created.Calls[call.Key] = call.Value;
			return new JniObjectReference(result);
		}

		static JavaInstance Record(string encodedMember, IJavaObject self, JniArguments parameters)
		{
			var instance = self == null ? null : JavaHeap.Get(self.Handle);
			if (instance == null)
				return null;
			var member = JavaHeap.ParseMember(encodedMember);
			var values = JavaHeap.ReadArguments(member.Args, parameters);
			lock (instance)
				instance.Calls[member.Name] = values;
			return instance;
		}
	}

	public sealed class JniStaticMethods
	{
		internal JniStaticMethods()
		{
		}

		/// <summary>No Java class stands behind a static method: one that returns a non-java.* class
		/// gives a new instance of it, any other Java null.</summary>
		public JniObjectReference InvokeObjectMethod(string encodedMember, JniArguments parameters)
		{
			return JniPeerMembers.NewOfType(JavaHeap.ParseMember(encodedMember).Return);
		}

		public void InvokeVoidMethod(string encodedMember, JniArguments parameters)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor, AllowMultiple = false)]
	public sealed class ExportAttribute : Attribute
	{
		public ExportAttribute()
		{
		}

		public ExportAttribute(string name)
		{
			Name = name;
		}

		public string Name { get; }
	}
}

// Plain stand-in for Android.Runtime (Mono.Android) so the parts run without a device: JNI strings
// and maps live in the stand-in's object table (Java.Interop's JavaHeap), registration attributes
// are plain markers, and no Java exception is ever raised to AndroidEnvironment (only the exceptions
// that escape the UI thread's work, which the host hands to it).
using System;
using System.Collections;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime
{
	public interface IJavaObject
	{
		IntPtr Handle { get; }
	}

	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor
		| AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute(string name)
		{
			Name = name;
		}

		public RegisterAttribute(string name, string signature, string connector)
		{
			Name = name;
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }

		public string Signature { get; }

		public string Connector { get; }

		public bool DoNotGenerateAcw { get; set; }
	}

	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class GeneratedEnumAttribute : Attribute
	{
	}

	public class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
		{
		}
	}

	public static class JNIEnv
	{
		public static IntPtr NewString(string text) => text == null ? IntPtr.Zero : JavaHeap.New("java/lang/String", text);

		public static string GetString(IntPtr value, JniHandleOwnership transfer)
		{
			var text = JavaHeap.Get(value)?.Value as string;
			if (transfer != JniHandleOwnership.DoNotTransfer)
				JavaHeap.DeleteLocal(value);
			return text;
		}

		public static void DeleteLocalRef(IntPtr handle) => JavaHeap.DeleteLocal(handle);
	}

	/// <summary>No native code calls back into managed code, so the delegate is used as it is.</summary>
	public static class JNINativeWrapper
	{
		public static Delegate CreateDelegate(Delegate dlg) => dlg;
	}

	public class JavaDictionary<K, V> : Dictionary<K, V>
	{
		public JavaDictionary()
		{
		}

		public JavaDictionary(IDictionary<K, V> dictionary) : base(dictionary)
		{
		}

		/// <summary>A new Java map holding a copy of the dictionary; null gives Java null.</summary>
		public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary)
		{
			return dictionary == null ? IntPtr.Zero : JavaHeap.New("java/util/HashMap", new JavaDictionary<K, V>(dictionary));
		}

		/// <summary>The entries of a Java map, converted to K and V; Java null gives null.</summary>
		public static JavaDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
		{
			var instance = JavaHeap.Get(handle);
			if (instance == null)
				return null;
			var result = new JavaDictionary<K, V>();
			if (instance.Value is IDictionary map)
			{
				foreach (DictionaryEntry entry in map)
					result[Convert<K>(entry.Key)] = Convert<V>(entry.Value);
			}
			if (transfer != JniHandleOwnership.DoNotTransfer)
				JavaHeap.DeleteLocal(handle);
			return result;
		}

		static T Convert<T>(object value)
		{
			if (value is T typed)
				return typed;
			if (typeof(T) == typeof(string))
				return (T)(object)value?.ToString();
			if (typeof(T) == typeof(Java.Lang.Object) && value is string text)
				return (T)(object)new Java.Lang.String(text);
			return default;
		}
	}

	public static class Extensions
	{
		public static T JavaCast<T>(this IJavaObject instance) where T : class
		{
			return instance as T;
		}
	}

	public class RaiseThrowableEventArgs : EventArgs
	{
		public RaiseThrowableEventArgs(Exception exception)
		{
			Exception = exception;
		}

		public Exception Exception { get; }

		public bool Handled { get; set; }
	}

	/// <summary>With no Java side, no uncaught Java exception is raised here; the host raises the
	/// exceptions that escape the work it runs on the UI thread (RaiseThrowable).</summary>
	public static class AndroidEnvironment
	{
		public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

		/// <summary>For the host: hands an exception that escaped the UI thread's work to the raiser's
		/// handlers, as the runtime does; true when one marked it handled (the app goes on), false
		/// when the app is to crash.</summary>
		public static bool RaiseThrowable(Exception exception)
		{
			var args = new RaiseThrowableEventArgs(exception);
			UnhandledExceptionRaiser?.Invoke(null, args);
			return args.Handled;
		}
	}

	public static class ResourceIdManager
	{
		public static void UpdateIdValues()
		{
		}

		/// <summary>
		/// The ids aapt gave the app's resources, as the app's Resource class holds them (the class its
		/// assembly names with ResourceDesignerAttribute, IsApplication): the constant of that name in
		/// the class of that resource type (layout is Layout, anim Animation, attr Attribute, bool
		/// Boolean, dimen Dimension), or 0 when there is none.
		/// </summary>
		internal static int GetIdentifier(string name, string type)
		{
			var typeClass = type == "anim" ? "Animation" : type == "attr" ? "Attribute" : type == "bool" ? "Boolean"
				: type == "dimen" ? "Dimension" : char.ToUpperInvariant(type[0]) + type.Substring(1);
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (assembly.IsDynamic)
					continue;
				var designer = (ResourceDesignerAttribute)Attribute.GetCustomAttribute(assembly, typeof(ResourceDesignerAttribute));
				if (designer == null || !designer.IsApplication)
					continue;
				var field = assembly.GetType(designer.FullName + "+" + typeClass)?.GetField(name, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
				return field?.FieldType == typeof(int) ? (int)field.GetValue(null) : 0;
			}
			return 0;
		}
	}

	/// <summary>Names an assembly's Resource class; the app's (IsApplication) is the package's resource table.</summary>
	[AttributeUsage(AttributeTargets.Assembly)]
	public sealed class ResourceDesignerAttribute : Attribute
	{
		public ResourceDesignerAttribute(string fullName)
		{
			FullName = fullName;
		}

		public string FullName { get; }

		public bool IsApplication { get; set; }
	}
}

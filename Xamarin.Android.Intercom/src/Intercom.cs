/*
 * Wraps a Java SDK client class for C# callers. Each wrapper method finds a Java method by a key
 * made of its name and JNI signature, then invokes it through the shared peer members on the Java
 * object behind this instance's handle. Client is the static call that gets the Java client, and
 * the instance calls are made on what it returns. Strings and dictionaries become new Java local
 * references, freed in finally blocks after the call. Object arguments pass their existing handle,
 * or a zero handle for null.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Xamarin.Android.Intercom {
	/// <summary>
	/// The SDK's entry point: the static side sets the SDK up and hands out the client, and every
	/// instance call goes to the Java client object behind the handle.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/Intercom", DoNotGenerateAcw=true)]
	public partial class Intercom : global::Java.Lang.Object {
		/// <summary>
		/// Looks up and caches the Java class and its method IDs for every call in this class, so
		/// the class name string must match the Java class exactly.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/Intercom", typeof (Intercom));
		internal static new IntPtr class_ref {
			get {
				// The JNI class handle from the cached peer type; `new` hides the base class_ref
				// with this class's own.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The runtime reads these members when calling into Java, so they must all describe this
		/// wrapper's Java class and managed type.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime calls this when it wraps an existing Java object; transfer says whether the
		/// wrapper takes over that reference.
		/// </summary>
		protected Intercom (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>
		/// The launcher and in-app message visibility values of the Java enum Intercom.Visibility.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/Intercom$Visibility", DoNotGenerateAcw=true)]
		public sealed partial class Visibility : global::Java.Lang.Object {
			/// <summary>
			/// The nested Java class is named with '$', so the nested wrapper needs its own peer
			/// members under that name.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/Intercom$Visibility", typeof (Visibility));
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Being internal, this constructor leaves the runtime's wrapping of existing Java enum
			/// objects as the only way to get a Visibility.
			/// </summary>
			internal Visibility (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		[global::Android.Runtime.RegisterAttribute ("client", "()Lio/intercom/android/sdk/Intercom;", "")]
		public static unsafe global::Xamarin.Android.Intercom.Intercom Client ()
		{
			// The key is the method name, a dot, then the JNI signature: no arguments, returning
			// an Intercom object.
			const string __id = "client.()Lio/intercom/android/sdk/Intercom;";
			// With no arguments the argument pointer is null; the result is a local reference to
			// the Java client.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// The SDK keeps one client, so later calls map back to the peer made by the first.
			return global::Java.Lang.Object.GetObject<global::Xamarin.Android.Intercom.Intercom> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.RegisterAttribute ("addUnreadConversationCountListener", "(Lio/intercom/android/sdk/UnreadConversationCountListener;)V", "")]
		public virtual unsafe void AddUnreadConversationCountListener (global::Xamarin.Android.Intercom.IUnreadConversationCountListener listener)
		{
			const string __id = "addUnreadConversationCountListener.(Lio/intercom/android/sdk/UnreadConversationCountListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The listener is cast to Java.Lang.Object to reach its handle, so an implementation
			// not derived from it throws InvalidCastException here; null goes to Java as null.
			__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the listener's managed peer, and so its handle, alive until the Java call has
			// returned.
			GC.KeepAlive (listener);
		}

		[global::Android.Runtime.RegisterAttribute ("displayMessenger", "()V", "")]
		public virtual unsafe void DisplayMessenger ()
		{
			const string __id = "displayMessenger.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		[global::Android.Runtime.RegisterAttribute ("logEvent", "(Ljava/lang/String;)V", "")]
		public virtual unsafe void LogEvent (string eventName)
		{
			const string __id = "logEvent.(Ljava/lang/String;)V";
			// Makes a new Java string local reference from the C# string; it must be freed by the
			// caller.
			IntPtr native_eventName = JNIEnv.NewString (eventName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_eventName);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs even when the Java call throws, so repeated calls do not leave local
				// references behind.
				JNIEnv.DeleteLocalRef (native_eventName);
			}
		}

		[global::Android.Runtime.RegisterAttribute ("logEvent", "(Ljava/lang/String;Ljava/util/Map;)V", "")]
		public virtual unsafe void LogEvent (string eventName, global::System.Collections.Generic.IDictionary<string, object> metaData)
		{
			const string __id = "logEvent.(Ljava/lang/String;Ljava/util/Map;)V";
			IntPtr native_eventName = JNIEnv.NewString (eventName);
			// The metadata goes over as a Java map copied from the dictionary.
			IntPtr native_metaData = global::Android.Runtime.JavaDictionary<string, object>.ToLocalJniHandle (metaData);
			// Both local references are made before the try, and the finally frees both.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_eventName);
				__args [1] = new JniArgumentValue (native_metaData);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				// Holds the dictionary alive until the Java call returns.
				GC.KeepAlive (metaData);
			} finally {
				JNIEnv.DeleteLocalRef (native_eventName);
				JNIEnv.DeleteLocalRef (native_metaData);
			}
		}

		[global::Android.Runtime.RegisterAttribute ("logout", "()V", "")]
		public virtual unsafe void Logout ()
		{
			const string __id = "logout.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		[global::Android.Runtime.RegisterAttribute ("registerIdentifiedUser", "(Lio/intercom/android/sdk/identity/Registration;)V", "")]
		public virtual unsafe void RegisterIdentifiedUser (global::Xamarin.Android.Intercom.Identity.Registration userRegistration)
		{
			const string __id = "registerIdentifiedUser.(Lio/intercom/android/sdk/identity/Registration;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A Registration is already a Java object, so its handle passes directly, with no
			// conversion or cleanup.
			__args [0] = new JniArgumentValue ((userRegistration == null) ? IntPtr.Zero : userRegistration.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (userRegistration);
		}

		[global::Android.Runtime.RegisterAttribute ("removeUnreadConversationCountListener", "(Lio/intercom/android/sdk/UnreadConversationCountListener;)V", "")]
		public virtual unsafe void RemoveUnreadConversationCountListener (global::Xamarin.Android.Intercom.IUnreadConversationCountListener listener)
		{
			const string __id = "removeUnreadConversationCountListener.(Lio/intercom/android/sdk/UnreadConversationCountListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (listener);
		}

		[global::Android.Runtime.RegisterAttribute ("setInAppMessageVisibility", "(Lio/intercom/android/sdk/Intercom$Visibility;)V", "")]
		public virtual unsafe void SetInAppMessageVisibility (global::Xamarin.Android.Intercom.Intercom.Visibility visibility)
		{
			const string __id = "setInAppMessageVisibility.(Lio/intercom/android/sdk/Intercom$Visibility;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The visibility value goes over as the handle of the wrapped Java enum object;
			// SetLauncherVisibility passes it the same way.
			__args [0] = new JniArgumentValue ((visibility == null) ? IntPtr.Zero : visibility.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (visibility);
		}

		[global::Android.Runtime.RegisterAttribute ("setLauncherVisibility", "(Lio/intercom/android/sdk/Intercom$Visibility;)V", "")]
		public virtual unsafe void SetLauncherVisibility (global::Xamarin.Android.Intercom.Intercom.Visibility visibility)
		{
			const string __id = "setLauncherVisibility.(Lio/intercom/android/sdk/Intercom$Visibility;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((visibility == null) ? IntPtr.Zero : visibility.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (visibility);
		}

		[global::Android.Runtime.RegisterAttribute ("updateUser", "(Lio/intercom/android/sdk/UserAttributes;)V", "")]
		public virtual unsafe void UpdateUser (global::Xamarin.Android.Intercom.UserAttributes userAttributes)
		{
			const string __id = "updateUser.(Lio/intercom/android/sdk/UserAttributes;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Like the other object arguments, null user attributes reach Java as a null
			// reference.
			__args [0] = new JniArgumentValue ((userAttributes == null) ? IntPtr.Zero : userAttributes.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (userAttributes);
		}
	}
}

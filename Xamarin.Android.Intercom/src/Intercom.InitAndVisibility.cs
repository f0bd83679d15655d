/*
 * Reaches Intercom's Java class through the shared _members table. The Visibility constants are
 * read as static object fields and wrapped. Initialize passes the application and two converted
 * strings to a static void method, and UnreadConversationCount reads an int from the instance. Any
 * string made for a call is a local Java reference that a finally block releases.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Xamarin.Android.Intercom {
	/// <summary>
	/// The rest of Intercom: the members that go through a static void method, an int method or a
	/// static field of the Java class (the Android stand-in's JniStaticMethods.InvokeVoidMethod,
	/// JniInstanceMethods.InvokeVirtualInt32Method and JniPeerMembers.StaticFields).
	/// </summary>
	public partial class Intercom {
		public sealed partial class Visibility {
			[global::Android.Runtime.RegisterAttribute ("GONE")]
			public static global::Xamarin.Android.Intercom.Intercom.Visibility Gone {
				get {
					const string __id = "GONE.Lio/intercom/android/sdk/Intercom$Visibility;";

					// Each read fetches the Java field again; this property keeps no copy of it.
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Xamarin.Android.Intercom.Intercom.Visibility> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("VISIBLE")]
			public static global::Xamarin.Android.Intercom.Intercom.Visibility Visible {
				get {
					const string __id = "VISIBLE.Lio/intercom/android/sdk/Intercom$Visibility;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Xamarin.Android.Intercom.Intercom.Visibility> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}

		/// <summary>
		/// Must run once, at application start, before the first Client() call.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("initialize", "(Landroid/app/Application;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void Initialize (global::Android.App.Application application, string apiKey, string appId)
		{
			const string __id = "initialize.(Landroid/app/Application;Ljava/lang/String;Ljava/lang/String;)V";
			IntPtr native_apiKey = JNIEnv.NewString (apiKey);
			IntPtr native_appId = JNIEnv.NewString (appId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null application is passed on as a null Java reference and does not fail here.
				__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : application.Handle);
				__args [1] = new JniArgumentValue (native_apiKey);
				__args [2] = new JniArgumentValue (native_appId);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
				// Only the raw handle went to Java, so this keeps the managed application alive
				// until the call has returned.
				GC.KeepAlive (application);
			} finally {
				JNIEnv.DeleteLocalRef (native_apiKey);
				JNIEnv.DeleteLocalRef (native_appId);
			}
		}

		public virtual unsafe int UnreadConversationCount {
			[global::Android.Runtime.RegisterAttribute ("getUnreadConversationCount", "()I", "")]
			get {
				const string __id = "getUnreadConversationCount.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}
	}
}

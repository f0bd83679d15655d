/*
 * Wraps a Java Registration object for managed code. Each member looks up its Java method in the
 * shared _members table by name and JNI signature, invokes it, and wraps the returned Java
 * reference as a managed Registration. Create calls the static factory. WithUserId turns the
 * managed string into a Java string, passes it in and releases it afterwards.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Xamarin.Android.Intercom.Identity {
	/// <summary>
	/// The identity a user is registered with; made by Create() and filled by the With... calls,
	/// each of which hands back the same registration.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/identity/Registration", DoNotGenerateAcw=true)]
	public class Registration : global::Java.Lang.Object {
		/// <summary>
		/// Resolves the Java class and its methods for this type once; class_ref, ThresholdClass,
		/// JniPeerMembers and both calls below all go through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/identity/Registration", typeof (Registration));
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
		/// The runtime uses this to wrap an existing Java reference; transfer says whether the
		/// wrapper takes ownership of that reference.
		/// </summary>
		protected Registration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[global::Android.Runtime.RegisterAttribute ("create", "()Lio/intercom/android/sdk/identity/Registration;", "")]
		public static unsafe global::Xamarin.Android.Intercom.Identity.Registration Create ()
		{
			const string __id = "create.()Lio/intercom/android/sdk/identity/Registration;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// TransferLocalRef gives the returned local reference to the wrapper, so it is not
			// deleted here.
			return global::Java.Lang.Object.GetObject<global::Xamarin.Android.Intercom.Identity.Registration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.RegisterAttribute ("withUserId", "(Ljava/lang/String;)Lio/intercom/android/sdk/identity/Registration;", "")]
		public virtual unsafe global::Xamarin.Android.Intercom.Identity.Registration WithUserId (string userId)
		{
			const string __id = "withUserId.(Ljava/lang/String;)Lio/intercom/android/sdk/identity/Registration;";
			IntPtr native_userId = JNIEnv.NewString (userId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_userId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Xamarin.Android.Intercom.Identity.Registration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs whether or not the call throws, so the local reference made by NewString is
				// always released; the returned object is a separate reference owned by its
				// wrapper.
				JNIEnv.DeleteLocalRef (native_userId);
			}
		}
	}
}

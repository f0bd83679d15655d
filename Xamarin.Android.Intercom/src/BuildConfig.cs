/*
 * Exposes build constants of the Intercom Android SDK's Java BuildConfig class to C# as
 * compile-time constants, and registers a managed peer so the Java class can be instantiated or
 * wrapped through JNI. Because C# constants are inlined into callers, changing a value here only
 * reaches code compiled against it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Xamarin.Android.Intercom {
	[global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {
		[global::Android.Runtime.RegisterAttribute ("APPLICATION_ID")]
		public const string ApplicationId = "io.intercom.android.sdk.sdk";
		/// <summary>
		/// Every JNI lookup in this class goes through this table, keyed by the Java class name;
		/// class_ref, ThresholdClass and ThresholdType all read from it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/BuildConfig", typeof (BuildConfig));
		[global::Android.Runtime.RegisterAttribute ("BUILD_TYPE")]
		public const string BuildType = "release";
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::Android.Runtime.RegisterAttribute ("DEBUG")]
		public const bool Debug = false;
		[global::Android.Runtime.RegisterAttribute ("FLAVOR")]
		public const string Flavor = "";
		[global::Android.Runtime.RegisterAttribute ("VERSION_CODE")]
		public const int VersionCode = -1;
		[global::Android.Runtime.RegisterAttribute ("VERSION_NAME")]
		public const string VersionName = "5.5.0";
		[global::Android.Runtime.RegisterAttribute ("WEBVIEW_URL")]
		public const string WebviewUrl = "https://js.intercomcdn.com/mobile.html";
		[global::Android.Runtime.RegisterAttribute ("isDebug")]
		public const bool IsDebug = false;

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
		/// Wraps an already existing Java reference; transfer tells the base class whether this
		/// wrapper takes ownership of that handle.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe BuildConfig ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object already exists, so creating a
			// second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// The new Java local reference is bound to this wrapper before FinishCreateInstance
			// runs, and TransferLocalRef makes the wrapper its owner.
			SetHandle (_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}

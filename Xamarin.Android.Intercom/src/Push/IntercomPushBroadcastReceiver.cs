/*
 * Lets .NET code create and call a Java broadcast receiver class through JNI, and lets Java reach
 * a managed override of its receive method. Managed calls to OnReceive turn the context and intent
 * into JNI handles and invoke the Java method on this object. Java calls into a managed override
 * arrive through the handler named in OnReceive's Register attribute. That handler creates and
 * caches a delegate to n_OnReceive, which wraps the raw handles as managed peers and calls
 * OnReceive. Every call goes through the shared _members class lookup.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Java.Interop;
using Java.Util;
using System;

namespace Xamarin.Android.Intercom.Push
{
	[Register("io/intercom/android/sdk/push/IntercomPushBroadcastReceiver", DoNotGenerateAcw = true)]
	public class IntercomPushBroadcastReceiver : BroadcastReceiver
	{
		/// <summary>
		/// Callback delegate, built on first request by the handler getter and reused on later
		/// requests.
		/// </summary>
		static Delegate cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;

		internal static readonly JniPeerMembers _members = new XAPeerMembers("io/intercom/android/sdk/push/IntercomPushBroadcastReceiver", typeof(IntercomPushBroadcastReceiver));

		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java instance that already exists; transfer tells the peer whether it takes over
		/// the given reference.
		/// </summary>
		protected IntercomPushBroadcastReceiver(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register(".ctor", "()V", "")]
		public IntercomPushBroadcastReceiver() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so a second one must not
			// be created.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() is passed so that a managed subclass gets its own Java class instantiated;
			// the peer then takes ownership of the local reference before FinishCreateInstance
			// runs the Java constructor.
			var reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
			SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance("()V", this, null);
		}

		static Delegate GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler()
		{
			if (cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ == null)
				cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr>(n_OnReceive_Landroid_content_Context_Landroid_content_Intent_));
			return cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
		}

		static void n_OnReceive_Landroid_content_Context_Landroid_content_Intent_(IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_intent)
		{
			// DoNotTransfer is used because these references belong to the incoming JNI call and
			// are not released by the wrappers.
			var self = Java.Lang.Object.GetObject<IntercomPushBroadcastReceiver>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var context = Java.Lang.Object.GetObject<Context>(native_context, JniHandleOwnership.DoNotTransfer);
			var intent = Java.Lang.Object.GetObject<Intent>(native_intent, JniHandleOwnership.DoNotTransfer);
			self.OnReceive(context, intent);
		}

		[Register("onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V", "GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler")]
		public override unsafe void OnReceive(Context context, Intent intent)
		{
			// Null arguments become IntPtr.Zero, which reaches Java as null.
			JniArgumentValue* args = stackalloc JniArgumentValue[2];
			args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
			args[1] = new JniArgumentValue(intent == null ? IntPtr.Zero : intent.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod("onReceive.(Landroid/content/Context;Landroid/content/Intent;)V", this, args);
			// Keeps the managed wrappers alive, and so their handles valid, until the Java call
			// has returned.
			GC.KeepAlive(context);
			GC.KeepAlive(intent);
		}
	}
}

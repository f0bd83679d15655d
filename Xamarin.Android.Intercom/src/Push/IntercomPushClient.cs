/*
 * Exposes a Java push-client class to managed code through JNI, and lets Java calls reach managed
 * overrides. Each Java method has two paths. A managed entry point turns its arguments into JNI
 * values and invokes the Java method by name and signature through the shared static _members. A
 * static n_ callback turns incoming JNI handles into managed objects and calls the same virtual
 * managed method. The Register attribute on each entry point names a getter that lazily builds and
 * caches the callback delegate in a static field. All instances share _members for class lookup
 * and method-ID resolution.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Xamarin.Android.Intercom.Push
{
    [Register ("io/intercom/android/sdk/push/IntercomPushClient", DoNotGenerateAcw = true)]
    public class IntercomPushClient : Java.Lang.Object
    {
        /// <summary>
        /// Binds the Java class path to this managed type; every method call below resolves its
        /// Java method from an id string of the form "name.signature" through this object.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/push/IntercomPushClient", typeof (IntercomPushClient));

        /// <summary>
        /// Raw JNI handle of the Java class, read from the peer type held by _members.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, reports the exact Java class and managed type this binding
        /// maps, so the base machinery can tell an instance of this type from a managed subclass of
        /// it.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer states whether this wrapper takes over the given
        /// reference or only borrows it.
        /// </summary>
        protected IntercomPushClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Base is given a zero handle, so the Java object is created below rather than adopted.
        /// </summary>
        [Register (".ctor", "()V", "")]
        public unsafe IntercomPushClient () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";

            // A non-zero handle here means a Java instance is already attached to this peer, and
            // creating a second one would orphan it.
            if (Handle != IntPtr.Zero)
                return;

            // Passing GetType() rather than a fixed type lets a managed subclass get a matching
            // Java instance. Start, SetHandle and Finish must run in this order so the handle is
            // set before construction completes. TransferLocalRef hands the returned local
            // reference to this object.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        /// <summary>
        /// Caches the callback delegate so it is created at most once per run in the normal case.
        /// </summary>
        static Delegate cb_handlePush_Landroid_app_Application_Landroid_os_Bundle_;
#pragma warning disable 0169
        /// <summary>
        /// Getter named in the Register attribute of HandlePush(Application, Bundle); it creates
        /// the delegate on first use and returns the cached one afterwards.
        /// </summary>
        static Delegate GetHandlePush_Landroid_app_Application_Landroid_os_Bundle_Handler ()
        {
            if (cb_handlePush_Landroid_app_Application_Landroid_os_Bundle_ == null)
                cb_handlePush_Landroid_app_Application_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate (n_HandlePush_Landroid_app_Application_Landroid_os_Bundle_);
            return cb_handlePush_Landroid_app_Application_Landroid_os_Bundle_;
        }

        /// <summary>
        /// Entry from Java. Every handle is borrowed (DoNotTransfer), so this method must not
        /// release them. The call dispatches virtually, reaching any managed override.
        /// </summary>
        static void n_HandlePush_Landroid_app_Application_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_application, IntPtr native_message)
        {
            var __this = GetObject<IntercomPushClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var application = GetObject<global::Android.App.Application> (native_application, JniHandleOwnership.DoNotTransfer);
            var message = GetObject<global::Android.OS.Bundle> (native_message, JniHandleOwnership.DoNotTransfer);
            __this.HandlePush (application, message);
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls the Java method with the same name and signature; a null argument is passed as a
        /// null Java reference.
        /// </summary>
        [Register ("handlePush", "(Landroid/app/Application;Landroid/os/Bundle;)V", "GetHandlePush_Landroid_app_Application_Landroid_os_Bundle_Handler")]
        public virtual unsafe void HandlePush (global::Android.App.Application application, global::Android.OS.Bundle message)
        {
            const string __id = "handlePush.(Landroid/app/Application;Landroid/os/Bundle;)V";
            // Two argument slots on the stack, matching the two parameters in the signature.
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : application.Handle);
            __args [1] = new JniArgumentValue ((message == null) ? IntPtr.Zero : message.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            // Keeps both managed wrappers, and so their Java references, from being collected
            // until the Java call has returned.
            global::System.GC.KeepAlive (application);
            global::System.GC.KeepAlive (message);
        }

        /// <summary>
        /// Cached delegate for the Map overload, built on the same pattern as above.
        /// </summary>
        static Delegate cb_handlePush_Landroid_app_Application_Ljava_util_Map_;
#pragma warning disable 0169
        static Delegate GetHandlePush_Landroid_app_Application_Ljava_util_Map_Handler ()
        {
            if (cb_handlePush_Landroid_app_Application_Ljava_util_Map_ == null)
                cb_handlePush_Landroid_app_Application_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate (n_HandlePush_Landroid_app_Application_Ljava_util_Map_);
            return cb_handlePush_Landroid_app_Application_Ljava_util_Map_;
        }

        /// <summary>
        /// Callback for the Map overload; it runs when Java calls handlePush with a Map.
        /// </summary>
        static void n_HandlePush_Landroid_app_Application_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_application, IntPtr native_message)
        {
            var __this = GetObject<IntercomPushClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var application = GetObject<global::Android.App.Application> (native_application, JniHandleOwnership.DoNotTransfer);
            // Wraps the borrowed Java Map as a string-to-string dictionary instead of copying it
            // into a new one.
            var message = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_message, JniHandleOwnership.DoNotTransfer);
            __this.HandlePush (application, message);
        }
#pragma warning restore 0169

        [Register ("handlePush", "(Landroid/app/Application;Ljava/util/Map;)V", "GetHandlePush_Landroid_app_Application_Ljava_util_Map_Handler")]
        public virtual unsafe void HandlePush (global::Android.App.Application application, global::System.Collections.Generic.IDictionary<string, string> message)
        {
            const string __id = "handlePush.(Landroid/app/Application;Ljava/util/Map;)V";
            // Creates a local reference to a Java map for the dictionary. It is released in the
            // finally block, even when the Java call throws, so repeated calls do not accumulate
            // local references.
            IntPtr native_message = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (message);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : application.Handle);
                __args [1] = new JniArgumentValue (native_message);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_message);
                global::System.GC.KeepAlive (application);
                global::System.GC.KeepAlive (message);
            }
        }

        /// <summary>
        /// Cached delegate for IsIntercomPush(Bundle).
        /// </summary>
        static Delegate cb_isIntercomPush_Landroid_os_Bundle_;
#pragma warning disable 0169
        static Delegate GetIsIntercomPush_Landroid_os_Bundle_Handler ()
        {
            if (cb_isIntercomPush_Landroid_os_Bundle_ == null)
                cb_isIntercomPush_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate (n_IsIntercomPush_Landroid_os_Bundle_);
            return cb_isIntercomPush_Landroid_os_Bundle_;
        }

        /// <summary>
        /// The bool result is handed back to the Java caller unchanged.
        /// </summary>
        static bool n_IsIntercomPush_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
        {
            var __this = GetObject<IntercomPushClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var message = GetObject<global::Android.OS.Bundle> (native_message, JniHandleOwnership.DoNotTransfer);
            return __this.IsIntercomPush (message);
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls Java's boolean isIntercomPush and returns its answer.
        /// </summary>
        [Register ("isIntercomPush", "(Landroid/os/Bundle;)Z", "GetIsIntercomPush_Landroid_os_Bundle_Handler")]
        public virtual unsafe bool IsIntercomPush (global::Android.OS.Bundle message)
        {
            const string __id = "isIntercomPush.(Landroid/os/Bundle;)Z";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((message == null) ? IntPtr.Zero : message.Handle);
            // The result is taken before KeepAlive so the Bundle stays reachable for the whole
            // call.
            bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
            global::System.GC.KeepAlive (message);
            return __ret;
        }

        /// <summary>
        /// Cached delegate for the Map form of IsIntercomPush.
        /// </summary>
        static Delegate cb_isIntercomPush_Ljava_util_Map_;
#pragma warning disable 0169
        static Delegate GetIsIntercomPush_Ljava_util_Map_Handler ()
        {
            if (cb_isIntercomPush_Ljava_util_Map_ == null)
                cb_isIntercomPush_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate (n_IsIntercomPush_Ljava_util_Map_);
            return cb_isIntercomPush_Ljava_util_Map_;
        }

        /// <summary>
        /// Wraps the borrowed Map handle and forwards it to the virtual dictionary overload.
        /// </summary>
        static bool n_IsIntercomPush_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
        {
            var __this = GetObject<IntercomPushClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var message = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_message, JniHandleOwnership.DoNotTransfer);
            return __this.IsIntercomPush (message);
        }
#pragma warning restore 0169

        /// <summary>
        /// The dictionary goes to Java as a Java map. Its local reference is freed in finally, and
        /// the result is returned after cleanup.
        /// </summary>
        [Register ("isIntercomPush", "(Ljava/util/Map;)Z", "GetIsIntercomPush_Ljava_util_Map_Handler")]
        public virtual unsafe bool IsIntercomPush (global::System.Collections.Generic.IDictionary<string, string> message)
        {
            const string __id = "isIntercomPush.(Ljava/util/Map;)Z";
            // A Java map is created for the dictionary before the call, because the method
            // signature requires java.util.Map.
            IntPtr native_message = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (message);
            bool __ret;
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_message);
                __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_message);
            }
            global::System.GC.KeepAlive (message);
            return __ret;
        }

        /// <summary>
        /// Cached delegate for SendTokenToIntercom.
        /// </summary>
        static Delegate cb_sendTokenToIntercom_Landroid_app_Application_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSendTokenToIntercom_Landroid_app_Application_Ljava_lang_String_Handler ()
        {
            if (cb_sendTokenToIntercom_Landroid_app_Application_Ljava_lang_String_ == null)
                cb_sendTokenToIntercom_Landroid_app_Application_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (n_SendTokenToIntercom_Landroid_app_Application_Ljava_lang_String_);
            return cb_sendTokenToIntercom_Landroid_app_Application_Ljava_lang_String_;
        }

        /// <summary>
        /// Callback from Java; the token string handle is borrowed and converted into a managed
        /// string.
        /// </summary>
        static void n_SendTokenToIntercom_Landroid_app_Application_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_application, IntPtr native_token)
        {
            var __this = GetObject<IntercomPushClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var application = GetObject<global::Android.App.Application> (native_application, JniHandleOwnership.DoNotTransfer);
            var token = JNIEnv.GetString (native_token, JniHandleOwnership.DoNotTransfer);
            __this.SendTokenToIntercom (application, token);
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends the token to the Java method. Application is passed as its existing handle, while
        /// the token is copied into a new Java string.
        /// </summary>
        [Register ("sendTokenToIntercom", "(Landroid/app/Application;Ljava/lang/String;)V", "GetSendTokenToIntercom_Landroid_app_Application_Ljava_lang_String_Handler")]
        public virtual unsafe void SendTokenToIntercom (global::Android.App.Application application, string token)
        {
            const string __id = "sendTokenToIntercom.(Landroid/app/Application;Ljava/lang/String;)V";
            // The token's Java string is a local reference owned by this method, so the finally
            // block deletes it after the call.
            IntPtr native_token = JNIEnv.NewString (token);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : application.Handle);
                __args [1] = new JniArgumentValue (native_token);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_token);
                // Only application needs KeepAlive, because the token's Java copy is held by
                // native_token until it is deleted.
                global::System.GC.KeepAlive (application);
            }
        }

    }
}

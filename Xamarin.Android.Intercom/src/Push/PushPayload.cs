/*
 * Binds the abstract Java PushPayload class so managed code can get an SDK-built payload from a
 * notification Bundle through Create, or subclass it and answer each Java getter from managed
 * code. Each getter uses three pieces: a cached delegate field, a handler factory named in its
 * Register attribute, and a static n_ callback. The callback finds the managed peer and converts
 * its result, turning strings into new Java strings and passing the priority int through
 * unchanged. All JNI lookups go through the shared _members cache and are matched by their
 * signature strings.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Xamarin.Android.Intercom.Push
{
    /// <summary>
    /// Abstract Java class. The SDK produces instances through Create; every getter below is
    /// abstract, so a managed subclass has to implement all of them.
    /// </summary>
    [Register ("io/intercom/android/sdk/push/PushPayload", DoNotGenerateAcw = true)]
    public abstract class PushPayload : Java.Lang.Object
    {
        /// <summary>
        /// Member cache for PushPayload. Create resolves its static method ID through it.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/push/PushPayload", typeof (PushPayload));

        /// <summary>
        /// Reads the JNI class handle from _members on each access instead of storing it, so it
        /// always refers to the same class object the cache holds.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returns the static cache for every instance, subclasses included, so their method IDs
        /// are all resolved against the PushPayload Java class.
        /// </summary>
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Both threshold values come from the same cache as class_ref, so the class handle and the
        /// managed type stay paired to PushPayload.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java payload, such as the one Create returns, without creating a new
        /// Java object.
        /// </summary>
        protected PushPayload (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// The ()V signature maps this constructor to the Java no-argument constructor. The class
        /// is abstract, so this constructor only runs as the base of a managed subclass.
        /// </summary>
        [Register (".ctor", "()V", "")]
        public unsafe PushPayload () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Both creation steps below use this one signature, so they resolve the same Java
            // constructor.
            const string __id = "()V";

            // Skips creating another Java instance when a Java-side construction has already bound
            // this peer.
            if (Handle != IntPtr.Zero)
                return;

            // Passing GetType() allocates the Java object for the concrete managed subclass, such
            // as a class deriving from PushPayload, rather than for the abstract base, which Java
            // cannot instantiate.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
            // This peer takes ownership of the local reference returned by StartCreateInstance, so
            // that reference is not left dangling in the JNI local table.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java constructor on the object allocated above. The null argument list
            // matches the empty ()V signature.
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        /// <summary>
        /// Starts out null and is filled the first time the handler is requested. Each getter has
        /// its own field, so no delegate is shared between getters.
        /// </summary>
        static Delegate cb_getAppName;
        /// <summary>
        /// The getters below all follow one pattern. Each abstract property is registered against a
        /// Java getter, and its handler lets Java call a managed implementation.
        /// </summary>
        public abstract string AppName {
            // The third Register argument names GetGetAppNameHandler by string. Renaming that
            // method without changing this string breaks the Java-to-managed binding.
            [Register ("getAppName", "()Ljava/lang/String;", "GetGetAppNameHandler")] get;
        }

        /// <summary>
        /// The null check has no lock, so two threads can each build a delegate. Either result
        /// wraps the same n_GetAppName, and whichever is assigned last is kept.
        /// </summary>
        static Delegate GetGetAppNameHandler ()
        {
            if (cb_getAppName == null)
                cb_getAppName = JNINativeWrapper.CreateDelegate (n_GetAppName);
            return cb_getAppName;
        }

        /// <summary>
        /// Returns a new JNI local reference that Java takes as the method result. A null AppName
        /// comes back as a Java null.
        /// </summary>
        static IntPtr n_GetAppName (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer leaves native__this with the Java caller. GetObject returns the
            // managed peer bound to that Java instance, which is the subclass that implements
            // AppName.
            var __this = GetObject<PushPayload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.AppName);
        }


        /// <summary>
        /// AuthorName repeats the AppName layout: a field, a getter registered as getAuthorName, a
        /// handler, and a callback.
        /// </summary>
        static Delegate cb_getAuthorName;
        public abstract string AuthorName {
            [Register ("getAuthorName", "()Ljava/lang/String;", "GetGetAuthorNameHandler")] get;
        }

        static Delegate GetGetAuthorNameHandler ()
        {
            if (cb_getAuthorName == null)
                cb_getAuthorName = JNINativeWrapper.CreateDelegate (n_GetAuthorName);
            return cb_getAuthorName;
        }

        static IntPtr n_GetAuthorName (IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<PushPayload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Every call copies the returned string into a new Java string, including an empty
            // one, so Java never shares storage with the managed string.
            return JNIEnv.NewString (__this.AuthorName);
        }


        static Delegate cb_getBody;
        public abstract string Body {
            [Register ("getBody", "()Ljava/lang/String;", "GetGetBodyHandler")] get;
        }

        static Delegate GetGetBodyHandler ()
        {
            if (cb_getBody == null)
                cb_getBody = JNINativeWrapper.CreateDelegate (n_GetBody);
            return cb_getBody;
        }

        static IntPtr n_GetBody (IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<PushPayload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.Body);
        }


        static Delegate cb_getConversationId;
        /// <summary>
        /// Registered against getConversationId. Renaming the property does not affect Java,
        /// because the binding is matched by the Java name and signature strings.
        /// </summary>
        public abstract string ConversationId {
            [Register ("getConversationId", "()Ljava/lang/String;", "GetGetConversationIdHandler")] get;
        }

        static Delegate GetGetConversationIdHandler ()
        {
            if (cb_getConversationId == null)
                cb_getConversationId = JNINativeWrapper.CreateDelegate (n_GetConversationId);
            return cb_getConversationId;
        }

        static IntPtr n_GetConversationId (IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<PushPayload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.ConversationId);
        }


        static Delegate cb_getConversationPartType;
        public abstract string ConversationPartType {
            [Register ("getConversationPartType", "()Ljava/lang/String;", "GetGetConversationPartTypeHandler")] get;
        }

        static Delegate GetGetConversationPartTypeHandler ()
        {
            if (cb_getConversationPartType == null)
                cb_getConversationPartType = JNINativeWrapper.CreateDelegate (n_GetConversationPartType);
            return cb_getConversationPartType;
        }

        static IntPtr n_GetConversationPartType (IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<PushPayload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The result is built the same way as the other string getters. It is a fresh local
            // reference each time the getter is called from Java.
            return JNIEnv.NewString (__this.ConversationPartType);
        }


        static Delegate cb_getImageUrl;
        public abstract string ImageUrl {
            [Register ("getImageUrl", "()Ljava/lang/String;", "GetGetImageUrlHandler")] get;
        }

        static Delegate GetGetImageUrlHandler ()
        {
            if (cb_getImageUrl == null)
                cb_getImageUrl = JNINativeWrapper.CreateDelegate (n_GetImageUrl);
            return cb_getImageUrl;
        }

        static IntPtr n_GetImageUrl (IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<PushPayload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.ImageUrl);
        }


        static Delegate cb_getInstanceId;
        public abstract string InstanceId {
            [Register ("getInstanceId", "()Ljava/lang/String;", "GetGetInstanceIdHandler")] get;
        }

        static Delegate GetGetInstanceIdHandler ()
        {
            if (cb_getInstanceId == null)
                cb_getInstanceId = JNINativeWrapper.CreateDelegate (n_GetInstanceId);
            return cb_getInstanceId;
        }

        static IntPtr n_GetInstanceId (IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<PushPayload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.InstanceId);
        }


        static Delegate cb_getIntercomPushType;
        public abstract string IntercomPushType {
            // The ()Ljava/lang/String; part of the signature is what makes the returned IntPtr be
            // treated as a Java string reference.
            [Register ("getIntercomPushType", "()Ljava/lang/String;", "GetGetIntercomPushTypeHandler")] get;
        }

        static Delegate GetGetIntercomPushTypeHandler ()
        {
            if (cb_getIntercomPushType == null)
                cb_getIntercomPushType = JNINativeWrapper.CreateDelegate (n_GetIntercomPushType);
            return cb_getIntercomPushType;
        }

        static IntPtr n_GetIntercomPushType (IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<PushPayload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.IntercomPushType);
        }


        static Delegate cb_getMessage;
        public abstract string Message {
            [Register ("getMessage", "()Ljava/lang/String;", "GetGetMessageHandler")] get;
        }

        static Delegate GetGetMessageHandler ()
        {
            if (cb_getMessage == null)
                cb_getMessage = JNINativeWrapper.CreateDelegate (n_GetMessage);
            return cb_getMessage;
        }

        static IntPtr n_GetMessage (IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<PushPayload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.Message);
        }


        static Delegate cb_getPriority;
        /// <summary>
        /// The only primitive getter. The int goes back to Java unchanged, with no string
        /// conversion, and its range is whatever the implementation returns.
        /// </summary>
        public abstract int Priority {
            [Register ("getPriority", "()I", "GetGetPriorityHandler")] get;
        }

        static Delegate GetGetPriorityHandler ()
        {
            if (cb_getPriority == null)
                cb_getPriority = JNINativeWrapper.CreateDelegate (n_GetPriority);
            return cb_getPriority;
        }

        static int n_GetPriority (IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<PushPayload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returned directly as a jint, so no JNI reference is created or released here.
            return __this.Priority;
        }


        static Delegate cb_getPushOnlyConversationId;
        /// <summary>
        /// Follows the same pattern as ConversationId, but is registered against its own Java
        /// getter and has its own handler.
        /// </summary>
        public abstract string PushOnlyConversationId {
            [Register ("getPushOnlyConversationId", "()Ljava/lang/String;", "GetGetPushOnlyConversationIdHandler")] get;
        }

        static Delegate GetGetPushOnlyConversationIdHandler ()
        {
            if (cb_getPushOnlyConversationId == null)
                cb_getPushOnlyConversationId = JNINativeWrapper.CreateDelegate (n_GetPushOnlyConversationId);
            return cb_getPushOnlyConversationId;
        }

        static IntPtr n_GetPushOnlyConversationId (IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<PushPayload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.PushOnlyConversationId);
        }


        static Delegate cb_getReceiver;
        public abstract string Receiver {
            [Register ("getReceiver", "()Ljava/lang/String;", "GetGetReceiverHandler")] get;
        }

        static Delegate GetGetReceiverHandler ()
        {
            if (cb_getReceiver == null)
                cb_getReceiver = JNINativeWrapper.CreateDelegate (n_GetReceiver);
            return cb_getReceiver;
        }

        static IntPtr n_GetReceiver (IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<PushPayload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.Receiver);
        }


        static Delegate cb_getTitle;
        public abstract string Title {
            [Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler")] get;
        }

        static Delegate GetGetTitleHandler ()
        {
            if (cb_getTitle == null)
                cb_getTitle = JNINativeWrapper.CreateDelegate (n_GetTitle);
            return cb_getTitle;
        }

        static IntPtr n_GetTitle (IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<PushPayload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.Title);
        }


        static Delegate cb_getUri;
        /// <summary>
        /// Uri is exposed as a plain string. No parsing or validation happens in this binding.
        /// </summary>
        public abstract string Uri {
            [Register ("getUri", "()Ljava/lang/String;", "GetGetUriHandler")] get;
        }

        static Delegate GetGetUriHandler ()
        {
            if (cb_getUri == null)
                cb_getUri = JNINativeWrapper.CreateDelegate (n_GetUri);
            return cb_getUri;
        }

        static IntPtr n_GetUri (IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<PushPayload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A null Uri from the implementation becomes a Java null, just as it does for the
            // other string callbacks.
            return JNIEnv.NewString (__this.Uri);
        }


        /// <summary>
        /// The third Register argument is empty because a static method cannot be overridden, so no
        /// Java-to-managed handler exists for it.
        /// </summary>
        [Register ("create", "(Landroid/os/Bundle;)Lio/intercom/android/sdk/push/PushPayload;", "")]
        public static unsafe global::Xamarin.Android.Intercom.Push.PushPayload Create (global::Android.OS.Bundle extras)
        {
            // The id joins the method name with its JNI signature. The Bundle parameter and the
            // PushPayload return type must match the Java declaration exactly, or the method
            // lookup fails.
            const string __id = "create.(Landroid/os/Bundle;)Lio/intercom/android/sdk/push/PushPayload;";
            // One slot for the single Bundle argument. Stack allocation needs no explicit cleanup.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null extras is passed to Java as a Java null. How create handles that is decided
            // on the Java side.
            __args [0] = new JniArgumentValue ((extras == null) ? IntPtr.Zero : extras.Handle);
            // Returns a raw JNI local reference to the result rather than a managed object, so it
            // has to be wrapped before it is returned.
            var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
            // TransferLocalRef lets the wrapper take over the returned local reference so it is
            // not leaked. GetObject picks or creates a managed peer for the result, and a Java
            // null gives a managed null.
            return global::Java.Lang.Object.GetObject<global::Xamarin.Android.Intercom.Push.PushPayload> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

    }
}

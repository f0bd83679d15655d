/*
 * Binds a Java user-attributes class and its nested Builder so .NET code can build one and read it
 * back. Each Builder method turns its argument into a JNI value and calls the matching Java
 * method. It then wraps the Java builder that comes back as a managed Builder, so calls can be
 * chained before Build returns a UserAttributes peer. UserAttributes exposes IsEmpty and ToMap.
 * Each of these has a registered handler through which Java can reach a managed override. String
 * and map arguments become temporary Java local references that are deleted in a finally block.
 * Object arguments are passed by handle and held with GC.KeepAlive until the call returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Util;

namespace Xamarin.Android.Intercom
{
	[Register("io/intercom/android/sdk/UserAttributes", DoNotGenerateAcw = true)]
	public class UserAttributes : Java.Lang.Object
	{
		/// <summary>
		/// Callback delegates for IsEmpty and ToMap, each created on first request by its handler
		/// getter and then reused.
		/// </summary>
		static Delegate cb_isEmpty;
		static Delegate cb_toMap;

		/// <summary>
		/// Class lookup shared by the outer class's members; the nested Builder keeps a separate
		/// one.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers("io/intercom/android/sdk/UserAttributes", typeof(UserAttributes));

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
		/// The only constructor, and it wraps an existing Java instance; managed code gets new
		/// instances from Builder.Build.
		/// </summary>
		protected UserAttributes(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		static Delegate GetIsEmptyHandler()
		{
			if (cb_isEmpty == null)
				cb_isEmpty = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool>(n_IsEmpty));
			return cb_isEmpty;
		}

		static bool n_IsEmpty(IntPtr jnienv, IntPtr native__this)
		{
			// Wraps the Java receiver without taking its reference, then reads the virtual
			// property so that a managed override answers.
			var self = Java.Lang.Object.GetObject<UserAttributes>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.IsEmpty;
		}

		public virtual bool IsEmpty
		{
			[Register("isEmpty", "()Z", "GetIsEmptyHandler")]
			get
			{
				// No arguments are passed, so the argument pointer is null.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod("isEmpty.()Z", this, null);
			}
		}

		static Delegate GetToMapHandler()
		{
			if (cb_toMap == null)
				cb_toMap = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_ToMap));
			return cb_toMap;
		}

		static IntPtr n_ToMap(IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<UserAttributes>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed dictionary returned by the possibly overridden ToMap into a Java
			// map local reference, which is handed back to the Java caller.
			return JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle(self.ToMap());
		}

		[Register("toMap", "()Ljava/util/Map;", "GetToMapHandler")]
		public virtual IDictionary<string, Java.Lang.Object> ToMap()
		{
			var result = _members.InstanceMethods.InvokeVirtualObjectMethod("toMap.()Ljava/util/Map;", this, null);
			// The dictionary wrapper takes over the local reference of the map returned by Java.
			return JavaDictionary<string, Java.Lang.Object>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register("io/intercom/android/sdk/UserAttributes$Builder", DoNotGenerateAcw = true)]
		public sealed class Builder : Java.Lang.Object
		{
			/// <summary>
			/// Resolves the nested Java class by its binary name, in which a dollar sign separates
			/// the outer and inner class names.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers("io/intercom/android/sdk/UserAttributes$Builder", typeof(Builder));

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
			/// Internal because it is used only to wrap Java builders returned by the With methods
			/// and by the runtime.
			/// </summary>
			internal Builder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
			{
			}

			[Register(".ctor", "()V", "")]
			public Builder() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A handle that is already set means the Java builder exists and must not be
				// created again.
				if (Handle != IntPtr.Zero)
					return;

				// Same creation sequence as the outer bindings: allocate, take ownership of the
				// local reference, then run the Java no-argument constructor.
				var reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
				SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance("()V", this, null);
			}

			[Register("build", "()Lio/intercom/android/sdk/UserAttributes;", "")]
			public UserAttributes Build()
			{
				var result = _members.InstanceMethods.InvokeAbstractObjectMethod("build.()Lio/intercom/android/sdk/UserAttributes;", this, null);
				// The returned local reference is handed to the new peer, which becomes
				// responsible for it.
				return Java.Lang.Object.GetObject<UserAttributes>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register("withCompany", "(Lio/intercom/android/sdk/Company;)Lio/intercom/android/sdk/UserAttributes$Builder;", "")]
			public unsafe Builder WithCompany(Company company)
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				// A null company is passed to Java as a null reference.
				args[0] = new JniArgumentValue(company == null ? IntPtr.Zero : company.Handle);
				var result = _members.InstanceMethods.InvokeAbstractObjectMethod("withCompany.(Lio/intercom/android/sdk/Company;)Lio/intercom/android/sdk/UserAttributes$Builder;", this, args);
				var builder = Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
				// Called after the Java call so the company's handle stays valid for the whole
				// call.
				GC.KeepAlive(company);
				return builder;
			}

			[Register("withCustomAttribute", "(Ljava/lang/String;Ljava/lang/Object;)Lio/intercom/android/sdk/UserAttributes$Builder;", "")]
			public unsafe Builder WithCustomAttribute(string key, Java.Lang.Object attribute)
			{
				// Creates a Java string local reference for the key; the finally block deletes it
				// even if the Java call throws.
				IntPtr native_key = JNIEnv.NewString(key);
				Builder builder;
				try
				{
					JniArgumentValue* args = stackalloc JniArgumentValue[2];
					args[0] = new JniArgumentValue(native_key);
					// The attribute is passed by its existing handle, so it needs GC.KeepAlive
					// rather than deletion.
					args[1] = new JniArgumentValue(attribute == null ? IntPtr.Zero : attribute.Handle);
					var result = _members.InstanceMethods.InvokeAbstractObjectMethod("withCustomAttribute.(Ljava/lang/String;Ljava/lang/Object;)Lio/intercom/android/sdk/UserAttributes$Builder;", this, args);
					builder = Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
					JNIEnv.DeleteLocalRef(native_key);
				}
				GC.KeepAlive(attribute);
				return builder;
			}

			[Register("withCustomAttributes", "(Ljava/util/Map;)Lio/intercom/android/sdk/UserAttributes$Builder;", "")]
			public unsafe Builder WithCustomAttributes(IDictionary<string, object> attributes)
			{
				// Builds a Java map from the managed dictionary as a local reference; the finally
				// block deletes it after the call.
				IntPtr native_attributes = JavaDictionary<string, object>.ToLocalJniHandle(attributes);
				Builder builder;
				try
				{
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					args[0] = new JniArgumentValue(native_attributes);
					var result = _members.InstanceMethods.InvokeAbstractObjectMethod("withCustomAttributes.(Ljava/util/Map;)Lio/intercom/android/sdk/UserAttributes$Builder;", this, args);
					builder = Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
					JNIEnv.DeleteLocalRef(native_attributes);
				}
				// Keeps the managed dictionary alive until after the Java call.
				GC.KeepAlive(attributes);
				return builder;
			}

			[Register("withEmail", "(Ljava/lang/String;)Lio/intercom/android/sdk/UserAttributes$Builder;", "")]
			public unsafe Builder WithEmail(string email)
			{
				// Because the return is inside the try block, the finally block deletes the
				// temporary string only after the result is wrapped. No KeepAlive is needed
				// because nothing refers to a managed peer.
				IntPtr native_email = JNIEnv.NewString(email);
				try
				{
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					args[0] = new JniArgumentValue(native_email);
					var result = _members.InstanceMethods.InvokeAbstractObjectMethod("withEmail.(Ljava/lang/String;)Lio/intercom/android/sdk/UserAttributes$Builder;", this, args);
					return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
					JNIEnv.DeleteLocalRef(native_email);
				}
			}

			[Register("withLanguageOverride", "(Ljava/lang/String;)Lio/intercom/android/sdk/UserAttributes$Builder;", "")]
			public unsafe Builder WithLanguageOverride(string languageOverride)
			{
				// Same temporary-string pattern as WithEmail.
				IntPtr native_languageOverride = JNIEnv.NewString(languageOverride);
				try
				{
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					args[0] = new JniArgumentValue(native_languageOverride);
					var result = _members.InstanceMethods.InvokeAbstractObjectMethod("withLanguageOverride.(Ljava/lang/String;)Lio/intercom/android/sdk/UserAttributes$Builder;", this, args);
					return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
					JNIEnv.DeleteLocalRef(native_languageOverride);
				}
			}

			[Register("withName", "(Ljava/lang/String;)Lio/intercom/android/sdk/UserAttributes$Builder;", "")]
			public unsafe Builder WithName(string name)
			{
				// Same temporary-string pattern as WithEmail.
				IntPtr native_name = JNIEnv.NewString(name);
				try
				{
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					args[0] = new JniArgumentValue(native_name);
					var result = _members.InstanceMethods.InvokeAbstractObjectMethod("withName.(Ljava/lang/String;)Lio/intercom/android/sdk/UserAttributes$Builder;", this, args);
					return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
					JNIEnv.DeleteLocalRef(native_name);
				}
			}

			[Register("withPhone", "(Ljava/lang/String;)Lio/intercom/android/sdk/UserAttributes$Builder;", "")]
			public unsafe Builder WithPhone(string phone)
			{
				// Same temporary-string pattern as WithEmail.
				IntPtr native_phone = JNIEnv.NewString(phone);
				try
				{
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					args[0] = new JniArgumentValue(native_phone);
					var result = _members.InstanceMethods.InvokeAbstractObjectMethod("withPhone.(Ljava/lang/String;)Lio/intercom/android/sdk/UserAttributes$Builder;", this, args);
					return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
					JNIEnv.DeleteLocalRef(native_phone);
				}
			}

			/// <summary>
			/// This overload takes a boxed Long, so null can be passed. The JNI signature string,
			/// not the C# parameter type, selects which Java overload is called.
			/// </summary>
			[Register("withSignedUpAt", "(Ljava/lang/Long;)Lio/intercom/android/sdk/UserAttributes$Builder;", "")]
			public unsafe Builder WithSignedUpAt(Java.Lang.Long signedUpAt)
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(signedUpAt == null ? IntPtr.Zero : signedUpAt.Handle);
				var result = _members.InstanceMethods.InvokeAbstractObjectMethod("withSignedUpAt.(Ljava/lang/Long;)Lio/intercom/android/sdk/UserAttributes$Builder;", this, args);
				var builder = Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
				GC.KeepAlive(signedUpAt);
				return builder;
			}

			/// <summary>
			/// Same Java method name as the Long overload, but the Date signature string makes this
			/// call reach the Java overload that takes a Date.
			/// </summary>
			[Register("withSignedUpAt", "(Ljava/util/Date;)Lio/intercom/android/sdk/UserAttributes$Builder;", "")]
			public unsafe Builder WithSignedUpAt(Date signedUpAt)
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(signedUpAt == null ? IntPtr.Zero : signedUpAt.Handle);
				var result = _members.InstanceMethods.InvokeAbstractObjectMethod("withSignedUpAt.(Ljava/util/Date;)Lio/intercom/android/sdk/UserAttributes$Builder;", this, args);
				var builder = Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
				GC.KeepAlive(signedUpAt);
				return builder;
			}

			[Register("withUnsubscribedFromEmails", "(Ljava/lang/Boolean;)Lio/intercom/android/sdk/UserAttributes$Builder;", "")]
			public unsafe Builder WithUnsubscribedFromEmails(Java.Lang.Boolean unsubscribedFromEmails)
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(unsubscribedFromEmails == null ? IntPtr.Zero : unsubscribedFromEmails.Handle);
				var result = _members.InstanceMethods.InvokeAbstractObjectMethod("withUnsubscribedFromEmails.(Ljava/lang/Boolean;)Lio/intercom/android/sdk/UserAttributes$Builder;", this, args);
				var builder = Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
				GC.KeepAlive(unsubscribedFromEmails);
				return builder;
			}

			[Register("withUserId", "(Ljava/lang/String;)Lio/intercom/android/sdk/UserAttributes$Builder;", "")]
			public unsafe Builder WithUserId(string userId)
			{
				// Same temporary-string pattern as WithEmail; the Java string is deleted once the
				// returned builder is wrapped.
				IntPtr native_userId = JNIEnv.NewString(userId);
				try
				{
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					args[0] = new JniArgumentValue(native_userId);
					var result = _members.InstanceMethods.InvokeAbstractObjectMethod("withUserId.(Ljava/lang/String;)Lio/intercom/android/sdk/UserAttributes$Builder;", this, args);
					return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
					JNIEnv.DeleteLocalRef(native_userId);
				}
			}
		}
	}
}

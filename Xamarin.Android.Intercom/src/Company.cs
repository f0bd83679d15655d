/*
 * Wraps the Java Company type and its nested Builder so C# code can assemble a company record
 * through JNI. The usual flow is to create a Builder, chain With calls, and finish with Build,
 * which returns a Company wrapper. Each With call invokes the Java method of the same signature
 * and wraps the Builder that Java returns, rather than returning this. Company has no members
 * beyond JNI plumbing, and C# code only obtains one by wrapping a Java reference, as Build does.
 * String and map arguments become temporary Java local references, which are deleted in a finally
 * block even when the Java call throws.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Xamarin.Android.Intercom {
	[global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/Company", DoNotGenerateAcw=true)]
	public class Company : global::Java.Lang.Object {
		/// <summary>
		/// Caches class and method lookups for the Java Company class; the nested Builder keeps its
		/// own separate table.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/Company", typeof (Company));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Being protected, this constructor rules out direct construction, so outside code gets a
		/// Company by wrapping an existing Java reference, as Build does through GetObject.
		/// </summary>
		protected Company (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/Company$Builder", DoNotGenerateAcw=true)]
		public sealed class Builder : global::Java.Lang.Object {
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/Company$Builder", typeof (Builder));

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
			/// Used when a Java call hands back a Builder reference that needs a managed wrapper.
			/// </summary>
			internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
			public unsafe Builder ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A handle that is already set means the Java Builder already exists, so creating
				// a second one is skipped.
				if (Handle != IntPtr.Zero)
					return;

				SetHandle (_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}


			[global::Android.Runtime.RegisterAttribute ("build", "()Lio/intercom/android/sdk/Company;", "")]
			public unsafe global::Xamarin.Android.Intercom.Company Build ()
			{
				const string __id = "build.()Lio/intercom/android/sdk/Company;";

				// A null argument pointer matches the empty parameter list in the signature; the
				// call is dispatched by that signature string, so it must match the Java method
				// exactly.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the Company wrapper, so
				// it must not be deleted here.
				return global::Java.Lang.Object.GetObject<global::Xamarin.Android.Intercom.Company> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[global::Android.Runtime.RegisterAttribute ("withCompanyId", "(Ljava/lang/String;)Lio/intercom/android/sdk/Company$Builder;", "")]
			public unsafe global::Xamarin.Android.Intercom.Company.Builder WithCompanyId (string companyId)
			{
				const string __id = "withCompanyId.(Ljava/lang/String;)Lio/intercom/android/sdk/Company$Builder;";
				// The C# string becomes a new Java string local reference, which the finally block
				// deletes after the call, so repeated calls do not pile up local references.
				IntPtr native_companyId = JNIEnv.NewString (companyId);
				try {
					// One stack slot per Java parameter; the buffer only has to live for the
					// duration of the call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_companyId);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Xamarin.Android.Intercom.Company.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_companyId);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("withCreatedAt", "(Ljava/lang/Long;)Lio/intercom/android/sdk/Company$Builder;", "")]
			public unsafe global::Xamarin.Android.Intercom.Company.Builder WithCreatedAt (global::Java.Lang.Long createdAt)
			{
				const string __id = "withCreatedAt.(Ljava/lang/Long;)Lio/intercom/android/sdk/Company$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null createdAt is sent as IntPtr.Zero, which Java receives as a null Long, so
				// leaving the date unset is expressed by passing null.
				__args [0] = new JniArgumentValue ((createdAt == null) ? IntPtr.Zero : createdAt.Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				var __r = global::Java.Lang.Object.GetObject<global::Xamarin.Android.Intercom.Company.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				// Keeps the createdAt wrapper reachable until the Java call has returned, so its
				// handle stays valid while Java reads it.
				GC.KeepAlive (createdAt);
				return __r;
			}

			[global::Android.Runtime.RegisterAttribute ("withCustomAttribute", "(Ljava/lang/String;Ljava/lang/Object;)Lio/intercom/android/sdk/Company$Builder;", "")]
			public unsafe global::Xamarin.Android.Intercom.Company.Builder WithCustomAttribute (string key, global::Java.Lang.Object attribute)
			{
				const string __id = "withCustomAttribute.(Ljava/lang/String;Ljava/lang/Object;)Lio/intercom/android/sdk/Company$Builder;";
				// Only the key needs a temporary Java string; the attribute is passed through its
				// existing handle, so the finally block deletes only native_key.
				IntPtr native_key = JNIEnv.NewString (key);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_key);
					// Passing null for attribute sends a Java null as the value for this key.
					__args [1] = new JniArgumentValue ((attribute == null) ? IntPtr.Zero : attribute.Handle);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					var __r = global::Java.Lang.Object.GetObject<global::Xamarin.Android.Intercom.Company.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					// Keeps the attribute wrapper reachable until after the Java call has used its
					// handle.
					GC.KeepAlive (attribute);
					return __r;
				} finally {
					JNIEnv.DeleteLocalRef (native_key);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("withCustomAttributes", "(Ljava/util/Map;)Lio/intercom/android/sdk/Company$Builder;", "")]
			public unsafe global::Xamarin.Android.Intercom.Company.Builder WithCustomAttributes (global::System.Collections.Generic.IDictionary<string, object> attributes)
			{
				const string __id = "withCustomAttributes.(Ljava/util/Map;)Lio/intercom/android/sdk/Company$Builder;";
				// Produces a local reference to a Java Map for the dictionary, and the finally
				// block below deletes it once the Java call has returned.
				IntPtr native_attributes = global::Android.Runtime.JavaDictionary<string, object>.ToLocalJniHandle (attributes);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_attributes);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					var __r = global::Java.Lang.Object.GetObject<global::Xamarin.Android.Intercom.Company.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					// Keeps the dictionary reachable until after the call, so anything backing the
					// Map handle stays valid.
					GC.KeepAlive (attributes);
					return __r;
				} finally {
					JNIEnv.DeleteLocalRef (native_attributes);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("withMonthlySpend", "(Ljava/lang/Integer;)Lio/intercom/android/sdk/Company$Builder;", "")]
			public unsafe global::Xamarin.Android.Intercom.Company.Builder WithMonthlySpend (global::Java.Lang.Integer monthlySpend)
			{
				const string __id = "withMonthlySpend.(Ljava/lang/Integer;)Lio/intercom/android/sdk/Company$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null monthlySpend is sent as IntPtr.Zero, which reaches Java as a null
				// Integer.
				__args [0] = new JniArgumentValue ((monthlySpend == null) ? IntPtr.Zero : monthlySpend.Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				var __r = global::Java.Lang.Object.GetObject<global::Xamarin.Android.Intercom.Company.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				// Keeps the Integer wrapper and its handle alive through the Java call.
				GC.KeepAlive (monthlySpend);
				return __r;
			}

			[global::Android.Runtime.RegisterAttribute ("withName", "(Ljava/lang/String;)Lio/intercom/android/sdk/Company$Builder;", "")]
			public unsafe global::Xamarin.Android.Intercom.Company.Builder WithName (string name)
			{
				const string __id = "withName.(Ljava/lang/String;)Lio/intercom/android/sdk/Company$Builder;";
				// Like the other string setters, the name is passed as a temporary Java string
				// that is deleted in finally whether or not the call throws.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Xamarin.Android.Intercom.Company.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("withPlan", "(Ljava/lang/String;)Lio/intercom/android/sdk/Company$Builder;", "")]
			public unsafe global::Xamarin.Android.Intercom.Company.Builder WithPlan (string plan)
			{
				const string __id = "withPlan.(Ljava/lang/String;)Lio/intercom/android/sdk/Company$Builder;";
				// The plan string follows the same pattern: a Java local reference that lives only
				// for this call.
				IntPtr native_plan = JNIEnv.NewString (plan);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_plan);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Xamarin.Android.Intercom.Company.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_plan);
				}
			}
		}
	}
}

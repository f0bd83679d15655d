using System;
using Android.Runtime;
using Java.Interop;

namespace Xamarin.Android.Intercom {
	/// <summary>
	/// The SDK's callback for the number of unread conversations; a managed Java.Lang.Object that
	/// implements it is handed to Intercom.AddUnreadConversationCountListener.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/UnreadConversationCountListener", "", "")]
	public interface IUnreadConversationCountListener : IJavaObject {
		[global::Android.Runtime.RegisterAttribute ("onCountUpdate", "(I)V", "")]
		void OnCountUpdate (int unreadCount);
	}
}

// Plain stand-in for the OneSignal push SDK (OneSignalSDK.Xamarin and OneSignalSDK.Xamarin.Core),
// written from the callers in Solrivex.Android. No OneSignal service stands behind it: calls are
// taken and nothing is sent; no one is asked for permission, so none is granted; no device is
// registered, so the device state has no user id; no notification is ever opened.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using OneSignalSDK.Xamarin.Core;

namespace OneSignalSDK.Xamarin.Core
{
	public enum NotificationPermission
	{
		NotDetermined,
		Denied,
		Authorized,
	}

	public class Notification
	{
		public Dictionary<string, object> additionalData { get; set; }
	}

	public class NotificationOpenedResult
	{
		public Notification notification { get; set; }
	}

	public class DeviceState
	{
		public string userId { get; set; }
	}
}

namespace OneSignalSDK.Xamarin
{
	public sealed class OneSignal
	{
		OneSignal()
		{
		}

		public static OneSignal Default { get; } = new OneSignal();

		public NotificationPermission NotificationPermission { get; private set; } = NotificationPermission.NotDetermined;

		public DeviceState DeviceState { get; } = new DeviceState();

		public bool PushEnabled { get; set; }

#pragma warning disable 67
		public event Action<NotificationOpenedResult> NotificationOpened;
#pragma warning restore 67

		public void Initialize(string appId)
		{
		}

		public Task<NotificationPermission> PromptForPushNotificationsWithUserResponse()
		{
			NotificationPermission = NotificationPermission.Denied;
			return Task.FromResult(NotificationPermission);
		}

		public Task<bool> SetExternalUserId(string externalId) => Task.FromResult(true);
	}
}

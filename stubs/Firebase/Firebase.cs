// Plain stand-in for Firebase (Firebase and Firebase.Messaging), written from the callers in
// Solrivex.Android. No Firebase service stands behind it: the app initializes at once, the
// messaging token is one made for this process, and no message ever arrives.
using System;
using Android.Content;

namespace Firebase
{
	public class FirebaseOptions : Java.Lang.Object
	{
		FirebaseOptions()
		{
		}

		public class Builder : Java.Lang.Object
		{
			public Builder SetProjectId(string projectId) => this;

			public Builder SetApplicationId(string applicationId) => this;

			public Builder SetApiKey(string apiKey) => this;

			public Builder SetDatabaseUrl(string databaseUrl) => this;

			public Builder SetStorageBucket(string storageBucket) => this;

			public FirebaseOptions Build() => new FirebaseOptions();
		}
	}

	public class FirebaseApp : Java.Lang.Object
	{
		FirebaseApp()
		{
		}

		public static FirebaseApp InitializeApp(Context context, FirebaseOptions options) => new FirebaseApp();
	}
}

namespace Firebase.Messaging
{
	/// <summary>No token is ever refreshed and no message arrives, so nothing calls the service.</summary>
	public abstract class FirebaseMessagingService : Android.App.Service
	{
		public virtual void OnNewToken(string token)
		{
		}
	}

	public class FirebaseMessaging : Java.Lang.Object
	{
		static readonly string Token = Guid.NewGuid().ToString("N");

		FirebaseMessaging()
		{
		}

		public static FirebaseMessaging Instance { get; } = new FirebaseMessaging();

		public Android.Gms.Tasks.Task GetToken() => Android.Gms.Tasks.Tasks.ForResult(new Java.Lang.String(Token));
	}
}

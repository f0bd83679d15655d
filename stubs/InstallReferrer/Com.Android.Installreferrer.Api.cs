// Plain stand-in for the Play Install Referrer library (Com.Android.Installreferrer.Api), written
// from the callers in Solrivex.Android. No store stands behind it: the connection is set up at
// once, and no referrer is known for this install.
using Android.Content;
using Android.Runtime;

namespace Com.Android.Installreferrer.Api
{
	public interface IInstallReferrerStateListener : IJavaObject
	{
		void OnInstallReferrerSetupFinished(int responseCode);

		void OnInstallReferrerServiceDisconnected();
	}

	public class ReferrerDetails : Java.Lang.Object
	{
		public string InstallReferrer => null;
	}

	public class InstallReferrerClient : Java.Lang.Object
	{
		InstallReferrerClient()
		{
		}

		public static Builder NewBuilder(Context context) => new Builder();

		public bool IsReady { get; private set; }

		public ReferrerDetails InstallReferrer { get; } = new ReferrerDetails();

		/// <summary>Set up at once: the listener hears response code 0 (OK).</summary>
		public void StartConnection(IInstallReferrerStateListener listener)
		{
			IsReady = true;
			listener.OnInstallReferrerSetupFinished(0);
		}

		public class Builder : Java.Lang.Object
		{
			internal Builder()
			{
			}

			public InstallReferrerClient Build() => new InstallReferrerClient();
		}
	}
}

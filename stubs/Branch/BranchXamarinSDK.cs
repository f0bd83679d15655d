// Plain stand-in for the Branch deep-linking SDK (BranchXamarinSDK), written from the callers in
// Solrivex.Android and Solrivex.Android.Common. No Branch service stands behind it and nothing is
// sent: no app was opened through a Branch link, so a session starts at once with no link data.
using System.Collections.Generic;
using Android.App;
using Android.Content;

namespace BranchXamarinSDK
{
	public interface IBranchSessionInterface
	{
		void InitSessionComplete(Dictionary<string, object> data);

		void SessionRequestError(BranchError error);
	}

	public class BranchError
	{
		public int ErrorCode { get; set; }

		public string ErrorMessage { get; set; }
	}

	public class Branch
	{
		static readonly Branch Instance = new Branch();

		Branch()
		{
		}

		public static Branch GetInstance() => Instance;

		/// <summary>The data of the link that opened the last session: none.</summary>
		public Dictionary<string, object> GetLastReferringParams() => new Dictionary<string, object>();

		public void SetMaxRetries(int retries)
		{
		}

		public void SetNetworkTimeout(int timeout)
		{
		}
	}

	public static class BranchAndroid
	{
		public static Branch GetAutoInstance(Context context) => Branch.GetInstance();

		public static Branch getInstance() => Branch.GetInstance();

		/// <summary>The session starts at once, with no link data.</summary>
		public static void Init(Activity activity, string branchKey, IBranchSessionInterface callback)
		{
			callback.InitSessionComplete(new Dictionary<string, object>());
		}
	}
}

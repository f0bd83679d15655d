// Plain stand-in for Google Play services' client API (Android.Gms.Common and
// Android.Gms.Common.Apis), written from the callers in Solrivex.Android. No Play services
// stand behind it: a client connects at once and a pending result answers at once.
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.Gms.Common
{
	public class ConnectionResult : Java.Lang.Object
	{
	}

	public class GooglePlayServicesNotAvailableException : Java.Lang.Exception
	{
	}

	public class GooglePlayServicesRepairableException : Java.Lang.Exception
	{
	}
}

namespace Android.Gms.Common.Apis
{
	public class Api : Java.Lang.Object
	{
	}

	public interface IResultCallback : IJavaObject
	{
		void OnResult(Java.Lang.Object result);
	}

	/// <summary>The result is there already, so a callback set on it is answered at once.</summary>
	public class PendingResult : Java.Lang.Object
	{
		readonly Java.Lang.Object _result;

		internal PendingResult(Java.Lang.Object result)
		{
			_result = result;
		}

		public void SetResultCallback(IResultCallback callback)
		{
			callback.OnResult(_result);
		}
	}

	/// <summary>Connecting succeeds at once: every connection callback hears OnConnected.</summary>
	public class GoogleApiClient : Java.Lang.Object
	{
		readonly List<IConnectionCallbacks> _callbacks;

		GoogleApiClient(List<IConnectionCallbacks> callbacks)
		{
			_callbacks = callbacks;
		}

		public interface IConnectionCallbacks : IJavaObject
		{
			void OnConnected(Bundle connectionHint);

			void OnConnectionSuspended(int cause);
		}

		public interface IOnConnectionFailedListener : IJavaObject
		{
			void OnConnectionFailed(ConnectionResult result);
		}

		public void Connect()
		{
			foreach (var callback in _callbacks)
				callback.OnConnected(null);
		}

		public void Disconnect()
		{
		}

		public class Builder : Java.Lang.Object
		{
			readonly List<IConnectionCallbacks> _callbacks = new List<IConnectionCallbacks>();

			public Builder(Context context)
			{
			}

			public Builder AddApi(Api api) => this;

			public Builder AddConnectionCallbacks(IConnectionCallbacks callbacks)
			{
				_callbacks.Add(callbacks);
				return this;
			}

			public Builder AddOnConnectionFailedListener(IOnConnectionFailedListener listener) => this;

			public GoogleApiClient Build() => new GoogleApiClient(new List<IConnectionCallbacks>(_callbacks));
		}
	}
}

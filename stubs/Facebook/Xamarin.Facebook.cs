// Plain stand-in for Facebook's Android SDK (Xamarin.Facebook), written from the callers in
// Facebook.Android. No Facebook service stands behind it, so nobody is ever signed in: the SDK
// initializes at once, there is no current access token or profile, a token refresh fails, and a
// graph request answers with an error response. The sign-in and share screens close at once: the
// activity gets a cancelled result, which the callback manager hands to the registered callback's
// OnCancel.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;

namespace Xamarin.Facebook
{
	public enum LoggingBehavior
	{
		AppEvents,
		Cache,
		DeveloperErrors,
		GraphApiDebugInfo,
		GraphApiDebugWarning,
		IncludeRawResponses,
		Requests,
	}

	/// <summary>There is nothing to load, so initializing is done at once.</summary>
	public static class FacebookSdk
	{
		public interface IInitializeCallback
		{
			void OnInitialized();
		}

		public static bool AutoInitEnabled { get; set; }

		public static bool AutoLogAppEventsEnabled { get; set; }

		public static bool IsInitialized { get; private set; }

		public static bool IsFullyInitialized { get; private set; }

		/// <summary>The stand-in makes no requests, so it has nothing to log.</summary>
		public static void AddLoggingBehavior(LoggingBehavior behavior)
		{
		}

		public static void SdkInitialize(Context context, IInitializeCallback callback)
		{
			IsInitialized = true;
			callback?.OnInitialized();
		}

		public static void FullyInitialize()
		{
			IsFullyInitialized = IsInitialized;
		}
	}

	/// <summary>Nobody signs in, so there is never a current token to refresh.</summary>
	public class AccessToken : Java.Lang.Object
	{
		public interface IAccessTokenRefreshCallback
		{
			void OnTokenRefreshed(AccessToken accessToken);

			void OnTokenRefreshFailed(FacebookException exception);
		}

		AccessToken()
		{
		}

		public static AccessToken CurrentAccessToken { get; set; }

		public string Token { get; }

		public ICollection<string> Permissions { get; }

		public ICollection<string> DeclinedPermissions { get; }

		public bool IsExpired { get; }

		public static void RefreshCurrentAccessTokenAsync(IAccessTokenRefreshCallback callback)
		{
			callback?.OnTokenRefreshFailed(new FacebookException("No access token to refresh: nobody is signed in."));
		}
	}

	public class Profile : Java.Lang.Object
	{
		Profile()
		{
		}

		public static Profile CurrentProfile { get; }
	}

	public interface IFacebookCallback
	{
		void OnCancel();

		void OnError(FacebookException error);

		void OnSuccess(Java.Lang.Object result);
	}

	public interface ICallbackManager
	{
		bool OnActivityResult(int requestCode, int resultCode, Intent data);
	}

	public static class CallbackManagerFactory
	{
		internal const int LoginRequestCode = 0xFB00;
		internal const int ShareRequestCode = 0xFB01;
		internal const int GameRequestCode = 0xFB02;

		public static ICallbackManager Create() => new CallbackManager();

		internal static void Register(ICallbackManager callbackManager, int requestCode, IFacebookCallback callback)
		{
			(callbackManager as CallbackManager)?.Register(requestCode, callback);
		}

		/// <summary>
		/// Hands an activity result to the callback registered for its request code: a cancelled
		/// result ends in OnCancel, any other in OnError, as the stand-in has no sign-in or share
		/// data to read from it.
		/// </summary>
		sealed class CallbackManager : Java.Lang.Object, ICallbackManager
		{
			readonly Dictionary<int, IFacebookCallback> _callbacks = new Dictionary<int, IFacebookCallback>();

			public void Register(int requestCode, IFacebookCallback callback)
			{
				lock (_callbacks)
					_callbacks[requestCode] = callback;
			}

			public bool OnActivityResult(int requestCode, int resultCode, Intent data)
			{
				IFacebookCallback callback;
				lock (_callbacks)
				{
					if (!_callbacks.TryGetValue(requestCode, out callback))
						return false;
				}
				if (resultCode == (int)Result.Canceled)
					callback.OnCancel();
				else
					callback.OnError(new FacebookException("No Facebook result in the activity result."));
				return true;
			}
		}
	}

	public class FacebookException : Java.Lang.Exception
	{
		public FacebookException(string message) : base(message)
		{
		}
	}

	public class FacebookOperationCanceledException : FacebookException
	{
		public FacebookOperationCanceledException(string message) : base(message)
		{
		}
	}

	public class FacebookAuthorizationException : FacebookException
	{
		public FacebookAuthorizationException(string message) : base(message)
		{
		}
	}

	public class FacebookRequestError : Java.Lang.Object
	{
		public enum Category
		{
			LoginRecoverable,
			Other,
		}

		readonly Category _category;

		internal FacebookRequestError(int errorCode, string errorType, string errorMessage, Category category)
		{
			ErrorCode = errorCode;
			ErrorType = errorType;
			ErrorMessage = errorMessage;
			_category = category;
		}

		public int ErrorCode { get; }

		public string ErrorType { get; }

		public string ErrorMessage { get; }

		public Category GetCategory() => _category;
	}

	public class GraphResponse : Java.Lang.Object
	{
		internal GraphResponse(FacebookRequestError error)
		{
			Error = error;
		}

		public FacebookRequestError Error { get; }

		public string RawResponse { get; }
	}

	/// <summary>No graph server stands behind the stand-in: a request answers at once with an error
	/// that asks for a sign-in.</summary>
	public class GraphRequest : Java.Lang.Object
	{
		public interface ICallback
		{
			void OnCompleted(GraphResponse response);
		}

		readonly string _graphPath;
		readonly ICallback _callback;

		GraphRequest(string graphPath, ICallback callback)
		{
			_graphPath = graphPath;
			_callback = callback;
		}

		public Bundle Parameters { get; } = new Bundle();

		public static GraphRequest NewGraphPathRequest(AccessToken accessToken, string graphPath, ICallback callback)
		{
			return new GraphRequest(graphPath, callback);
		}

		public void ExecuteAsync()
		{
			var error = new FacebookRequestError(0, "OAuthException",
				"Nobody is signed in to Facebook, so " + _graphPath + " cannot be read.", FacebookRequestError.Category.LoginRecoverable);
			_callback?.OnCompleted(new GraphResponse(error));
		}
	}
}

namespace Xamarin.Facebook.Login
{
	/// <summary>The sign-in screen closes at once: the activity gets a cancelled result for the
	/// login request, which reaches the registered callback's OnCancel through the callback
	/// manager that the activity hands its results to.</summary>
	public class LoginManager : Java.Lang.Object
	{
		LoginManager()
		{
		}

		public static LoginManager Instance { get; } = new LoginManager();

		public void RegisterCallback(ICallbackManager callbackManager, IFacebookCallback callback)
		{
			CallbackManagerFactory.Register(callbackManager, CallbackManagerFactory.LoginRequestCode, callback);
		}

		public void LogInWithReadPermissions(Activity activity, ICollection<string> permissions)
		{
			activity.PerformActivityResult(CallbackManagerFactory.LoginRequestCode, Result.Canceled, null);
		}

		public void LogInWithPublishPermissions(Activity activity, ICollection<string> permissions)
		{
			activity.PerformActivityResult(CallbackManagerFactory.LoginRequestCode, Result.Canceled, null);
		}

		public void LogOut()
		{
			AccessToken.CurrentAccessToken = null;
		}
	}
}

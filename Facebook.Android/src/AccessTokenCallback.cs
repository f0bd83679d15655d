/*
 * Bridges the Android SDK's access-token refresh callback to a task: Completion finishes with true
 * when the token is refreshed, or faults when the refresh fails.
 */
using System;
using System.Threading.Tasks;
using Facebook.Common.Exceptions;
using Android.Runtime;
using Xamarin.Facebook;

namespace Facebook.Android
{
    class AccessTokenCallback : Java.Lang.Object, AccessToken.IAccessTokenRefreshCallback
    {
        public TaskCompletionSource<bool> Completion { get; } = new TaskCompletionSource<bool>();

        #region IAccessTokenRefreshCallback

        public void OnTokenRefreshFailed(Xamarin.Facebook.FacebookException p0)
        {
            var exception = p0.GetException();
            // A shared-library FacebookException is replaced by FacebookUnauthorizedCallException
            // carrying only its message; any other exception type passes through unchanged.
            if (exception is Facebook.Common.Exceptions.FacebookException)
            {
                exception = new FacebookUnauthorizedCallException(exception.Message);
            }

            // TrySet means a later callback after completion is ignored rather than throwing.
            Completion.TrySetException(exception);
        }

        public void OnTokenRefreshed(AccessToken p0)
        {
            Completion.TrySetResult(true);
        }

        #endregion
    }
}

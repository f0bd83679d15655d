/*
 * Turns the SDK login flow's callback into a task. Success completes Completion with true. Cancel
 * faults it with FacebookUserCancelledException. An error faults it with the exception
 * GetException returns.
 */
using System;
using System.Threading.Tasks;
using Facebook.Common.Exceptions;
using Android.Runtime;
using Xamarin.Facebook;
using Xamarin.Facebook.Login;

namespace Facebook.Android
{
    class LoginCallback : Java.Lang.Object, IFacebookCallback
    {
        public TaskCompletionSource<bool> Completion { get; private set; }
            = new TaskCompletionSource<bool>();

        /// <summary>
        /// A TaskCompletionSource completes once, so each new login attempt needs a fresh source;
        /// without it, later TrySet calls are ignored and awaiters see the first attempt's outcome.
        /// </summary>
        public void ResetCompletion()
        {
            Completion = new TaskCompletionSource<bool>();
        }

        #region IFacebookCallback

        public void OnCancel()
        {
            Completion.TrySetException(new FacebookUserCancelledException("User Cancelled login flow"));
        }

        public void OnError(Xamarin.Facebook.FacebookException ex)
        {
            Completion.TrySetException(ex.GetException());
        }

        public void OnSuccess(Java.Lang.Object p0)
        {
            // The login result object is ignored; only success is reported.
            Completion.TrySetResult(true);
        }

        #endregion
    }
}

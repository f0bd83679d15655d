using System;
using System.Threading.Tasks;
using Facebook.Common.Exceptions;
using Android.OS;
using Android.Runtime;
using Facebook.Common;
using Xamarin.Facebook;
using Xamarin.Facebook.Share;
using Xamarin.Facebook.Share.Model;
using Xamarin.Facebook.Share.Widget;
using FacebookException = Facebook.Common.Exceptions.FacebookException;
using Object = Java.Lang.Object;

namespace Facebook.Android
{
    /// <summary>
    /// Turns the share dialog's invite result into a task. Cancel and error complete it with
    /// exceptions; OnSuccess as written never completes it.
    /// </summary>
    public class InviteCallback : Object, IFacebookCallback
    {
        public TaskCompletionSource<InviteResult> Completion { get; private set; }
        = new TaskCompletionSource<InviteResult>();

        #region IFacebookCallback

        public void OnCancel()
        {
            // Cancellation becomes a user-cancelled exception, so awaiting code can tell it apart
            // from SDK errors.
            Completion.TrySetException(new FacebookUserCancelledException("User Cancelled login flow"));
        }

        public void OnError(Xamarin.Facebook.FacebookException p0)
        {
            Completion.TrySetException(p0.GetException());
        }

        public void OnSuccess(Object p0)
        {
            var type = p0.GetType();
        }

        #endregion
    }
}

using System;
using System.Linq;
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
    /// Turns the game request dialog's invite result into a task. Cancel and error complete it
    /// with exceptions; success completes it with the request id and its recipients.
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
            var result = (GameRequestDialog.Result) p0;
            Completion.TrySetResult(new InviteResult(result.RequestRecipients.ToList(), result.RequestId));
        }

        #endregion
    }
}

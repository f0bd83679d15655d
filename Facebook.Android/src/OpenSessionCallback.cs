/*
 * Turns a Facebook SDK session status callback into a Task that callers await through Result. Each
 * error is mapped to one of the app's Facebook exception types and fails the task. Otherwise the
 * task completes with a SessionStatus once the session reaches one of the states given to the
 * constructor. After setting the task, the callback removes itself from the session.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Facebook.Common.Exceptions;
using Xamarin.Facebook;

namespace Facebook.Android
{

    public class SessionStatus
    {
        public Session Session = null;
        public SessionState State;
        public Exception Exception = null;

        public SessionStatus(Session session, SessionState state, Exception exception)
        {
            Session = session;
            State = state;
            Exception = exception;
        }
    }

	public class OpenSessionCallback : Java.Lang.Object, Xamarin.Facebook.Session.IStatusCallback, IFacebookCallback<SessionStatus>
    {
        private readonly SessionState[] _importantStates;

        const string CouldntFindTheUrl = "Couldn't find the URL.";
        const string CouldntFindTheUrlRus = "URL-адрес не найден";
        private readonly TaskCompletionSource<SessionStatus> _taskCompletionSource = new TaskCompletionSource<SessionStatus>();

        public OpenSessionCallback(params SessionState[] importantStates)
        {
            _importantStates = importantStates;
        }

	    /// <summary>
	    /// Classifies by message text. Any message containing "connection" in any letter case
	    /// counts, so the narrower checks above only add the exact URL texts and the Russian
	    /// authorization text.
	    /// </summary>
	    private bool IsNoInternet(Java.Lang.Exception ex)
	    {
            if ((ex is FacebookOperationCanceledException) && ex.Message != null)
            {
                if (string.Equals(ex.Message, CouldntFindTheUrl, StringComparison.OrdinalIgnoreCase))
                    return true;

                if (ex.Message.IndexOf("CONNECTION_FAILURE", StringComparison.OrdinalIgnoreCase) != -1)
                    return true;
            }

            // string.Equals tolerates a null Message here, so no null guard is needed.
            if ((ex is FacebookAuthorizationException) && string.Equals(ex.Message, CouldntFindTheUrlRus, StringComparison.OrdinalIgnoreCase))
                return true;

	        if (ex.Message != null)
	        {
                if (string.Equals(ex.Message, CouldntFindTheUrl, StringComparison.OrdinalIgnoreCase))
                    return true;

				if (ex.Message.IndexOf("connection", StringComparison.OrdinalIgnoreCase) != -1)
					return true;

	            if (ex.Message.Contains("ERR_NAME_NOT_RESOLVED"))
	                return true;
	        }

	        return false;
	    }

        public void Call(Session session, SessionState state, Java.Lang.Exception ex)
        {
            if (ex != null)
            {
                // The no-internet test runs first, so a cancellation whose message is "Couldn't
                // find the URL." becomes FacebookNoInternetException, not a user cancellation.
                if (IsNoInternet(ex))
                    _taskCompletionSource.SetException(new FacebookNoInternetException(ex));
                else if (ex is FacebookOperationCanceledException)
                    _taskCompletionSource.SetException(new FacebookUserCancelledException(ex.Message));
				else if (ex is FacebookAuthorizationException)
                    _taskCompletionSource.SetException(new FacebookUnauthorizedCallException(ex.Message));
                else
                    _taskCompletionSource.SetException(new global::Facebook.Common.Exceptions.FacebookException(ex));
                session.RemoveCallback(this);
                return;
            }

            // States not in the list are ignored and the callback stays registered. If no states
            // were passed, only an error can finish the task.
            if (_importantStates.Contains(state))
            {
                // ex is always null on this path.
                _taskCompletionSource.SetResult(new SessionStatus(session, state, ex));
                session.RemoveCallback(this);
            }
        }

        public Task<SessionStatus> Result { get { return _taskCompletionSource.Task; } }
    }

}

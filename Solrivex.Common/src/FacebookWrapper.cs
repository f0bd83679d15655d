/*
 * Wraps an IFacebookApi so that each asynchronous call is started on a given TaskScheduler and
 * passed through a chain of exception handlers and retry settings. Void operations return the
 * shared _none placeholder so they fit the same Func<Task<T>> pipeline as calls with results. The
 * three friend-related calls first switch to the _game context. Session, token, batch-size and
 * dialog-event members forward directly to the wrapped API, without the scheduler or handlers.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Facebook.Common;
using Facebook.Common.Exceptions;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Shared.Utils;
using MetroLog;
using Pulse;

namespace Solrivex.Common
{
    public class FacebookWrapper : IFacebookApi
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<FacebookWrapper>();
        
        /// <summary>
        /// Dummy result shared by Login, Relogin, Logout and EnsureFriendsPermission; callers only
        /// see it as a plain Task.
        /// </summary>
        private static object _none = new object();
        private readonly RetryingParams _retryingParams = new RetryingParams(2, 2);
        private readonly IFacebookApi _facebookApi;
        private readonly TaskFactory _taskFactory;
        private readonly IExceptionHandlerFacade _exceptionHandlerFacade;
        private readonly Game _game;

        public FacebookWrapper(IFacebookApi facebookApi, TaskScheduler scheduler, IExceptionHandlerFacade exceptionHandlerFacade, Game game)
        {
            _facebookApi = facebookApi;
            _exceptionHandlerFacade = exceptionHandlerFacade;
            _game = game;
            // HideScheduler keeps awaits inside the started work from treating the given scheduler
            // as current. DenyChildAttach stops nested tasks from attaching to the outer task.
            _taskFactory = new TaskFactory(default(CancellationToken), TaskCreationOptions.HideScheduler | TaskCreationOptions.DenyChildAttach, TaskContinuationOptions.HideScheduler | TaskContinuationOptions.DenyChildAttach, scheduler);
        }

        public Task Login()
        {
            return ExecuteSafe(async () =>
            {
                await _facebookApi.Login().ConfigureAwait(false);
                return _none;
            });
        }

        public Task Relogin()
        {
            return ExecuteSafe(async () =>
            {
                await _facebookApi.Relogin().ConfigureAwait(false);
                return _none;
            });
        }

        public Task<bool> ShareWithDialog(string url, string message)
        {
            return ExecuteSafe(async () => await _facebookApi.ShareWithDialog(url, message).ConfigureAwait(false));
        }

        public Task<bool> ShareWithDialog(string url)
        {
            return ExecuteSafe(async () => await _facebookApi.ShareWithDialog(url).ConfigureAwait(false));
        }

        public Task Logout()
        {
            return ExecuteSafe(async () =>
            {
                await _facebookApi.Logout().ConfigureAwait(false);
                return _none;
            });
        }

        /// <summary>
        /// FacebookNoPermissionException is turned into false inside the delegate, so the SafeCall
        /// handlers never see it. Other exceptions still pass through them.
        /// </summary>
        public Task<bool> GetPublishPermissions()
        {
            return ExecuteSafe(async () =>
            {
                try
                {
                    return await _facebookApi.GetPublishPermissions().ConfigureAwait(false);
                }
                catch (FacebookNoPermissionException)
                {
                    return false;
                }
            });
        }

        public Task EnsureFriendsPermission()
        {
            return ExecuteSafe(async () =>
            {
                await _facebookApi.EnsureFriendsPermission().ConfigureAwait(false);
                return _none;
            });
        }

        /// <summary>
        /// Synchronous pass-through, with no scheduling, exception handlers or retries.
        /// </summary>
        public void UpdateSessionToken(string socialToken)
        {
            _facebookApi.UpdateSessionToken(socialToken);
        }

        public IFacebookSession GetFacebookSession()
        {
            return _facebookApi.GetFacebookSession();
        }

        /// <summary>
        /// Before calling the API, this awaits the _game context switch, as GetInGameFriends and
        /// InviteFriends also do; the other wrapped calls skip it.
        /// </summary>
        public Task<IEnumerable<UserInfo>> GetFriends(int avatarWidth, int avatarHeight, IEnumerable<string> excludedIds = null)
        {
            return ExecuteSafe(async () =>
            {
                await Pulse.SwitchContext.To(_game);
                return await _facebookApi.GetFriends(avatarWidth, avatarHeight, excludedIds).ConfigureAwait(false);
            });
        }

        public Task<IEnumerable<UserInfo>> GetInGameFriends()
        {
            return ExecuteSafe(async () =>
            {
                await Pulse.SwitchContext.To(_game);
                return await _facebookApi.GetInGameFriends().ConfigureAwait(false);
            });
        }

        public int RequestsBatchSize
        {
            get { return _facebookApi.RequestsBatchSize; }
        }

        public Task<InviteResult> InviteFriends(string message, IEnumerable<string> inviteTokens)
        {
            return ExecuteSafe(async () =>
            {
                await Pulse.SwitchContext.To(_game);
                return await _facebookApi.InviteFriends(message, inviteTokens).ConfigureAwait(false);
            });
        }

        /// <summary>
        /// Subscriptions are forwarded, so handlers attach to the wrapped API's event itself and
        /// are raised by it.
        /// </summary>
        public event Action DialogOpened
        {
            add { _facebookApi.DialogOpened += value; }
            remove { _facebookApi.DialogOpened -= value; }
        }

        public event Action DialogClosed
        {
            add { _facebookApi.DialogClosed += value; }
            remove { _facebookApi.DialogClosed -= value; }
        }
        
        /// <summary>
        /// StartNew with an async lambda yields Task&lt;Task&lt;T&gt;&gt;; Unwrap flattens it into
        /// a task that completes with the inner result or fault.
        /// </summary>
        private Task<T> ExecuteSafe<T>(Func<Task<T>> func)
        {
            return _taskFactory.StartNew(async () => await SafeCall(func).ConfigureAwait(false)).Unwrap();
        }

        /// <summary>
        /// Composes the delegate with the facade's SocialNotAuthorized and NoInternet handlers. It
        /// then adds RetryWhenNoInternet, binds _retryingParams and a new ServiceAddress, and runs
        /// it with Do.
        /// </summary>
        private Task<T> SafeCall<T>(Func<Task<T>> func)
        {
            return func
                .Wrap(_exceptionHandlerFacade.SocialNotAuthorized)
                .Wrap(_exceptionHandlerFacade.NoInternet)
                .Extend<T, RetryingParams, ServiceAddress>()
                .Wrap(_exceptionHandlerFacade.RetryWhenNoInternet)
                .Apply(_retryingParams, new ServiceAddress())
                .Do();
        }
    }
}

/*
 * Wraps request delegates in composable handlers that translate, log, retry or surface failures,
 * so a caller can stack them around one network call. Each handler takes a factory of the same
 * shape, either `(request, address)` or `(RetryingParams, address)`, calls it, and then returns
 * its result, rethrows, throws a different exception, or calls it again. The session handlers
 * share state: `BaseApiService.AuthorizationCounter` and the authorization service's
 * `AuthSemaphore`. From these they tell whether another call re-authorized while this one was in
 * flight, and they copy the current session token into `BaseRequest` instances. Popups are awaited
 * before the exception is rethrown. Facebook failures can trigger a relogin that re-links the
 * social token to the server session.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using Facebook.Common;
using Facebook.Common.Exceptions;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking.Events.App;
using Solrivex.Common.Analytics.ServerAnalytics;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Authorization;
using Solrivex.Network.Api.Authorization.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Services;
using Solrivex.Shared;
using Solrivex.Shared.Utils;
using MetroLog;

namespace Solrivex.Common
{
    /// <summary>
    /// Stateless per call apart from the injected services. Every public wrapper can be nested
    /// inside another because the input and output delegate shapes match.
    /// </summary>
    public class ExceptionHandlerFacade : IExceptionHandlerFacade
    {
        /// <summary>
        /// Shared by all instances. It is used only for warnings about known server errors, relogin
        /// traces and the session-refresh retry.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ExceptionHandlerFacade>();
        /// <summary>
        /// Maps a server error message to an exception type that `ServerError` instantiates with
        /// the original `ServerException` as its single constructor argument. Each type must have
        /// such a constructor, or `Activator.CreateInstance` throws.
        /// </summary>
        private readonly Dictionary<string, Type> _knownServerErrors;
        /// <summary>
        /// Resolved on first `.Value` access, which happens only inside session and relogin
        /// handling, not in the constructor.
        /// </summary>
        private readonly Lazy<IAuthorizationService> _authorizationService;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IAnalyticsService _analytics;
        private readonly ISessionHolder _sessionHolder;
        private readonly Lazy<IFacebookApi> _facebookApi;
        private readonly INoInternetPopup _noInternetPopup;
        private readonly IServerErrorPopup _serverErrorPopup;
        private readonly INotActiveSessionPopup _notActiveSessionPopup;
        private readonly IDifferentSocialIdErrorPopup _differentSocialIdErrorPopup;
        private readonly IGameRelauncher _gameRelauncher;
        private readonly IConnectionTypeProvider _connectinoTypeProvider;
        /// <summary>
        /// Read only by `TryGetBatchedResponse`, and only resolved there.
        /// </summary>
        private readonly Lazy<IBatchRequestsProvider> _batchRequestsProvider;
        private IFacebookErrorPopup _fbErrorPopup;
        private readonly IServerAnalyticsProcessor _sereverAnalyticsProcessor;

        /// <summary>
        /// Only stores references. None of the `Lazy` dependencies is evaluated here.
        /// </summary>
        public ExceptionHandlerFacade(Dictionary<string, Type> knownServerErrors,
           Lazy<IAuthorizationService> authorizationService,
           IAuthorizationHolder authorizationHolder,
           ISessionHolder sessionHolder,
           Lazy<IFacebookApi> facebookApi,
           IAnalyticsService analytics,
           INoInternetPopup noInternetPopup,
           IServerErrorPopup serverErrorPopup,
           INotActiveSessionPopup notActiveSessionPopup,
           IDifferentSocialIdErrorPopup differentSocialIdErrorPopup,
           IFacebookErrorPopup fbErrorPopup,
           IGameRelauncher gameRelauncher,
           IConnectionTypeProvider connectinoTypeProvider,
           IServerAnalyticsProcessor sereverAnalyticsProcessor,
           Lazy<IBatchRequestsProvider> batchRequestsProvider)
        {
            _knownServerErrors = knownServerErrors;
            _authorizationService = authorizationService;
            _authorizationHolder = authorizationHolder;
            _sessionHolder = sessionHolder;
            _facebookApi = facebookApi;
            _analytics = analytics;
            _noInternetPopup = noInternetPopup;
            _serverErrorPopup = serverErrorPopup;
            _notActiveSessionPopup = notActiveSessionPopup;
            _differentSocialIdErrorPopup = differentSocialIdErrorPopup;
            _gameRelauncher = gameRelauncher;
            _connectinoTypeProvider = connectinoTypeProvider;
            _sereverAnalyticsProcessor = sereverAnalyticsProcessor;
            _fbErrorPopup = fbErrorPopup;
            _batchRequestsProvider = batchRequestsProvider;
        }

        /// <summary>
        /// Converts known server error messages into dedicated exception types. Unknown ones are
        /// reported to analytics and rethrown unchanged. A `ParseException` is logged and rethrown.
        /// </summary>
        public async Task<TResponse> ServerError<TRequest, TResponse>(Func<TRequest, ServiceAddress, Task<TResponse>> taskFactory, TRequest request, ServiceAddress addr)
        {
            try
            {
                return await taskFactory(request, addr).ConfigureAwait(true);
            }
            catch (ServerException e)
            {
                // The lookup key is the server-supplied message text, so it must match a
                // dictionary key exactly, including case, under the dictionary's default comparer.
                if (_knownServerErrors.TryGetValue(e.Error.Message, out var exType))
                {
                    // The service name for the event is derived from the failing request URI.
                    _analytics.TrackEvent("ServerErrors", Solrivex.Network.Api.NetworkConfig.GetServiceNameByUri(e.Uri), e.Error.Message);
                    Log.Warn("Server Error: {0}", e.Error.Message);
                    // When the created object is not an `Exception`, nothing is thrown here and
                    // control falls to the rethrow below, so the original `ServerException`
                    // propagates.
                    if (Activator.CreateInstance(exType, e) is Exception exception) throw exception;
                }
                else
                {
                    _analytics.TrackEvent("ServerError", "UnhandledServerError", e.Message);
                    _analytics.LogException(e);
                }
                // A bare `throw` keeps the original stack trace for both known and unknown errors.
                throw;
            }
            catch (ParseException e)
            {
                _analytics.LogException(e);
                throw;
            }
        }

        /// <summary>
        /// Routes to the three-layer session-expiry chain.
        /// </summary>
        public Task<TResponse> SesionExpired<TRequest, TResponse>(Func<TRequest, ServiceAddress, Task<TResponse>> taskFactory, TRequest request, ServiceAddress addr)
        {
            return TripleSessionExpired<TRequest, TResponse>(taskFactory, request, addr);
        }


        /// <summary>
        /// Retries a request that failed with `NotActiveSessionException` only when some
        /// authorization completed after this request took its session token. Otherwise it shows
        /// the not-active-session popup and rethrows. The `service` argument exempts the
        /// authorization API itself from token injection.
        /// </summary>
        public async Task<TResponse> HandleSinglePlaying<TRequest, TResponse>(Func<TRequest, ServiceAddress, Task<TResponse>> taskFactory, TRequest request, ServiceAddress addr, Type service)
        {
            // The snapshot is taken before the semaphore for the authorization service path, where
            // no token is injected. For other services it is re-taken inside the semaphore, so it
            // matches the token copied on the next lines.
            var authorizationCounter = BaseApiService.AuthorizationCounter;
            if (service != typeof(AuthorizationApiService))
            {
                // Holding `AuthSemaphore` while reading the counter and the session token keeps
                // them from being read halfway through a re-authorization that holds the same
                // semaphore.
                await _authorizationService.Value.AuthSemaphore.WaitAsync().ConfigureAwait(false);
                authorizationCounter = BaseApiService.AuthorizationCounter;
                if (request is BaseRequest baseRequest)
                {
                    baseRequest.Session = _sessionHolder.SessionToken;
                }
                _authorizationService.Value.AuthSemaphore.Release();
            }

            NotActiveSessionException exception;
            try
            {
                var resp = await taskFactory(request, addr).ConfigureAwait(false);
                return resp;
            }
            catch (NotActiveSessionException ex)
            {
                exception = ex;
            }

            if (exception != null)
            {
                // Example: the snapshot is 5, and while this call waited another call
                // re-authorized, raising the counter to 6. The failure is then attributed to the
                // stale token, and the recursive call picks up the new token and a new snapshot of
                // 6. Recursion continues only while the counter keeps moving.
                if (authorizationCounter != BaseApiService.AuthorizationCounter)
                {
                    return await HandleSinglePlaying(taskFactory, request, addr, service).ConfigureAwait(false);
                }
                await _notActiveSessionPopup.Show(exception.Message).ConfigureAwait(false);
            }
            throw exception;
        }


        /// <summary>
        /// Handles `SessionExpiredException`. If another call re-authorized meanwhile, it retries
        /// with the new token. Otherwise it re-authorizes with the stored authorization key and
        /// retries once with the returned session. Without a stored key, it throws
        /// `AuthorizationKeyNotFoundException`.
        /// </summary>
        private async Task<TResponse> HandleSessionExpired<TRequest, TResponse>(Func<TRequest, ServiceAddress, Task<TResponse>> taskFactory, TRequest request, ServiceAddress addr)
        {
            var authorizationCounter = BaseApiService.AuthorizationCounter;
            // Here the exemption is decided by the service name `"authorization"` in the address,
            // not by a type as in `HandleSinglePlaying`.
            if (addr.ServiceName != "authorization")
            {
                await _authorizationService.Value.AuthSemaphore.WaitAsync().ConfigureAwait(false);
                authorizationCounter = BaseApiService.AuthorizationCounter;
                if (request is BaseRequest sessionRequest)
                {
                    sessionRequest.Session = _sessionHolder.SessionToken;
                }
                _authorizationService.Value.AuthSemaphore.Release();
            }

            SessionExpiredException exception;
            try
            {
                var resp = await taskFactory(request, addr).ConfigureAwait(false);
                return resp;
            }
            catch (SessionExpiredException ex)
            {
                exception = ex;
            }

            if (exception != null)
            {
                // Same counter comparison as in `HandleSinglePlaying`. A changed counter means the
                // expired session may already be replaced, so the request is resent without
                // re-authorizing.
                if (authorizationCounter != BaseApiService.AuthorizationCounter)
                {
                    return await HandleSessionExpired(taskFactory, request, addr).ConfigureAwait(false);
                }
                // A null key means no stored authorization key exists and re-authorization cannot
                // be attempted.
                var authorizationKey = _authorizationHolder.GetAuthorizationKey();
                if (authorizationKey != null)
                {
                    try
                    {
                        // The new session from `AuthorizeByKey` is applied only to the request
                        // object. This method does not write it to the session holder itself.
                        var authorization = await _authorizationService.Value.AuthorizeByKey(authorizationKey.AuthorizationKey).ConfigureAwait(false);
                        if (request is BaseRequest baseRequest)
                        {
                            baseRequest.Session = authorization.Session;
                            Log.Info("Do request with updated session.");
                            // The retry happens once. A second expiry is caught below and reported
                            // as a double expiry.
                            return await taskFactory(request, addr).ConfigureAwait(false);
                        }
                    }
                    catch (SessionExpiredException)
                    {
                        // Covers expiry raised either by `AuthorizeByKey` or by the retried
                        // request, then rethrows the original exception type.
                        _analytics.TrackEvent("ServerError", "UnhandledServerError", "DOUBLE_E_SESSION_EXPIRED");
                        throw;
                    }
                    catch (AuthorizationKeyNotFoundException)
                    {
                        // The stored key is removed before rethrowing, so later calls go down the
                        // no-key branch.
                        _authorizationHolder.RemoveAuthorizationKey();
                        throw;
                    }
                }
                else
                {
                    // The cast requires the inner exception of the expiry to be a
                    // `ServerException` or null.
                    throw new AuthorizationKeyNotFoundException((ServerException)exception.InnerException);
                }
            }
            // Reached only when a key existed and re-authorization succeeded but the request is
            // not a `BaseRequest`, so the new session could not be attached. The original expiry
            // is then rethrown.
            _analytics.TrackEvent("ServerError", "UnhandledServerError", "E_SESSION_EXPIRED(AUTHORIZATION_KEY_NOT_EXIST)");
            throw exception;
        }



        /// <summary>
        /// Builds a chain in which each `Wrap` lambda receives the function built so far as `f`.
        /// `HandleSessionExpired` appears three times, separated by `DoIfThrow` layers that wait
        /// 1000 ms and then 3000 ms and call the inner chain again when a `SessionExpiredException`
        /// escapes it.
        /// </summary>
        public Task<TResponse> TripleSessionExpired<TRequest, TResponse>(Func<TRequest, ServiceAddress, Task<TResponse>> taskFactory,
            TRequest request, ServiceAddress addr)
        {
            return taskFactory
                .Wrap(HandleSessionExpired)
                .Wrap((f, r, a) => DoIfThrow<TRequest, TResponse, SessionExpiredException>(f, r, a, () => Task.Delay(1000)))
                .Wrap(HandleSessionExpired)
                .Wrap((f, r, a) => DoIfThrow<TRequest, TResponse, SessionExpiredException>(f, r, a, () => Task.Delay(3000)))
                .Wrap(HandleSessionExpired)
                .Do(request, addr);
        }

        /// <summary>
        /// Calls the factory once. If it throws `TException`, it awaits `func` and calls the
        /// factory exactly one more time, letting that second call's result or exception pass
        /// through. Exceptions of other types propagate from the first call without the delay.
        /// </summary>
        private async Task<TResponse> DoIfThrow<TRequest, TResponse, TException>(Func<TRequest, ServiceAddress, Task<TResponse>> taskFactory, TRequest request,
            ServiceAddress addr, Func<Task> func) where TException : Exception
        {
            TResponse resp = default;
            TException exception = null;
            try
            {
                resp = await taskFactory(request, addr).ConfigureAwait(false);
            }
            catch (TException ex)
            {
                exception = ex;
            }

            if (exception != null)
            {
                // In the session chain, `func` is a `Task.Delay`, so the second attempt starts
                // only after the pause.
                await func().ConfigureAwait(false);
                return await taskFactory(request, addr).ConfigureAwait(false);
            }

            return resp;
        }

        /// <summary>
        /// Measures how long a request took before failing with `NoInternetException`. It also
        /// records whether the connection provider reported a switch to `ConnectionType.Unknown`
        /// during that time.
        /// </summary>
        public async Task<TResponse> LogNoInternet<TRequest, TResponse>(Func<TRequest, ServiceAddress, Task<TResponse>> taskFactory, TRequest request, ServiceAddress addr)
        {
            var stopWatch = Stopwatch.StartNew();
            var connectionLost = false;

            // Latches: once a change to `Unknown` is seen, later changes back to a known type do
            // not clear the flag.
            Action<ConnectionType> handler = type =>
            {
                if (!connectionLost)
                {
                    connectionLost = type == ConnectionType.Unknown;
                }
            };

            try
            {
                // Subscribing inside the `try` ties the handler's lifetime to this single request,
                // and the `finally` always detaches it.
                _connectinoTypeProvider.ConnectionTypeChange += handler;
                return await taskFactory(request, addr).ConfigureAwait(false);
            }
            catch (NoInternetException e)
            {
                stopWatch.Stop();
                _analytics.TrackEvent(new NoInternetEvent(e, stopWatch.Elapsed, addr));
                // A `NoInternetException` without any observed connection loss is additionally
                // reported as a timeout. Example: the request fails after 30 s with no `Unknown`
                // notification, so both a no-internet event and a timeout event are tracked with
                // 30 s.
                if (!connectionLost)
                {
                    _analytics.TrackEvent(new RequestTimeoutEvent(e, stopWatch.Elapsed, addr));
                }
                throw;
            }
            finally
            {
                // Without the unsubscribe, every completed request would leave a closure attached
                // to the provider's event.
                _connectinoTypeProvider.ConnectionTypeChange -= handler;
            }
        }

        /// <summary>
        /// Reports any `ServerException` with the time from start to failure, then rethrows it
        /// unchanged. Successful calls are not reported here.
        /// </summary>
        public async Task<TResponse> LogServerError<TRequest, TResponse>(Func<TRequest, ServiceAddress, Task<TResponse>> taskFactory, TRequest request, ServiceAddress addr)
        {
            var stopWatch = Stopwatch.StartNew();

            try
            {
                return await taskFactory(request, addr).ConfigureAwait(false);
            }
            catch (ServerException e)
            {
                stopWatch.Stop();

                _analytics.TrackEvent(new ServerErrorEvent(e, stopWatch.Elapsed, addr));

                throw;
            }
        }

        public async Task<TResponse> LogRequestTime<TRequest, TResponse>(Func<TRequest, ServiceAddress, Task<TResponse>> taskFactory, TRequest request, ServiceAddress addr)
        {
            // The `using` scope covers the awaited call, so `TimeMeter` is disposed after the
            // response arrives or the call throws. Its callback passes the address and the
            // measured value to the server analytics processor.
            using (new TimeMeter(t => _sereverAnalyticsProcessor.ProcessRequest(addr, t)))
            {
                return await taskFactory(request, addr).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Normalizes connectivity failures into `NoInternetException` and leaves every other
        /// exception as it was.
        /// </summary>
        public async Task<TResponse> NoInternet<TResponse>(Func<Task<TResponse>> taskFactory)
        {
            try
            {
                return await taskFactory().ConfigureAwait(false);
            }
            catch (ServerException e)
            {
                // A `ServerException` counts as no internet only when the device currently reports
                // an unknown connection type and the error code is 0 or 404. Example: code 404 on
                // Wi-Fi is rethrown as a `ServerException`.
                if (_connectinoTypeProvider.ConnectionType == ConnectionType.Unknown && (e.Error.Code == 0 || e.Error.Code == 404))
                {
                    // An exception thrown inside this `catch` is not seen by the sibling `catch
                    // (Exception)` below, so it is not examined again.
                    throw new NoInternetException(e);
                }
                throw;
            }
            catch (Exception e)
            {
                // The checks run in order and the first match wins. The outer exception is
                // preferred over its inner one for web and cancellation errors, and the wrapped
                // exception is the matched one rather than necessarily `e`.
                Exception ex = null;
                if (e is System.Net.WebException) ex = e;
                else if (e.InnerException is System.Net.WebException) ex = e.InnerException;
                else if (e is TaskCanceledException || e is OperationCanceledException) ex = e;
                else if (e.InnerException is TaskCanceledException || e.InnerException is OperationCanceledException) ex = e.InnerException;
                else if (e is HttpRequestException) ex = e;
                if (ex != null)
                {
                    throw new NoInternetException(ex);
                }
                // A Facebook connectivity error is wrapped as a whole, including its own inner
                // exceptions.
                if (e is FacebookNoInternetException) throw new NoInternetException(e);
                throw;
            }
        }

        /// <summary>
        /// Makes up to two attempts when the failure is an `ObjectDisposedException` whose object
        /// name contains `"NetworkStream"`. Any other exception, including a disposed exception
        /// with a null or different name, is rethrown on the first attempt.
        /// </summary>
        public async Task<TResponse> RetryWhenNetworkStreamObjectDisposed<TResponse>(Func<RetryingParams, ServiceAddress, Task<TResponse>> taskFactory, RetryingParams retrying, ServiceAddress addr)
        {
            // The counter is decremented after each matching failure, so a value of 2 allows
            // exactly two calls before the last exception is thrown.
            var triesRemaining = 2;
            ObjectDisposedException exception;
            do
            {
                try
                {
                    return await taskFactory(retrying, addr).ConfigureAwait(false);
                }
                catch (ObjectDisposedException ex)
                {
                    if (ex.ObjectName == null || !ex.ObjectName.Contains("NetworkStream"))
                    {
                        throw;
                    }
                    triesRemaining--;
                    exception = ex;
                }
            } while (triesRemaining > 0);

            throw exception;
        }

        /// <summary>
        /// Retries while `NoInternetException` is thrown. After the last failure it shows the
        /// no-internet popup with that exception's message and then throws it.
        /// </summary>
        public async Task<TResponse> RetryWhenNoInternet<TResponse>(Func<RetryingParams, ServiceAddress, Task<TResponse>> taskFactory, RetryingParams retrying, ServiceAddress addr)
        {
            // The loop is do-while, so one attempt is made even when the budget is 0 or negative.
            // Example: with 3 remaining, the factory runs at most three times, and the popup
            // appears only after the third failure.
            var triesRemaining = retrying.NoIntenetRemaining;
            NoInternetException exception;
            do
            {
                try
                {
                    return await taskFactory(retrying, addr).ConfigureAwait(false);
                }
                catch (NoInternetException ex)
                {
                    triesRemaining--;
                    exception = ex;
                }
            } while (triesRemaining > 0);

            // The popup is awaited, so the caller sees the exception only after the popup task
            // completes.
            await _noInternetPopup.Show(exception.Message).ConfigureAwait(false);
            throw exception;
        }

        /// <summary>
        /// Same retry shape as `RetryWhenNoInternet`, but it counts `ServerException` and
        /// `ParseException` against one shared budget taken from `ServerErrorRemaining`. Example:
        /// with 2 remaining, a server error followed by a parse error exhausts it, and the parse
        /// error's message is shown.
        /// </summary>
        public async Task<TResponse> RetryWhenServerError<TResponse>(Func<RetryingParams, ServiceAddress, Task<TResponse>> taskFactory, RetryingParams retrying, ServiceAddress addr)
        {
            var triesRemaining = retrying.ServerErrorRemaining;
            Exception exception;
            do
            {
                try
                {
                    return await taskFactory(retrying, addr).ConfigureAwait(false);
                }
                catch (ServerException ex)
                {
                    triesRemaining--;
                    exception = ex;
                }
                catch (ParseException ex)
                {
                    triesRemaining--;
                    exception = ex;
                }
            } while (triesRemaining > 0);

            await _serverErrorPopup.Show(exception.Message).ConfigureAwait(false);
            throw exception;
        }

        /// <summary>
        /// Tags a failure as a server error or a no-internet error with the elapsed time, then
        /// rethrows it. Other exception types pass through unlogged.
        /// </summary>
        public async Task<TResponse> LogFailedRequest<TResponse>(Func<RetryingParams, ServiceAddress, Task<TResponse>> taskFactory, RetryingParams retrying, ServiceAddress addr)
        {
            var stopwatch = Stopwatch.StartNew();
            try
            {
                return await taskFactory(retrying, addr).ConfigureAwait(false);
            }
            catch (ServerException ex)
            {
                stopwatch.Stop();
                _analytics.TrackEvent(new FailedRequestEvent(ex, stopwatch.Elapsed, addr, Reason.ServerError));
                throw;
            }
            catch (NoInternetException ex)
            {
                stopwatch.Stop();
                _analytics.TrackEvent(new FailedRequestEvent(ex, stopwatch.Elapsed, addr, Reason.NoInternet));
                throw;
            }
        }

        /// <summary>
        /// The `ParseException` layer wraps the `ServerException` layer. Because the inner layer
        /// rethrows a `ServerException` after showing its popup, the outer layer does not catch it,
        /// and each failure produces at most one popup.
        /// </summary>
        public Task<TResponse> ShowToastWhenServerError<TResponse>(Func<Task<TResponse>> taskFactory)
        {
            return FuncEx.Make(() => ShowToastWhenError<TResponse, ServerException>(taskFactory, _serverErrorPopup))
                .Wrap(f => ShowToastWhenError<TResponse, ParseException>(f, _serverErrorPopup))
                .Do();
        }

        /// <summary>
        /// Same two layers as above, except that the popup is skipped for messages matching an
        /// entry in `except`. The exception is rethrown either way.
        /// </summary>
        public Task<TResponse> ShowToastWhenServerError<TResponse>(Func<Task<TResponse>> taskFactory, List<string> except)
        {
            return FuncEx.Make(() => ShowToastWhenError<TResponse, ServerException>(taskFactory, _serverErrorPopup, except))
                .Wrap(f => ShowToastWhenError<TResponse, ParseException>(f, _serverErrorPopup, except))
                .Do();
        }

        public Task<TResponse> ShowToastWhenNoInternet<TResponse>(Func<Task<TResponse>> taskFactory)
        {
            return ShowToastWhenError<TResponse, NoInternetException>(taskFactory, _noInternetPopup);
        }

        /// <summary>
        /// Shows the given popup with the message of a `TException` and then rethrows that same
        /// exception object. Other exceptions propagate without a popup.
        /// </summary>
        private async Task<TResponse> ShowToastWhenError<TResponse, TException>(Func<Task<TResponse>> taskFactory, IErrorPopup toast)
            where TException : Exception
        {
            TException exception;
            try
            {
                return await taskFactory().ConfigureAwait(false);
            }
            catch (TException ex)
            {
                exception = ex;
            }
            await toast.Show(exception.Message).ConfigureAwait(false);
            throw exception;
        }

        private async Task<TResponse> ShowToastWhenError<TResponse, TException>(Func<Task<TResponse>> taskFactory, IErrorPopup toast, List<string> except)
            where TException : Exception
        {
            TException exception;
            try
            {
                return await taskFactory().ConfigureAwait(false);
            }
            catch (TException ex)
            {
                exception = ex;
            }
            // Matching is by substring, so an entry like `"TIMEOUT"` suppresses the popup for any
            // message containing it. An empty list never suppresses.
            if (!except.Exists(e => exception.Message.Contains(e)))
            {
                await toast.Show(exception.Message).ConfigureAwait(false);
            }
            throw exception;
        }

        /// <summary>
        /// For a missing authorization key, a server error or a parse error, it triggers a game
        /// restart. It then throws `RestartInitiatedException` wrapping the cause. Any other
        /// exception propagates without a restart.
        /// </summary>
        public async Task<TResponse> RelaunchGameWhenError<TResponse>(Func<Task<TResponse>> taskFactory)
        {
            Exception exception;
            try
            {
                return await taskFactory().ConfigureAwait(false);
            }
            catch (AuthorizationKeyNotFoundException e)
            {
                exception = e;
            }
            catch (ServerException e)
            {
                exception = e;
            }
            catch (ParseException e)
            {
                exception = e;
            }
            // The restart is requested before the exception is thrown, so callers catching
            // `RestartInitiatedException` run after the restart has been initiated.
            _gameRelauncher.Restart();
            throw new RestartInitiatedException("Restart initiated", exception);
        }

        /// <summary>
        /// Clears the stored authorization key on a Facebook permission failure and converts the
        /// failure into `RestartNeededException`.
        /// </summary>
        public async Task RestartOnPermissionFailure(Func<Task> taskFactory)
        {
            try
            {
                await taskFactory().ConfigureAwait(false);
            }
            catch (FacebookNoPermissionException ex)
            {
                _authorizationHolder.RemoveAuthorizationKey();
                throw new RestartNeededException("Facebook permission error. Initiating restart.", ex);
            }
        }

        /// <summary>
        /// Splits social authorization failures into two groups. Facebook user-message and
        /// iOS-locked errors get a popup and end with `FacebookReloginCancelledException`. An
        /// authentication failure or an unauthorized call triggers a relogin, followed by one more
        /// call of the factory.
        /// </summary>
        public async Task<TResponse> SocialNotAuthorized<TResponse>(Func<Task<TResponse>> taskFactory)
        {
            FacebookUserMessageException fbMessage = null;
            FacebookIOSLockedInSettingsException iosLockedException = null;
            Exception exception = null;
            try
            {
                return await taskFactory().ConfigureAwait(false);
            }
            catch (SocialAuthenticationException ex)
            {
                exception = ex;
            }
            catch (FacebookIOSLockedInSettingsException ex)
            {
                iosLockedException = ex;
            }
            catch (FacebookUserMessageException ex)
            {
                fbMessage = ex;
            }
            catch (FacebookUnauthorizedCallException ex)
            {
                exception = ex;
            }

            // The popup cases are checked before any relogin is tried, so these errors never reach
            // `TryRelogin`.
            if (fbMessage != null)
            {
                await _fbErrorPopup.ShowFbMessage(fbMessage).ConfigureAwait(false);
                throw new FacebookReloginCancelledException(fbMessage);
            }
            if (iosLockedException != null)
            {
                await _fbErrorPopup.ShowIOSLocked(iosLockedException).ConfigureAwait(false);
                throw new FacebookReloginCancelledException(iosLockedException);
            }
            // After a successful relogin, the factory is called once more without a surrounding
            // `catch`, so a second failure reaches the caller as it is. When relogin yields no
            // token, the original exception is rethrown.
            if (await TryRelogin().ConfigureAwait(false)) return await taskFactory().ConfigureAwait(false);
            throw exception;
        }

        /// <summary>
        /// Returns true after a Facebook relogin that produced a non-empty access token and that
        /// token was linked to the current server session. It returns false when no token was
        /// obtained.
        /// </summary>
        private async Task<bool> TryRelogin()
        {
            try
            {
                var facebookSession = await ReloginFacebook().ConfigureAwait(false);
                // A null session and an empty token are treated alike and lead to `false`, not to
                // an exception.
                if (!string.IsNullOrEmpty(facebookSession?.AccessToken))
                {
                    FacebookUserMessageException fbMessage = null;
                    FacebookIOSLockedInSettingsException iosLockedException = null;
                    bool differentSocialId = false;
                    try
                    {
                        await UpdateSocialInfo(facebookSession).ConfigureAwait(false);
                    }
                    catch (DifferentSocialIdException)
                    {
                        differentSocialId = true;
                    }
                    catch (FacebookUserMessageException e)
                    {
                        fbMessage = e;
                    }
                    catch (FacebookIOSLockedInSettingsException e)
                    {
                        iosLockedException = e;
                    }
                    // Each of the three failure cases shows its popup and then throws
                    // `FacebookUserCancelledException`. That exception is caught just below, so
                    // the caller always receives `FacebookReloginCancelledException` instead.
                    if (differentSocialId)
                    {
                        await _differentSocialIdErrorPopup.Show("").ConfigureAwait(false);
                        throw new FacebookUserCancelledException("User tried to relogin with another id");
                    }
                    if (fbMessage != null)
                    {
                        await _fbErrorPopup.ShowFbMessage(fbMessage).ConfigureAwait(false);
                        throw new FacebookUserCancelledException("Facebook user message was shown");
                    }
                    if (iosLockedException != null)
                    {
                        await _fbErrorPopup.ShowIOSLocked(iosLockedException).ConfigureAwait(false);
                        throw new FacebookUserCancelledException("Facebook IOS locked");
                    }
                    return true;
                }
            }
            catch (FacebookUserCancelledException e)
            {
                // Cancellation from any source inside the `try`, including `ReloginFacebook`,
                // clears the stored authorization key before rethrowing as a relogin cancellation.
                _authorizationHolder.RemoveAuthorizationKey();
                throw new FacebookReloginCancelledException(e);
            }
            return false;
        }


        /// <summary>
        /// Sends the Facebook access token with the current server session token, under the social
        /// network name `"facebook"`. The returned string is not used by `TryRelogin`.
        /// </summary>
        private async Task<string> UpdateSocialInfo(IFacebookSession facebookSession)
        {
            var request = new UpdateSocialAuthorizationRequest
            {
                Session = _sessionHolder.SessionToken,
                SocialInfo = new SocialAuthorizationInfo
                {
                    SocialNetwork = "facebook",
                    SocialToken = facebookSession.AccessToken
                }
            };
            return await _authorizationService.Value.UpdateSocialAuthorization(request).ConfigureAwait(false);
        }


        /// <summary>
        /// Performs the Facebook relogin and returns the session the API reports afterwards. Every
        /// exception is logged and rethrown unchanged.
        /// </summary>
        private async Task<IFacebookSession> ReloginFacebook()
        {
            try
            {
                var facebookSession = _facebookApi.Value.GetFacebookSession();
                // Logs only whether a session exists, never the token itself.
                Log.Info("Facebook session before logout: " + (facebookSession == null ? "(null)" : "(present)"));

                // The session read before this call is used only for the log line. The result
                // comes from reading the session again after relogin.
                await _facebookApi.Value.Relogin().ConfigureAwait(false);

                facebookSession = _facebookApi.Value.GetFacebookSession();
                Log.Info("Facebook session after login: " + (facebookSession == null ? "(null)" : "(present)"));
                facebookSession = _facebookApi.Value.GetFacebookSession();
                return facebookSession;
            }
            catch (Exception e)
            {
                Log.Error("Exception during relogin", e);
                throw;
            }
        }

        /// <summary>
        /// Returns a response already held by the batch provider for this address when one exists.
        /// Only otherwise does it call the factory.
        /// </summary>
        public async Task<TResponse> TryGetBatchedResponse<TResponse>(Func<RetryingParams, ServiceAddress, Task<TResponse>> taskFactory, RetryingParams retrying, ServiceAddress addr)
            where TResponse : class
        {
            // The lookup and the fallback call run inside `Task.Run`, so the synchronous
            // `TryGetDtoResponse` call executes on a thread-pool thread.
            var result = await Task.Run(async () =>
            {
                var responseFound = false;
                // The `out` flag, not a null check on the result, decides whether the batched
                // value is used, so a found null response is returned as null.
                var responseFromBatch = _batchRequestsProvider.Value.TryGetDtoResponse<TResponse>(addr, out responseFound);

                if (responseFound)
                {
                    return responseFromBatch;
                }

                // Reached only when the batch had no entry for this address. `retrying` is passed
                // through unchanged.
                var response = await taskFactory(retrying, addr).ConfigureAwait(false);
                return response;
            }).ConfigureAwait(false);
            return result;
        }
    }
}

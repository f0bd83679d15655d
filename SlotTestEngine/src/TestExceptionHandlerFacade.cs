/*
 * Each method calls its task factory once with the arguments it received and returns that same
 * task, so a request's result or fault reaches the caller unchanged. Nothing is retried, delayed,
 * logged or wrapped. Extra parameters, such as the service type or the except list, change
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Network;
using Solrivex.Network.Api;

namespace SlotTestEngine
{
    /// <summary>
    /// The request policies of the simulator, a stand-in of the lobby's ExceptionHandlerFacade: the
    /// slot runs on its own, with no game server, session, batch or sign-in to recover and no lobby
    /// popups, so every policy runs its request once and its errors reach the caller.
    /// </summary>
    public class TestExceptionHandlerFacade : IExceptionHandlerFacade
    {
        public Task<TResponse> ServerError<TRequest, TResponse>(Func<TRequest, ServiceAddress, Task<TResponse>> taskFactory, TRequest request, ServiceAddress addr)
        {
            // The factory's task is returned without being awaited, so an exception the factory
            // throws synchronously escapes this call directly instead of arriving as a faulted
            // task.
            return taskFactory(request, addr);
        }

        public Task<TResponse> SesionExpired<TRequest, TResponse>(Func<TRequest, ServiceAddress, Task<TResponse>> taskFactory, TRequest request, ServiceAddress addr)
        {
            return taskFactory(request, addr);
        }

        /// <summary>
        /// The service type is not consulted, so every service's request runs the same way.
        /// </summary>
        public Task<TResponse> HandleSinglePlaying<TRequest, TResponse>(Func<TRequest, ServiceAddress, Task<TResponse>> taskFactory, TRequest request, ServiceAddress addr, Type service)
        {
            return taskFactory(request, addr);
        }

        public Task<TResponse> LogNoInternet<TRequest, TResponse>(Func<TRequest, ServiceAddress, Task<TResponse>> taskFactory, TRequest request, ServiceAddress addr)
        {
            return taskFactory(request, addr);
        }

        public Task<TResponse> LogServerError<TRequest, TResponse>(Func<TRequest, ServiceAddress, Task<TResponse>> taskFactory, TRequest request, ServiceAddress addr)
        {
            return taskFactory(request, addr);
        }

        public Task<TResponse> LogRequestTime<TRequest, TResponse>(Func<TRequest, ServiceAddress, Task<TResponse>> taskFactory, TRequest request, ServiceAddress addr)
        {
            return taskFactory(request, addr);
        }

        public Task<TResponse> SocialNotAuthorized<TResponse>(Func<Task<TResponse>> taskFactory)
        {
            return taskFactory();
        }

        public Task<TResponse> NoInternet<TResponse>(Func<Task<TResponse>> taskFactory)
        {
            return taskFactory();
        }

        /// <summary>
        /// The retrying parameters go to the factory exactly as given, and the factory is called
        /// only once whatever they allow.
        /// </summary>
        public Task<TResponse> RetryWhenNoInternet<TResponse>(Func<RetryingParams, ServiceAddress, Task<TResponse>> taskFactory, RetryingParams retrying, ServiceAddress addr)
        {
            return taskFactory(retrying, addr);
        }

        public Task<TResponse> RetryWhenServerError<TResponse>(Func<RetryingParams, ServiceAddress, Task<TResponse>> taskFactory, RetryingParams retrying, ServiceAddress addr)
        {
            return taskFactory(retrying, addr);
        }

        public Task<TResponse> LogFailedRequest<TResponse>(Func<RetryingParams, ServiceAddress, Task<TResponse>> taskFactory, RetryingParams retrying, ServiceAddress addr)
        {
            return taskFactory(retrying, addr);
        }

        public Task<TResponse> ShowToastWhenServerError<TResponse>(Func<Task<TResponse>> taskFactory)
        {
            return taskFactory();
        }

        /// <summary>
        /// The except list is ignored because no toast is shown for any error, listed or not.
        /// </summary>
        public Task<TResponse> ShowToastWhenServerError<TResponse>(Func<Task<TResponse>> taskFactory, List<string> except)
        {
            return taskFactory();
        }

        public Task<TResponse> ShowToastWhenNoInternet<TResponse>(Func<Task<TResponse>> taskFactory)
        {
            return taskFactory();
        }

        public Task<TResponse> RelaunchGameWhenError<TResponse>(Func<Task<TResponse>> taskFactory)
        {
            return taskFactory();
        }

        /// <summary>
        /// The response is whatever the factory produces; nothing is looked up in or added to a
        /// batch.
        /// </summary>
        public Task<TResponse> TryGetBatchedResponse<TResponse>(Func<RetryingParams, ServiceAddress, Task<TResponse>> taskFactory, RetryingParams retrying, ServiceAddress addr) where TResponse : class
        {
            return taskFactory(retrying, addr);
        }

        public Task RestartOnPermissionFailure(Func<Task> taskFactory)
        {
            // A permission failure surfaces to the caller as the task's fault, with no restart.
            return taskFactory();
        }

        /// <summary>
        /// A disposed stream reaches the caller like any other fault of the single call.
        /// </summary>
        public Task<TResponse> RetryWhenNetworkStreamObjectDisposed<TResponse>(Func<RetryingParams, ServiceAddress, Task<TResponse>> taskFactory, RetryingParams retrying, ServiceAddress addr)
        {
            return taskFactory(retrying, addr);
        }
    }
}

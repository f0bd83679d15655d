/*
 * Request-handling decorators, each taking a task factory and returning the task for its result.
 * Passing a factory instead of a started task lets an implementation run the work again, as
 * retrying needs. Three factory shapes occur: one taking the request and address, one taking
 * retrying params and address, and one with no arguments. AdvertisementApiService chains the
 * retrying-params shape through FuncEx wrappers, which is why those methods share one signature.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Network.Api;

namespace Solrivex.Network
{
    public interface IExceptionHandlerFacade
    {
        Task<TResponse> ServerError<TRequest, TResponse>(Func<TRequest, ServiceAddress, Task<TResponse>> taskFactory, TRequest request, ServiceAddress addr);

        Task<TResponse> SesionExpired<TRequest, TResponse>(Func<TRequest, ServiceAddress, Task<TResponse>> taskFactory, TRequest request, ServiceAddress addr);

        /// <summary>
        /// Unlike its neighbours, this method also takes the service Type.
        /// </summary>
        Task<TResponse> HandleSinglePlaying<TRequest, TResponse>(Func<TRequest, ServiceAddress, Task<TResponse>> taskFactory, TRequest request, ServiceAddress addr, Type service);

        Task<TResponse> LogNoInternet<TRequest, TResponse>(Func<TRequest, ServiceAddress, Task<TResponse>> taskFactory, TRequest request, ServiceAddress addr);

        Task<TResponse> LogServerError<TRequest, TResponse>(Func<TRequest, ServiceAddress, Task<TResponse>> taskFactory, TRequest request, ServiceAddress addr);

        Task<TResponse> LogRequestTime<TRequest, TResponse>(Func<TRequest, ServiceAddress, Task<TResponse>> taskFactory, TRequest request, ServiceAddress addr);

        Task<TResponse> SocialNotAuthorized<TResponse>(Func<Task<TResponse>> taskFactory);

        Task<TResponse> NoInternet<TResponse>(Func<Task<TResponse>> taskFactory);

        /// <summary>
        /// Methods whose factory is a Func&lt;RetryingParams, ServiceAddress,
        /// Task&lt;TResponse&gt;&gt; also take those two values, so they fit the FuncEx Wrap chain
        /// and can be stacked.
        /// </summary>
        Task<TResponse> RetryWhenNoInternet<TResponse>(Func<RetryingParams, ServiceAddress, Task<TResponse>> taskFactory, RetryingParams retrying, ServiceAddress addr);

        Task<TResponse> RetryWhenServerError<TResponse>(Func<RetryingParams, ServiceAddress, Task<TResponse>> taskFactory, RetryingParams retrying, ServiceAddress addr);

        Task<TResponse> LogFailedRequest<TResponse>(Func<RetryingParams, ServiceAddress, Task<TResponse>> taskFactory, RetryingParams retrying, ServiceAddress addr);

        Task<TResponse> ShowToastWhenServerError<TResponse>(Func<Task<TResponse>> taskFactory);
        Task<TResponse> ShowToastWhenServerError<TResponse>(Func<Task<TResponse>> taskFactory, List<string> except);
        Task<TResponse> ShowToastWhenNoInternet<TResponse>(Func<Task<TResponse>> taskFactory);

        Task<TResponse> RelaunchGameWhenError<TResponse>(Func<Task<TResponse>> taskFactory);

        /// <summary>
        /// Only this method constrains TResponse to a reference type.
        /// </summary>
        Task<TResponse> TryGetBatchedResponse<TResponse>(Func<RetryingParams, ServiceAddress, Task<TResponse>> taskFactory, RetryingParams retrying, ServiceAddress addr) where TResponse : class;

        Task RestartOnPermissionFailure(Func<Task> taskFactory);

        Task<TResponse> RetryWhenNetworkStreamObjectDisposed<TResponse>(Func<RetryingParams, ServiceAddress, Task<TResponse>> taskFactory, RetryingParams retrying, ServiceAddress addr);
    }
}

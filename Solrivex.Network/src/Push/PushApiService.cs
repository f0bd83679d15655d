/*
 * Client for registering and unregistering push notifications against
 * NetworkConfig.PushServiceUri, both sent as POST. It follows the same pattern as
 * PlinkoApiService. Each endpoint gets one ServiceAddress per instance, and each call is wrapped
 * in the same five ExceptionHandlerFacade handlers before it runs with that address's retry
 * parameters. Both calls use string as the response type rather than a DTO.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Push.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api.Push
{
    public class PushApiService : BaseApiService
    {
        /// <summary>
        /// Both endpoints use POST. ServiceName is protected, so subclasses can read it.
        /// </summary>
        private const string HttpMethod = "POST";
        protected const string ServiceName = "push";

        private readonly ServiceAddress _registerForPushNotifications = new ServiceAddress(BaseUri, ServiceName, "registerForPushNotifications", HttpMethod);
        private readonly ServiceAddress _unregisterForPushNotifications = new ServiceAddress(BaseUri, ServiceName, "unregisterForPushNotifications", HttpMethod);

        public PushApiService(
            IExceptionHandlerFacade exceptionHandlerFacade,
            IRequestNotifier requestNotifier,
            IRequestSettings requestSettings,
            IDevelopmentToolsSservice devToolService,
            ApiRequestService apiRequestService)
            : base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
        { }

        /// <summary>
        /// Only the two field initialisers read this, so the push URI is fixed when the service is
        /// constructed.
        /// </summary>
        private static string BaseUri => NetworkConfig.PushServiceUri;

        /// <summary>
        /// Register for push notifications
        /// </summary>
        public Task<string> RegisterForPushNotifications(RegisterForPushNotificationsRequest request)
        {
            var serviceAddress = _registerForPushNotifications;

            // The request is captured, so any repeated attempt by the wrappers resends the same
            // device token. The response type argument is string.
            var func = FuncEx.Make<string, RetryingParams, ServiceAddress>((p, a) => DoRequest<RegisterForPushNotificationsRequest, string>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest);

            return FuncEx.Apply(func, RetryingParams(serviceAddress), serviceAddress).Do();
        }

        /// <summary>
        /// Unregister for push notifications
        /// </summary>
        public Task<string> UnregisterForPushNotifications(BaseRequest request)
        {
            // Unregistering sends a plain BaseRequest with no device token. The rest of the chain
            // matches registration.
            var serviceAddress = _unregisterForPushNotifications;

            var func = FuncEx.Make<string, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, string>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest);

            return FuncEx.Apply(func, RetryingParams(serviceAddress), serviceAddress).Do();
        }
    }
}

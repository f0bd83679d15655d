/*
 * Sends Meta tracking events through the shared BaseApiService request pipeline. TrackEvent builds
 * a request function for the single trackEvent address and layers five ExceptionHandlerFacade
 * handlers onto it with Wrap. It binds the address and its retry parameters with Apply and starts
 * the call with Do. The server reply comes back as a string.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Meta.Dto;
using Solrivex.Shared.Utils;
using JetBrains.Annotations;

namespace Solrivex.Network.Api.Meta
{
    public class MetaApiService : BaseApiService
    {
        protected const string ServiceName = "meta";
        private const string HttpMethod = "POST";
        /// <summary>
        /// Read through NetworkConfig on each access; _trackEvent reads it only once, when an
        /// instance is constructed.
        /// </summary>
        [NotNull] private static string BaseUri => NetworkConfig.MetaServiceUri;

        public MetaApiService(IExceptionHandlerFacade exceptionHandlerFacade, IRequestNotifier requestNotifier,
            IRequestSettings requestSettings, IDevelopmentToolsSservice devToolService,
            ApiRequestService apiRequestService) : base(exceptionHandlerFacade, requestNotifier, requestSettings,
            devToolService, apiRequestService)
        {
        }
        
        public Task<string> TrackEvent([NotNull] MetaEventDataTrackingRequest request)
        {
            var address = _trackEvent;
            // The lambda takes the address as a parameter, so the same address given to Apply is
            // the one that reaches DoRequest.
            return FuncEx.Make((RetryingParams p, ServiceAddress a) =>
                        DoRequest<MetaEventDataTrackingRequest, string>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse<string>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }
        
        
        private readonly ServiceAddress _trackEvent =
            new ServiceAddress(BaseUri, ServiceName, "trackEvent", HttpMethod);

    }
}

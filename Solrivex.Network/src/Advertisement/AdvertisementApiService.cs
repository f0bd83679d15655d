/*
 * Sends advertisement attribution data to the server as a POST to the trackAdvertisementAttributes
 * method of the advertisement service. The target address is built once per instance from
 * NetworkConfig.AdvertisementServiceUri. Each call runs the shared DoRequest through a chain of
 * IExceptionHandlerFacade wrappers for batching, retries and logging, then returns the resulting
 * task.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Advertisement.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api.Advertisement
{
    public class AdvertisementApiService : BaseApiService
    {
        #region constants

        private const string HttpMethod = "POST";

        protected const string ServiceName = "advertisement";

        #endregion

        #region fields

        /// <summary>
        /// The field initializer reads BaseUri when each instance is built, so
        /// NetworkConfig.AdvertisementServiceUri must be set before construction, and later changes
        /// to it are not seen by that instance.
        /// </summary>
        private readonly ServiceAddress _trackAdvertisementAttributes = new ServiceAddress(BaseUri, ServiceName, "trackAdvertisementAttributes", HttpMethod);

        #endregion

        #region constructor

        public AdvertisementApiService(
            IExceptionHandlerFacade exceptionHandlerFacade, 
            IRequestNotifier requestNotifier, 
            IRequestSettings requestSettings, 
            IDevelopmentToolsSservice devToolService,
            ApiRequestService apiRequestService) : 
            base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
        {

        }

        private static string BaseUri => NetworkConfig.AdvertisementServiceUri;

        #endregion

        public Task<string> TrackAdvertisementAttributes(AdvertisementDataTrackingRequest request)
        {
            var addr = _trackAdvertisementAttributes;
            // The lambda ignores the retrying params and sends to the address it is handed, not
            // the captured one.
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<AdvertisementDataTrackingRequest, string>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(addr), addr).Do();
        }
    }
}

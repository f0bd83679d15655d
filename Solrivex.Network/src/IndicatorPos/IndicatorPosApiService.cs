/*
 * Fetches indicator position configurations from a remote service by POST, in the fixed-slot
 * format and in the list-based V2 format. Both public methods build the same call chain: a raw
 * request function, wrapped in stages from the exception handler facade for batched responses,
 * retries and failure logging, then run with retry parameters built from the endpoint address.
 * Each endpoint address is built once per service instance from the base URI, the service name and
 * a method name.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.IndicatorPos.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api.IndicatorPos
{
    public class IndicatorPosApiService : BaseApiService
    {
        private const string HttpMethod = "POST";
        protected const string ServiceName = "indicatorPos";

        /// <summary>
        /// Built by field initializers, so the base URI is read once when the instance is created,
        /// not on each call.
        /// </summary>
        private readonly ServiceAddress _getIndicatorPosConfig =
            new ServiceAddress(BaseUri, ServiceName, "getIndicatorPosConfig", HttpMethod);

        private readonly ServiceAddress _getIndicatorPosV2Config =
            new ServiceAddress(BaseUri, ServiceName, "getIndicatorPosV2Config", HttpMethod);

        public IndicatorPosApiService(IExceptionHandlerFacade exceptionHandlerFacade, IRequestNotifier requestNotifier,
            IRequestSettings requestSettings, IDevelopmentToolsSservice devToolService,
            ApiRequestService apiRequestService)
            : base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
        {
        }

        /// <summary>
        /// Static so the instance field initializers above may use it, since they cannot read
        /// instance members.
        /// </summary>
        private static string BaseUri => NetworkConfig.IndicatorPosServiceUri;

        public Task<MergedPositionsStateDTO> GetIndicatorPosConfig(BaseRequest request)
        {
            var address = _getIndicatorPosConfig;
            // The lambda does not use its RetryingParams argument and captures request, so each
            // attempt the chain makes sends the same request object to the address passed in.
            return FuncEx.Do(FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, MergedPositionsStateDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address));
        }

        public Task<MergedPositionsV2StateDTO> GetIndicatorPosV2Config(BaseRequest request)
        {
            var address = _getIndicatorPosV2Config;
            // Same chain as GetIndicatorPosConfig, with only the endpoint and the response type
            // changed, so a change to retry or logging stages applies to both.
            return FuncEx.Do(FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, MergedPositionsV2StateDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address));
        }
    }
}

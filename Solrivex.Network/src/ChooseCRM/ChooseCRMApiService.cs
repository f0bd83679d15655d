/*
 * Calls the chooseCRM service through two endpoints that both return a ChooseCRMStateDTO: Decide
 * sends a chosen option, while GetState sends only a base request. Each method follows the same
 * pattern as the campaign service. It picks a prebuilt address, wraps an inherited DoRequest call
 * in the same five ExceptionHandlerFacade handlers, applies RetryingParams built from that
 * address, and runs the result. The addresses are fixed at construction from
 * NetworkConfig.ChooseCRMServiceUri.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.ChooseCRM.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api.ChooseCRM
{
    public class ChooseCRMApiService : BaseApiService
    {
        private const string HttpMethod = "POST";
        protected const string ServiceName = "chooseCRM";
        /// <summary>
        /// Both addresses use POST and are built once per instance, so the config URI has to be set
        /// before the service is constructed.
        /// </summary>
        private readonly ServiceAddress _decide = new ServiceAddress(BaseUri, ServiceName, "decide", HttpMethod);
        private readonly ServiceAddress _getState = new ServiceAddress(BaseUri, ServiceName, "getState", HttpMethod);
        private static string BaseUri => NetworkConfig.ChooseCRMServiceUri;

        public ChooseCRMApiService(IExceptionHandlerFacade exceptionHandlerFacade, IRequestNotifier requestNotifier, IRequestSettings requestSettings, IDevelopmentToolsSservice devToolService, ApiRequestService apiRequestService) : base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
        {
        }

        public Task<ChooseCRMStateDTO> Decide(DecideRequest request)
        {
            var address = _decide;
            // The lambda ignores the RetryingParams argument and sends the captured DecideRequest,
            // whose Choice field holds the selection, to the address that Apply passes in.
            return FuncEx.Make<ChooseCRMStateDTO, RetryingParams, ServiceAddress>(
                    (p, a) => DoRequest<DecideRequest, ChooseCRMStateDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        public Task<ChooseCRMStateDTO> GetState(BaseRequest request)
        {
            var address = _getState;
            // Returns the same state type as Decide, so callers read the state the same way
            // whether or not they sent a choice.
            return FuncEx.Make<ChooseCRMStateDTO, RetryingParams, ServiceAddress>(
                    (p, a) => DoRequest<BaseRequest, ChooseCRMStateDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }
    }
}

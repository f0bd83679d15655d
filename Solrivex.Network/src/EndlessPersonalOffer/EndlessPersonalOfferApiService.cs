/*
 * Client for the endless personal offer endpoints, with one task-returning method for reward
 * collection and one for the current-state lookup. Each endpoint's ServiceAddress is built once as
 * a readonly field from the same base URI, service name and POST method. Both methods wrap a raw
 * DoRequest in the same chain of ExceptionHandlerFacade handlers and run it through FuncEx with
 * retry parameters derived from the address. The two differ only in request and response types and
 * in the address used.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.EndlessPersonalOffer.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api.EndlessPersonalOffer
{
    public class EndlessPersonalOfferApiService : BaseApiService
    {
        /// <summary>
        /// Shared by both addresses, so both endpoints here are called with POST.
        /// </summary>
        private const string HttpMethod = "POST";
        protected const string ServiceName = "endlessPersonalOffer";

        /// <summary>
        /// BaseUri is read once when this field is initialized, so the address keeps the URI
        /// current at construction.
        /// </summary>
        private readonly ServiceAddress _collectReward = new ServiceAddress(BaseUri, ServiceName, "collectReward", HttpMethod);
        private readonly ServiceAddress _getCurrentState = new ServiceAddress(BaseUri, ServiceName, "getCurrentState", HttpMethod);

        public EndlessPersonalOfferApiService(
            IExceptionHandlerFacade exceptionHandlerFacade,
            IRequestNotifier requestNotifier,
            IRequestSettings requestSettings,
            IDevelopmentToolsSservice devToolService,
            ApiRequestService apiRequestService)
            : base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
        {
        }

        private static string BaseUri => NetworkConfig.EndlessPersonalOfferServiceUri;

        /// <summary>
        /// Posts the request to collectReward and deserializes the reply as
        /// EndlessPersonalOfferCollectedRewardDto.
        /// </summary>
        public Task<EndlessPersonalOfferCollectedRewardDto> CollectReward(EndlessPersonalOfferCollectRequest request)
        {
            ServiceAddress address = _collectReward;
            return FuncEx.Do<EndlessPersonalOfferCollectedRewardDto>(
                FuncEx.Apply<EndlessPersonalOfferCollectedRewardDto, RetryingParams, ServiceAddress>(
                    FuncEx.Wrap<EndlessPersonalOfferCollectedRewardDto, RetryingParams, ServiceAddress>(
                        FuncEx.Wrap<EndlessPersonalOfferCollectedRewardDto, RetryingParams, ServiceAddress>(
                            FuncEx.Wrap<EndlessPersonalOfferCollectedRewardDto, RetryingParams, ServiceAddress>(
                                FuncEx.Wrap<EndlessPersonalOfferCollectedRewardDto, RetryingParams, ServiceAddress>(
                                    FuncEx.Wrap<EndlessPersonalOfferCollectedRewardDto, RetryingParams, ServiceAddress>(
                                        FuncEx.Make<EndlessPersonalOfferCollectedRewardDto, RetryingParams, ServiceAddress>(
                                            (p, a) => DoRequest<EndlessPersonalOfferCollectRequest, EndlessPersonalOfferCollectedRewardDto>(a, request)),
                                        ExceptionHandlerFacade.TryGetBatchedResponse),
                                    ExceptionHandlerFacade.RetryWhenNoInternet),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed),
                            ExceptionHandlerFacade.RetryWhenServerError),
                        ExceptionHandlerFacade.LogFailedRequest),
                    RetryingParams(address),
                    address));
        }

        /// <summary>
        /// Same pipeline as CollectReward but posts a plain BaseRequest to getCurrentState; nothing
        /// shares the two chains, so a change to one must be repeated in the other.
        /// </summary>
        public Task<EndlessPersonalOfferDto> GetCurrentState(BaseRequest request)
        {
            ServiceAddress address = _getCurrentState;
            return FuncEx.Do<EndlessPersonalOfferDto>(
                FuncEx.Apply<EndlessPersonalOfferDto, RetryingParams, ServiceAddress>(
                    FuncEx.Wrap<EndlessPersonalOfferDto, RetryingParams, ServiceAddress>(
                        FuncEx.Wrap<EndlessPersonalOfferDto, RetryingParams, ServiceAddress>(
                            FuncEx.Wrap<EndlessPersonalOfferDto, RetryingParams, ServiceAddress>(
                                FuncEx.Wrap<EndlessPersonalOfferDto, RetryingParams, ServiceAddress>(
                                    FuncEx.Wrap<EndlessPersonalOfferDto, RetryingParams, ServiceAddress>(
                                        FuncEx.Make<EndlessPersonalOfferDto, RetryingParams, ServiceAddress>(
                                            (p, a) => DoRequest<BaseRequest, EndlessPersonalOfferDto>(a, request)),
                                        ExceptionHandlerFacade.TryGetBatchedResponse),
                                    ExceptionHandlerFacade.RetryWhenNoInternet),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed),
                            ExceptionHandlerFacade.RetryWhenServerError),
                        ExceptionHandlerFacade.LogFailedRequest),
                    RetryingParams(address),
                    address));
        }
    }
}

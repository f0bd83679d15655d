/*
 * Sends POST requests to two spin royal endpoints and returns their replies as typed objects. Each
 * public method builds a call chain: FuncEx.Make wraps the raw DoRequest call, five nested Wrap
 * calls each add one ExceptionHandlerFacade handler, Apply supplies the retry parameters and the
 * address, and Do turns the result into a Task. In the nesting, TryGetBatchedResponse sits
 * innermost next to the request, then RetryWhenNoInternet, RetryWhenNetworkStreamObjectDisposed
 * and RetryWhenServerError, with LogFailedRequest outermost. Both methods use the same chain, and
 * only the address and the result type differ.
 */
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Spinroyal.Dto;
using Solrivex.Shared.Utils;
using System.Threading.Tasks;

namespace Solrivex.Network.Api.Spinroyal
{
    public class SpinroyalApiService : BaseApiService
    {
        private const string HttpMethod = "POST";
        /// <summary>
        /// Joined with BaseUri and an action name to form each endpoint address.
        /// </summary>
        protected const string ServiceName = "spinroyal";

        /// <summary>
        /// Instance field initializers run at construction, so BaseUri is read once per instance; a
        /// later change to NetworkConfig.SpinroyalServiceUri does not affect addresses already
        /// built.
        /// </summary>
        private readonly ServiceAddress _collectReward = new ServiceAddress(BaseUri, ServiceName, "collectReward", HttpMethod);
        private readonly ServiceAddress _getCurrentState = new ServiceAddress(BaseUri, ServiceName, "getCurrentState", HttpMethod);

        public SpinroyalApiService(
            IExceptionHandlerFacade exceptionHandlerFacade,
            IRequestNotifier requestNotifier,
            IRequestSettings requestSettings,
            IDevelopmentToolsSservice devToolService,
            ApiRequestService apiRequestService
        ) : base(
            exceptionHandlerFacade,
            requestNotifier,
            requestSettings,
            devToolService,
            apiRequestService
        ) { }

        /// <summary>
        /// Static, because the field initializers cannot reach instance members, and it reads
        /// NetworkConfig each time it is accessed.
        /// </summary>
        private static string BaseUri => NetworkConfig.SpinroyalServiceUri;

        /// <summary>
        /// The request is captured by the lambda and sent unchanged to the collectReward address,
        /// and its reply deserializes into SpinRoyalCollectedRewardDto.
        /// </summary>
        public Task<SpinRoyalCollectedRewardDto> CollectReward(BaseRequest request)
        {
            // The same address goes both to RetryingParams and to Apply, which hands it to the
            // lambda as its second argument a.
            ServiceAddress address = _collectReward;
            return FuncEx.Do<SpinRoyalCollectedRewardDto>(
                FuncEx.Apply<SpinRoyalCollectedRewardDto, RetryingParams, ServiceAddress>(
                    FuncEx.Wrap<SpinRoyalCollectedRewardDto, RetryingParams, ServiceAddress>(
                        FuncEx.Wrap<SpinRoyalCollectedRewardDto, RetryingParams, ServiceAddress>(
                            FuncEx.Wrap<SpinRoyalCollectedRewardDto, RetryingParams, ServiceAddress>(
                                FuncEx.Wrap<SpinRoyalCollectedRewardDto, RetryingParams, ServiceAddress>(
                                    FuncEx.Wrap<SpinRoyalCollectedRewardDto, RetryingParams, ServiceAddress>(
                                        FuncEx.Make<SpinRoyalCollectedRewardDto, RetryingParams, ServiceAddress>(
                                            (p, a) => DoRequest<BaseRequest, SpinRoyalCollectedRewardDto>(a, request)),
                                        ExceptionHandlerFacade.TryGetBatchedResponse<SpinRoyalCollectedRewardDto>),
                                    ExceptionHandlerFacade.RetryWhenNoInternet<SpinRoyalCollectedRewardDto>),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<SpinRoyalCollectedRewardDto>),
                            ExceptionHandlerFacade.RetryWhenServerError<SpinRoyalCollectedRewardDto>),
                        ExceptionHandlerFacade.LogFailedRequest<SpinRoyalCollectedRewardDto>),
                    RetryingParams(address),
                    address));
        }

        /// <summary>
        /// Built exactly like CollectReward except for the getCurrentState address and the
        /// SpinRoyalDto result, so a change to the handler order in one method leaves the two
        /// chains different unless both are edited.
        /// </summary>
        public Task<SpinRoyalDto> GetCurrentState(BaseRequest request)
        {
            ServiceAddress address = _getCurrentState;
            return FuncEx.Do<SpinRoyalDto>(
                FuncEx.Apply<SpinRoyalDto, RetryingParams, ServiceAddress>(
                    FuncEx.Wrap<SpinRoyalDto, RetryingParams, ServiceAddress>(
                        FuncEx.Wrap<SpinRoyalDto, RetryingParams, ServiceAddress>(
                            FuncEx.Wrap<SpinRoyalDto, RetryingParams, ServiceAddress>(
                                FuncEx.Wrap<SpinRoyalDto, RetryingParams, ServiceAddress>(
                                    FuncEx.Wrap<SpinRoyalDto, RetryingParams, ServiceAddress>(
                                        FuncEx.Make<SpinRoyalDto, RetryingParams, ServiceAddress>(
                                            (p, a) => DoRequest<BaseRequest, SpinRoyalDto>(a, request)),
                                        ExceptionHandlerFacade.TryGetBatchedResponse<SpinRoyalDto>),
                                    ExceptionHandlerFacade.RetryWhenNoInternet<SpinRoyalDto>),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<SpinRoyalDto>),
                            ExceptionHandlerFacade.RetryWhenServerError<SpinRoyalDto>),
                        ExceptionHandlerFacade.LogFailedRequest<SpinRoyalDto>),
                    RetryingParams(address),
                    address));
        }
    }
}

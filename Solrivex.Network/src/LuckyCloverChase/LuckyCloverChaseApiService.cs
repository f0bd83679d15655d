/*
 * Exposes six remote operations of one service as awaitable methods, each sending a request to a
 * fixed address and returning a typed response. Each address combines the base URI, the service
 * name, an operation name and the POST verb, and is built once per instance. Every public method
 * follows the same path: it picks its address, wraps a request-sending delegate in the same chain
 * of exception-handler layers, binds the retry parameters and the address, and runs the result.
 * This class adds no mutable state of its own.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.LuckyCloverChase.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api.LuckyCloverChase
{
    public class LuckyCloverChaseApiService : BaseApiService
    {
        /// <summary>
        /// Shared by all six addresses, so changing it changes the verb for every call of this
        /// service.
        /// </summary>
        private const string HttpMethod = "POST";
        /// <summary>
        /// Protected so that derived classes can build more addresses under the same service name.
        /// Being const, its value is compiled into any code that uses it.
        /// </summary>
        protected const string ServiceName = "luckyCloverChase";
        /// <summary>
        /// Field initializers run each time an instance is built, so the addresses hold whatever
        /// NetworkConfig returns at that moment. A later change to the configured URI does not
        /// reach an existing instance.
        /// </summary>
        private readonly ServiceAddress _collectChallengeRoundReward = new ServiceAddress(BaseUri, ServiceName, "collectChallengeRoundReward", HttpMethod);
        private readonly ServiceAddress _getChallengeCampaignConfig = new ServiceAddress(BaseUri, ServiceName, "getChallengeCampaignConfig", HttpMethod);
        private readonly ServiceAddress _getChallengeCampaignConfigAndState = new ServiceAddress(BaseUri, ServiceName, "getChallengeCampaignConfigAndState", HttpMethod);
        private readonly ServiceAddress _getChallengeCampaignState = new ServiceAddress(BaseUri, ServiceName, "getChallengeCampaignState", HttpMethod);
        private readonly ServiceAddress _startCampaignsChallenge = new ServiceAddress(BaseUri, ServiceName, "startCampaignsChallenge", HttpMethod);
        private readonly ServiceAddress _startChallengeNextRound = new ServiceAddress(BaseUri, ServiceName, "startChallengeNextRound", HttpMethod);

        public LuckyCloverChaseApiService(IExceptionHandlerFacade exceptionHandlerFacade, IRequestNotifier requestNotifier, IRequestSettings requestSettings, IDevelopmentToolsSservice devToolService, ApiRequestService apiRequestService)
            : base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService) { }

        /// <summary>
        /// Static and read again on each access, unlike the address fields, which read it only once
        /// at construction.
        /// </summary>
        private static string BaseUri => NetworkConfig.LuckyCloverChaseServiceUri;

        /// <summary>
        /// The lambda ignores its RetryingParams argument and sends to the address it is given.
        /// Every invocation reuses the same captured request object. The handler layers are added
        /// in the listed order, with LogFailedRequest last, and RetryingParams is computed from the
        /// same address that the delegate receives.
        /// </summary>
        public Task<LuckyCloverChaseRoundRewardResponse> CollectChallengeRoundReward(BaseRequest request)
        {
            var serviceAddress = _collectChallengeRoundReward;
            return FuncEx.Make<LuckyCloverChaseRoundRewardResponse, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, LuckyCloverChaseRoundRewardResponse>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(serviceAddress), serviceAddress)
                .Do();
        }

        /// <summary>
        /// Uses the same pipeline as CollectChallengeRoundReward; only the address and the response
        /// type differ. A change to the handler chain has to be repeated in every method to keep
        /// them consistent.
        /// </summary>
        public Task<LuckyCloverChaseConfigResponse> GetChallengeCampaignConfig(BaseRequest request)
        {
            var serviceAddress = _getChallengeCampaignConfig;
            return FuncEx.Make<LuckyCloverChaseConfigResponse, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, LuckyCloverChaseConfigResponse>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(serviceAddress), serviceAddress)
                .Do();
        }

        /// <summary>
        /// Same chain again, here returning config and state together in one response type.
        /// </summary>
        public Task<LuckyCloverChaseConfigAndStateResponse> GetChallengeCampaignConfigAndState(BaseRequest request)
        {
            var serviceAddress = _getChallengeCampaignConfigAndState;
            return FuncEx.Make<LuckyCloverChaseConfigAndStateResponse, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, LuckyCloverChaseConfigAndStateResponse>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(serviceAddress), serviceAddress)
                .Do();
        }

        /// <summary>
        /// Same chain, returning the state response type that the two start methods also return.
        /// </summary>
        public Task<LuckyCloverChaseStateResponse> GetChallengeCampaignState(BaseRequest request)
        {
            var serviceAddress = _getChallengeCampaignState;
            return FuncEx.Make<LuckyCloverChaseStateResponse, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, LuckyCloverChaseStateResponse>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(serviceAddress), serviceAddress)
                .Do();
        }

        /// <summary>
        /// The only method whose request type is not BaseRequest. The first type argument to
        /// DoRequest has to match this parameter type, or the lambda will not compile.
        /// </summary>
        public Task<LuckyCloverChaseStateResponse> StartCampaignsChallenge(ChiliChaseStartChallengeRequest request)
        {
            var serviceAddress = _startCampaignsChallenge;
            return FuncEx.Make<LuckyCloverChaseStateResponse, RetryingParams, ServiceAddress>((p, a) => DoRequest<ChiliChaseStartChallengeRequest, LuckyCloverChaseStateResponse>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(serviceAddress), serviceAddress)
                .Do();
        }

        /// <summary>
        /// Same chain as the other methods, with the state response type shared by
        /// GetChallengeCampaignState and StartCampaignsChallenge.
        /// </summary>
        public Task<LuckyCloverChaseStateResponse> StartChallengeNextRound(BaseRequest request)
        {
            var serviceAddress = _startChallengeNextRound;
            return FuncEx.Make<LuckyCloverChaseStateResponse, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, LuckyCloverChaseStateResponse>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(serviceAddress), serviceAddress)
                .Do();
        }
    }
}

/*
 * Client for four POST operations of the scratch cards service: current state, scratch a card,
 * collect a round reward and start the next cycle. Each public method builds the same pipeline. A
 * request delegate is wrapped by the facade's batching, retry and logging handlers, then bound to
 * that operation's address and retry parameters, and run as a task.
 */
namespace Solrivex.Network.Api.ScratchCards
{
    using Common;
    using Common.Dto;
    using Solrivex.Shared.Utils;
    using ScratchCards.Dto;
    using System.Threading.Tasks;

    public class ScratchCardsApiService : BaseApiService
    {

        private const string HttpMethod = "POST";
        protected const string ServiceName = "scratchCards";

        /// <summary>
        /// This is read on every access, but only the field initializers below use it. Each
        /// instance therefore fixes the URI when it is constructed, and later changes to
        /// NetworkConfig do not reach an existing instance.
        /// </summary>
        private static string BaseUri => NetworkConfig.ScratchCardsServiceUri;


        /// <summary>
        /// There is one address per operation; the addresses differ only in the operation name.
        /// Each method passes its own address both to RetryingParams and to the request delegate.
        /// </summary>
        private readonly ServiceAddress _collectRoundReward = new ServiceAddress(BaseUri, ServiceName, "collectRoundReward", HttpMethod);
        private readonly ServiceAddress _getCurrentState = new ServiceAddress(BaseUri, ServiceName, "getCurrentState", HttpMethod);
        private readonly ServiceAddress _scratchCard = new ServiceAddress(BaseUri, ServiceName, "scratchCard", HttpMethod);
        private readonly ServiceAddress _startNextCycle = new ServiceAddress(BaseUri, ServiceName, "startNextCycle", HttpMethod);

        /// <summary>
        /// Passes every dependency to the base constructor and adds no logic of its own.
        /// </summary>
        public ScratchCardsApiService(IExceptionHandlerFacade exceptionHandlerFacade, IRequestNotifier requestNotifier,
            IRequestSettings requestSettings, IDevelopmentToolsSservice devToolService, ApiRequestService apiRequestService) :
            base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
        {
        }

        /// <summary>
        /// Posts the base request to collectRoundReward. The lambda ignores its retry-parameter
        /// argument and uses only the address. The same five handlers wrap it in the same order in
        /// all four methods, so reordering them here alone would make this operation diverge.
        /// </summary>
        public Task<ScratchCardsRewardDTO> CollectRoundReward(BaseRequest request) =>
            FuncEx.Make<ScratchCardsRewardDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, ScratchCardsRewardDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_collectRoundReward), _collectRoundReward)
                .Do();

        /// <summary>
        /// Posts to getCurrentState and returns the state itself rather than a reward wrapper. Only
        /// the address and the result type differ from CollectRoundReward.
        /// </summary>
        public Task<ScratchCardsStateDTO> GetCurrentState(BaseRequest request) =>
            FuncEx.Make<ScratchCardsStateDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, ScratchCardsStateDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_getCurrentState), _getCurrentState)
                .Do();

        /// <summary>
        /// This is the only method taking ScratchCardRequest, so the card type is sent with the
        /// base fields. Its reward response also carries the updated state and user.
        /// </summary>
        public Task<ScratchCardsRewardDTO> ScratchCard(ScratchCardRequest request) =>
            FuncEx.Make<ScratchCardsRewardDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<ScratchCardRequest, ScratchCardsRewardDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_scratchCard), _scratchCard)
                .Do();

        /// <summary>
        /// Returns ScratchCardsStateDTO like GetCurrentState. The lambda captures the request, so
        /// any retry by the handlers resends that same instance.
        /// </summary>
        public Task<ScratchCardsStateDTO> StartNextCycle(BaseRequest request) =>
            FuncEx.Make<ScratchCardsStateDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, ScratchCardsStateDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_startNextCycle), _startNextCycle)
                .Do();
    }
}

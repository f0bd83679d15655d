/*
 * Client for the "words" service. It has seven public methods, and each one sends a request to its
 * own endpoint and returns a task for the typed response. Each endpoint address is built per
 * instance from the same base URI, the service name and an operation name, and all of them use
 * POST. Every method puts the same pipeline around DoRequest. The pipeline adds batched-response
 * lookup, retries when there is no internet, when a network stream has been disposed or when the
 * server returns an error, and logging of failed requests. The method then binds the retry
 * settings for its address and runs the pipeline.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Words.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api.Words
{
    public class WordsApiService : BaseApiService
    {
        /// <summary>
        /// All seven addresses below share this, so every call here goes out as POST, including
        /// GetCurrentState, which only reads state.
        /// </summary>
        private const string HttpMethod = "POST";
        /// <summary>
        /// Because this is protected, derived classes can build further addresses under the same
        /// service segment.
        /// </summary>
        protected const string ServiceName = "words";

        /// <summary>
        /// Field initializers run at each construction, so BaseUri is read then and that value is
        /// what each ServiceAddress receives. The fourth argument is the operation name for the
        /// endpoint.
        /// </summary>
        private readonly ServiceAddress _collectDailyBag = new ServiceAddress(BaseUri, ServiceName, "collectDailyBag", HttpMethod);
        private readonly ServiceAddress _collectDuplicatePrize = new ServiceAddress(BaseUri, ServiceName, "collectDuplicatePrize", HttpMethod);
        private readonly ServiceAddress _getCurrentState = new ServiceAddress(BaseUri, ServiceName, "getCurrentState", HttpMethod);
        private readonly ServiceAddress _openBag = new ServiceAddress(BaseUri, ServiceName, "openBag", HttpMethod);
        private readonly ServiceAddress _rewardBoard = new ServiceAddress(BaseUri, ServiceName, "rewardBoard", HttpMethod);
        private readonly ServiceAddress _rewardHeadline = new ServiceAddress(BaseUri, ServiceName, "rewardHeadline", HttpMethod);
        private readonly ServiceAddress _rewardWord = new ServiceAddress(BaseUri, ServiceName, "rewardWord", HttpMethod);

        /// <summary>
        /// This class keeps no state beyond the address fields. Every dependency goes to
        /// BaseApiService, and the ExceptionHandlerFacade used by the methods is inherited from it.
        /// </summary>
        public WordsApiService(
            IExceptionHandlerFacade exceptionHandlerFacade,
            IRequestNotifier requestNotifier,
            IRequestSettings requestSettings,
            IDevelopmentToolsSservice devToolService,
            ApiRequestService apiRequestService)
            : base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
        {
        }

        /// <summary>
        /// This is static and expression-bodied, so it re-reads NetworkConfig.WordsServiceUri on
        /// each access rather than caching it.
        /// </summary>
        static string BaseUri => NetworkConfig.WordsServiceUri;

        public Task<WordsDailyBagRewardDTO> CollectDailyBag(BaseRequest request)
        {
            // The local lets one address feed both RetryingParams(address) and the second Apply
            // argument, which reaches the lambda as a.
            var address = _collectDailyBag;
            // The lambda ignores p and uses only a and the captured request. Wrap applies the
            // handlers in the order listed, Apply binds the retry settings and the address, and Do
            // starts the call and yields the task.
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, WordsDailyBagRewardDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// This is the same pipeline as CollectDailyBag with a different endpoint and response
        /// type. Any change to the handler chain must be repeated in all seven methods.
        /// </summary>
        public Task<WordsDuplicatePrizeRewardDTO> CollectDuplicatePrize(BaseRequest request)
        {
            var address = _collectDuplicatePrize;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, WordsDuplicatePrizeRewardDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        public Task<WordsStateDTO> GetCurrentState(BaseRequest request)
        {
            var address = _getCurrentState;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, WordsStateDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// Unlike the BaseRequest calls, this sends an OpenBagRequest and gets back bag info
        /// together with state.
        /// </summary>
        public Task<OpenBagInfoWithStateDTO> OpenBag(OpenBagRequest request)
        {
            var address = _openBag;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<OpenBagRequest, OpenBagInfoWithStateDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// This sends a RewardBoardRequest. Its WordsRewardDTO result type is shared with
        /// RewardHeadline and RewardWord.
        /// </summary>
        public Task<WordsRewardDTO> RewardBoard(RewardBoardRequest request)
        {
            var address = _rewardBoard;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<RewardBoardRequest, WordsRewardDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// This takes a plain BaseRequest, unlike the other two reward calls, which send their own
        /// request types.
        /// </summary>
        public Task<WordsRewardDTO> RewardHeadline(BaseRequest request)
        {
            var address = _rewardHeadline;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, WordsRewardDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// This sends a RewardWordRequest to rewardWord through the same retrying and logging chain
        /// as the other methods.
        /// </summary>
        public Task<WordsRewardDTO> RewardWord(RewardWordRequest request)
        {
            var address = _rewardWord;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<RewardWordRequest, WordsRewardDTO>(a, request))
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

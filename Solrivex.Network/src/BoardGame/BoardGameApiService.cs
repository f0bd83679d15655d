/*
 * Wraps five board-game server actions as POST requests, each returning a task for a typed DTO.
 * Every action has a readonly ServiceAddress built from the board-game base URI, the service name,
 * an action name and the POST method. Each public method captures the caller's request and builds
 * a call to DoRequest with FuncEx.Make. It then layers the same five ExceptionHandlerFacade
 * handlers over that call, binds the retry parameters and address with Apply, and starts it with
 * Do. The methods share only these addresses and the base-class state, and nothing here requires
 * calls in a set order.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.BoardGame.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api.BoardGame
{
    public class BoardGameApiService : BaseApiService
    {
        /// <summary>
        /// Shared by all five addresses, so every action goes out as POST.
        /// </summary>
        private const string HttpMethod = "POST";
        /// <summary>
        /// Protected, so a subclass can build further addresses under the same service name.
        /// </summary>
        protected const string ServiceName = "boardGame";

        /// <summary>
        /// Field initializers run once per instance, so the URI from NetworkConfig is read when the
        /// service is constructed; a later change to that setting does not reach an instance that
        /// already exists.
        /// </summary>
        private readonly ServiceAddress _collectRoundReward = new ServiceAddress(BaseUri, ServiceName, "collectRoundReward", HttpMethod);
        private readonly ServiceAddress _getCurrentState = new ServiceAddress(BaseUri, ServiceName, "getCurrentState", HttpMethod);
        private readonly ServiceAddress _restartCampaign = new ServiceAddress(BaseUri, ServiceName, "restartCampaign", HttpMethod);
        private readonly ServiceAddress _spin = new ServiceAddress(BaseUri, ServiceName, "spin", HttpMethod);
        private readonly ServiceAddress _startNewRound = new ServiceAddress(BaseUri, ServiceName, "startNewRound", HttpMethod);

        public BoardGameApiService(IExceptionHandlerFacade exceptionHandlerFacade, IRequestNotifier requestNotifier, IRequestSettings requestSettings, IDevelopmentToolsSservice devToolService, ApiRequestService apiRequestService)
            : base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
        {
        }

        /// <summary>
        /// Static so the field initializers above can use it, since an instance member cannot be
        /// referenced from a field initializer.
        /// </summary>
        private static string BaseUri => NetworkConfig.BoardGameServiceUri;

        public Task<BoardGameRewardDTO> CollectRoundReward(BaseRequest request)
        {
            // The lambda receives the address as a and sends the captured request to it. Apply
            // supplies both the retry parameters from RetryingParams and the same address, and Do
            // returns the task that callers await.
            return FuncEx.Make<BoardGameRewardDTO, RetryingParams, ServiceAddress>(async (p, a) => await DoRequest<BaseRequest, BoardGameRewardDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_collectRoundReward), _collectRoundReward)
                .Do();
        }

        /// <summary>
        /// Same handler chain as CollectRoundReward; only the address and the BoardGameStateDTO
        /// result type differ.
        /// </summary>
        public Task<BoardGameStateDTO> GetCurrentState(BaseRequest request)
        {
            return FuncEx.Make<BoardGameStateDTO, RetryingParams, ServiceAddress>(async (p, a) => await DoRequest<BaseRequest, BoardGameStateDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_getCurrentState), _getCurrentState)
                .Do();
        }

        /// <summary>
        /// Also decodes into BoardGameStateDTO, like GetCurrentState and StartNewRound.
        /// </summary>
        public Task<BoardGameStateDTO> RestartCampaign(BaseRequest request)
        {
            return FuncEx.Make<BoardGameStateDTO, RetryingParams, ServiceAddress>(async (p, a) => await DoRequest<BaseRequest, BoardGameStateDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_restartCampaign), _restartCampaign)
                .Do();
        }

        /// <summary>
        /// The only action here that decodes into BoardGameSpinDTO.
        /// </summary>
        public Task<BoardGameSpinDTO> Spin(BaseRequest request)
        {
            return FuncEx.Make<BoardGameSpinDTO, RetryingParams, ServiceAddress>(async (p, a) => await DoRequest<BaseRequest, BoardGameSpinDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_spin), _spin)
                .Do();
        }

        public Task<BoardGameStateDTO> StartNewRound(BaseRequest request)
        {
            return FuncEx.Make<BoardGameStateDTO, RetryingParams, ServiceAddress>(async (p, a) => await DoRequest<BaseRequest, BoardGameStateDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_startNewRound), _startNewRound)
                .Do();
        }
    }
}

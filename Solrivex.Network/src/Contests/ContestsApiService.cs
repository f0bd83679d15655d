/*
 * Client for the remote "contests" service: each public method sends one POST request to its own
 * named operation and returns the typed response as a Task. Every method follows the same pattern:
 * it turns a DoRequest call into a function, optionally layers ExceptionHandlerFacade handlers
 * over it with Wrap, binds the retry parameters and endpoint address with Apply, and starts it
 * with Do. The methods differ only in endpoint, request and response types, and how many handlers
 * they wrap. Twelve operations are not wrapped at all or get only the batched-response handler;
 * the others get the full chain of retry and logging handlers.
 */
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Contests.Dto;
using Solrivex.Shared.Utils;
using System.Threading.Tasks;

namespace Solrivex.Network.Api.Contests
{
    public class ContestsApiService : BaseApiService
    {
        /// <summary>
        /// Each address combines the same base URI, service name and POST method with one operation
        /// name. These are instance field initializers, so the base URI is read from NetworkConfig
        /// once, when each service instance is constructed.
        /// </summary>
        private readonly ServiceAddress _collectHrrContestLeaderBoardReward =
            new ServiceAddress(BaseUri, ServiceName, "collectHrrContestLeaderBoardReward", HttpMethod);

        /// <summary>
        /// Booster lookup; UseBooster below shares its request and response types but targets a
        /// different operation.
        /// </summary>
        private readonly ServiceAddress _getBoosterInfo = new ServiceAddress(BaseUri, ServiceName, "getBoosterInfo", HttpMethod);
        private readonly ServiceAddress _getContestHistory = new ServiceAddress(BaseUri, ServiceName, "getContestHistory", HttpMethod);
        private readonly ServiceAddress _getContestLeaderBoard = new ServiceAddress(BaseUri, ServiceName, "getContestLeaderBoard", HttpMethod);
        private readonly ServiceAddress _getContestResult = new ServiceAddress(BaseUri, ServiceName, "getContestResult", HttpMethod);
        private readonly ServiceAddress _getContestWinners = new ServiceAddress(BaseUri, ServiceName, "getContestWinners", HttpMethod);
        /// <summary>
        /// Separate operation from getContestLeaderBoard, although both are read into the same
        /// response type.
        /// </summary>
        private readonly ServiceAddress _getHrrContestLeaderBoard = new ServiceAddress(BaseUri, ServiceName, "getHrrContestLeaderBoard", HttpMethod);
        private readonly ServiceAddress _getHrrLeaderBoardReward = new ServiceAddress(BaseUri, ServiceName, "getHrrLeaderBoardReward", HttpMethod);
        private readonly ServiceAddress _getOpponents = new ServiceAddress(BaseUri, ServiceName, "getOpponents", HttpMethod);
        private readonly ServiceAddress _getOpponentsAndWinners = new ServiceAddress(BaseUri, ServiceName, "getOpponentsAndWinners", HttpMethod);
        private readonly ServiceAddress _getRunningContestByMachine = new ServiceAddress(BaseUri, ServiceName, "getRunningContestByMachine", HttpMethod);
        private readonly ServiceAddress _getRunningContests = new ServiceAddress(BaseUri, ServiceName, "getRunningContests", HttpMethod);
        private readonly ServiceAddress _joinGroupContest = new ServiceAddress(BaseUri, ServiceName, "joinGroupContest", HttpMethod);
        private readonly ServiceAddress _useBooster = new ServiceAddress(BaseUri, ServiceName, "useBooster", HttpMethod);

        /// <summary>
        /// Declared after the fields that use it; this works because constants are compile-time
        /// values and do not depend on initialization order.
        /// </summary>
        private const string HttpMethod = "POST";
        /// <summary>
        /// Protected, so derived classes can build addresses for the same service name.
        /// </summary>
        protected const string ServiceName = "contests";

        /// <summary>
        /// All dependencies go to the base class unchanged; the ExceptionHandlerFacade used by the
        /// wrapper chains comes from there.
        /// </summary>
        public ContestsApiService(IExceptionHandlerFacade exceptionHandlerFacade, IRequestNotifier requestNotifier,
            IRequestSettings requestSettings, IDevelopmentToolsSservice devToolService, ApiRequestService apiRequestService) :
            base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
        {
        }

        /// <summary>
        /// Read on each access, but only the field initializers above use it, so later changes to
        /// the configured URI do not reach an existing instance.
        /// </summary>
        private static string BaseUri => NetworkConfig.ContestsServiceUri;

        /// <summary>
        /// Uses the full handler chain: batched-response lookup, retries for missing internet, a
        /// disposed network stream and server errors, then failed-request logging, added in that
        /// order.
        /// </summary>
        public Task<UpdatedUserDTO> CollectHrrContestLeaderBoardReward(BaseRequest request)
        {
            var address = _collectHrrContestLeaderBoardReward;
            // The lambda sends to the address passed in by Apply rather than the field directly;
            // Apply supplies both that address and the retry parameters built from it, and Do
            // starts the composed call and yields the Task.
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, UpdatedUserDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// Full handler chain, the same as CollectHrrContestLeaderBoardReward.
        /// </summary>
        public Task<ContestBoosterDTO> GetBoosterInfo(ContestBoosterRequest request)
        {
            var address = _getBoosterInfo;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<ContestBoosterRequest, ContestBoosterDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// Only the batched-response handler is added; none of the retry wrappers or the
        /// failed-request logging wrapper is applied, so errors reach the caller without those
        /// retries.
        /// </summary>
        public Task<GetContestHistoryResponse> GetContestHistory(BaseRequest request)
        {
            var address = _getContestHistory;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, GetContestHistoryResponse>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// Full handler chain, so network and server failures are retried and failures are logged.
        /// </summary>
        public Task<GetContestLeaderBoardResponse> GetContestLeaderBoard(BaseRequest request)
        {
            var address = _getContestLeaderBoard;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, GetContestLeaderBoardResponse>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// No handlers are wrapped: the request goes out with only the retry parameters from Apply,
        /// and any exception surfaces through the returned Task as far as this code is concerned.
        /// </summary>
        public Task<GetContestResultResponse> GetContestResult(GetContestResultRequest request)
        {
            var address = _getContestResult;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<GetContestResultRequest, GetContestResultResponse>(a, request))
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// Unwrapped like GetContestResult; no batched lookup, retry or logging handler is added
        /// here.
        /// </summary>
        public Task<ContestWinnersDTO> GetContestWinners(GetContestWinnersRequest request)
        {
            var address = _getContestWinners;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<GetContestWinnersRequest, ContestWinnersDTO>(a, request))
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// Full handler chain; the same DTO type as GetContestLeaderBoard, so callers can treat
        /// both boards alike.
        /// </summary>
        public Task<GetContestLeaderBoardResponse> GetHrrContestLeaderBoard(BaseRequest request)
        {
            var address = _getHrrContestLeaderBoard;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, GetContestLeaderBoardResponse>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// Full handler chain for reading the leaderboard completion reward.
        /// </summary>
        public Task<HrrContestLeaderBoardCompletionRewardResponse> GetHrrLeaderBoardReward(BaseRequest request)
        {
            var address = _getHrrLeaderBoardReward;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, HrrContestLeaderBoardCompletionRewardResponse>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// Unwrapped; the response carries the opponents together with the prize data in one DTO.
        /// </summary>
        public Task<OpponentsAndPrizeDTO> GetOpponents(GetOpponentsRequest request)
        {
            var address = _getOpponents;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<GetOpponentsRequest, OpponentsAndPrizeDTO>(a, request))
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// Unwrapped, even though it fetches the data that GetOpponents and GetContestWinners
        /// return separately.
        /// </summary>
        public Task<GetOpponentsAndWinnersResponse> GetOpponentsAndWinners(GetOpponentsAndWinnersRequest request)
        {
            var address = _getOpponentsAndWinners;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<GetOpponentsAndWinnersRequest, GetOpponentsAndWinnersResponse>(a, request))
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// Unwrapped; the request type selects contests by machine, unlike GetRunningContests,
        /// which takes only a BaseRequest.
        /// </summary>
        public Task<GetRunningContestsByMachineResponse> GetRunningContestByMachine(GetRunningContestsByMachineRequest request)
        {
            var address = _getRunningContestByMachine;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<GetRunningContestsByMachineRequest, GetRunningContestsByMachineResponse>(a, request))
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// Same reduced wrapping as GetContestHistory: batched-response lookup only, with no retry
        /// or logging wrappers.
        /// </summary>
        public Task<GetRunningContestsResponse> GetRunningContests(BaseRequest request)
        {
            var address = _getRunningContests;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, GetRunningContestsResponse>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// Full handler chain; because server-error and connectivity retries may resend the join, a
        /// repeated join request can reach the server.
        /// </summary>
        public Task<JoinGroupContestResponse> JoinGroupContest(ContestIdRequest request)
        {
            var address = _joinGroupContest;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<ContestIdRequest, JoinGroupContestResponse>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// Full handler chain; it returns the same DTO type as GetBoosterInfo, so callers can read
        /// the booster state after use the same way as after a lookup.
        /// </summary>
        public Task<ContestBoosterDTO> UseBooster(ContestBoosterRequest request)
        {
            var address = _useBooster;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<ContestBoosterRequest, ContestBoosterDTO>(a, request))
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

/*
 * Client for the three Plinko endpoints drop, getCurrentState and rewardRound, all sent as POST to
 * NetworkConfig.PlinkoServiceUri. Each ServiceAddress is built once per instance and reused on
 * every call. Each public method wraps a DoRequest for its address and DTO types in the same five
 * ExceptionHandlerFacade handlers. It then runs the result with that address's retry parameters
 * and returns the task. A new endpoint needs its own ServiceAddress field plus a copy of this
 * chain with its request and response types.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Plinko.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api.Plinko
{
    public class PlinkoApiService : BaseApiService
    {
        private const string HttpMethod = "POST";
        protected const string ServiceName = "plinko";

        /// <summary>
        /// These field initialisers can use BaseUri because it is static. Each address holds the
        /// base URI, the service name, the endpoint name and the method.
        /// </summary>
        private readonly ServiceAddress _drop = new ServiceAddress(BaseUri, ServiceName, "drop", HttpMethod);
        private readonly ServiceAddress _getCurrentState = new ServiceAddress(BaseUri, ServiceName, "getCurrentState", HttpMethod);
        private readonly ServiceAddress _rewardRound = new ServiceAddress(BaseUri, ServiceName, "rewardRound", HttpMethod);

        public PlinkoApiService(
            IExceptionHandlerFacade exceptionHandlerFacade,
            IRequestNotifier requestNotifier,
            IRequestSettings requestSettings,
            IDevelopmentToolsSservice devToolService,
            ApiRequestService apiRequestService)
            : base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
        { }

        /// <summary>
        /// Only the three field initialisers read this, so the URI is fixed when the service is
        /// constructed. Later changes to NetworkConfig do not reach an existing instance.
        /// </summary>
        private static string BaseUri => NetworkConfig.PlinkoServiceUri;

        /// <summary>
        /// Drop a ball
        /// </summary>
        public Task<PlinkoDropBallDTO> Drop(DropBallsRequest request)
        {
            var serviceAddress = _drop;

            // The lambda sends the captured request to address a, so any repeated attempt by the
            // wrappers resends the same request object. The handlers are added from batching
            // lookup to failure logging, and reordering them changes how they compose.
            var func = FuncEx.Make<PlinkoDropBallDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<DropBallsRequest, PlinkoDropBallDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest);

            // Apply passes RetryingParams built for this address, and the address itself, as the
            // function's two arguments. Do runs it and yields the task handed back to the caller.
            return FuncEx.Apply(func, RetryingParams(serviceAddress), serviceAddress).Do();
        }

        /// <summary>
        /// Get current state
        /// </summary>
        public Task<PlinkoStateDTO> GetCurrentState(BaseRequest request)
        {
            var serviceAddress = _getCurrentState;

            var func = FuncEx.Make<PlinkoStateDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, PlinkoStateDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest);

            return FuncEx.Apply(func, RetryingParams(serviceAddress), serviceAddress).Do();
        }

        /// <summary>
        /// Reward round
        /// </summary>
        public Task<PlinkoRewardRoundDTO> RewardRound(BaseRequest request)
        {
            var serviceAddress = _rewardRound;

            var func = FuncEx.Make<PlinkoRewardRoundDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, PlinkoRewardRoundDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest);

            return FuncEx.Apply(func, RetryingParams(serviceAddress), serviceAddress).Do();
        }
    }
}

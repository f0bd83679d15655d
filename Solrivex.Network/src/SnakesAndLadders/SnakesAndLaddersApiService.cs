/*
 * Client for the snakesAndLadders service, with four POST operations. Each public method hands its
 * fixed ServiceAddress and the caller's request to Send, which builds a chain of handlers around
 * DoRequest, runs it and returns a task of the typed response. CollectRoundReward and Dice yield
 * the reward DTO, while GetCurrentState and StartNextCycle yield the state DTO. The class keeps no
 * mutable state, and the addresses are built once per instance.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.SnakesAndLadders.Dto;
using Solrivex.Shared;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api.SnakesAndLadders
{
    public class SnakesAndLaddersApiService : BaseApiService
    {
        private const string HttpMethod = "POST";
        protected const string ServiceName = "snakesAndLadders";


        public SnakesAndLaddersApiService(IExceptionHandlerFacade exceptionHandlerFacade,
            IRequestNotifier requestNotifier,
            IRequestSettings requestSettings,
            IDevelopmentToolsSservice devToolService,
            ApiRequestService apiRequestService) : base(exceptionHandlerFacade, requestNotifier, requestSettings,
            devToolService, apiRequestService)
        {
        }

        /// <summary>
        /// Read from NetworkConfig on every access. The addresses below read it only while the
        /// instance is being constructed.
        /// </summary>
        private static string BaseUri
        {
            get { return NetworkConfig.SnakesAndLaddersServiceUri; }
        }

        /// <summary>
        /// Field initializers run before the base constructor, so each address takes the URI
        /// current at construction. A later change to the config value does not reach an instance
        /// that already exists.
        /// </summary>
        private readonly ServiceAddress _collectRoundReward =
            new ServiceAddress(BaseUri, ServiceName, "collectRoundReward", HttpMethod);

        private readonly ServiceAddress _dice =
            new ServiceAddress(BaseUri, ServiceName, "dice", HttpMethod);

        private readonly ServiceAddress _getCurrentState =
            new ServiceAddress(BaseUri, ServiceName, "getCurrentState", HttpMethod);

        private readonly ServiceAddress _startNextCycle =
            new ServiceAddress(BaseUri, ServiceName, "startNextCycle", HttpMethod);

        public Task<SnakesAndLaddersRewardDTO>
            CollectRoundReward(BaseRequest request) =>
            Send<SnakesAndLaddersRewardDTO>(_collectRoundReward, request);

        public Task<SnakesAndLaddersRewardDTO>
            Dice(BaseRequest request) =>
            Send<SnakesAndLaddersRewardDTO>(_dice, request);

        public Task<SnakesAndLaddersStateDTO>
            GetCurrentState(BaseRequest request) =>
            Send<SnakesAndLaddersStateDTO>(_getCurrentState, request);

        public Task<SnakesAndLaddersStateDTO>
            StartNextCycle(BaseRequest request) =>
            Send<SnakesAndLaddersStateDTO>(_startNextCycle, request);

        /// <summary>
        /// Make turns the request lambda into a function of retry params and address. Each Wrap
        /// nests the previous function inside one ExceptionHandlerFacade handler, with
        /// TryGetBatchedResponse innermost and LogFailedRequest outermost. Apply binds
        /// RetryingParams(address) and the address, and Do runs the result, so the order of the
        /// Wrap calls sets the nesting.
        /// </summary>
        private Task<TResponse> Send<TResponse>(ServiceAddress address, BaseRequest request) where TResponse : class
        {
            // The lambda ignores the retry params p and sends the captured request to the address
            // a that it is given.
            return FuncEx.Do<TResponse>(
                FuncEx.Apply<TResponse, RetryingParams, ServiceAddress>(
                    FuncEx.Wrap<TResponse, RetryingParams, ServiceAddress>(
                        FuncEx.Wrap<TResponse, RetryingParams, ServiceAddress>(
                            FuncEx.Wrap<TResponse, RetryingParams, ServiceAddress>(
                                FuncEx.Wrap<TResponse, RetryingParams, ServiceAddress>(
                                    FuncEx.Wrap<TResponse, RetryingParams, ServiceAddress>(
                                        FuncEx.Make<TResponse, RetryingParams, ServiceAddress>(
                                            (p, a) => DoRequest<BaseRequest, TResponse>(a, request)),
                                        ExceptionHandlerFacade.TryGetBatchedResponse<TResponse>),
                                    ExceptionHandlerFacade.RetryWhenNoInternet<TResponse>),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<TResponse>),
                            ExceptionHandlerFacade.RetryWhenServerError<TResponse>),
                        ExceptionHandlerFacade.LogFailedRequest<TResponse>),
                    RetryingParams(address),
                    address));
        }
    }
}

/*
 * Sends the four ice dice calls to the icedice service as POST requests and returns the
 * deserialized responses as tasks. Every method builds its call the same way. FuncEx.Make wraps
 * DoRequest with the caller's BaseRequest, and Wrap adds ExceptionHandlerFacade handlers. Apply
 * then passes retry parameters built from the method's own ServiceAddress together with that
 * address, and Do starts the request. Only GetCurrentState adds the batching and retry handlers;
 * the other three add only LogFailedRequest.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Icedice.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api.Icedice
{
    public class IcediceApiService : BaseApiService
    {
        public IcediceApiService(IExceptionHandlerFacade exceptionHandlerFacade, IRequestNotifier requestNotifier, IRequestSettings requestSettings, IDevelopmentToolsSservice devToolService, ApiRequestService apiRequestService) : base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
        {
        }


        private const string HttpMethod = "POST";
        protected const string ServiceName = "icedice";

        /// <summary>
        /// BaseUri is read when each instance is constructed, because the address fields below use
        /// it in their initializers.
        /// </summary>
        private static string BaseUri => NetworkConfig.IcediceServiceUri;

        private readonly ServiceAddress _collectRoundReward = new ServiceAddress(BaseUri, ServiceName, "collectRoundReward", HttpMethod);
        private readonly ServiceAddress _dice = new ServiceAddress(BaseUri, ServiceName, "dice", HttpMethod);
        private readonly ServiceAddress _getCurrentState = new ServiceAddress(BaseUri, ServiceName, "getCurrentState", HttpMethod);
        private readonly ServiceAddress _startNextCycle = new ServiceAddress(BaseUri, ServiceName, "startNextCycle", HttpMethod);

        /// <summary>
        /// With only LogFailedRequest in the chain, none of the no-internet, disposed-stream or
        /// server-error retry handlers run for this call, even though RetryingParams is still
        /// supplied.
        /// </summary>
        public Task<IceDiceRewardDTO> CollectRoundReward(BaseRequest request) =>
            FuncEx.Make(
                    (RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, IceDiceRewardDTO>(a, request))
                .Wrap((f, p, a) => ExceptionHandlerFacade.LogFailedRequest<IceDiceRewardDTO>(f, p, a))
                .Apply(RetryingParams(_collectRoundReward), _collectRoundReward)
                .Do();

        /// <summary>
        /// Uses the same single-handler chain as CollectRoundReward, aimed at the dice address and
        /// returning the same IceDiceRewardDTO response type.
        /// </summary>
        public Task<IceDiceRewardDTO> Dice(BaseRequest request) =>
            FuncEx.Make(
                    (RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, IceDiceRewardDTO>(a, request))
                .Wrap((f, p, a) => ExceptionHandlerFacade.LogFailedRequest<IceDiceRewardDTO>(f, p, a))
                .Apply(RetryingParams(_dice), _dice)
                .Do();

        /// <summary>
        /// Uses the full chain: TryGetBatchedResponse is added first, then the three retry
        /// handlers, then LogFailedRequest, matching the state calls of the other services.
        /// </summary>
        public Task<IceDiceStateDTO> GetCurrentState(BaseRequest request) =>
            FuncEx.Make(
                    (RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, IceDiceStateDTO>(a, request))
                .Wrap((f, p, a) => ExceptionHandlerFacade.TryGetBatchedResponse<IceDiceStateDTO>(f, p, a))
                .Wrap((f, p, a) => ExceptionHandlerFacade.RetryWhenNoInternet<IceDiceStateDTO>(f, p, a))
                .Wrap((f, p, a) => ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<IceDiceStateDTO>(f, p, a))
                .Wrap((f, p, a) => ExceptionHandlerFacade.RetryWhenServerError<IceDiceStateDTO>(f, p, a))
                .Wrap((f, p, a) => ExceptionHandlerFacade.LogFailedRequest<IceDiceStateDTO>(f, p, a))
                .Apply(RetryingParams(_getCurrentState), _getCurrentState)
                .Do();

        /// <summary>
        /// Returns IceDiceStateDTO like GetCurrentState, but through the log-only chain, so the
        /// retry handlers do not run for it.
        /// </summary>
        public Task<IceDiceStateDTO> StartNextCycle(BaseRequest request) =>
            FuncEx.Make(
                    (RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, IceDiceStateDTO>(a, request))
                .Wrap((f, p, a) => ExceptionHandlerFacade.LogFailedRequest<IceDiceStateDTO>(f, p, a))
                .Apply(RetryingParams(_startNextCycle), _startNextCycle)
                .Do();
    }
}

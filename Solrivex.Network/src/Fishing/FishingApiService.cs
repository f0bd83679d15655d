/*
 * Exposes the fishing endpoints as asynchronous calls that return typed DTOs. Each public method
 * picks one per-instance ServiceAddress and builds a FuncEx pipeline whose core lambda calls the
 * inherited DoRequest with the captured request. It wraps that lambda in ExceptionHandlerFacade
 * handlers, applies RetryingParams for the same address plus the address itself, and starts it
 * with Do. All endpoints share BaseUri, the "fishing" segment and POST. ProgressWithState differs
 * from the rest: its pipeline has only the failed-request logging wrapper, without the
 * batched-response and retry wrappers.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Fishing.Dto;
using Solrivex.Network.Services;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api.Fishing
{
    public class FishingApiService : BaseApiService
    {
        /// <summary>
        /// Shared by every ServiceAddress below, so changing it changes the verb of all seven
        /// endpoints at once.
        /// </summary>
        private const string HttpMethod = "POST";
        /// <summary>
        /// The addresses below pass the literal "fishing" rather than this constant, so editing it
        /// does not change them.
        /// </summary>
        protected const string ServiceName = "fishing";

        public FishingApiService(IExceptionHandlerFacade exceptionHandlerFacade, IRequestNotifier requestNotifier,
            IRequestSettings requestSettings, IDevelopmentToolsSservice devToolService, ApiRequestService apiRequestService)
            : base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
        {
        }

        /// <summary>
        /// The instance fields below read this during construction, so each service instance keeps
        /// the URI value that was current when it was created.
        /// </summary>
        private static string BaseUri => NetworkConfig.FishingServiceUri;

        /// <summary>
        /// The fourth argument names the endpoint, and each public method below reads exactly one
        /// of these fields, matched by name.
        /// </summary>
        private readonly ServiceAddress _collectDailyReward = new ServiceAddress(BaseUri, "fishing", "collectDailyReward", HttpMethod);
        private readonly ServiceAddress _getCurrentHookWinConfig = new ServiceAddress(BaseUri, "fishing", "getCurrentHookWinConfig", HttpMethod);
        private readonly ServiceAddress _getCurrentState = new ServiceAddress(BaseUri, "fishing", "getCurrentState", HttpMethod);
        private readonly ServiceAddress _markCardsSeen = new ServiceAddress(BaseUri, "fishing", "markCardsSeen", HttpMethod);
        private readonly ServiceAddress _progress = new ServiceAddress(BaseUri, "fishing", "progress", HttpMethod);
        private readonly ServiceAddress _progressWithState = new ServiceAddress(BaseUri, "fishing", "progressWithState", HttpMethod);
        private readonly ServiceAddress _startNextCycle = new ServiceAddress(BaseUri, "fishing", "startNextCycle", HttpMethod);

        /// <summary>
        /// Resolves to the reward list, fishing state and updated user deserialized from a single
        /// response.
        /// </summary>
        public Task<FishingCollectStateDTO> CollectDailyReward(BaseRequest request)
        {
            var serviceAddress = _collectDailyReward;
            // The lambda ignores its RetryingParams argument and sends the captured request to
            // whatever address it is handed. Apply supplies RetryingParams built from this same
            // address together with the address, and Do starts the task. If a wrapper invokes the
            // lambda again, the same request object is sent again.
            return FuncEx.Make<FishingCollectStateDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, FishingCollectStateDTO>(a, request)).
                Wrap(ExceptionHandlerFacade.TryGetBatchedResponse).
                Wrap(ExceptionHandlerFacade.RetryWhenNoInternet).
                Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).
                Wrap(ExceptionHandlerFacade.RetryWhenServerError).
                Wrap(ExceptionHandlerFacade.LogFailedRequest).
                Apply(RetryingParams(serviceAddress), serviceAddress).
                Do();
        }

        /// <summary>
        /// The pipeline is the same as in CollectDailyReward, differing only in the address and the
        /// DTO type the response is read into.
        /// </summary>
        public Task<FishingSpinWinHookConfigDTO> GetCurrentHookWinConfig(BaseRequest request)
        {
            var serviceAddress = _getCurrentHookWinConfig;
            return FuncEx.Make<FishingSpinWinHookConfigDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, FishingSpinWinHookConfigDTO>(a, request)).
                Wrap(ExceptionHandlerFacade.TryGetBatchedResponse).
                Wrap(ExceptionHandlerFacade.RetryWhenNoInternet).
                Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).
                Wrap(ExceptionHandlerFacade.RetryWhenServerError).
                Wrap(ExceptionHandlerFacade.LogFailedRequest).
                Apply(RetryingParams(serviceAddress), serviceAddress).
                Do();
        }

        /// <summary>
        /// The response is read as FishingStateDTO, the same type that StartNextCycle returns.
        /// </summary>
        public Task<FishingStateDTO> GetCurrentState(BaseRequest request)
        {
            var serviceAddress = _getCurrentState;
            return FuncEx.Make<FishingStateDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, FishingStateDTO>(a, request)).
                Wrap(ExceptionHandlerFacade.TryGetBatchedResponse).
                Wrap(ExceptionHandlerFacade.RetryWhenNoInternet).
                Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).
                Wrap(ExceptionHandlerFacade.RetryWhenServerError).
                Wrap(ExceptionHandlerFacade.LogFailedRequest).
                Apply(RetryingParams(serviceAddress), serviceAddress).
                Do();
        }

        /// <summary>
        /// Takes the typed FishingMarkCardSeenRequest instead of BaseRequest and resolves to the
        /// album, whose cards carry Seen and Collected flags.
        /// </summary>
        public Task<FishingAlbumDTO> MarkCardsSeen(FishingMarkCardSeenRequest request)
        {
            var serviceAddress = _markCardsSeen;
            return FuncEx.Make<FishingAlbumDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<FishingMarkCardSeenRequest, FishingAlbumDTO>(a, request)).
                Wrap(ExceptionHandlerFacade.TryGetBatchedResponse).
                Wrap(ExceptionHandlerFacade.RetryWhenNoInternet).
                Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).
                Wrap(ExceptionHandlerFacade.RetryWhenServerError).
                Wrap(ExceptionHandlerFacade.LogFailedRequest).
                Apply(RetryingParams(serviceAddress), serviceAddress).
                Do();
        }

        /// <summary>
        /// ProgressWithState sends the same request type to a separate endpoint, with a different
        /// result type and a shorter handler chain.
        /// </summary>
        public Task<FishingProgressResultDTO> Progress(FishingProgressRequest request)
        {
            var serviceAddress = _progress;
            return FuncEx.Make<FishingProgressResultDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<FishingProgressRequest, FishingProgressResultDTO>(a, request)).
                Wrap(ExceptionHandlerFacade.TryGetBatchedResponse).
                Wrap(ExceptionHandlerFacade.RetryWhenNoInternet).
                Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).
                Wrap(ExceptionHandlerFacade.RetryWhenServerError).
                Wrap(ExceptionHandlerFacade.LogFailedRequest).
                Apply(RetryingParams(serviceAddress), serviceAddress).
                Do();
        }

        public Task<FishingProgressResultWithStateDTO> ProgressWithState(FishingProgressRequest request)
        {
            var serviceAddress = _progressWithState;
            // Only the logging wrapper is applied, so the batched-response, no-internet,
            // disposed-stream and server-error handlers do not run for this call.
            return FuncEx.Make<FishingProgressResultWithStateDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<FishingProgressRequest, FishingProgressResultWithStateDTO>(a, request)).
                Wrap(ExceptionHandlerFacade.LogFailedRequest).
                Apply(RetryingParams(serviceAddress), serviceAddress).
                Do();
        }

        /// <summary>
        /// Identical to GetCurrentState, including the FishingStateDTO result type, but sent to the
        /// startNextCycle endpoint.
        /// </summary>
        public Task<FishingStateDTO> StartNextCycle(BaseRequest request)
        {
            var serviceAddress = _startNextCycle;
            return FuncEx.Make<FishingStateDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, FishingStateDTO>(a, request)).
                Wrap(ExceptionHandlerFacade.TryGetBatchedResponse).
                Wrap(ExceptionHandlerFacade.RetryWhenNoInternet).
                Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).
                Wrap(ExceptionHandlerFacade.RetryWhenServerError).
                Wrap(ExceptionHandlerFacade.LogFailedRequest).
                Apply(RetryingParams(serviceAddress), serviceAddress).
                Do();
        }
    }
}

/*
 * Calls three POST operations of one remote service, and each call returns a nullable result
 * inside a Task. The three addresses are built per instance from a base URI, a service name and an
 * operation name. Every public method runs the same pipeline. A function that sends the caller's
 * request to one address is wrapped by five ExceptionHandlerFacade handlers in a fixed order.
 * FuncEx.Apply binds it to that address and its RetryingParams, and FuncEx.Do runs it.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api.WheelOfWins
{
    public class WheelOfWinsApiService : BaseApiService
    {
        /// <summary>
        /// Shared by all three addresses below, so the public methods differ only in operation name
        /// and result type.
        /// </summary>
        private const string HttpMethod = "POST";

        /// <summary>
        /// Instance field initialisers run at each construction, so BaseUri is read from
        /// NetworkConfig at that moment, and a later change to WheelOfWinsServiceUri does not reach
        /// an instance that already exists.
        /// </summary>
        private readonly ServiceAddress _getCurrentState =
            new ServiceAddress(BaseUri, ServiceName, "getCurrentState", HttpMethod);

        private readonly ServiceAddress _playWheelOfWins =
            new ServiceAddress(BaseUri, ServiceName, "playWheelOfWins", HttpMethod);

        private readonly ServiceAddress _startNextCycle =
            new ServiceAddress(BaseUri, ServiceName, "startNextCycle", HttpMethod);

        /// <summary>
        /// Adds nothing of its own; all five dependencies are passed straight to BaseApiService.
        /// </summary>
        public WheelOfWinsApiService(IExceptionHandlerFacade exceptionHandlerFacade,
            IRequestNotifier requestNotifier,
            IRequestSettings requestSettings,
            IDevelopmentToolsSservice devToolService,
            ApiRequestService apiRequestService)
            : base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
        {
        }

        private static string BaseUri => NetworkConfig.WheelOfWinsServiceUri;
        protected const string ServiceName = "wheelOfWins";

        public Task<WheelOfWinsStateDTO?> GetCurrentState(BaseRequest request)
        {
            // The address is copied to a local so the same value feeds both
            // RetryingParams(service) and the address argument of Apply.
            var service = _getCurrentState;
            // Read the nesting from the inside out. Make turns the request lambda into the base
            // function, and each Wrap adds one handler around it, so TryGetBatchedResponse is
            // applied first and LogFailedRequest last, outermost. Apply then binds
            // RetryingParams(service) and the address, and Do runs the result. The lambda ignores
            // its retrying argument and closes over request, so any rerun sends the same request
            // object.
            return FuncEx.Do<WheelOfWinsStateDTO>(
                FuncEx.Apply<WheelOfWinsStateDTO, RetryingParams, ServiceAddress>(
                    FuncEx.Wrap<WheelOfWinsStateDTO, RetryingParams, ServiceAddress>(
                        FuncEx.Wrap<WheelOfWinsStateDTO, RetryingParams, ServiceAddress>(
                            FuncEx.Wrap<WheelOfWinsStateDTO, RetryingParams, ServiceAddress>(
                                FuncEx.Wrap<WheelOfWinsStateDTO, RetryingParams, ServiceAddress>(
                                    FuncEx.Wrap<WheelOfWinsStateDTO, RetryingParams, ServiceAddress>(
                                        FuncEx.Make<WheelOfWinsStateDTO, RetryingParams, ServiceAddress>(
                                            (retrying, address) => DoRequest<BaseRequest, WheelOfWinsStateDTO>(address, request)),
                                        ExceptionHandlerFacade.TryGetBatchedResponse<WheelOfWinsStateDTO>),
                                    ExceptionHandlerFacade.RetryWhenNoInternet<WheelOfWinsStateDTO>),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<WheelOfWinsStateDTO>),
                            ExceptionHandlerFacade.RetryWhenServerError<WheelOfWinsStateDTO>),
                        ExceptionHandlerFacade.LogFailedRequest<WheelOfWinsStateDTO>),
                    RetryingParams(service), service));
        }

        /// <summary>
        /// Uses the same pipeline and handler order as GetCurrentState, aimed at the
        /// playWheelOfWins address, with WheelOfWinsRewardDTO as DoRequest's result type.
        /// </summary>
        public Task<WheelOfWinsRewardDTO?> PlayWheelOfWins(BaseRequest request)
        {
            var service = _playWheelOfWins;
            return FuncEx.Do<WheelOfWinsRewardDTO>(
                FuncEx.Apply<WheelOfWinsRewardDTO, RetryingParams, ServiceAddress>(
                    FuncEx.Wrap<WheelOfWinsRewardDTO, RetryingParams, ServiceAddress>(
                        FuncEx.Wrap<WheelOfWinsRewardDTO, RetryingParams, ServiceAddress>(
                            FuncEx.Wrap<WheelOfWinsRewardDTO, RetryingParams, ServiceAddress>(
                                FuncEx.Wrap<WheelOfWinsRewardDTO, RetryingParams, ServiceAddress>(
                                    FuncEx.Wrap<WheelOfWinsRewardDTO, RetryingParams, ServiceAddress>(
                                        FuncEx.Make<WheelOfWinsRewardDTO, RetryingParams, ServiceAddress>(
                                            (retrying, address) => DoRequest<BaseRequest, WheelOfWinsRewardDTO>(address, request)),
                                        ExceptionHandlerFacade.TryGetBatchedResponse<WheelOfWinsRewardDTO>),
                                    ExceptionHandlerFacade.RetryWhenNoInternet<WheelOfWinsRewardDTO>),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<WheelOfWinsRewardDTO>),
                            ExceptionHandlerFacade.RetryWhenServerError<WheelOfWinsRewardDTO>),
                        ExceptionHandlerFacade.LogFailedRequest<WheelOfWinsRewardDTO>),
                    RetryingParams(service), service));
        }

        /// <summary>
        /// Uses the same pipeline again with the startNextCycle address, and yields the same
        /// WheelOfWinsStateDTO type as GetCurrentState, so callers can handle both results alike.
        /// </summary>
        public Task<WheelOfWinsStateDTO?> StartNextCycle(BaseRequest request)
        {
            var service = _startNextCycle;
            return FuncEx.Do<WheelOfWinsStateDTO>(
                FuncEx.Apply<WheelOfWinsStateDTO, RetryingParams, ServiceAddress>(
                    FuncEx.Wrap<WheelOfWinsStateDTO, RetryingParams, ServiceAddress>(
                        FuncEx.Wrap<WheelOfWinsStateDTO, RetryingParams, ServiceAddress>(
                            FuncEx.Wrap<WheelOfWinsStateDTO, RetryingParams, ServiceAddress>(
                                FuncEx.Wrap<WheelOfWinsStateDTO, RetryingParams, ServiceAddress>(
                                    FuncEx.Wrap<WheelOfWinsStateDTO, RetryingParams, ServiceAddress>(
                                        FuncEx.Make<WheelOfWinsStateDTO, RetryingParams, ServiceAddress>(
                                            (retrying, address) => DoRequest<BaseRequest, WheelOfWinsStateDTO>(address, request)),
                                        ExceptionHandlerFacade.TryGetBatchedResponse<WheelOfWinsStateDTO>),
                                    ExceptionHandlerFacade.RetryWhenNoInternet<WheelOfWinsStateDTO>),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<WheelOfWinsStateDTO>),
                            ExceptionHandlerFacade.RetryWhenServerError<WheelOfWinsStateDTO>),
                        ExceptionHandlerFacade.LogFailedRequest<WheelOfWinsStateDTO>),
                    RetryingParams(service), service));
        }
    }
}

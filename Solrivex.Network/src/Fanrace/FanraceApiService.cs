/*
 * Client for six fanrace POST endpoints, each exposed as a method that returns a task of its typed
 * response. All endpoint addresses are built once per instance from the configured base URI, the
 * fixed service name and an action name. Every method wraps the same DoRequest call in an
 * identical chain of exception-handler wrappers: batched-response lookup, retries on no
 * connection, on a disposed network stream and on server errors, then failure logging. The two
 * progress methods send a request carrying a chip type, and the rest send the common base request.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Fanrace.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api.Fanrace
{
    public class FanraceApiService : BaseApiService
    {
        #region This Service
        #region Protected Fields
        /// <summary>
        /// Second part of every ServiceAddress below; protected, so derived classes can reach it.
        /// </summary>
        protected const string ServiceName = "fanrace";
        #endregion
        #region Private Functions
        /// <summary>
        /// Read from NetworkConfig only while the field initializers run, so a later change to that
        /// setting does not reach the addresses of an existing instance.
        /// </summary>
        private static string BaseUri => NetworkConfig.FanraceServiceUri;
        #endregion
        #region Private Fields
        /// <summary>
        /// Shared by all six addresses, including getCurrentState and getCurrentChipWinConfig.
        /// </summary>
        private const string HttpMethod = "POST";
        /// <summary>
        /// Each readonly address pairs the base URI and service name with one action name and
        /// decides which endpoint a method below calls.
        /// </summary>
        private readonly ServiceAddress _collectDailyBonus = new ServiceAddress(BaseUri, ServiceName, "collectDailyBonus", HttpMethod);
        private readonly ServiceAddress _getCurrentChipWinConfig = new ServiceAddress(BaseUri, ServiceName, "getCurrentChipWinConfig", HttpMethod);
        private readonly ServiceAddress _getCurrentState = new ServiceAddress(BaseUri, ServiceName, "getCurrentState", HttpMethod);
        private readonly ServiceAddress _progress = new ServiceAddress(BaseUri, ServiceName, "progress", HttpMethod);
        private readonly ServiceAddress _progressWithState = new ServiceAddress(BaseUri, ServiceName, "progressWithState", HttpMethod);
        private readonly ServiceAddress _startNextCycle = new ServiceAddress(BaseUri, ServiceName, "startNextCycle", HttpMethod);
        #endregion
        #region Ctror
        /// <summary>
        /// Adds no state of its own; all five dependencies go straight to the base class.
        /// </summary>
        public FanraceApiService(IExceptionHandlerFacade exceptionHandlerFacade, IRequestNotifier requestNotifier,
            IRequestSettings requestSettings, IDevelopmentToolsSservice devToolService, ApiRequestService apiRequestService) : base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
        {
        }
        #endregion
        #endregion
        /// <summary>
        /// Sends the common base request to collectDailyBonus and yields the resulting chip counts.
        /// </summary>
        public Task<FantasticRaceChipsDTO> CollectDailyBonus(Common.Dto.BaseRequest request)
        {
            ServiceAddress service = _collectDailyBonus;

            // The lambda ignores its retry-parameter argument and sends the captured request to
            // whatever address it is given, so if a wrapper invokes it again, the same request
            // object is sent again.
            return FuncEx.Make<FantasticRaceChipsDTO, RetryingParams, ServiceAddress>((_, a) => DoRequest<Common.Dto.BaseRequest, FantasticRaceChipsDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(service), service)
                .Do();
        }
        /// <summary>
        /// Fetches the chip win configuration through the same wrapper chain as the other methods.
        /// </summary>
        public Task<FantasticRaceSpinWinChipConfigDTO> GetCurrentChipWinConfig(Common.Dto.BaseRequest request)
        {
            ServiceAddress service = _getCurrentChipWinConfig;

            // Only the response type and address differ from CollectDailyBonus; the wrapper order
            // is the same in all six methods.
            return FuncEx.Make<FantasticRaceSpinWinChipConfigDTO, RetryingParams, ServiceAddress>((_, a) => DoRequest<Common.Dto.BaseRequest, FantasticRaceSpinWinChipConfigDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(service), service)
                .Do();
        }
        /// <summary>
        /// Returns the current race state, the same type StartNextCycle deserializes into.
        /// </summary>
        public Task<FantasticRaceStateDTO> GetCurrentState(Common.Dto.BaseRequest request)
        {
            ServiceAddress service = _getCurrentState;

            return FuncEx.Make<FantasticRaceStateDTO, RetryingParams, ServiceAddress>((_, a) => DoRequest<Common.Dto.BaseRequest, FantasticRaceStateDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(service), service)
                .Do();
        }
        /// <summary>
        /// Sends a request carrying TypeOfChip to the progress action and returns only the progress
        /// result.
        /// </summary>
        public Task<FantasticRaceProgressResultDTO> Progress(FantasticRaceProgressRequest request)
        {
            ServiceAddress service = _progress;

            return FuncEx.Make<FantasticRaceProgressResultDTO, RetryingParams, ServiceAddress>((_, a) => DoRequest<FantasticRaceProgressRequest, FantasticRaceProgressResultDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(service), service)
                .Do();
        }
        /// <summary>
        /// Takes the same request type as Progress but targets progressWithState and deserializes
        /// into FantasticRaceProgressResultWithStateDTO instead.
        /// </summary>
        public Task<FantasticRaceProgressResultWithStateDTO> ProgressWithState(FantasticRaceProgressRequest request)
        {
            ServiceAddress service = _progressWithState;

            return FuncEx.Make<FantasticRaceProgressResultWithStateDTO, RetryingParams, ServiceAddress>((_, a) => DoRequest<FantasticRaceProgressRequest, FantasticRaceProgressResultWithStateDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(service), service)
                .Do();
        }
        /// <summary>
        /// Calls startNextCycle and returns the same state type as GetCurrentState, so callers can
        /// handle both results alike.
        /// </summary>
        public Task<FantasticRaceStateDTO> StartNextCycle(Common.Dto.BaseRequest request)
        {
            ServiceAddress service = _startNextCycle;

            // RetryingParams(service) is computed for this address when Apply is called, before Do
            // runs the wrapped request.
            return FuncEx.Make<FantasticRaceStateDTO, RetryingParams, ServiceAddress>((_, a) => DoRequest<Common.Dto.BaseRequest, FantasticRaceStateDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(service), service)
                .Do();
        }
    }
}

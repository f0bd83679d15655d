/*
 * Exposes six cashinvegas endpoints as asynchronous calls, each of which sends one request and
 * returns a typed DTO. Every endpoint is a ServiceAddress field built from the same base URI,
 * service name and POST method, and the fields differ only in their action name. Each public
 * method assembles its call the same way. FuncEx.Make turns a DoRequest lambda into a function of
 * retry params and address, and five nested FuncEx.Wrap calls attach ExceptionHandlerFacade
 * members around it. FuncEx.Apply then binds the endpoint's RetryingParams and address, and
 * FuncEx.Do runs the result. The class adds no mutable state of its own.
 */
using Solrivex.Network.Api.Cashinvegas.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;
using System.Threading.Tasks;

namespace Solrivex.Network.Api.Cashinvegas
{
    public class CashinvegasApiService : BaseApiService
    {
        /// <summary>
        /// Shared by every ServiceAddress below, so all six endpoints are called with POST,
        /// including the ones named as getters.
        /// </summary>
        private const string HttpMethod = "POST";
        /// <summary>
        /// Protected so that derived classes can build addresses under the same service segment.
        /// </summary>
        protected const string ServiceName = "cashinvegas";
        
        /// <summary>
        /// Forwards all five dependencies unchanged to BaseApiService and does no work of its own.
        /// </summary>
        public CashinvegasApiService(
            IExceptionHandlerFacade exceptionHandlerFacade,
            IRequestNotifier requestNotifier,
            IRequestSettings requestSettings,
            IDevelopmentToolsSservice devToolService,
            ApiRequestService apiRequestService)
            : base(
                  exceptionHandlerFacade,
                  requestNotifier,
                  requestSettings,
                  devToolService,
                  apiRequestService)
        {
        }

        /// <summary>
        /// Instance field initialisers run before the base constructor, and BaseUri is read at that
        /// moment. Each instance therefore receives the URI string present when it is constructed.
        /// </summary>
        private readonly ServiceAddress _collectDailyBonus = new ServiceAddress(BaseUri, ServiceName, "collectDailyBonus", HttpMethod);

        private readonly ServiceAddress _getCurrentChipWinConfig = new ServiceAddress(BaseUri, ServiceName, "getCurrentChipWinConfig", HttpMethod);

        private readonly ServiceAddress _getCurrentState = new ServiceAddress(BaseUri, ServiceName, "getCurrentState", HttpMethod);

        private readonly ServiceAddress _initializeState = new ServiceAddress(BaseUri, ServiceName, "initializeState", HttpMethod);

        private readonly ServiceAddress _progress = new ServiceAddress(BaseUri, ServiceName, "progress", HttpMethod);

        private readonly ServiceAddress _progressWithState = new ServiceAddress(BaseUri, ServiceName, "progressWithState", HttpMethod);

        /// <summary>
        /// Static because field initialisers cannot reference instance members; it reads
        /// NetworkConfig on every access rather than caching.
        /// </summary>
        private static string BaseUri => NetworkConfig.CashinvegasServiceUri;

        public Task<CashInVegasChipsDTO> CollectDailyBonus(BaseRequest request)
        {
            // The one local feeds both RetryingParams and the call's address argument, so the
            // retry settings and the target endpoint refer to the same ServiceAddress.
            var address = _collectDailyBonus;
            // Nesting order matters. TryGetBatchedResponse is paired with the request function
            // first and LogFailedRequest last, making LogFailedRequest the outermost layer; the
            // lambda sends the captured request to address a. Keep this order identical across all
            // six methods when changing it.
            return FuncEx.Do(FuncEx.Apply(
                FuncEx.Wrap(FuncEx.Wrap(FuncEx.Wrap(FuncEx.Wrap(FuncEx.Wrap(FuncEx.Make<CashInVegasChipsDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, CashInVegasChipsDTO>(a, request)), ExceptionHandlerFacade.TryGetBatchedResponse), ExceptionHandlerFacade.RetryWhenNoInternet), ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed), ExceptionHandlerFacade.RetryWhenServerError), ExceptionHandlerFacade.LogFailedRequest),
                RetryingParams(address),
                address));
        }

        /// <summary>
        /// Same pipeline as CollectDailyBonus, aimed at getCurrentChipWinConfig.
        /// </summary>
        public Task<CashInVegasSpinWinChipConfigDTO> GetCurrentChipWinConfig(BaseRequest request)
        {
            var address = _getCurrentChipWinConfig;
            return FuncEx.Do(FuncEx.Apply(
                FuncEx.Wrap(FuncEx.Wrap(FuncEx.Wrap(FuncEx.Wrap(FuncEx.Wrap(FuncEx.Make<CashInVegasSpinWinChipConfigDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, CashInVegasSpinWinChipConfigDTO>(a, request)), ExceptionHandlerFacade.TryGetBatchedResponse), ExceptionHandlerFacade.RetryWhenNoInternet), ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed), ExceptionHandlerFacade.RetryWhenServerError), ExceptionHandlerFacade.LogFailedRequest),
                RetryingParams(address),
                address));
        }

        /// <summary>
        /// Same pipeline against getCurrentState; it shares its result type with InitializeState.
        /// </summary>
        public Task<CashInVegasStateDTO> GetCurrentState(BaseRequest request)
        {
            var address = _getCurrentState;
            return FuncEx.Do(FuncEx.Apply(
                FuncEx.Wrap(FuncEx.Wrap(FuncEx.Wrap(FuncEx.Wrap(FuncEx.Wrap(FuncEx.Make<CashInVegasStateDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, CashInVegasStateDTO>(a, request)), ExceptionHandlerFacade.TryGetBatchedResponse), ExceptionHandlerFacade.RetryWhenNoInternet), ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed), ExceptionHandlerFacade.RetryWhenServerError), ExceptionHandlerFacade.LogFailedRequest),
                RetryingParams(address),
                address));
        }

        /// <summary>
        /// Returns the same CashInVegasStateDTO as GetCurrentState but calls initializeState
        /// instead.
        /// </summary>
        public Task<CashInVegasStateDTO> InitializeState(BaseRequest request)
        {
            var address = _initializeState;
            return FuncEx.Do(FuncEx.Apply(
                FuncEx.Wrap(FuncEx.Wrap(FuncEx.Wrap(FuncEx.Wrap(FuncEx.Wrap(FuncEx.Make<CashInVegasStateDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, CashInVegasStateDTO>(a, request)), ExceptionHandlerFacade.TryGetBatchedResponse), ExceptionHandlerFacade.RetryWhenNoInternet), ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed), ExceptionHandlerFacade.RetryWhenServerError), ExceptionHandlerFacade.LogFailedRequest),
                RetryingParams(address),
                address));
        }

        /// <summary>
        /// Progress and ProgressWithState are the only calls whose body is a
        /// CashInVegasProgressRequest rather than a BaseRequest.
        /// </summary>
        public Task<CashInVegasProgressResultDTO> Progress(CashInVegasProgressRequest request)
        {
            var address = _progress;
            return FuncEx.Do(FuncEx.Apply(
                FuncEx.Wrap(FuncEx.Wrap(FuncEx.Wrap(FuncEx.Wrap(FuncEx.Wrap(FuncEx.Make<CashInVegasProgressResultDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<CashInVegasProgressRequest, CashInVegasProgressResultDTO>(a, request)), ExceptionHandlerFacade.TryGetBatchedResponse), ExceptionHandlerFacade.RetryWhenNoInternet), ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed), ExceptionHandlerFacade.RetryWhenServerError), ExceptionHandlerFacade.LogFailedRequest),
                RetryingParams(address),
                address));
        }

        /// <summary>
        /// Sends the same request body as Progress and differs only in endpoint and in result type.
        /// </summary>
        public Task<CashInVegasProgressResultWithStateDTO> ProgressWithState(CashInVegasProgressRequest request)
        {
            var address = _progressWithState;
            return FuncEx.Do(FuncEx.Apply(
                FuncEx.Wrap(FuncEx.Wrap(FuncEx.Wrap(FuncEx.Wrap(FuncEx.Wrap(FuncEx.Make<CashInVegasProgressResultWithStateDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<CashInVegasProgressRequest, CashInVegasProgressResultWithStateDTO>(a, request)), ExceptionHandlerFacade.TryGetBatchedResponse), ExceptionHandlerFacade.RetryWhenNoInternet), ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed), ExceptionHandlerFacade.RetryWhenServerError), ExceptionHandlerFacade.LogFailedRequest),
                RetryingParams(address),
                address));
        }
    }
}

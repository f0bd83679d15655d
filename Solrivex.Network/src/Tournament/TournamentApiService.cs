/*
 * Exposes the tournament server endpoints as asynchronous calls. Each of the six public methods
 * picks one preset ServiceAddress and builds a function that hands the caller's request to the
 * inherited DoRequest and returns the typed reply. It then wraps that function with the same five
 * ExceptionHandlerFacade handlers in the same order, binds the retry settings from RetryingParams
 * together with the address, and runs it. The addresses are built once per instance from the
 * tournament base URI, the service name and an endpoint name, and all of them use POST.
 */
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Tournament.Dto;
using Solrivex.Shared.Utils;
using System.Threading.Tasks;

namespace Solrivex.Network.Api.Tournament
{
    public class TournamentApiService : BaseApiService
    {
        /// <summary>
        /// Only forwards the dependencies to BaseApiService; this class adds no state beyond the
        /// address fields.
        /// </summary>
        public TournamentApiService(IExceptionHandlerFacade exceptionHandlerFacade, IRequestNotifier requestNotifier, IRequestSettings requestSettings, IDevelopmentToolsSservice devToolService, ApiRequestService apiRequestService)
            : base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
        {
        }

        /// <summary>
        /// Shared by all six addresses, so every tournament call goes out as POST.
        /// </summary>
        private const string HttpMethod = "POST";

        /// <summary>
        /// Passed as the second ServiceAddress argument; being const, its value is compiled into
        /// any code that reads it.
        /// </summary>
        protected const string ServiceName = "tournament";

        /// <summary>
        /// Re-read on each access, but the address fields below read it only once, during
        /// construction, so a later change to NetworkConfig.TournamentServiceUri does not reach an
        /// existing service instance.
        /// </summary>
        private static string BaseUri => NetworkConfig.TournamentServiceUri;

        /// <summary>
        /// Only the endpoint name differs between these six addresses.
        /// </summary>
        private readonly ServiceAddress _collectPersonalReward = new ServiceAddress(BaseUri, ServiceName, "collectPersonalReward", HttpMethod);
        private readonly ServiceAddress _collectPersonalRewardWithState = new ServiceAddress(BaseUri, ServiceName, "collectPersonalRewardWithState", HttpMethod);
        private readonly ServiceAddress _collectTournamentReward = new ServiceAddress(BaseUri, ServiceName, "collectTournamentReward", HttpMethod);
        private readonly ServiceAddress _getCurrentState = new ServiceAddress(BaseUri, ServiceName, "getCurrentState", HttpMethod);
        private readonly ServiceAddress _getTournamentHistory = new ServiceAddress(BaseUri, ServiceName, "getTournamentHistory", HttpMethod);
        private readonly ServiceAddress _startNextCycle = new ServiceAddress(BaseUri, ServiceName, "startNextCycle", HttpMethod);

        /// <summary>
        /// Metoda na zebrání osobní odměny
        /// v podobě JSON requestu
        /// s parametry zadanými v BaseRequest
        /// </summary>
        public Task<PersonalRewardDto> CollectPersonalReward(BaseRequest request)
        {
            // The address is read once and used twice below: to look up retry settings and as the
            // target passed to DoRequest.
            var service = _collectPersonalReward;
            // Make builds a function of (RetryingParams, ServiceAddress) whose lambda ignores the
            // params and sends the captured request to the address. Each Wrap adds one facade
            // handler around it, Apply binds both arguments, and Do returns the Task of the typed
            // reply.
            return FuncEx.Make<PersonalRewardDto, RetryingParams, ServiceAddress>(
                (p, a) => DoRequest<BaseRequest, PersonalRewardDto>(a, request))
                    .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                    .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                    .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                    .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                    .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                    .Apply(RetryingParams(service), service)
                    .Do();
        }

        /// <summary>
        /// Metoda na zebrání osobní odměny
        /// a načtení aktuálního stavu
        /// </summary>
        public Task<PersonalRewardWithStateDto> CollectPersonalRewardWithState(BaseRequest request)
        {

            // Same pipeline as CollectPersonalReward; only the address and the
            // PersonalRewardWithStateDto reply type differ, so the reward and the tournament state
            // come back in one reply.
            var service = _collectPersonalRewardWithState;
            return FuncEx.Make<PersonalRewardWithStateDto, RetryingParams, ServiceAddress>(
                (p, a) => DoRequest<BaseRequest, PersonalRewardWithStateDto>(a, request))
                    .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                    .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                    .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                    .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                    .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                    .Apply(RetryingParams(service), service)
                    .Do();
        }

        /// <summary>
        /// Metoda na zebrání celkové odměny
        /// v podobě JSON requestu
        /// s parametry zadanými v TournamentIdRequest
        /// </summary>
        public Task<TournamentRewardDto> CollectTournamentReward(TournamentIdRequest request)
        {
            // Takes a TournamentIdRequest rather than a BaseRequest, so its CampaignId and
            // ConfigId are part of the object handed to DoRequest.
            var service = _collectTournamentReward;
            return FuncEx.Make<TournamentRewardDto, RetryingParams, ServiceAddress>(
                (p, a) => DoRequest<TournamentIdRequest, TournamentRewardDto>(a, request))
                    .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                    .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                    .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                    .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                    .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                    .Apply(RetryingParams(service), service)
                    .Do();
        }

        /// <summary>
        /// Metoda na načtení aktuálního stavu turnaje
        /// </summary>
        public Task<TournamentDto> GetCurrentState(BaseRequest request)
        {
            // Reads the reply as TournamentDto, the same type StartNextCycle returns, so callers
            // can handle both replies with the same code.
            var service = _getCurrentState;
            return FuncEx.Make<TournamentDto, RetryingParams, ServiceAddress>(
                (p, a) => DoRequest<BaseRequest, TournamentDto>(a, request))
                    .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                    .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                    .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                    .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                    .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                    .Apply(RetryingParams(service), service)
                    .Do();
        }

        /// <summary>
        /// Metoda na historii turnajů
        /// </summary>
        public Task<GetTournamentHistoryResponse> GetTournamentHistory(BaseRequest request)
        {
            // The reply holds the history list in its Items field, so callers read the entries
            // from there rather than from the top-level object.
            var service = _getTournamentHistory;
            return FuncEx.Make<GetTournamentHistoryResponse, RetryingParams, ServiceAddress>(
                (p, a) => DoRequest<BaseRequest, GetTournamentHistoryResponse>(a, request))
                    .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                    .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                    .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                    .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                    .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                    .Apply(RetryingParams(service), service)
                    .Do();
        }

        /// <summary>
        /// Metoda na vyvolání dalšího cyklu turnaje
        /// </summary>
        public Task<TournamentDto> StartNextCycle(BaseRequest request)
        {
            // Uses the same handler chain as every method here; changing the order of the handlers
            // or adding one means editing all six methods in the same way.
            var service = _startNextCycle;
            return FuncEx.Make<TournamentDto, RetryingParams, ServiceAddress>(
                (p, a) => DoRequest<BaseRequest, TournamentDto>(a, request))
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

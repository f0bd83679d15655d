/*
 * Wraps five POST endpoints of the levelup service as typed methods that return tasks. Every
 * method builds the same pipeline. A lambda sends the caller's BaseRequest through the inherited
 * DoRequest and is decorated in turn by five ExceptionHandlerFacade handlers. The result is then
 * bound to RetryingParams for the endpoint's address plus the address itself, and run through
 * FuncEx.Do. Addresses are built once per instance in readonly fields, and the instance holds no
 * other state of its own.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Levelup.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api.Levelup
{
    public class LevelupApiService : BaseApiService
    {
        /// <summary>
        /// Passed as the service part of every ServiceAddress below, alongside each endpoint name.
        /// </summary>
        protected const string ServiceName = "levelup";
        private const string HttpMethod = "POST";

        /// <summary>
        /// Read from NetworkConfig each time it is evaluated, but the field initializers below
        /// evaluate it only when an instance is constructed, so a later change to the configured
        /// URI does not reach an already created service.
        /// </summary>
        private static string BaseUri => NetworkConfig.LevelupServiceUri;

        /// <summary>
        /// Each address pairs the base URI, the service name and one endpoint name with POST; the
        /// endpoint strings have to match the server's routes, since nothing else in this class
        /// maps them.
        /// </summary>
        private readonly ServiceAddress _deleteState =
            new ServiceAddress(BaseUri, ServiceName, "deleteState", HttpMethod);

        private readonly ServiceAddress _getState =
            new ServiceAddress(BaseUri, ServiceName, "getState", HttpMethod);

        private readonly ServiceAddress _playBonus =
            new ServiceAddress(BaseUri, ServiceName, "playBonus", HttpMethod);

        private readonly ServiceAddress _postponeBonus =
            new ServiceAddress(BaseUri, ServiceName, "postponeBonus", HttpMethod);

        private readonly ServiceAddress _startBonus =
            new ServiceAddress(BaseUri, ServiceName, "startBonus", HttpMethod);

        public LevelupApiService(
            IExceptionHandlerFacade exceptionHandlerFacade,
            IRequestNotifier requestNotifier,
            IRequestSettings requestSettings,
            IDevelopmentToolsSservice devToolService,
            ApiRequestService apiRequestService)
            : base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
        {
        }

        /// <summary>
        ///     Deletes the state.
        /// </summary>
        public Task<string> DeleteState(BaseRequest request)
        {
            // Copied into a local so the same address feeds both RetryingParams and the address
            // argument; the lambda ignores its RetryingParams parameter and sends the request to
            // whichever address it receives.
            var service = _deleteState;
            // The response is typed as a plain string here, while the other four endpoints
            // deserialize into DTOs.
            return FuncEx.Do(
                FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, string>(a, request))
                    .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                    .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                    .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                    .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                    .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                    .Apply(RetryingParams(service), service));
        }

        /// <summary>
        ///     Gets actual state
        /// </summary>
        public Task<LevelUpChallengeStateDTO> GetState(BaseRequest request)
        {
            var service = _getState;
            return FuncEx.Do(
                FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, LevelUpChallengeStateDTO>(a, request))
                    .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                    .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                    .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                    .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                    .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                    .Apply(RetryingParams(service), service));
        }

        /// <summary>
        ///     Plays a bonus.
        /// </summary>
        public Task<LevelUpBonusResultDTO> PlayBonus(BaseRequest request)
        {
            // Returns a bonus result DTO, whereas StartBonus returns bonus info and PostponeBonus
            // returns the challenge state type.
            var service = _playBonus;
            return FuncEx.Do(
                FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, LevelUpBonusResultDTO>(a, request))
                    .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                    .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                    .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                    .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                    .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                    .Apply(RetryingParams(service), service));
        }

        /// <summary>
        ///     Postpones a bonus.
        /// </summary>
        public Task<LevelUpChallengeStateDTO> PostponeBonus(BaseRequest request)
        {
            // Typed with the same state DTO as GetState, so a caller can handle both responses
            // with the same code.
            var service = _postponeBonus;
            return FuncEx.Do(
                FuncEx.Make((RetryingParams p, ServiceAddress a) =>
                        DoRequest<BaseRequest, LevelUpChallengeStateDTO>(a, request))
                    .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                    .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                    .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                    .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                    .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                    .Apply(RetryingParams(service), service));
        }

        /// <summary>
        ///     Starts a bonus.
        /// </summary>
        public Task<LevelUpBonusInfoDTO> StartBonus(
            BaseRequest request)
        {
            // Same pipeline as the other four methods, with only the address field and response
            // type differing, so a change to the handler chain has to be repeated in each.
            var service = _startBonus;
            return FuncEx.Do(
                FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, LevelUpBonusInfoDTO>(a, request))
                    .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                    .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                    .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                    .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                    .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                    .Apply(RetryingParams(service), service));
        }
    }
}

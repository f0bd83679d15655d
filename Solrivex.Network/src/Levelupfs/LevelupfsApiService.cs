/*
 * Exposes one POST endpoint of the levelupfs service, returning a LevelUpFreeSpinsGoalDTO. It
 * follows the same pattern as the levelup service: a lambda calling the inherited DoRequest is
 * wrapped by five ExceptionHandlerFacade handlers, applied to RetryingParams for the endpoint
 * address and to the address itself, and run through FuncEx.Do.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Levelupfs.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api.Levelupfs
{
    public class LevelupfsApiService : BaseApiService
    {
        protected const string ServiceName = "levelupfs";
        private const string HttpMethod = "POST";

        /// <summary>
        /// Evaluated by the field initializer below when an instance is constructed, so the URI in
        /// use is the one configured at that moment.
        /// </summary>
        private static string BaseUri => NetworkConfig.LevelupfsServiceUri;

        private readonly ServiceAddress _getCurrentState =
            new ServiceAddress(BaseUri, ServiceName, "getCurrentState", HttpMethod);

        public LevelupfsApiService(
            IExceptionHandlerFacade exceptionHandlerFacade,
            IRequestNotifier requestNotifier,
            IRequestSettings requestSettings,
            IDevelopmentToolsSservice devToolService,
            ApiRequestService apiRequestService)
            : base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
        {
        }

        /// <summary>
        ///     Returns status of levelups (level, level delta, compensations)
        /// </summary>
        public Task<LevelUpFreeSpinsGoalDTO> GetCurrentState(BaseRequest request)
        {
            // The local address serves both as the source of RetryingParams and as the target of
            // DoRequest; the lambda does not use its RetryingParams parameter.
            var service = _getCurrentState;
            return FuncEx.Do(
                FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, LevelUpFreeSpinsGoalDTO>(a, request))
                    .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                    .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                    .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                    .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                    .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                    .Apply(RetryingParams(service), service));
        }
    }
}

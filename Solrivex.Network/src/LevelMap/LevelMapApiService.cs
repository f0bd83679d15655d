/*
 * Fetches the level map state from the levelMap service with one POST call. GetCurrentState wraps
 * DoRequest in ExceptionHandlerFacade handlers for batched responses, lost internet, disposed
 * network streams, server errors and failure logging. Apply then supplies the retry parameters and
 * the address, and Do starts the request.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.LevelMap.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api.LevelMap
{
    public class LevelMapApiService : BaseApiService
    {
        public LevelMapApiService(IExceptionHandlerFacade exceptionHandlerFacade, IRequestNotifier requestNotifier, IRequestSettings requestSettings, IDevelopmentToolsSservice devToolService, ApiRequestService apiRequestService) : base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
        {
        }


        private const string HttpMethod = "POST";
        protected const string ServiceName = "levelMap";

        /// <summary>
        /// BaseUri is a property, so NetworkConfig.LevelMapServiceUri is read when the instance
        /// builds _getCurrentState in its field initializer.
        /// </summary>
        private static string BaseUri => NetworkConfig.LevelMapServiceUri;

        private readonly ServiceAddress _getCurrentState = new ServiceAddress(BaseUri, ServiceName, "getCurrentState", HttpMethod);

        /// <summary>
        /// Both Apply arguments come from _getCurrentState, so the retry settings are derived from
        /// the same address the request is sent to.
        /// </summary>
        public Task<LevelMapStateDTO> GetCurrentState(BaseRequest request) =>
            FuncEx.Make(
                    (RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, LevelMapStateDTO>(a, request))
                .Wrap((f, p, a) => ExceptionHandlerFacade.TryGetBatchedResponse<LevelMapStateDTO>(f, p, a))
                .Wrap((f, p, a) => ExceptionHandlerFacade.RetryWhenNoInternet<LevelMapStateDTO>(f, p, a))
                .Wrap((f, p, a) => ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<LevelMapStateDTO>(f, p, a))
                .Wrap((f, p, a) => ExceptionHandlerFacade.RetryWhenServerError<LevelMapStateDTO>(f, p, a))
                .Wrap((f, p, a) => ExceptionHandlerFacade.LogFailedRequest<LevelMapStateDTO>(f, p, a))
                .Apply(RetryingParams(_getCurrentState), _getCurrentState)
                .Do();
    }
}

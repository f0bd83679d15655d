/*
 * Client for the valdaRia service, which has three POST endpoints: drawBalls,
 * getChallengeCampaignState and startNextCycle. Each public method builds the same pipeline. It
 * runs DoRequest on the endpoint's ServiceAddress, wraps it with the batched-response, retry and
 * failed-request-logging handlers of ExceptionHandlerFacade, applies that endpoint's
 * RetryingParams and address, and runs it with Do, which returns a Task of the typed response. The
 * two state endpoints share ValdaRiaStateResponse, while drawBalls has its own reply type.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.ValdaRia.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api.ValdaRia
{
    public class ValdaRiaApiService : BaseApiService
    {
        private const string HttpMethod = "POST";

        protected const string ServiceName = "valdaRia";

        /// <summary>
        /// These field initializers read BaseUri when each instance is built, so each
        /// ServiceAddress uses the NetworkConfig value that is current at construction.
        /// </summary>
        private readonly ServiceAddress _drawBalls =
            new ServiceAddress(BaseUri, ServiceName, "drawBalls", HttpMethod);

        private readonly ServiceAddress _getChallengeCampaignState =
            new ServiceAddress(BaseUri, ServiceName, "getChallengeCampaignState", HttpMethod);

        private readonly ServiceAddress _startNextCycle =
            new ServiceAddress(BaseUri, ServiceName, "startNextCycle", HttpMethod);

        public ValdaRiaApiService(IExceptionHandlerFacade exceptionHandlerFacade, IRequestNotifier requestNotifier,
            IRequestSettings requestSettings, IDevelopmentToolsSservice devToolService, ApiRequestService apiRequestService) : base(
            exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
        {
        }

        private static string BaseUri => NetworkConfig.ValdaRiaServiceUri;

        /// <summary>
        /// The same _drawBalls field feeds both RetryingParams and Apply, so copying this method
        /// for a new endpoint means replacing it in both places.
        /// </summary>
        public Task<ValdaRiaDrawBallsResponse> DrawBalls(BaseRequest request)
        {
            return FuncEx.Make(
                    (RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, ValdaRiaDrawBallsResponse>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_drawBalls), _drawBalls)
                .Do();
        }

        /// <summary>
        /// Uses the same chain as DrawBalls, but calls getChallengeCampaignState and decodes the
        /// reply into ValdaRiaStateResponse.
        /// </summary>
        public Task<ValdaRiaStateResponse> GetChallengeCampaignState(BaseRequest request)
        {
            return FuncEx.Make(
                    (RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, ValdaRiaStateResponse>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_getChallengeCampaignState), _getChallengeCampaignState)
                .Do();
        }

        /// <summary>
        /// Uses the same chain again, against startNextCycle, which replies with the same
        /// ValdaRiaStateResponse shape as the state call.
        /// </summary>
        public Task<ValdaRiaStateResponse> StartNextCycle(BaseRequest request)
        {
            return FuncEx.Make(
                    (RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, ValdaRiaStateResponse>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_startNextCycle), _startNextCycle)
                .Do();
        }
    }
}

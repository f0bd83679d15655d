/*
 * Sends four operations to one remote service. Two return a WarRewardDTO and two a WarStateDTO.
 * The constructor builds one ServiceAddress per operation from the base URI, service name, a
 * literal operation name and POST. Each public method wraps a DoRequest call for its address in
 * the same ExceptionHandlerFacade handlers, applies that address's RetryingParams, and executes
 * with Do. No state is shared apart from the readonly addresses.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.War.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api.War
{
    public class WarApiService : BaseApiService
    {
        private const string HttpMethod = "POST";
        protected const string ServiceName = "war";

        /// <summary>
        /// Each address is created once in the constructor; the public methods only read them.
        /// </summary>
        private readonly ServiceAddress _collectRoundReward;
        private readonly ServiceAddress _getCurrentState;
        private readonly ServiceAddress _startNextCycle;
        private readonly ServiceAddress _turn;

        public WarApiService(
            IExceptionHandlerFacade exceptionHandlerFacade, 
            IRequestNotifier requestNotifier, 
            IRequestSettings requestSettings, 
            IDevelopmentToolsSservice devToolService, 
            ApiRequestService apiRequestService
        ) :
          base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
        {
            // The operation names are string literals rather than nameof, so renaming a C# method
            // leaves the remote operation name unchanged, and the literal must be edited by hand.
            _collectRoundReward = new ServiceAddress(BaseUri, ServiceName, "collectRoundReward", HttpMethod);
            _getCurrentState = new ServiceAddress(BaseUri, ServiceName, "getCurrentState", HttpMethod);
            _startNextCycle = new ServiceAddress(BaseUri, ServiceName, "startNextCycle", HttpMethod);
            _turn = new ServiceAddress(BaseUri, ServiceName, "turn", HttpMethod);
        }

        /// <summary>
        /// Only the constructor reads this, so the addresses keep the URI configured at that
        /// moment.
        /// </summary>
        private static string BaseUri => NetworkConfig.WarServiceUri;

        /// <summary>
        /// Sends the captured request to the collectRoundReward address and resolves to a
        /// WarRewardDTO.
        /// </summary>
        public Task<WarRewardDTO> CollectRoundReward(BaseRequest request)
        {
            var requestAddress = _collectRoundReward;
            // The lambda passes its address argument to DoRequest. Each handler's type argument
            // must stay WarRewardDTO so the chain's result type matches the method's return type.
            return _collectRoundReward
              .MakeFunc((p, a) => DoRequest<BaseRequest, WarRewardDTO>(a, request))
              .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
              .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<WarRewardDTO>)
              .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<WarRewardDTO>)
              .Wrap(ExceptionHandlerFacade.RetryWhenServerError<WarRewardDTO>)
              .Wrap(ExceptionHandlerFacade.LogFailedRequest<WarRewardDTO>)
              .Apply(RetryingParams(requestAddress))
              .Do(requestAddress);
        }

        /// <summary>
        /// Resolves to a WarStateDTO from the getCurrentState address through the same chain.
        /// </summary>
        public Task<WarStateDTO> GetCurrentState(BaseRequest request)
        {
            var requestAddress = _getCurrentState;
            return _getCurrentState
              .MakeFunc((p, a) => DoRequest<BaseRequest, WarStateDTO>(a, request))
              .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
              .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<WarStateDTO>)
              .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<WarStateDTO>)
              .Wrap(ExceptionHandlerFacade.RetryWhenServerError<WarStateDTO>)
              .Wrap(ExceptionHandlerFacade.LogFailedRequest<WarStateDTO>)
              .Apply(RetryingParams(requestAddress))
              .Do(requestAddress);
        }

        /// <summary>
        /// Resolves to the same WarStateDTO type as GetCurrentState, but calls the startNextCycle
        /// address.
        /// </summary>
        public Task<WarStateDTO> StartNextCycle(BaseRequest request)
        {
            var requestAddress = _startNextCycle;
            return _startNextCycle
              .MakeFunc((p, a) => DoRequest<BaseRequest, WarStateDTO>(a, request))
              .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
              .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<WarStateDTO>)
              .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<WarStateDTO>)
              .Wrap(ExceptionHandlerFacade.RetryWhenServerError<WarStateDTO>)
              .Wrap(ExceptionHandlerFacade.LogFailedRequest<WarStateDTO>)
              .Apply(RetryingParams(requestAddress))
              .Do(requestAddress);
        }

        /// <summary>
        /// Resolves to a WarRewardDTO like CollectRoundReward, but through the turn address.
        /// </summary>
        public Task<WarRewardDTO> Turn(BaseRequest request)
        {
            var requestAddress = _turn;
            return _turn
              .MakeFunc((p, a) => DoRequest<BaseRequest, WarRewardDTO>(a, request))
              .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
              .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<WarRewardDTO>)
              .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<WarRewardDTO>)
              .Wrap(ExceptionHandlerFacade.RetryWhenServerError<WarRewardDTO>)
              .Wrap(ExceptionHandlerFacade.LogFailedRequest<WarRewardDTO>)
              .Apply(RetryingParams(requestAddress))
              .Do(requestAddress);
        }
    }
}

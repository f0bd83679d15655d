/*
 * Sends three operations to one remote service. Two return a WheelOfWinsStateDTO and one a
 * WheelOfWinsRewardDTO. The constructor fixes a ServiceAddress per operation from the base URI,
 * service name, a literal operation name and POST. Each method captures its BaseRequest in a
 * DoRequest call, wraps it in the same ExceptionHandlerFacade handlers, applies RetryingParams for
 * its address, and runs it with Do on that address.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api.WheelOfEpicSpins
{
    public class WheelOfEpicSpinsApiService : BaseApiService
    {
        private const string HttpMethod = "POST";
        protected const string ServiceName = "wheelOfEpicSpins";
        
        /// <summary>
        /// These are built once in the constructor and reused by the matching method on every call.
        /// </summary>
        private readonly ServiceAddress _getCurrentState;
        private readonly ServiceAddress _playWheelOfEpicSpins;
        private readonly ServiceAddress _startNextCycle;
        
        public WheelOfEpicSpinsApiService(
            IExceptionHandlerFacade exceptionHandlerFacade, 
            IRequestNotifier requestNotifier, 
            IRequestSettings requestSettings, 
            IDevelopmentToolsSservice devToolService, 
            ApiRequestService apiRequestService
        ) : 
          base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
        {
            // Literal operation names are used here, so they stay fixed when the C# methods are
            // renamed.
            _getCurrentState = new ServiceAddress(BaseUri, ServiceName, "getCurrentState", HttpMethod);
            _playWheelOfEpicSpins = new ServiceAddress(BaseUri, ServiceName, "playWheelOfEpicSpins", HttpMethod);
            _startNextCycle = new ServiceAddress(BaseUri, ServiceName, "startNextCycle", HttpMethod);
        }
        
        /// <summary>
        /// Only the constructor reads this, so each address holds the URI configured at
        /// construction time.
        /// </summary>
        private static string BaseUri => NetworkConfig.WheelOfEpicSpinsServiceUri;
        
        /// <summary>
        /// Resolves to a WheelOfWinsStateDTO from the getCurrentState address after the handler
        /// chain and retry parameters are applied.
        /// </summary>
        public Task<WheelOfWinsStateDTO> GetCurrentState(BaseRequest request)
        {
            var requestAddress = _getCurrentState;
            return _getCurrentState
              .MakeFunc((p, a) => DoRequest<BaseRequest, WheelOfWinsStateDTO>(a, request))
              .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
              .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<WheelOfWinsStateDTO>)
              .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<WheelOfWinsStateDTO>)
              .Wrap(ExceptionHandlerFacade.RetryWhenServerError<WheelOfWinsStateDTO>)
              .Wrap(ExceptionHandlerFacade.LogFailedRequest<WheelOfWinsStateDTO>)
              .Apply(RetryingParams(requestAddress))
              .Do(requestAddress);
        }
        
        /// <summary>
        /// The only method here typed on WheelOfWinsRewardDTO; DoRequest and every generic handler
        /// below must use that same type.
        /// </summary>
        public Task<WheelOfWinsRewardDTO> PlayWheelOfEpicSpins(BaseRequest request)
        {
            var requestAddress = _playWheelOfEpicSpins;
            return _playWheelOfEpicSpins
              .MakeFunc((p, a) => DoRequest<BaseRequest, WheelOfWinsRewardDTO>(a, request))
              .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
              .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<WheelOfWinsRewardDTO>)
              .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<WheelOfWinsRewardDTO>)
              .Wrap(ExceptionHandlerFacade.RetryWhenServerError<WheelOfWinsRewardDTO>)
              .Wrap(ExceptionHandlerFacade.LogFailedRequest<WheelOfWinsRewardDTO>)
              .Apply(RetryingParams(requestAddress))
              .Do(requestAddress);
        }
        
        /// <summary>
        /// Resolves to the same state type as GetCurrentState, but goes to the startNextCycle
        /// address.
        /// </summary>
        public Task<WheelOfWinsStateDTO> StartNextCycle(BaseRequest request)
        {
            var requestAddress = _startNextCycle;
            return _startNextCycle
              .MakeFunc((p, a) => DoRequest<BaseRequest, WheelOfWinsStateDTO>(a, request))
              .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
              .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<WheelOfWinsStateDTO>)
              .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<WheelOfWinsStateDTO>)
              .Wrap(ExceptionHandlerFacade.RetryWhenServerError<WheelOfWinsStateDTO>)
              .Wrap(ExceptionHandlerFacade.LogFailedRequest<WheelOfWinsStateDTO>)
              .Apply(RetryingParams(requestAddress))
              .Do(requestAddress);
        }
    }
}

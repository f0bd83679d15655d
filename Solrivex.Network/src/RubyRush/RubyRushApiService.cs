/*
 * Sends the three RubyRush calls, collectReward, getCurrentState and startNextCycle, as POST
 * requests through the BaseApiService plumbing. Each public method builds the same chain:
 * FuncEx.Make wraps a DoRequest lambda, the Wrap calls layer five ExceptionHandlerFacade handlers
 * around it, and Apply binds the retry parameters and the address before Do starts it and returns
 * the task. The three ServiceAddress fields are built when the service is constructed, from
 * NetworkConfig.RubyRushServiceUri, ServiceName and the method name.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.RubyRush.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api.RubyRush {
    public class RubyRushApiService : BaseApiService {
        public RubyRushApiService (IExceptionHandlerFacade exceptionHandlerFacade, IRequestNotifier requestNotifier,
            IRequestSettings requestSettings, IDevelopmentToolsSservice devToolService, ApiRequestService apiRequestService)
            : base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService) {
            
        }
        
        protected const string ServiceName = "rubyRush";
        private const string HttpMethod = "POST";
        
        /// <summary>
        /// Field initializers read BaseUri once per instance, so a later change to
        /// NetworkConfig.RubyRushServiceUri does not reach an existing service.
        /// </summary>
        private readonly ServiceAddress _collectReward = new ServiceAddress(BaseUri, ServiceName, "collectReward", HttpMethod);
        private readonly ServiceAddress _getCurrentState = new ServiceAddress(BaseUri, ServiceName, "getCurrentState", HttpMethod);
        private readonly ServiceAddress _startNextCycle = new ServiceAddress(BaseUri, ServiceName, "startNextCycle", HttpMethod);
        
        private static string BaseUri { get { return NetworkConfig.RubyRushServiceUri; } }
        
        public Task<RubyRushRewardDTO> CollectReward(CollectRewardRequest request) {
            var address = _collectReward;
            // The lambda ignores its RetryingParams argument p and sends the captured request to
            // the address a supplied by Apply, the same _collectReward instance handed to
            // RetryingParams.
            return FuncEx
                .Make<RubyRushRewardDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<CollectRewardRequest, RubyRushRewardDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }
        
        /// <summary>
        /// Same chain as CollectReward, with a plain BaseRequest body and a RubyRushStateDTO
        /// result.
        /// </summary>
        public Task<RubyRushStateDTO> GetCurrentState(BaseRequest request) {
            var address = _getCurrentState;
            return FuncEx
                .Make<RubyRushStateDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, RubyRushStateDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }
        
        /// <summary>
        /// Identical to GetCurrentState except that it targets the startNextCycle address.
        /// </summary>
        public Task<RubyRushStateDTO> StartNextCycle(BaseRequest request) {
            var address = _startNextCycle;
            return FuncEx
                .Make<RubyRushStateDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, RubyRushStateDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }
    }
}

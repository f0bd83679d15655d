/*
 * Exposes the challenge campaign operations of a remote service as task-returning methods. Each
 * operation has a read-only ServiceAddress, built per instance from BaseUri, ServiceName, an
 * operation name and POST. Every public method follows one pattern: it wraps a DoRequest call for
 * its address in five ExceptionHandlerFacade handlers, binds retry parameters derived from that
 * address, and runs the chain with Do. The class keeps no mutable state, so one instance's methods
 * can be called in any order.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;
using Solrivex.Network.Api.ChallengeCampaign.Dto;

namespace Solrivex.Network.Api.ChallengeCampaign 
{
    public class ChallengeCampaignApiService : BaseApiService
    {
        /// <summary>
        /// Shared by all six addresses below, so every operation here is sent as POST, and changing
        /// it changes them all.
        /// </summary>
        private const string HttpMethod = "POST";
        /// <summary>
        /// Protected so derived services can reuse it, and passed with BaseUri and the operation
        /// name to each ServiceAddress.
        /// </summary>
        protected const string ServiceName = "challengeCampaign";
        
        #region service addresses
        private readonly ServiceAddress _collectChallengeRoundReward = new ServiceAddress(BaseUri, ServiceName, "collectChallengeRoundReward", HttpMethod);
        private readonly ServiceAddress _getChallengeCampaignConfig = new ServiceAddress(BaseUri, ServiceName, "getChallengeCampaignConfig", HttpMethod);
        private readonly ServiceAddress _getChallengeCampaignConfigAndState = new ServiceAddress(BaseUri, ServiceName, "getChallengeCampaignConfigAndState", HttpMethod);
        private readonly ServiceAddress _getChallengeCampaignState = new ServiceAddress(BaseUri, ServiceName, "getChallengeCampaignState", HttpMethod);
        private readonly ServiceAddress _startCampaignsChallenge = new ServiceAddress(BaseUri, ServiceName, "startCampaignsChallenge", HttpMethod);
        private readonly ServiceAddress _startChallengeNextRound = new ServiceAddress(BaseUri, ServiceName, "startChallengeNextRound", HttpMethod);
        #endregion

        /// <summary>
        /// Instance field initializers run at construction, so each instance builds all its
        /// addresses from the configuration value current at that moment.
        /// </summary>
        private static string BaseUri => NetworkConfig.ChallengeCampaignServiceUri;

        /// <summary>
        /// Holds no state of its own; every dependency is passed unchanged to the base constructor.
        /// </summary>
        public ChallengeCampaignApiService(
            IExceptionHandlerFacade exceptionHandlerFacade,
            IRequestNotifier requestNotifier,
            IRequestSettings requestSettings,
            IDevelopmentToolsSservice devToolService,
            ApiRequestService apiRequestService
            ) : base(
                exceptionHandlerFacade,	
                requestNotifier,
                requestSettings,
				devToolService,
                apiRequestService
                )
        {
        }

		public Task<ChiliChaseRoundRewardResponse> CollectChallengeRoundReward(BaseRequest request)
		{
			// The address goes to Apply twice: once to derive the retry parameters and once as the
			// argument the request lambda receives as a.
			var serviceAddress = _collectChallengeRoundReward;
			// The lambda ignores p, the retry parameters, and uses only the address a with the
			// caller's request; Wrap layers the five handlers over it in the order listed, and Do
			// runs the assembled chain and returns its task.
			return	FuncEx.Make<ChiliChaseRoundRewardResponse, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, ChiliChaseRoundRewardResponse>(a, request))
				.Wrap(ExceptionHandlerFacade.TryGetBatchedResponse<ChiliChaseRoundRewardResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<ChiliChaseRoundRewardResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<ChiliChaseRoundRewardResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenServerError<ChiliChaseRoundRewardResponse>)
				.Wrap(ExceptionHandlerFacade.LogFailedRequest<ChiliChaseRoundRewardResponse>)
				.Apply(RetryingParams(serviceAddress), serviceAddress)
				.Do();
		}

		public Task<ChiliChaseConfigResponse> GetChallengeCampaignConfig(BaseRequest request)
		{
			var serviceAddress = _getChallengeCampaignConfig;
			// Same handler chain as CollectChallengeRoundReward; only the address and the response
			// type differ.
			return	FuncEx.Make<ChiliChaseConfigResponse, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, ChiliChaseConfigResponse>(a, request))
				.Wrap(ExceptionHandlerFacade.TryGetBatchedResponse<ChiliChaseConfigResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<ChiliChaseConfigResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<ChiliChaseConfigResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenServerError<ChiliChaseConfigResponse>)
				.Wrap(ExceptionHandlerFacade.LogFailedRequest<ChiliChaseConfigResponse>)
				.Apply(RetryingParams(serviceAddress), serviceAddress)
				.Do();
		}

		public Task<ChiliChaseConfigAndStateResponse> GetChallengeCampaignConfigAndState(BaseRequest request)
		{
			var serviceAddress = _getChallengeCampaignConfigAndState;
			// Unlike GetChallengeCampaignConfig and GetChallengeCampaignState, this asks one
			// endpoint for a combined ChiliChaseConfigAndStateResponse.
			return	FuncEx.Make<ChiliChaseConfigAndStateResponse, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, ChiliChaseConfigAndStateResponse>(a, request))
				.Wrap(ExceptionHandlerFacade.TryGetBatchedResponse<ChiliChaseConfigAndStateResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<ChiliChaseConfigAndStateResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<ChiliChaseConfigAndStateResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenServerError<ChiliChaseConfigAndStateResponse>)
				.Wrap(ExceptionHandlerFacade.LogFailedRequest<ChiliChaseConfigAndStateResponse>)
				.Apply(RetryingParams(serviceAddress), serviceAddress)
				.Do();
		}

		public Task<ChiliChaseStateResponse> GetChallengeCampaignState(BaseRequest request)
		{
			var serviceAddress = _getChallengeCampaignState;
			// Same chain again, with ChiliChaseStateResponse as the type parameter of every
			// handler.
			return	FuncEx.Make<ChiliChaseStateResponse, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, ChiliChaseStateResponse>(a, request))
				.Wrap(ExceptionHandlerFacade.TryGetBatchedResponse<ChiliChaseStateResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<ChiliChaseStateResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<ChiliChaseStateResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenServerError<ChiliChaseStateResponse>)
				.Wrap(ExceptionHandlerFacade.LogFailedRequest<ChiliChaseStateResponse>)
				.Apply(RetryingParams(serviceAddress), serviceAddress)
				.Do();
		}

		/// <summary>
		/// Returns ChiliChaseStateResponse, the same type as GetChallengeCampaignState and
		/// StartChallengeNextRound, so callers can handle the three results alike.
		/// </summary>
		public Task<ChiliChaseStateResponse> StartCampaignsChallenge(ChiliChaseStartChallengeRequest request)
		{
			var serviceAddress = _startCampaignsChallenge;
			// The only method taking ChiliChaseStartChallengeRequest instead of BaseRequest, so
			// DoRequest is given that request type here.
			return	FuncEx.Make<ChiliChaseStateResponse, RetryingParams, ServiceAddress>((p, a) => DoRequest<ChiliChaseStartChallengeRequest, ChiliChaseStateResponse>(a, request))
				.Wrap(ExceptionHandlerFacade.TryGetBatchedResponse<ChiliChaseStateResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<ChiliChaseStateResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<ChiliChaseStateResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenServerError<ChiliChaseStateResponse>)
				.Wrap(ExceptionHandlerFacade.LogFailedRequest<ChiliChaseStateResponse>)
				.Apply(RetryingParams(serviceAddress), serviceAddress)
				.Do();
		}

		public Task<ChiliChaseStateResponse> StartChallengeNextRound(BaseRequest request)
		{
			var serviceAddress = _startChallengeNextRound;
			// Takes a plain BaseRequest, unlike StartCampaignsChallenge.
			return	FuncEx.Make<ChiliChaseStateResponse, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, ChiliChaseStateResponse>(a, request))
				.Wrap(ExceptionHandlerFacade.TryGetBatchedResponse<ChiliChaseStateResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<ChiliChaseStateResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<ChiliChaseStateResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenServerError<ChiliChaseStateResponse>)
				.Wrap(ExceptionHandlerFacade.LogFailedRequest<ChiliChaseStateResponse>)
				.Apply(RetryingParams(serviceAddress), serviceAddress)
				.Do();
		}
    }
}

/*
 * Wraps the seven endpoints of the challenge service as POST calls. Each public method picks its
 * ServiceAddress and builds a request function over DoRequest. It wraps that function with the
 * same five ExceptionHandlerFacade handlers (batched response, three retry cases, failure
 * logging), binds the retry params and address, and starts it. The methods differ only in
 * endpoint, request type and response type. Apart from the addresses built at construction, the
 * instance holds no state.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;
using Solrivex.Network.Api.Challenge.Dto;

namespace Solrivex.Network.Api.Challenge 
{
    /// <summary>
    /// Client for the challenge endpoints: the current challenge and its tasks, their progress,
    /// skips and rewards. Every call goes through the same chain of handlers from the base service.
    /// </summary>
    public class ChallengeApiService : BaseApiService
    {
        /// <summary>
        /// All seven addresses below are built with this method.
        /// </summary>
        private const string HttpMethod = "POST";
        /// <summary>
        /// Being a protected const, the service name is available to subclasses building further
        /// addresses under the same service.
        /// </summary>
        protected const string ServiceName = "challenge";
        
        #region service addresses
        /// <summary>
        /// Field initializers run on each construction, before the constructor body, so each
        /// address reads BaseUri at that moment.
        /// </summary>
        private readonly ServiceAddress _getChallengeConfig = new ServiceAddress(BaseUri, ServiceName, "getChallengeConfig", HttpMethod);
        private readonly ServiceAddress _getChallengeProgress = new ServiceAddress(BaseUri, ServiceName, "getChallengeProgress", HttpMethod);
        private readonly ServiceAddress _rewardChallenge = new ServiceAddress(BaseUri, ServiceName, "rewardChallenge", HttpMethod);
        private readonly ServiceAddress _rewardChallengeTask = new ServiceAddress(BaseUri, ServiceName, "rewardChallengeTask", HttpMethod);
        private readonly ServiceAddress _skipCurrentTask = new ServiceAddress(BaseUri, ServiceName, "skipCurrentTask", HttpMethod);
        private readonly ServiceAddress _startNewChallenge = new ServiceAddress(BaseUri, ServiceName, "startNewChallenge", HttpMethod);
        private readonly ServiceAddress _trackClientTask = new ServiceAddress(BaseUri, ServiceName, "trackClientTask", HttpMethod);
        #endregion

        /// <summary>
        /// BaseUri is read from NetworkConfig at construction. A later change to
        /// ChallengeServiceUri reaches only services constructed afterwards, because each
        /// ServiceAddress was given the string value.
        /// </summary>
        private static string BaseUri => NetworkConfig.ChallengeServiceUri;

        /// <summary>
        /// The constructor adds nothing of its own; every dependency goes straight to
        /// BaseApiService.
        /// </summary>
        public ChallengeApiService(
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

		/// <summary>
		/// Make turns the lambda into a function of retry params and address, and each Wrap adds
		/// one handler in the listed order. Apply binds the params built from this endpoint's
		/// address, and Do starts the call.
		/// </summary>
		public Task<ChallengeConfigResponse> GetChallengeConfig(ChallengeConfigRequest request)
		{
			// The same address feeds both RetryingParams and Apply, so the retry settings and the
			// request target belong to one endpoint.
			var serviceAddress = _getChallengeConfig;
			// The lambda ignores p and captures request, so the object the caller passed is what
			// DoRequest sends.
			return	FuncEx.Make<ChallengeConfigResponse, RetryingParams, ServiceAddress>((p, a) => DoRequest<ChallengeConfigRequest, ChallengeConfigResponse>(a, request))
				.Wrap(ExceptionHandlerFacade.TryGetBatchedResponse<ChallengeConfigResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<ChallengeConfigResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<ChallengeConfigResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenServerError<ChallengeConfigResponse>)
				.Wrap(ExceptionHandlerFacade.LogFailedRequest<ChallengeConfigResponse>)
				.Apply(RetryingParams(serviceAddress), serviceAddress)
				.Do();
		}

		/// <summary>
		/// This call takes a plain BaseRequest rather than a dedicated request type, unlike
		/// GetChallengeConfig and RewardChallenge.
		/// </summary>
		public Task<ChallengeProgressResponse> GetChallengeProgress(BaseRequest request)
		{
			var serviceAddress = _getChallengeProgress;
			return	FuncEx.Make<ChallengeProgressResponse, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, ChallengeProgressResponse>(a, request))
				.Wrap(ExceptionHandlerFacade.TryGetBatchedResponse<ChallengeProgressResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<ChallengeProgressResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<ChallengeProgressResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenServerError<ChallengeProgressResponse>)
				.Wrap(ExceptionHandlerFacade.LogFailedRequest<ChallengeProgressResponse>)
				.Apply(RetryingParams(serviceAddress), serviceAddress)
				.Do();
		}

		public Task<ChallengeRewardResponse> RewardChallenge(RewardChallengeRequest request)
		{
			var serviceAddress = _rewardChallenge;
			return	FuncEx.Make<ChallengeRewardResponse, RetryingParams, ServiceAddress>((p, a) => DoRequest<RewardChallengeRequest, ChallengeRewardResponse>(a, request))
				.Wrap(ExceptionHandlerFacade.TryGetBatchedResponse<ChallengeRewardResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<ChallengeRewardResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<ChallengeRewardResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenServerError<ChallengeRewardResponse>)
				.Wrap(ExceptionHandlerFacade.LogFailedRequest<ChallengeRewardResponse>)
				.Apply(RetryingParams(serviceAddress), serviceAddress)
				.Do();
		}

		/// <summary>
		/// This call needs only a BaseRequest and is answered with its own
		/// ChallengeTaskRewardResponse type.
		/// </summary>
		public Task<ChallengeTaskRewardResponse> RewardChallengeTask(BaseRequest request)
		{
			var serviceAddress = _rewardChallengeTask;
			return	FuncEx.Make<ChallengeTaskRewardResponse, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, ChallengeTaskRewardResponse>(a, request))
				.Wrap(ExceptionHandlerFacade.TryGetBatchedResponse<ChallengeTaskRewardResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<ChallengeTaskRewardResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<ChallengeTaskRewardResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenServerError<ChallengeTaskRewardResponse>)
				.Wrap(ExceptionHandlerFacade.LogFailedRequest<ChallengeTaskRewardResponse>)
				.Apply(RetryingParams(serviceAddress), serviceAddress)
				.Do();
		}

		/// <summary>
		/// The reply is a ChallengeConfigResponse, the same type GetChallengeConfig returns, so it
		/// has the shape of a fresh config fetch.
		/// </summary>
		public Task<ChallengeConfigResponse> SkipCurrentTask(BaseRequest request)
		{
			var serviceAddress = _skipCurrentTask;
			return	FuncEx.Make<ChallengeConfigResponse, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, ChallengeConfigResponse>(a, request))
				.Wrap(ExceptionHandlerFacade.TryGetBatchedResponse<ChallengeConfigResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<ChallengeConfigResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<ChallengeConfigResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenServerError<ChallengeConfigResponse>)
				.Wrap(ExceptionHandlerFacade.LogFailedRequest<ChallengeConfigResponse>)
				.Apply(RetryingParams(serviceAddress), serviceAddress)
				.Do();
		}

		/// <summary>
		/// Like SkipCurrentTask, this call takes a BaseRequest and returns a
		/// ChallengeConfigResponse.
		/// </summary>
		public Task<ChallengeConfigResponse> StartNewChallenge(BaseRequest request)
		{
			var serviceAddress = _startNewChallenge;
			return	FuncEx.Make<ChallengeConfigResponse, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, ChallengeConfigResponse>(a, request))
				.Wrap(ExceptionHandlerFacade.TryGetBatchedResponse<ChallengeConfigResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<ChallengeConfigResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<ChallengeConfigResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenServerError<ChallengeConfigResponse>)
				.Wrap(ExceptionHandlerFacade.LogFailedRequest<ChallengeConfigResponse>)
				.Apply(RetryingParams(serviceAddress), serviceAddress)
				.Do();
		}

		/// <summary>
		/// This call sends a ChallengeClientTaskRequest and gets a ChallengeProgressResponse, the
		/// type GetChallengeProgress returns.
		/// </summary>
		public Task<ChallengeProgressResponse> TrackClientTask(ChallengeClientTaskRequest request)
		{
			var serviceAddress = _trackClientTask;
			return	FuncEx.Make<ChallengeProgressResponse, RetryingParams, ServiceAddress>((p, a) => DoRequest<ChallengeClientTaskRequest, ChallengeProgressResponse>(a, request))
				.Wrap(ExceptionHandlerFacade.TryGetBatchedResponse<ChallengeProgressResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<ChallengeProgressResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<ChallengeProgressResponse>)
				.Wrap(ExceptionHandlerFacade.RetryWhenServerError<ChallengeProgressResponse>)
				.Wrap(ExceptionHandlerFacade.LogFailedRequest<ChallengeProgressResponse>)
				.Apply(RetryingParams(serviceAddress), serviceAddress)
				.Do();
		}
    }
}

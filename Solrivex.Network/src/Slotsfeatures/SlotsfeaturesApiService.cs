/*
 * Client for a remote feature service: each public method posts one request object to a fixed
 * endpoint and returns a task of its typed response. The endpoints are built once per instance
 * from a shared base URI, the service name, an action name and POST. Every call goes through the
 * same pipeline: a delegate that calls DoRequest, wrapped by five handlers from the exception
 * handler facade, then given the retry parameters and address for its endpoint and started with
 * Do. The class keeps no state of its own beyond these readonly addresses, so adding an action
 * means adding one address field and one method that copies this pipeline.
 */
using System.Threading.Tasks;

using Solrivex.Shared.Utils;

using Solrivex.Network.Api.Slotsfeatures.Dto;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Slotsfeatures
{
	public class SlotsfeaturesApiService : BaseApiService
	{
		/// <summary>
		/// Every address uses POST, including the read-style "get" actions, so all requests send a
		/// body.
		/// </summary>
		private const string HttpMethod = "POST";

		/// <summary>
		/// Protected so subclasses can build further addresses under the same service segment.
		/// </summary>
		protected const string ServiceName = "slotsfeatures";

		/// <summary>
		/// Field initializers run when each instance is constructed, so the base URI is read at
		/// that moment and kept in these addresses for the life of the instance.
		/// </summary>
		private readonly ServiceAddress _boostWin = new ServiceAddress(BaseUri, ServiceName, "boostWin", HttpMethod);
		private readonly ServiceAddress _compensateBoosters = new ServiceAddress(BaseUri, ServiceName, "compensateBoosters", HttpMethod);
		private readonly ServiceAddress _getBuzzerBoosterInfo = new ServiceAddress(BaseUri, ServiceName, "getBuzzerBoosterInfo", HttpMethod);
		private readonly ServiceAddress _getProgressiveJPState = new ServiceAddress(BaseUri, ServiceName, "getProgressiveJPState", HttpMethod);
		private readonly ServiceAddress _getTurboWinsInfo = new ServiceAddress(BaseUri, ServiceName, "getTurboWinsInfo", HttpMethod);
		private readonly ServiceAddress _getUnplayedFeatures = new ServiceAddress(BaseUri, ServiceName, "getUnplayedFeatures", HttpMethod);
		private readonly ServiceAddress _syncData = new ServiceAddress(BaseUri, ServiceName, "syncData", HttpMethod);
		private readonly ServiceAddress _trackEvent = new ServiceAddress(BaseUri, ServiceName, "trackEvent", HttpMethod);
		private readonly ServiceAddress _turboWinsBoosterResultCollected = new ServiceAddress(BaseUri, ServiceName, "turboWinsBoosterResultCollected", HttpMethod);

		/// <summary>
		/// All dependencies pass straight to the base class; no setup happens here.
		/// </summary>
		public SlotsfeaturesApiService(IExceptionHandlerFacade exceptionHandlerFacade, IRequestNotifier requestNotifier,
			IRequestSettings requestSettings, IDevelopmentToolsSservice devToolService, ApiRequestService apiRequestService
		) : base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService) { }

		/// <summary>
		/// Read anew on each access, but only the address initializers above access it.
		/// </summary>
		private static string BaseUri => NetworkConfig.SlotsfeaturesServiceUri;

		/// <summary>
		/// Sends a booster request to the boostWin action and yields the collect result.
		/// </summary>
		public Task<BuzzerBoosterCollectResultResponse> BoostWin(BuzzerBoosterRequest request)
		{
			// A single local keeps the endpoint passed to RetryingParams and the address passed to
			// the delegate the same.
			var address = _boostWin;
			// The delegate ignores its RetryingParams argument and uses only the address it is
			// given; Apply supplies both and Do starts the call. The handlers are added in a fixed
			// order, from TryGetBatchedResponse to LogFailedRequest, and every method here uses
			// this same order, so changing the behaviour of one action means changing its chain
			// alone.
			return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BuzzerBoosterRequest, BuzzerBoosterCollectResultResponse>(a, request))
				.Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
				.Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
				.Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
				.Wrap(ExceptionHandlerFacade.RetryWhenServerError)
				.Wrap(ExceptionHandlerFacade.LogFailedRequest)
				.Apply(RetryingParams(address), address)
				.Do();
		}

		/// <summary>
		/// Takes the plural request type but returns the same response type as BoostWin.
		/// </summary>
		public Task<BuzzerBoosterCollectResultResponse> CompensateBoosters(BuzzerBoostersRequest request)
		{
			var address = _compensateBoosters;
			return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BuzzerBoostersRequest, BuzzerBoosterCollectResultResponse>(a, request))
				.Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
				.Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
				.Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
				.Wrap(ExceptionHandlerFacade.RetryWhenServerError)
				.Wrap(ExceptionHandlerFacade.LogFailedRequest)
				.Apply(RetryingParams(address), address)
				.Do();
		}

		/// <summary>
		/// Sends only the common base request, with no action-specific payload, and yields the
		/// booster queue and its configuration.
		/// </summary>
		public Task<BuzzerBoosterQueueAndConfigResponse> GetBuzzerBoosterInfo(BaseRequest request)
		{
			var address = _getBuzzerBoosterInfo;
			return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, BuzzerBoosterQueueAndConfigResponse>(a, request))
				.Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
				.Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
				.Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
				.Wrap(ExceptionHandlerFacade.RetryWhenServerError)
				.Wrap(ExceptionHandlerFacade.LogFailedRequest)
				.Apply(RetryingParams(address), address)
				.Do();
		}

		/// <summary>
		/// Same pipeline as above; only the endpoint and the response type differ.
		/// </summary>
		public Task<ProgressiveJackPotResponse> GetProgressiveJPState(BaseRequest request)
		{
			var address = _getProgressiveJPState;
			return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, ProgressiveJackPotResponse>(a, request))
				.Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
				.Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
				.Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
				.Wrap(ExceptionHandlerFacade.RetryWhenServerError)
				.Wrap(ExceptionHandlerFacade.LogFailedRequest)
				.Apply(RetryingParams(address), address)
				.Do();
		}

		/// <summary>
		/// Takes the common base request and yields the aggregate turbo-wins data.
		/// </summary>
		public Task<TurboWinsBoosterAggregateResponse> GetTurboWinsInfo(BaseRequest request)
		{
			var address = _getTurboWinsInfo;
			return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, TurboWinsBoosterAggregateResponse>(a, request))
				.Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
				.Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
				.Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
				.Wrap(ExceptionHandlerFacade.RetryWhenServerError)
				.Wrap(ExceptionHandlerFacade.LogFailedRequest)
				.Apply(RetryingParams(address), address)
				.Do();
		}

		/// <summary>
		/// Request and response are typed specifically for this action; the pipeline is unchanged.
		/// </summary>
		public Task<UnfinishedFsBonusFeatureResponse> GetUnplayedFeatures(UnfinishedFsBonusFeatureRequest request)
		{
			var address = _getUnplayedFeatures;
			return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<UnfinishedFsBonusFeatureRequest, UnfinishedFsBonusFeatureResponse>(a, request))
				.Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
				.Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
				.Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
				.Wrap(ExceptionHandlerFacade.RetryWhenServerError)
				.Wrap(ExceptionHandlerFacade.LogFailedRequest)
				.Apply(RetryingParams(address), address)
				.Do();
		}

		/// <summary>
		/// Posts to the syncData action with its own request and response types.
		/// </summary>
		public Task<SyncDataResponse> SyncData(SyncDataRequest request)
		{
			var address = _syncData;
			return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<SyncDataRequest, SyncDataResponse>(a, request))
				.Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
				.Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
				.Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
				.Wrap(ExceptionHandlerFacade.RetryWhenServerError)
				.Wrap(ExceptionHandlerFacade.LogFailedRequest)
				.Apply(RetryingParams(address), address)
				.Do();
		}

		/// <summary>
		/// The response is typed as a plain string rather than a response object, so DoRequest is
		/// called with string as its result type.
		/// </summary>
		public Task<string> TrackEvent(TrackEventRequest request)
		{
			var address = _trackEvent;
			return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<TrackEventRequest, string>(a, request))
				.Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
				.Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
				.Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
				.Wrap(ExceptionHandlerFacade.RetryWhenServerError)
				.Wrap(ExceptionHandlerFacade.LogFailedRequest)
				.Apply(RetryingParams(address), address)
				.Do();
		}

		/// <summary>
		/// Takes only the common base request and yields the collect response for the turbo-wins
		/// booster.
		/// </summary>
		public Task<TurboWinsBoosterCollectResponse> TurboWinsBoosterResultCollected(BaseRequest request)
		{
			var address = _turboWinsBoosterResultCollected;
			return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, TurboWinsBoosterCollectResponse>(a, request))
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

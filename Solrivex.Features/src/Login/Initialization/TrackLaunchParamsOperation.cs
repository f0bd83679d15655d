/*
 * Reports stored launch attribution values to the authorization API once per stored set. If the
 * launch options store holds affiliate, campaign, tracker, ad and ad set ids, they are sent with
 * the current session token and the AppsFlyer device id. The call is wrapped in FuncEx.Try for
 * ServerException and NoInternetException. The stored options are cleaned only after that awaited
 * call returns.
 */
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Authorization;
using Solrivex.Network.Api.Authorization.Dto;
using Solrivex.Network.Services;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Login.Initialization
{
	public class TrackLaunchParamsOperation : AsyncOperationBase
	{
		private readonly IAppsFlyerService _appsflyer;
		private readonly AuthorizationApiService _apiService;
		private readonly ISessionHolder _sessionHolder;
		private readonly ILaunchOptionsStore _launchOptionsStore;

		public TrackLaunchParamsOperation(IOperationContext context, ILaunchOptionsStore launchOptionsStore,
			IAppsFlyerService appsflyer, AuthorizationApiService apiService, ISessionHolder sessionHolder) : base(context)
		{
			_appsflyer = appsflyer;
			_apiService = apiService;
			_sessionHolder = sessionHolder;
			_launchOptionsStore = launchOptionsStore;
		}

		protected override async Task InternalExecute()
		{
			// When nothing is stored, no request is sent and the store is left unchanged.
			if (_launchOptionsStore.TryLoad(out var affiliateId, out var campaignId, out var trackerId, out var adId,
                out var adsetId))
			{
				var request = new TrackAuxAttributionRequest
				{
					Session = _sessionHolder.SessionToken,
					AuxAttributionInfo = new AuxAttributionInfo
					{
						AffiliateId = affiliateId,
						CampaignId = campaignId,
						TrackerId = trackerId,
						Ad_id = adId,
						Adset_id = adsetId,
						AdProviderUniqueDeviceId = _appsflyer.AppsFlyerUid
					}
				};

				await FuncEx.Do(FuncEx.Try<ServerException>(FuncEx.Try<NoInternetException>(FuncEx.Make<string>(() => _apiService.TrackAuxAttribution(request))))).ConfigureAwait(false);
				// Runs only after the awaited call returns normally. If it throws instead, the
				// stored options remain for a later launch.
				_launchOptionsStore.Clean();
			}
		}
	}
}

/*
 * Adapts the shared wheel-of-wins manager to this variant. It sends the state, spin and next-cycle
 * requests to the epic-spins API service, with each request carrying only the session. It also
 * supplies its own enabled-property key, resource bundle name and end-promotion action. Its slot
 * listener reads spin progress from the epic-spins progress field of each slot response. All other
 * manager behaviour, such as timers, session handling and flow coordination, comes from the base
 * through the constructor arguments it forwards.
 */
using System.Threading.Tasks;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Features.Common.Services;
using Solrivex.FeaturePlugins.WheelOfWins.Services;
using Solrivex.FeaturePlugins.WheelOfWinsHrr.ClientEvents;
using static Solrivex.FeaturePlugins.WheelOfWinsHrr.WheelOfWinsHrrConstants;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.WheelOfEpicSpins;
using Solrivex.Network.Api.WheelOfWins;
using Solrivex.Network.Services;
using MetroLog;
using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.FeaturePlugins.WheelOfWinsHrr.Services
{
	public class WheelOfWinsHrrManager : WheelOfWinsManager, IWheelOfWinsHrrManager
	{
		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WheelOfWinsHrrManager");

		/// <summary>
		/// Kept here because it is not passed to the base, which receives the ordinary
		/// wheel-of-wins API service instead.
		/// </summary>
		readonly WheelOfEpicSpinsApiService _epicApiService;
		
		public WheelOfWinsHrrManager(
			IClientProperties clientProperties,
			WheelOfWinsApiService apiService,
			ISessionHolder sessionHolder,
			ISlotApiWatcher slotApiWatcher,
			IUserInfoHolder userInfoHolder,
			IFlowCoordinator flowCoordinator,
			AppPauseResumeAwareTimer endPromotionTimer,
			IDownloadableResourceManager downloadableResourceManager,
			WheelOfEpicSpinsApiService epicApiService,
			IContextHolder contextHolder,
			IAuthorizationHolder authorizationHolder
		) : base(
			clientProperties,
			apiService,
			sessionHolder,
			slotApiWatcher,
			userInfoHolder,
			flowCoordinator,
			endPromotionTimer,
			downloadableResourceManager,
			contextHolder,
			authorizationHolder
		)
		{
			_epicApiService = epicApiService;
		}

		protected override string ClientPropertyEnabled => WheelOfWinsHrrConstants.ClientProperties.Enabled;

		protected override string DownloadableBundleName => WheelOfWinsHrrConstants.DownloadableBundleName;

		/// <summary>
		/// The listener is handed this manager, so progress it reads from slot responses is tied to
		/// this instance.
		/// </summary>
		protected override WheelOfWinsSlotListener CreateSlotListener()
		{
			return new WheelOfWinsHrrSlotListener(this);
		}

		/// <summary>
		/// The result has the base's state DTO type but comes from the epic-spins endpoint, with
		/// only Session set on the request.
		/// </summary>
		protected override Task<WheelOfWinsStateDTO> GetCurrentStateRequest(string session)
		{
			return _epicApiService.GetCurrentState(new BaseRequest() { Session = session });
		}

		/// <summary>
		/// The spin result comes from the epic-spins play call and is typed as the shared reward
		/// DTO, so the base can handle it unchanged.
		/// </summary>
		protected override Task<WheelOfWinsRewardDTO> PlayWheelOfWinsRequest(string session)
		{
			return _epicApiService.PlayWheelOfEpicSpins(new BaseRequest() { Session = session });
		}

		protected override Task<WheelOfWinsStateDTO> StartNewCycleRequest(string session)
		{
			return _epicApiService.StartNextCycle(new BaseRequest() { Session = session });
		}

		protected override string EndPromotionAction => WheelOfWinsHrrConstants.Actions.EndPromotion;
	}

	/// <summary>
	/// Differs from the base listener only in where it finds progress: for each of the three slot
	/// response shapes, it reads the WheelOfEpicSpinsProgress member.
	/// </summary>
	public class WheelOfWinsHrrSlotListener : WheelOfWinsSlotListener
	{
		public WheelOfWinsHrrSlotListener(WheelOfWinsManager manager) : base(manager)
		{
			
		}
		
		protected override WheelOfWinsProgressResponse GetProgress(BonusInfoResponseDTO result)
		{
			return result.WheelOfEpicSpinsProgress;
		}
		
		protected override WheelOfWinsProgressResponse GetProgress<T>(SpinResultResponse<T> result)
		{
			return result.WheelOfEpicSpinsProgress;
		}

		protected override WheelOfWinsProgressResponse GetProgress<T>(ModularSpinResultResponse<T> result)
		{
			return result.WheelOfEpicSpinsProgress;
		}
	}
}

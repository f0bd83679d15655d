/*
 * Drives the station-completion reward popup: Setup stores the reward data, and OnInitialize shows
 * the popup, logs a Displayed event, wires the collect button and fills in the prize text and
 * share checkbox. Clicking collect logs Collected, shares if the player opted in, and only then
 * completes the operation. Setup must run before initialization because every step reads the
 * stored reward.
 */
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Halloween.ClientEvents;
using Solrivex.Network.Api.Cashinvegas.Dto;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    public class RewardStationController : OperationControllerBase<RewardStationOperation, RewardStationView>
    {
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly ICommonSharingManager _commonSharingManager;
        private readonly IAppSettings _appSettings;
        private readonly IHalloweenClientEvents _halloweenClientEvents;

        private int _mapIndex;
        private int _stationIndex;
        private CashInVegasStepResultDTO _reward;

        public RewardStationController(RewardStationView view, RewardStationOperation operation,
            IAuthorizationHolder authorizationHolder, ICommonSharingManager commonSharingManager,
            IAppSettings appSettings, IHalloweenClientEvents halloweenClientEvents) : base(view, operation)
        {
            _authorizationHolder = authorizationHolder;
            _commonSharingManager = commonSharingManager;
            _appSettings = appSettings;
            _halloweenClientEvents = halloweenClientEvents;
        }

        public void Setup(int mapIndex, int stationIndex, CashInVegasStepResultDTO reward)
        {
            _mapIndex = mapIndex;
            _stationIndex = stationIndex;
            _reward = reward;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            View.Modes_show_Sync(true);

            // Missing map or step indices are reported as 0.
            _halloweenClientEvents.StationReward(StationRewardEventValue.Displayed, _reward.MapIndex ?? 0, _reward.StepIndex ?? 0);

            SetupEventHandler(button => View.collectBtnClicked += button, button => View.collectBtnClicked -= button, CollectClicked, false, 0);

            // Only the first reward entry is shown, so Rewards must hold at least one item; a null
            // value shows as 0, formatted with two decimals.
            View.PrizeTxt.Text = NumberFormatter.Format(_reward.Rewards[0].RewardValue ?? 0, 2);

            // The share checkbox appears only outside standalone mode when the reward carries a
            // non-blank gift id, starting in the sharing manager's default state; otherwise it is
            // hidden.
            if (!_authorizationHolder.IsStandAlone && !string.IsNullOrWhiteSpace(_reward.SocialGiftId))
            {
                View.ShowSharingCheckbox(_commonSharingManager.DefaultCheckState);
            }
            else
            {
                View.ShareChb.Hidden = true;
            }
        }

        private async Task CollectClicked()
        {
            _halloweenClientEvents.StationReward(StationRewardEventValue.Collected, _reward.MapIndex ?? 0, _reward.StepIndex ?? 0);

            // Sharing is awaited so the operation completes only after any share flow finishes.
            await ShareIfNeeded().ConfigureAwait(false);

            Operation.Complete(VoidType.Value);
        }

        public async Task ShareIfNeeded()
        {
            // Same gate as the checkbox plus the player's choice; when sharing proceeds, the
            // Sharing setting is switched on and a StartSharing event is logged first.
            if (!_authorizationHolder.IsStandAlone && _reward?.SocialGiftId != null)
            {
                if (View.SharingChecked)
                {
                    _appSettings.Sharing = true;

                    _halloweenClientEvents.StationReward(StationRewardEventValue.StartSharing, _reward.MapIndex ?? 0, _reward.StepIndex ?? 0);

                    await DoShare(_reward.SocialGiftId).ConfigureAwait(false);
                }
            }
        }

        private Task DoShare(string giftToken)
        {
            // Builds the share configuration from the gift token, fixed station texts and three
            // property sets: station-specific first, then Halloween-wide, then the common
            // defaults.
            var config = _commonSharingManager.CreateSimpleConfig(giftToken, 
                "halloween_station",
                "win",
                "Want to win fang-tastic prizes too?",
                "Start collecting candies with 120 Free Spins!",
                "halloween_station",
                new SharingProps[] { HalloweenConstants.Sharing.Station.Properties, HalloweenConstants.Sharing.Properties, Solrivex.Common.Services.Properties.Sharing.Default });

            return _commonSharingManager.DoShare(config);
        }
    }
}

/*
 * Controls the station reward popup. The operation passes the map, station and reward through
 * Setup before initialization. OnInitialize reports the display, credits the first reward's coins
 * to the balance, shows them, moves the stations graphic to this station's state and decides
 * whether to offer sharing. Collecting reports the event, awaits an optional share and then
 * completes the operation. ShareIfNeeded is public because the operation's back-key path also
 * calls it.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CashInVegas.ClientEvents;
using Solrivex.Network.Api.Cashinvegas.Dto;
using Pulse;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    public class CashInVegasRewardStationController : OperationControllerBase<CashInVegasRewardStationOperation, CashInVegasRewardStationView>
    {
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly ISharingManager _sharingManager;
        private readonly IAppSettings _appSettings;
        private readonly ICashInVegasClientEvents _cashInVegasClientEvents;
        private readonly IUserInfoHolder _userInfoHolder;

        private int _mapIndex;
        private int _stationIndex;
        private CashInVegasStepResultDTO _reward;

        public CashInVegasRewardStationController(CashInVegasRewardStationView view, CashInVegasRewardStationOperation operation, IAuthorizationHolder authorizationHolder,
            ISharingManager sharingManager, IAppSettings appSettings, ICashInVegasClientEvents cashInVegasClientEvents, IUserInfoHolder userInfoHolder) : base(view, operation)
        {
            _authorizationHolder = authorizationHolder;
            _sharingManager = sharingManager;
            _appSettings = appSettings;
            _cashInVegasClientEvents = cashInVegasClientEvents;
            _userInfoHolder = userInfoHolder;
        }

        /// <summary>
        /// OnInitialize dereferences _reward, so these values must be set before initialization.
        /// </summary>
        public void Setup(int mapIndex, int stationIndex, CashInVegasStepResultDTO reward)
        {
            _mapIndex = mapIndex;
            _stationIndex = stationIndex;
            _reward = reward;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            _cashInVegasClientEvents.StationReward(CashInVegasStationRewardEventValue.Displayed, _reward.MapIndex.GetValueOrDefault(), _reward.StepIndex.GetValueOrDefault());

            SetupEventHandler(a => View.collectBtnClicked += a, a => View.collectBtnClicked -= a, CollectClicked);

            // Only the first reward entry is used, and a null value counts as 0. The balance rises
            // when the popup is displayed, not when the user collects.
            var coins = _reward.Rewards[0].RewardValue ?? 0;
            _userInfoHolder.User.Balance += coins;
            View.CoinsTxt.Text = NumberFormatter.Format(coins);

            // Station states are numbered with four stations per map, so map 1, station 2 selects
            // station_6.
            ContextMarshaller.Marshal(View.Game, () => View.Stations.SendEvent($"station_{_mapIndex * 4 + _stationIndex}"));

            // The checkbox is offered only when sharing is enabled, the session is not standalone
            // and the reward has a non-blank social gift id. Otherwise it is hidden.
            if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone && !string.IsNullOrWhiteSpace(_reward.SocialGiftId))
                View.ShowSharingCheckbox(_sharingManager.DefaultCheckState);
            else
                View.ShareChb.Hidden = true;
        }

        private async Task CollectClicked()
        {
            _cashInVegasClientEvents.StationReward(CashInVegasStationRewardEventValue.Collected, _reward.MapIndex.GetValueOrDefault(), _reward.StepIndex.GetValueOrDefault());
            // After ConfigureAwait(false), Complete may run off the original synchronization
            // context.
            await ShareIfNeeded().ConfigureAwait(false);
            Operation.Complete(VoidType.Value);
        }

        public async Task ShareIfNeeded()
        {
            if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone && _reward?.SocialGiftId != null)
            {
                // Reads the checkbox as the user left it. When it is ticked, the app-wide sharing
                // flag is set and the first reward's value is shared.
                var shareSector = View.SharingChecked;
                if (shareSector)
                {
                    _appSettings.Sharing = true;
                    var sum = _reward.Rewards[0].RewardValue ?? 0;
                    _cashInVegasClientEvents.StationReward(CashInVegasStationRewardEventValue.StartSharing, _reward.MapIndex.GetValueOrDefault(), _reward.StepIndex.GetValueOrDefault());
                    await _sharingManager.ShareCashInVegasStation(_reward.SocialGiftId, sum).ConfigureAwait(false);
                }
            }
        }
    }
}

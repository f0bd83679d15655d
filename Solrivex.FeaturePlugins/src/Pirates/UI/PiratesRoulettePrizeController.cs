/*
 * Runs the roulette prize popup. It labels the wheel sectors from the operation's wheel state,
 * spins the wheel on Play and stops it on the sector whose value matches the reward, then on
 * Collect optionally shares, plays the balance animation and completes the operation. SpinRoulette
 * depends on SpinWheel having created the spin action and activator it later stops. Popup events
 * bracket the lifetime: Displayed at construction, Click on collect, Closed in OnStop.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Features.MegaBonus.UI.Actions;
using Solrivex.Features.TopPanel;
using Solrivex.FeaturePlugins.Pirates.ClientEvents;
using Solrivex.FeaturePlugins.Pirates.Services;
using Pulse;
using Pulse.Actions;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Pirates.UI
{
    public class PiratesRoulettePrizeController : OperationControllerBase<PiratesRoulettePrizeOperation, PiratesRoulettePrizeView>
    {
        /// <summary>
        /// Degrees per wheel sector, used both by the spin action and to turn a winning sector
        /// index into a stop angle.
        /// </summary>
        private const float SectorAngle = 45;
        private const int AcceleratingTime = 1000;
        /// <summary>
        /// Top speed handed to the spin action, reached after AcceleratingTime.
        /// </summary>
        private const double MaxWheelSpeed = 0.36;
        /// <summary>
        /// Pause while the wheel spins freely before StopWheel starts slowing it.
        /// </summary>
        private const int DelayBeforeSlowingDown = 1000;
        /// <summary>
        /// Extra full turns the wheel makes while slowing before it lands on the target angle.
        /// </summary>
        private const int FullSpinsBeforeStop = 2;

        private readonly IPiratesClientEvents _featureClientEvents;
        private readonly IPiratesManager _featureManager;
        private readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IAppSettings _appSettings;
        private readonly ISharingManager _sharingManager;
        private WheelSpinAction _action;
        private ActionActivator _activator;

        public PiratesRoulettePrizeController(
            PiratesRoulettePrizeView view, 
            PiratesRoulettePrizeOperation operation,
            IPiratesClientEvents featureClientEvents,
            IPiratesManager featureManager,
            DynamicBalancePanelHelper dynamicBalancePanelHelper,
            IAuthorizationHolder authorizationHolder,
            IAppSettings appSettings,
            ISharingManager sharingManager)
            : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
            _featureManager = featureManager;
            _dynamicBalancePanelHelper = dynamicBalancePanelHelper;
            _authorizationHolder = authorizationHolder;
            _appSettings = appSettings;
            _sharingManager = sharingManager;
            // Reported as soon as the controller is built; OnStop reports the matching Closed
            // event.
            _featureClientEvents.PopupEvent(PiratesPopupName.RoulettePrize, PiratesPopupEventValue.Displayed);
        }

        protected override void OnInitialize()
        {
            SetupEventHandler(
                act => View.playBtnClicked += act,
                act => View.playBtnClicked -= act,
                PlayClicked
            );

            SetupEventHandler(
                act => View.collectBtnClicked += act,
                act => View.collectBtnClicked -= act,
                CollectClicked
            );

            SetupActionEventHandler(
                act => _featureManager.EndFeature += act,
                act => _featureManager.EndFeature -= act,
                EndFeature
            );

            FillSectors(); 

            // The checkbox appears only when sharing is enabled, the session is not standalone and
            // the reward carries a non-blank gift token; otherwise it stays hidden.
            if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone && !string.IsNullOrWhiteSpace(Operation.Reward.GiftToken))
            {
                View.ShowSharingCheckbox(_sharingManager.DefaultCheckState);
            }
            else
            {
                View.ShareChb.Hidden = true;
            }
        }

        private void FillSectors()  
        {
            var sectors = Operation.LighthouseWheelState.Sectors;
            for (int i = 0; i < sectors.Count; ++i)
            {
                // A null sector value is shown as 0.
                var value = sectors[i] ?? 0;

                // Sector i maps to the node named item_i, the same index SpinRoulette uses to
                // compute the stop angle, so node order must match sector order.
                var parent = View.FindById($"item_{i}");
                var winText = parent.FindById<BitmapTextNode>("winText");

                winText.Text = NumberFormatter.FormatLongCoins1K(Math.Round(value));
            }            
        }

        private async Task PlayClicked()
        {
            await SpinRoulette();
        }

        private async Task SpinRoulette()
        {
            var rewardValue = Operation.Reward.RewardAmount ?? 0;
            // The first sector within 0.1 of the reward wins; a null reward or sector counts as 0.
            // For sectors [100, 250, 500] and reward 250 the index is 1.
            var sectorWinIndex = Operation.LighthouseWheelState.Sectors.FindIndex(p => Math.Abs((p ?? 0) - rewardValue) < 0.1);

            // Must run first: it creates _action and _activator, which the later steps use.
            SpinWheel();

            View.popupTextStates_popup_anim();

            await GameTimer.Wait(DelayBeforeSlowingDown).ConfigureAwait(false);

            // Index 3 gives 360 - 3 * 45 = 225 degrees; with no matching sector FindIndex returns
            // -1 and the angle becomes 405.
            await _action.StopWheel(360f - (sectorWinIndex * SectorAngle), FullSpinsBeforeStop).ConfigureAwait(false);

            // The activator stops driving the action only after the wheel has settled.
            _activator.Stop();

            View.popupTextStates_popup_collect();

            View.PrizeText.Text = NumberFormatter.Format(rewardValue, 2);

            View.winAnimStates_anim();
        }


        private void SpinWheel()
        {
            _action = new WheelSpinAction(
                wheel: View.Wheel,
                baseAngle: 0,
                sectorAngle: SectorAngle,
                soundNode: null,
                timeToFullSpeed: AcceleratingTime,
                fullSpeed: MaxWheelSpeed,
                reverseAnimation: false
            );

            _activator = new ActionActivator(View.Game) { Action = _action };
            _activator.Start();

            View.rotateSound_rotateSound_play();
        }

        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(PiratesPopupName.RoulettePrize, PiratesPopupEventValue.Closed);
            base.OnStop();
        }
        private void EndFeature()
        {
            // Completes the operation without the balance animation or sharing that Collect
            // performs.
            Operation.Complete(VoidType.Value);
        }

        private async Task CollectClicked()
        {
            _featureClientEvents.PopupEvent(PiratesPopupName.RoulettePrize, PiratesPopupEventValue.Click);

            // Sharing is awaited before the balance animation, so the popup waits on it.
            if (View.ShareChb.Down)
            {
                await ShareIfNeeded();
            }

            var rewardValue = Operation.Reward.RewardAmount ?? 0;

            // The balance animation starts at the Collect button's centre and is awaited before
            // the operation completes.
            await _dynamicBalancePanelHelper.Show(View.Parent,
                View.CollectBtn.GetNodeCenter(),
                rewardValue);

            Operation.Complete(VoidType.Value);
        }

        public async Task ShareIfNeeded()
        {
            if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone && Operation.Reward.GiftToken != null)
            {
                if (View.SharingChecked)
                {
                    _appSettings.Sharing = true;
                    // Shares the user's balance delta, not RewardAmount; a null delta is sent as
                    // 0.
                    var sum = Operation.Reward.UpdatedUser.BalanceDelta ?? 0;
                    await _sharingManager.SharePiratesPrize(Operation.Reward?.GiftToken, sum, "wheel").ConfigureAwait(false);
                }
            }
        }
    }
}

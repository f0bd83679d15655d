/*
 * Runs the roulette popup from the step result held by the operation. Initialization writes the
 * sector values and multipliers into the wheel nodes. Play spins the big wheel to the sector
 * chosen in the step's wheel data while the view spins the mini wheel and spinner. It then stops
 * them on the chosen multiplier and shows the prize, the sector value and the multiplier. Collect
 * credits the first reward's value, waits for the balance panel animation and completes the
 * operation. Every outcome comes from the step data; the client only animates it.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.TopPanel;
using Solrivex.Network.Api.Cashinvegas.Dto;
using MetroLog;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    public class CashInVegasRouletteController : OperationControllerBase<CashInVegasRouletteOperation, CashInVegasRouletteView>
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<CashInVegasRouletteController>();
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;

        /// <summary>
        /// Expected count for both sectors and multipliers. A mismatch is only logged, and the
        /// loops still use each list's own count, so a matching node must exist for every entry.
        /// </summary>
        private const int SectorsAmount = 12;

        public CashInVegasRouletteController(CashInVegasRouletteView view, CashInVegasRouletteOperation operation, IUserInfoHolder userInfoHolder, DynamicBalancePanelHelper dynamicBalancePanelHelper) : base(view, operation)
        {
            _userInfoHolder = userInfoHolder;
            _dynamicBalancePanelHelper = dynamicBalancePanelHelper;
        }

        protected override void OnInitialize()
        {
            FillBigSectors();
            FillMiniSectors();

            SetupEventHandler(a => View.playBtnClicked += a, a => View.playBtnClicked -= a, PlayClicked);
            SetupEventHandler(a => View.collectBtnClicked += a, a => View.collectBtnClicked -= a, CollectClicked);
        }

        private async Task CollectClicked() {
            var reward = Operation.Step.Rewards[0];

            var rewardedCoins = reward.RewardValue ?? 0;
            // The credited amount is the first reward's value, not the sector times the
            // multiplier, and null counts as 0.
            _userInfoHolder.User.Balance += rewardedCoins;
            await _dynamicBalancePanelHelper.Show(View.Parent, View.CollectBtn.GetNodeCenter(), rewardedCoins);
            Operation.Complete(VoidType.Value);
        }

        private async Task PlayClicked()
        {
            await Play();
        }

        private async Task Play()
        {
            var wheel = Operation.Step.Wheel;
            // Missing indexes default to 0, which is the first sector and the first multiplier.
            var winSectorIndex = wheel.WinSectorIndex ?? 0;
            var winMultiplierIndex = wheel.WinMultiplierIndex ?? 0;

            var wonSectorStateName = $"stop_{winSectorIndex}";
            var state = View.WheelBigRotate.StateMachine.FindStateById(wonSectorStateName);
            // The duration comes from the stop state's enter action. If that action is not an
            // interval action, the duration is null.
            var duration = (state.EnterAction as Pulse.Actions.Interval.AbstractIntervalAction)?.Duration;

            View.popupTextStates_popup_anim();
            View.WheelBigRotate.SendEventIfNeeded(wonSectorStateName);
            View.SpinMiniWheel();
            View.SpinSpinner();

            // Subtracts 6000 ms from the stop animation before settling the mini wheel. For
            // example, a 9000 ms stop waits 3000 ms here, and SetPlayResult then adds its own 1000
            // ms. A null duration waits 0.
            var durationWithoutAcceleratingTime =
                duration - 6000;
            await Task.Delay(durationWithoutAcceleratingTime ?? 0);
            await View.SetPlayResult(winMultiplierIndex);

            View.WheelBigRotate.SendEventIfNeeded($"win_anim_{winSectorIndex}");
            View.popupTextStates_popup_collect();

            var reward = Operation.Step.Rewards[0];
            var prizeValue = reward.RewardValue ?? 0;
            // Both win indexes must fall inside the sector and multiplier lists.
            var rewardValue = wheel.Sectors[winSectorIndex];
            var multiplierValue = wheel.Multipliers[winMultiplierIndex];

            View.PrizeText.Text = NumberFormatter.Format(prizeValue);
            View.RewardText.Text = NumberFormatter.FormatLongCoins1K(rewardValue ?? 0);
            View.MultiplierText.Text = multiplierValue.ToString();
        }

        private void FillBigSectors()
        {
            var sectors = Operation.Step.Wheel.Sectors;
            if (sectors.Count != SectorsAmount)
            {
                Log.Error("sectorsAmount does not equal to Wheel.Sectors");
            }

            for (var i = 0; i < sectors.Count; i++)
            {
                var sector = sectors[i];
                var sectorNode = View.FindById($"sector_{i}");
                var wheelBigText = sectorNode.FindById<BitmapTextNode>("wheelBigText");
                // Rounds each sector value to a whole number and passes 1000 to the short
                // formatter. A null sector shows as 0.
                wheelBigText.Text = NumberFormatter.FormatCoinsShortTwoDigits(Math.Round((double)(sector ?? 0)), 1000);
            }
        }

        private void FillMiniSectors()
        {
            var multipliers = Operation.Step.Wheel.Multipliers;
            if (multipliers.Count != SectorsAmount)
            {
                Log.Error("multipliers does not equal to Wheel.Multipliers");
            }

            for (var i = 0; i < multipliers.Count; i++)
            {
                var multiplier = multipliers[i];
                // Mini sector node ids run from sectorMini_0 upward and match the multiplier
                // positions.
                var sectorNode = View.FindById($"sectorMini_{i}");
                var wheelMiniText = sectorNode.FindById<BitmapTextNode>("wheelMiniText");
                wheelMiniText.Text = multiplier.ToString();
            }
        }
    }
}

/*
 * Controls the step reward popup. Setup stores the step result, then OnInitialize logs the display
 * and renders the first reward by matching its currency against the description strings of
 * CurrencyType. Coins are credited at once. Wheel spins, XP boosters and free spins each start an
 * info-update operation without awaiting it, and contest boosters notify contest listeners. A
 * currency that matches no branch shows no content. Collect logs the event and completes the
 * operation synchronously.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Compensations;
using Solrivex.Features.Contests.Services;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.UplayedFeatures;
using Solrivex.FeaturePlugins.CashInVegas.ClientEvents;
using Solrivex.Network.Api.Cashinvegas.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    public class CashInVegasRewardStepController : OperationControllerBase<CashInVegasRewardStepOperation, CashInVegasRewardStepView>
    {
        private readonly IContestEventsNotifier _contestEventsNotifier;
        private readonly ICashInVegasClientEvents _cashInVegasClientEvents;
        private readonly IUserInfoHolder _userInfoHolder;

        private CashInVegasStepResultDTO _stepReward;

        public CashInVegasRewardStepController(CashInVegasRewardStepView view, CashInVegasRewardStepOperation operation, IContestEventsNotifier contestEventsNotifier,
            ICashInVegasClientEvents cashInVegasClientEvents, IUserInfoHolder userInfoHolder) : base(view, operation)
        {
            _contestEventsNotifier = contestEventsNotifier;
            _cashInVegasClientEvents = cashInVegasClientEvents;
            _userInfoHolder = userInfoHolder;
        }

        public void Setup(CashInVegasStepResultDTO stepReward)
        {
            _stepReward = stepReward;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            SetupEventHandler(a => View.collectBtnClicked += a, a => View.collectBtnClicked -= a, CollectClicked);
            _cashInVegasClientEvents.StepReward(CashInVegasStepRewardEventValue.Displayed, _stepReward.MapIndex.GetValueOrDefault(), _stepReward.StepIndex.GetValueOrDefault());

            // Rewards must contain at least one entry; only the first one is shown.
            var reward = _stepReward.Rewards[0];
            if (reward.RewardCurrency == CurrencyType.Coins.GetDescription())
            {
                var coins = reward.RewardValue ?? 0;
                _userInfoHolder.User.Balance += coins;
                View.SetupCoins(coins);
            } else if (reward.RewardCurrency == CurrencyType.WheelSpins.GetDescription()) {
                // A missing round defaults to "1". Round "1" maps to bonus, "2" to mega, and any
                // other value, such as "3", to epic.
                var round = reward.RewardOptions.ContainsKey("round") ? reward.RewardOptions["round"] : "1";
                var wheelState = round == "1" ? "bonus"
                                : round == "2" ? "mega"
                                : "epic";
                View.SetupWheel(reward.RewardValue ?? 0, wheelState);
                // Started without awaiting, so initialization continues while the mega-bonus info
                // refreshes.
                Operation.Context.StartOperation<UpdateMegaBonusInfoOperation>().ConfigureAwait(false);
            } else if (reward.RewardCurrency == CurrencyType.ContestBooster.GetDescription()) {
                _contestEventsNotifier.OnContestBoosterPurchased();
                View.SetupContestBooster(reward.RewardValue ?? 0);
            } else if (reward.RewardCurrency == CurrencyType.XpBooster.GetDescription()) {
                // The default is 4 hours, which is 14,400,000 ms. A durationMs option that parses
                // as an int replaces it, and one that does not parse is ignored.
                var durationMs = 4 * 60 * 60 * 1000;
                if (reward.RewardOptions.ContainsKey("durationMs") && int.TryParse(reward.RewardOptions["durationMs"], out var dDurationMs)) {
                    durationMs = dDurationMs;
                }
                View.SetupXpBooster(reward.RewardValue ?? 0, TimeSpan.FromMilliseconds(durationMs));
                Operation.Context.StartOperation<UpdateXpBoosterInfoOperation>().ConfigureAwait(false);
            } else if (reward.RewardCurrency == CurrencyType.FreeSpins.GetDescription()) {
                View.SetupFreeSpins(reward.RewardValue ?? 0);
                // Started without awaiting, like the other refresh operations above.
                Operation.Context.StartOperation<UpdateUnplayedFeaturesOperation>().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// There is no asynchronous work, so a completed task satisfies the handler's Task
        /// signature.
        /// </summary>
        private Task CollectClicked()
        {
            _cashInVegasClientEvents.StepReward(CashInVegasStepRewardEventValue.Collected, _stepReward.MapIndex.GetValueOrDefault(), _stepReward.StepIndex.GetValueOrDefault());
            Operation.Complete(VoidType.Value);
            return Task.FromResult(VoidType.Value);
        }
    }
}

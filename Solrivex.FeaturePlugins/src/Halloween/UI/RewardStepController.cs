/*
 * Drives the step reward popup: Setup stores the step result, and OnInitialize wires the collect
 * button, logs a Displayed event and picks a coins or free-spins layout from the first reward's
 * currency. Collecting logs Collected and completes the operation. Setup must run before
 * initialization.
 */
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.Compensations;
using Solrivex.Features.Contests.Services;
using Solrivex.FeaturePlugins.Halloween.ClientEvents;
using Solrivex.Features.UplayedFeatures;
using Solrivex.Network.Api.Cashinvegas.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    public class RewardStepController : OperationControllerBase<RewardStepOperation, RewardStepView>
    {
        private readonly IContestEventsNotifier _contestEventsNotifier;
        private readonly IHalloweenClientEvents _halloweenClientEvents;

        private CashInVegasStepResultDTO _stepReward;

        public RewardStepController(RewardStepView view, RewardStepOperation operation, IContestEventsNotifier contestEventsNotifier, IHalloweenClientEvents halloweenClientEvents) : base(view, operation)
        {
            _contestEventsNotifier = contestEventsNotifier;
            _halloweenClientEvents = halloweenClientEvents;
        }

        public void Setup(CashInVegasStepResultDTO stepReward)
        {
           _stepReward = stepReward;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            SetupEventHandler(button => View.collectBtnClicked += button, button => View.collectBtnClicked -= button, CollectClicked, false, 0);

            _halloweenClientEvents.StepReward(StepRewardEventValue.Displayed, _stepReward.MapIndex ?? 0, _stepReward.StepIndex ?? 0);

            // Currency is matched against each CurrencyType's description text; a currency
            // matching neither leaves no prize mode shown.
            var reward = _stepReward.Rewards[0];
            if (reward.RewardCurrency == CurrencyType.Coins.GetDescription())
            {
                View.Modes_show_coins_Sync(true);
                View.SetupCoins(reward.RewardValue ?? 0);
            }
            else if (reward.RewardCurrency == CurrencyType.FreeSpins.GetDescription())
            {
                View.Modes_show_fs_Sync(true);
                View.SetupFreeSpins(reward.RewardValue ?? 0);

                // A free-spins reward also starts an unplayed-features update that is not awaited,
                // so the popup does not wait for it.
                Operation.Context.StartOperation<UpdateUnplayedFeaturesOperation>().ConfigureAwait(false);
            }
        }

        private Task CollectClicked()
        {
            _halloweenClientEvents.StepReward(StepRewardEventValue.Collected, _stepReward.MapIndex ?? 0, _stepReward.StepIndex ?? 0);

            Operation.Complete(VoidType.Value);

            // Nothing is awaited here, so an already-finished task is returned.
            return Task.FromResult(VoidType.Value);
        }
    }
}

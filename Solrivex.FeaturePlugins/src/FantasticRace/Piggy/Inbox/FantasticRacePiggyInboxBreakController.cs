/*
 * Drives the piggy view for an inbox break. On initialisation it fills the view from the
 * operation's chips and loyalty points and starts the break animation, then waits for the player.
 * Close and collect both complete the operation with no result, while the pig button moves a
 * manual break forward one stage.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.FantasticRace.Piggy.Services;
using Solrivex.FeaturePlugins.FantasticRace.Piggy.UI;
using Solrivex.Network.Api.Common.Dto;
using MetroLog;

namespace Solrivex.FeaturePlugins.FantasticRace.Piggy.Inbox
{
    public class FantasticRacePiggyInboxBreakController : OperationControllerBase<FantasticRacePiggyInboxBreakOperation, FantasticRacePiggyView>
    {
        private readonly IFantasticRacePiggyManager _fantasticRacePiggyManager;
        private readonly IClientProperties _clientProperties;

        public FantasticRacePiggyInboxBreakController(FantasticRacePiggyView view, FantasticRacePiggyInboxBreakOperation operation, IFantasticRacePiggyManager fantasticRacePiggyManager, IClientProperties clientProperties)
            : base(view, operation)
        {
            _fantasticRacePiggyManager = fantasticRacePiggyManager;
            _clientProperties = clientProperties;
        }

        protected override async Task OnInitializeAsync()
        {
            // The view is filled only when piggy info exists, and the null-conditional also
            // tolerates a missing manager. The button handlers below are wired either way.
            var piggyDto = _fantasticRacePiggyManager?.PiggyBankInfo;
            if (piggyDto != null)
            {
                View.InfoBtn.Visible = false;
                View.BuyBtn.Visible = false;
                // The property defaults to false, so unless it is configured, BreakInner plays the
                // automatic break animation at once.
                var manualBreak = _clientProperties.Get("piggyBank.manualBreak", false);
                // The chips are drawn without marshalling, since this runs as part of
                // initialisation.
                View.ShowCollectedValues(Operation.CollectedChips, false);
                View.ShowLoyaltyPoints(Operation.LoyaltyPoints);
                View.BreakInner(manualBreak);
            }

            // Close and collect share one handler, so either button ends the screen.
            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, BackClicked, false);
            SetupEventHandler(act => View.collectBtnClicked += act, act => View.collectBtnClicked -= act, BackClicked, false);
            SetupEventHandler(act => View.PigBtnClicked += act, act => View.PigBtnClicked -= act, ManualBreakPiggy, false);
        }

        private Task BackClicked()
        {
            Operation.Complete(VoidType.Value);
            return Task.CompletedTask;
        }

        private Task ManualBreakPiggy()
        {
            View.BreakInner();
            return Task.CompletedTask;
        }
    }
}

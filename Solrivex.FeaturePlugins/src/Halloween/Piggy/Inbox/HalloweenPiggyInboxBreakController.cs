/*
 * Drives the inbox piggy break popup on the main piggy view. On init, when the Halloween manager
 * has piggy bank info, it hides the info and buy buttons, fills the collected chip slots and
 * loyalty points from the operation, and starts the break. Close and collect both complete the
 * operation, and tapping the pig advances a manual break.
 */
namespace Solrivex.FeaturePlugins.Halloween.Piggy.Inbox
{
    using Common.Controllers;
    using Common.Services;
    using Halloween.Services;
    using System.Threading.Tasks;
    using Network.Api.Common.Dto;
    using CashInVegas.Services;
    using Common.Util;

    public class HalloweenPiggyInboxBreakController : OperationControllerBase<HalloweenPiggyInboxBreakOperation, HalloweenPiggyView>
    {
        private readonly IHalloweenManager _featureManager;
        private readonly IClientProperties _clientProperties;

        public HalloweenPiggyInboxBreakController(HalloweenPiggyView view, HalloweenPiggyInboxBreakOperation operation, IHalloweenManager featureManager, IClientProperties clientProperties) :
            base(view, operation)
        {
            _featureManager = featureManager;
            _clientProperties = clientProperties;
        }
        
        protected override async Task OnInitializeAsync()
        {
            // When the manager or its piggy info is null, the view is left unfilled, but the
            // button handlers below are still wired.
            if (_featureManager?.HeadlinePiggyBankInfo is HeadlinePiggyBankInfoDTO piggyDto)
            {
                View.InfoBtn.Visible = false;
                View.BuyBtn.Visible = false;
                var manualBreak = _clientProperties.Get("piggyBank.manualBreak", false);
                // Passing false for marshal fills the slots directly during initialization.
                View.ShowCollectedValues(Operation.CollectedChips, false);
                View.ShowLoyaltyPoints(Operation.LoyaltyPoints);
                // With manualBreak false, the view plays break_auto at once. With manualBreak
                // true, this call only moves from default to break, and later pig taps do the
                // rest.
                View.BreakInner(manualBreak);
            }

            SetupEventHandler(
                act => View.closeBtnClicked += act,
                act => View.closeBtnClicked -= act,
                BackClicked
            );
            SetupEventHandler(
                act => View.collectBtnClicked += act,
                act => View.collectBtnClicked -= act,
                BackClicked
            );
            SetupEventHandler(
                act => View.PigBtnClicked += act,
                act => View.PigBtnClicked -= act,
                ManualBreakPiggy);
        }
        
        private Task BackClicked()
        {
            Operation.Complete(VoidType.Value);
            return Task.CompletedTask;
        }

        private Task ManualBreakPiggy()
        {
            // Uses the default manual mode, so each tap moves the break one step; the return value
            // is not used.
            View.BreakInner();
            return Task.CompletedTask;
        }
    }
}

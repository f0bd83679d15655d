/*
 * Drives the popup that shows the chips just won from breaking the piggy bank. On initialization
 * it hides the info and buy buttons and fills the collected-chip and loyalty-point displays from
 * the owning operation. It then starts the break animation, either automatically or in manual
 * mode, depending on a client property. Close and collect both complete the operation, and tapping
 * the pig advances the manual break by one step.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.XmasMagic.Services;
using System.Threading.Tasks;
using Solrivex.FeaturePlugins.HeadlinePiggy;
using Pulse.Events;
using Solrivex.BaseViews;

namespace Solrivex.FeaturePlugins.XmasMagic.Piggy.Inbox
{
    public class XmasMagicPiggyInboxBreakController : OperationControllerBase<XmasMagicPiggyInboxBreakOperation, XmasMagicPiggyView>
    {
        private readonly IXmasMagicManager _featureManager;
        private readonly IClientProperties _clientProperties;


        public XmasMagicPiggyInboxBreakController(XmasMagicPiggyView view, XmasMagicPiggyInboxBreakOperation operation, IXmasMagicManager featureManager, IClientProperties clientProperties) : base(view, operation)
        {
			_featureManager = featureManager;
            _clientProperties = clientProperties;
		}

        protected override async Task OnInitializeAsync()
        {
            // When the feature manager or its state has no piggy info, the view is left untouched,
            // but the handlers below are still wired so the popup can still be closed.
            var piggyDto = _featureManager?.State?.HeadlinePiggyBankInfo;
            if (piggyDto != null)
            {
                View.InfoBtn.Visible = false;
                View.BuyBtn.Visible = false;

                // Defaults to false when the property is absent, which makes BreakInner play the
                // whole break with its single auto event.
                var manualBreak = _clientProperties.Get("piggyBank.manualBreak", false);
                // Passing false renders right away instead of marshalling, since initialization
                // already runs on the controller's context.
                View.ShowCollectedValues(Operation.CollectedChips, false);
                View.ShowLoyaltyPoints(Operation.LoyaltyPoints);
                View.BreakInner(manualBreak);
            }
            
            SetupEventHandler((act) => View.closeBtnClicked += act, (act) => View.closeBtnClicked -= act, BackClicked);
            SetupEventHandler((act) => View.collectBtnClicked += act, (act) => View.collectBtnClicked -= act, BackClicked);
            SetupEventHandler((act) => View.PigBtnClicked += act, (act) => View.PigBtnClicked -= act, ManualBreakPiggy);
        }

        private Task BackClicked()
        {
            Operation.Complete(VoidType.Value);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Each tap moves the view's Modes state machine one step forward; the returned flag of
        /// BreakInner is not used here.
        /// </summary>
        private Task ManualBreakPiggy()
        {
            View.BreakInner();
            return Task.CompletedTask;
        }
    }
}

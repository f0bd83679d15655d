/*
 * Drives the piggy-bank-full popup. It wires the view's four button events to handlers, puts the
 * view into its piggy_full mode, and reports the display and each click through
 * ILevelMapClientEvents. Close from piggy_full either ends the popup or, when no promotion is
 * active, switches the view to are_you_sure mode. Every path ends by completing the owning
 * operation with Ok or Cancel, and that is the popup's only result.
 */
namespace Solrivex.FeaturePlugins.LevelMap.UI
{
    using System.Threading.Tasks;
    using Common.Controllers;
    using Common.Operations;
    using Common.Services;
    using Common.Util;
    using Features.PiggyBank.Services;
    using FeaturePlugins.LevelMap.ClientEvents;
    using MetroLog;

    public class PiggyBankFullPopupController : OperationControllerBase<PiggyBankFullPopupOperation, PiggyBankFullPopupView>
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PiggyBankFullPopupController>();
        private readonly ILevelMapClientEvents _levelMapClientEvents;
        private readonly IPiggyBankManager _piggyBankManager;

        public PiggyBankFullPopupController(PiggyBankFullPopupView view, PiggyBankFullPopupOperation operation, ILevelMapClientEvents levelMapClientEvents, IPiggyBankManager piggyBankManager) : base(view,
            operation)
        {
            _levelMapClientEvents = levelMapClientEvents;
            _piggyBankManager = piggyBankManager;

        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Each handler is registered with both an add and a remove lambda, so the base class
            // can detach it again. Yes goes through SetupEventHandler because its handler returns
            // a Task.
            SetupActionEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, OkClicked);
            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
            SetupEventHandler(act => View.yesBtnClicked += act, act => View.yesBtnClicked -= act, YesClicked);
            SetupActionEventHandler(act => View.noBtnClicked += act, act => View.noBtnClicked -= act, NoClicked);
            
            // The popup starts in piggy_full, and CloseClicked reads this mode to decide whether
            // to ask for confirmation.
            View.Modes_piggy_full_Sync();
            
            _levelMapClientEvents.PopupEvent(LevelMapPopup.PiggyFull, LevelMapPopupEventValue.Displayed);
        }

        private void NoClicked()
        {
            _levelMapClientEvents.PopupEvent(LevelMapPopup.PiggyFull, LevelMapPopupEventValue.NoClicked);

            Operation.Complete(OkCancelResult.Cancel);
        }

        private async Task YesClicked()
        {
            _levelMapClientEvents.PopupEvent(LevelMapPopup.PiggyFull, LevelMapPopupEventValue.YesClicked);

            // With a promotion active, Yes completes as Cancel and leaves the multiplier
            // untouched.
            if (_piggyBankManager.GetActivePromotion() != null)
            {
                Operation.Complete(OkCancelResult.Cancel);
                return;
            }

            // A failed multiplier call is only logged. The popup still completes with Ok, so the
            // caller cannot tell that the call failed.
            try
            {
                await _piggyBankManager.SetPiggyBankMultiplier(true).ConfigureAwait(false);
            }
            catch (System.Exception e)
            {
                Log.Warn("Exception on setting PiggyBank multiplier", e);
            }

            Operation.Complete(OkCancelResult.Ok);
        }

        public void CloseClicked()
        {
            _levelMapClientEvents.PopupEvent(LevelMapPopup.PiggyFull, LevelMapPopupEventValue.CloseClicked);

            // Example: the first Close in piggy_full with no promotion shows are_you_sure and
            // keeps the popup open. A Close from any other mode falls to the else branch and
            // cancels.
            if (View.Modes.AnyActiveStateMarshal("piggy_full"))
            {
                if (_piggyBankManager.GetActivePromotion() != null)
                {
                    Operation.Complete(OkCancelResult.Cancel);
                    return;
                }

                View.Modes_are_you_sure_Sync();
            }
            else
            {
                Operation.Complete(OkCancelResult.Cancel);
            }
        }

        private void OkClicked()
        {
            _levelMapClientEvents.PopupEvent(LevelMapPopup.PiggyFull, LevelMapPopupEventValue.OkClicked);

            Operation.Complete(OkCancelResult.Ok);
        }
    }
}

/*
 * Tells the player that the piggy bank is almost full. It reuses the full popup's view, switched
 * to its keep-spinning mode. Like the other popups, it plays "hide_popup" before the base finish.
 * Every way out reports its own client event and then completes the operation once: OK, close and
 * the back key. The back key is handled in the operation, and the buttons in the controller.
 * Displayed is reported when the controller initializes.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.LevelMap.ClientEvents;

namespace Solrivex.FeaturePlugins.LevelMap.UI
{
    /// <summary>
    /// Tells the player the piggy bank is almost full and to keep spinning; it shares the piggy
    /// popups scene with the full popup.
    /// </summary>
    public class PiggyBankAlmostFullPopupOperation : PopupOperation<PiggyBankAlmostFullPopupController, PiggyBankFullPopupView, VoidType>
    {
        /// <summary>
        /// The operation keeps its own client events so the back key can report Closed without the
        /// controller.
        /// </summary>
        private readonly ILevelMapClientEvents _levelMapClientEvents;

        public PiggyBankAlmostFullPopupOperation(IOperationContext context, IControllerFactory controllerFactory, ILevelMapClientEvents levelMapClientEvents)
            : base(context, controllerFactory)
        {
            _levelMapClientEvents = levelMapClientEvents;
        }

        protected override bool ManualAnimation => true;
        protected override bool ManualFogging => true;
        protected override bool LazyHide => false;

        protected override async Task FinishExecution()
        {
            await View.PopupHolder.Popup.SendEventAndWait("hide_popup").ConfigureAwait(false);
            await base.FinishExecution().ConfigureAwait(false);
        }

        public override bool HandleBackKey()
        {
            // The guard stops a back press after completion from reporting Closed again or
            // completing twice.
            if (!IsCompleted)
            {
                _levelMapClientEvents.PopupEvent(LevelMapPopup.PiggyAlmostFull, LevelMapPopupEventValue.Closed);
                Complete(VoidType.Value);
            }
            return true;
        }
    }

    public class PiggyBankAlmostFullPopupController : OperationControllerBase<PiggyBankAlmostFullPopupOperation, PiggyBankFullPopupView>
    {
        private readonly ILevelMapClientEvents _levelMapClientEvents;

        public PiggyBankAlmostFullPopupController(PiggyBankFullPopupView view, PiggyBankAlmostFullPopupOperation operation,
            ILevelMapClientEvents levelMapClientEvents) : base(view, operation)
        {
            _levelMapClientEvents = levelMapClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Each button passes its own event value, OkClicked or CloseClicked, to the shared
            // Close.
            SetupActionEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, () => Close(LevelMapPopupEventValue.OkClicked));
            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, () => Close(LevelMapPopupEventValue.CloseClicked));
            // The view is shared with the full popup, so the keep-spinning mode has to be set
            // explicitly.
            View.Modes_keep_spinning_Sync();

            _levelMapClientEvents.PopupEvent(LevelMapPopup.PiggyAlmostFull, LevelMapPopupEventValue.Displayed);
        }

        private void Close(LevelMapPopupEventValue value)
        {
            _levelMapClientEvents.PopupEvent(LevelMapPopup.PiggyAlmostFull, value);
            // The event is always reported; only completion is guarded, because OK, close and back
            // can each finish the popup.
            if (!Operation.IsCompleted)
                Operation.Complete(VoidType.Value);
        }
    }
}

/*
 * Hosts the piggy-bank-full popup as an operation whose result is Ok or Cancel, and plays the
 * holder's hide_popup event before the base finishing runs.
 */
namespace Solrivex.FeaturePlugins.LevelMap.UI
{
    using Common.Operations;
    using Common.Util;
    using FeaturePlugins.LevelMap.ClientEvents;
    using Services;

    public class PiggyBankFullPopupOperation : PopupOperation<PiggyBankFullPopupController, PiggyBankFullPopupView, OkCancelResult>
    {
        private readonly ILevelMapClientEvents _levelMapClientEvents;

        public PiggyBankFullPopupOperation(IOperationContext context, Common.Controllers.IControllerFactory controllerFactory, ILevelMapClientEvents levelMapClientEvents) : base(context,
            controllerFactory)
        {
            _levelMapClientEvents = levelMapClientEvents;
        }

        protected override bool ManualAnimation => true;
        protected override bool ManualFogging => true;
        protected override bool LazyHide => false;

        protected override async System.Threading.Tasks.Task FinishExecution()
        {
            // The hide event is awaited first, so the base finishing only runs after the popup
            // holder reports that event done.
            await View.PopupHolder.Popup.SendEventAndWait("hide_popup").ConfigureAwait(false);

            await base.FinishExecution().ConfigureAwait(false);
        }

        /// <summary>
        /// Return true if the key is handled
        /// </summary>
        public override bool HandleBackKey()
        {
            // The back key is always reported as handled. Only a press while the operation is
            // still open logs Closed and cancels; later presses do nothing.
            if (!IsCompleted)
            {
                _levelMapClientEvents.PopupEvent(LevelMapPopup.PiggyFull, LevelMapPopupEventValue.Closed);
                Complete(OkCancelResult.Cancel);
            }

            return true;
        }
    }
}

/*
 * Popup operation for the multi-win summary. It keeps the drop response passed to its constructor,
 * gives it to the controller once the controller exists, and treats the back key as a close.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Plinko.ClientEvents;
using Solrivex.Network.Api.Plinko.Dto;


namespace Solrivex.FeaturePlugins.Plinko.UI
{
    public class MultiWinSummaryOperation : PopupOperation<MultiWinSummaryController, MultiWinSummaryView, VoidType>
    {
        private readonly PlinkoDropBallDTO _dropResponse;
        private readonly IPlinkoClientEvents _plinkoClientEvents;

        public MultiWinSummaryOperation(PlinkoDropBallDTO dropResponse, IOperationContext context,
            IControllerFactory controllerFactory,
            IPlinkoClientEvents plinkoClientEvents) : base(context, controllerFactory)
        {
            _dropResponse = dropResponse;
            _plinkoClientEvents = plinkoClientEvents;
        }

        protected override void OnCreated()
        {
            base.OnCreated();
            // Hands the stored response to the controller, whose OnInitialize reads it to fill the
            // drop and prize texts.
            Controller.Setup(_dropResponse);
        }

        /// <summary>
        /// Reports the same Closed event as the close button, completes with no value, and returns
        /// true.
        /// </summary>
        public override bool HandleBackKey()
        {
            _plinkoClientEvents.Popup(PlinkoPopup.MultiWinSummary, PlinkoPopupValue.Closed);
            Complete(VoidType.Value);
            return true;
        }
    }
}

/*
 * Popup operation for the new-cycle screen. It pairs NewCycleController with NewCycleView and
 * finishes with no result value.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Plinko.ClientEvents;

namespace Solrivex.FeaturePlugins.Plinko.UI
{
    public class NewCycleOperation : PopupOperation<NewCycleController, NewCycleView, VoidType>
    {
        private readonly IPlinkoClientEvents _plinkoClientEvents;
        public NewCycleOperation(IOperationContext context, IControllerFactory controllerFactory, IPlinkoClientEvents plinkoClientEvents) : base(context, controllerFactory)
        {
            _plinkoClientEvents = plinkoClientEvents;
        }

        /// <summary>
        /// Back key reports the NewCycle popup as Closed, completes the operation with
        /// VoidType.Value, and returns true.
        /// </summary>
        public override bool HandleBackKey()
        {
            _plinkoClientEvents.Popup(PlinkoPopup.NewCycle, PlinkoPopupValue.Closed);
            Complete(VoidType.Value);
            return true;
        }
    }
}

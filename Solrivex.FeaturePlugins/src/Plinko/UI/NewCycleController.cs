/*
 * New-cycle notice in the Plinko event: the controller reports Displayed and shows the popup. It
 * routes both OK and close to one Close method, which reports Closed and completes the operation
 * with no result.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Plinko.BaseViews;
using Solrivex.FeaturePlugins.Plinko.ClientEvents;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Plinko.UI
{
    public class NewCycleView : PlinGoPopupsNewCycleViewBase
    {
        public NewCycleView(Node root) : base(root)
        {
        }
    }

    /// <summary>
    /// Announces that every round was played and the board starts over; OK or close ends it.
    /// </summary>
    public class NewCycleController : OperationControllerBase<NewCycleOperation, NewCycleView>
    {
        private readonly IPlinkoClientEvents _plinkoClientEvents;

        public NewCycleController(NewCycleView view, NewCycleOperation operation, IPlinkoClientEvents plinkoClientEvents) : base(view, operation)
        {
            _plinkoClientEvents = plinkoClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            _plinkoClientEvents.Popup(PlinkoPopup.NewCycle, PlinkoPopupValue.Displayed);
            SetupActionEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, Close);
            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, Close);
            View.Modes_show();
        }

        private void Close()
        {
            // OK and close can both fire; this check keeps Closed from being reported twice.
            if (Operation.IsCompleted)
                return;
            _plinkoClientEvents.Popup(PlinkoPopup.NewCycle, PlinkoPopupValue.Closed);
            Operation.Complete(VoidType.Value);
        }
    }
}

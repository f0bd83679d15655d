/*
 * Opens the mini-game popup for one room. It holds the step result that the controller reads,
 * picks one of three mini-game views by room number, and builds HalloweenMiniGameController over
 * that view with itself as the operation. Room numbers outside 0 to 2 throw ArgumentException when
 * the view is built.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.Halloween.BaseViews;
using Solrivex.Network.Api.Cashinvegas.Dto;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    public class HalloweenMiniGameOperation : PopupOperation<HalloweenMiniGameController, Node, VoidType>
    {
        /// <summary>
        /// The controller reads this for the rewards, the mini-game type and the reveal values. It
        /// is set only in the constructor.
        /// </summary>
        public CashInVegasStepResultDTO StepResult { get; private set; }
        private readonly IControllerFactory _controllerFactory;
        private readonly IViewFactory _viewFactory;
        private readonly int _roomNumber;

        public HalloweenMiniGameOperation(CashInVegasStepResultDTO stepResult, int roomNumber, IOperationContext context, IControllerFactory controllerFactory, IViewFactory viewFactory) : base(context, controllerFactory)
        {
            StepResult = stepResult;
            _controllerFactory = controllerFactory;
            _viewFactory = viewFactory;
            _roomNumber = roomNumber;
        }

        /// <summary>
        /// Room 0 uses the MiniGame_1 view, room 1 uses MiniGame_2 and room 2 uses MiniGame_3. The
        /// view must exist before the controller, because the controller's constructor looks up its
        /// item buttons in it.
        /// </summary>
        protected override void InitControllerAndView(out HalloweenMiniGameController controller, out Node view)
        {
            switch (_roomNumber)
            {
                case 0:
                    view = _viewFactory.CreateView<HalloweenHlMiniGame_1MiniGameViewBase>(null);
                    break;
                case 1:
                    view = _viewFactory.CreateView<HalloweenHlMiniGame_2MiniGameViewBase>(null);
                    break;
                case 2:
                    view = _viewFactory.CreateView<HalloweenHlMiniGame_3MiniGameViewBase>(null);
                    break;
                default:
                    throw new ArgumentException($"_roomNumber = {_roomNumber} is not implemented");
            }

            controller = _controllerFactory.CreateWithView<HalloweenMiniGameController>(view, this);
        }

        /// <summary>
        /// Returns true whether or not the view is blocking events.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (View.BlockEvents)
            {
                return true;
            }
            return true;
        }
    }
}

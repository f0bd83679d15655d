/*
 * Popup operation that shows a single tutorial step inside a slot game. Creating it registers it
 * as the manager's current slot operation, and finishing it clears that registration, which
 * resolves any paused tutorial with false. Its view is a base container with a step-specific child
 * for Spin or Bet. The view is registered on the navigation stack until the operation finishes. A
 * replacement touch handler completes the operation when a touch lands inside any node with id
 * "touchObject" and consumes the other touches. The back key is always reported as handled.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Pulse;
using Pulse.Content;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using System.Linq;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.GabyTutorial.Slots
{
    public class GabyTutorialSlotOperation : PopupOperation<GabyTutorialSlotController, GabyTutorialSlotViewBase, VoidType>
    {
        private readonly IControllerFactory _controllerFactory;
        private readonly IViewFactory _viewFactory;
        private readonly INavigationStack _navigationStack;
        private readonly IGabyTutorialManager _gabyTutorialManager;

        public GabyTutorialStep Step { get; }

        protected override bool ManualFogging => true;
        protected override bool ManualSpinner => true;

        public GabyTutorialSlotOperation(
            GabyTutorialStep step,
            IOperationContext context,
            IControllerFactory controllerFactory,
            IViewFactory viewFactory,
            INavigationStack navigationStack,
            IGabyTutorialManager gabyTutorialManager) : base(context, controllerFactory)
        {
            _controllerFactory = controllerFactory;
            _viewFactory = viewFactory;
            _navigationStack = navigationStack;
            _gabyTutorialManager = gabyTutorialManager;

            Step = step;
            // Registration happens in the constructor, before the view exists, so the manager sees
            // this operation as soon as it is created.
            _gabyTutorialManager.CurrentSlotTutorialOperation = this;
        }

        protected override void InitControllerAndView(out GabyTutorialSlotController controller, out GabyTutorialSlotViewBase view)
        {
            view = new GabyTutorialSlotViewBase(Context.ViewContext.Root.Game, Context.ViewContext.Root.ContentManager);
            controller = _controllerFactory.CreateWithView<GabyTutorialSlotController>(view, this);

            Node viewFromFactory = null;
            // Steps other than Spin and Bet get only the empty base container with no child view.
            switch (Step)
            {
                case GabyTutorialStep.Spin:
                    viewFromFactory = _viewFactory.CreateView<GabyTutorialSpinView>();
                    break;
                case GabyTutorialStep.Bet:
                    viewFromFactory = _viewFactory.CreateView<GabyTutorialBetView>();
                    break;
            }

            // The handler is installed before the child is added; it returns early while View is
            // null or has no matching nodes.
            Context.ViewContext.ReplaceBlockingTouchHandler(BlockingTouchHandler);
            
            if (viewFromFactory != null)
            {
                viewFromFactory.Initialize();
                view.AddChild(viewFromFactory);
            }
            _navigationStack.Register(this);
        }

        protected override Task FinishExecution()
        {
            _navigationStack.Unregister(this);

            // Clears only its own registration, because clearing a newer operation's entry would
            // resolve a pause that belongs to that one.
            if (_gabyTutorialManager.CurrentSlotTutorialOperation == this)
            {
                _gabyTutorialManager.CurrentSlotTutorialOperation = null;
            }

            return base.FinishExecution();
        }
        
        private void BlockingTouchHandler(Node node, AbstractTouchEvent abstractTouchEvent)
        {
            var touch = abstractTouchEvent.Touch;
            var touches = View?.FindAllById<Node>("touchObject");
            if (touches == null) return;
            foreach (var touchable in touches) {
                var worldPoint = touchable.GetWorldPosition();
                var size = touchable.TouchableArea.Size;
                // Strict bounds, so a touch exactly on an edge misses; a node at X 100 with width
                // 50 hits only for 100 < X < 150.
                if (touch.Location.X > worldPoint.X && touch.Location.X < worldPoint.X + size.Width &&
                    touch.Location.Y > worldPoint.Y && touch.Location.Y < worldPoint.Y + size.Height)
                {
                    Complete(VoidType.Value);
                    return;
                }
            }
            // Touches that miss are accepted (swallowed) only when touch targets exist; with none
            // found, the event is left unaccepted.
            if (touches.Any())
            {
                abstractTouchEvent.Accept();
            }
        }

        public override bool HandleBackKey()
        {
            // Always reports the back key as handled; nothing else happens on it.
            return true;
        }
    }
}

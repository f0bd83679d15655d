/*
 * Popup operation for the lobby tutorial that holds the steps to show and produces the flow
 * description chosen by its controller. Its constructor replaces the blocking touch handler.
 * Touches inside any node with id "touchObject" pass through to that node, while every other touch
 * is consumed. This differs from the slot tutorial, which completes on such a touch. The back key
 * is always reported as handled.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Pulse.Content;
using Solrivex.Common.View;
using Solrivex.Common.Services;

using Pulse.Scene;
using System.Collections.Generic;
using Pulse.Events;
using Solrivex.Common.Flows;
using MetroLog;
using Pulse.Input;
using Solrivex.Common.Util;
using Solrivex.Features.Common.ExecutionWrappers;

namespace Solrivex.FeaturePlugins.GabyTutorial.UI
{
    [SuspendLobbySounds(0.5f, 300, 300)]
    public class GabyTutorialOperation : PopupOperation<GabyTutorialController, GabyTutorialView, FlowDescription>
    {
        protected override bool ManualFogging => true;
        protected override bool ManualSpinner => true;

        public List<GabyTutorialStep> Steps { get; }

        public GabyTutorialOperation(List<GabyTutorialStep> steps, 
            IOperationContext context, 
            IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            Steps = steps;
            
            // Installed in the constructor, before a View exists; until then every touch is
            // consumed.
            Context.ViewContext.ReplaceBlockingTouchHandler(BlockingTouchHandler);
        }
        
        private void BlockingTouchHandler(Node node, AbstractTouchEvent abstractTouchEvent)
        {
            var touch = abstractTouchEvent.Touch;
            var touches = View?.FindAllById<Node>("touchObject");
            if (touches != null)
            {
                foreach (var touchable in touches) {
                    var worldPoint = touchable.GetWorldPosition();
                    var size = touchable.TouchableArea.Size;
                    // Strict bounds, so a touch exactly on a node's edge counts as outside and is
                    // consumed.
                    if (touch.Location.X > worldPoint.X && touch.Location.X < worldPoint.X + size.Width &&
                        touch.Location.Y > worldPoint.Y && touch.Location.Y < worldPoint.Y + size.Height)
                    {
                        return;
                    }
                }
            }
            // Reached when no target was hit or no View exists yet, so the touch is swallowed.
            abstractTouchEvent.Accept();
        }

        public override bool HandleBackKey()
        {
            return true;
        }
    }
}

/*
 * Shows one tutorial step as a popup over the current screen. InitControllerAndView hides the
 * spinner, installs a touch filter, builds a bare tutorial root view with its controller, and adds
 * the scene named by the step when the view configuration maps it to a type. InternalExecute sends
 * a Tutorial analytics event with the tutorial's name and then runs the base popup flow. While the
 * popup is shown, touches are filtered by the world position of the node with id "touchObject",
 * and the back key is reported as handled.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Tutorial.UI;
using Solrivex.Features.Tutorial.UI.Views;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Tutorial
{
    public class ShowTutorialOperation : PopupOperation<TutorialController, TutorialViewBase, VoidType>
    {
        /// <summary>
        /// Tutorial name and step pair; the step's SceneName picks the content scene, and the name
        /// is sent to analytics.
        /// </summary>
        private readonly KeyValuePair<TutorialName, TutorialStep> _tutorialDesc;
        private readonly IControllerFactory _controllerFactory;
        private readonly IViewFactory _viewFactory;
        private readonly IViewConfiguration _viewConfiguration;
        public KeyValuePair<TutorialName,TutorialStep> TutorialDesc
        {
            get { return _tutorialDesc; }
        }
        /// <summary>
        /// Zero means the focus position has not been found yet. A focus node that really sits at
        /// (0,0) is looked up again on every touch.
        /// </summary>
        private Vector2D _touchObjectPos = Vector2D.Zero;
        private readonly IAnalyticsService _analyticsService;

        public ShowTutorialOperation(KeyValuePair<TutorialName, TutorialStep> tutorialDesc, IOperationContext context,
            IControllerFactory controllerFactory, IViewFactory viewFactory, IViewConfiguration viewConfiguration,
            IAnalyticsService analyticsService)
            : base(context, controllerFactory)
        {
            _analyticsService = analyticsService;
            _viewConfiguration = viewConfiguration;
            _tutorialDesc = tutorialDesc;
            _controllerFactory = controllerFactory;
            _viewFactory = viewFactory;
        }

        protected override bool ManualFogging => true;
        protected override bool ManualSpinner => true;

        protected override void InitControllerAndView(out TutorialController controller, out TutorialViewBase view)
        {
            Context.ViewContext.HideSpinner();
            // The handler is installed before the view exists, so the first touches can arrive
            // while View is still null and the focus lookup is put off.
            Context.ViewContext.ReplaceBlockingTouchHandler(BlockingTouchHandler);
            view = new TutorialViewBase(Context.ViewContext.Root.Game, Context.ViewContext.Root.ContentManager);
            // The controller gets the view, this operation and the tutorial pair.
            controller = _controllerFactory.CreateWithView<TutorialController>(view, this, _tutorialDesc);
            var viewType = _viewConfiguration.GetTypeBySceneName(_tutorialDesc.Value.SceneName);
            var viewInfo = _viewConfiguration.GetViewInfo(viewType);
            // When the scene name maps to no view type, only the bare tutorial view and its
            // controller are shown.
            if (viewType != null)
            {
                var contentView = _viewFactory.CreateRootScene(viewInfo, viewType, null, false);
                view.AddChild(contentView);
            }
        }

        protected override Task InternalExecute()
        {
            // The event category is "Tutorial" and its name is the TutorialName key as text.
            _analyticsService.TrackEvent(new BaseClientEvent("Tutorial",_tutorialDesc.Key.ToString()));
            return base.InternalExecute();
        }

        /// <summary>
        /// Finds the focus node once, caches its world position, and then calls Accept only on
        /// touches that lie to the left of it or above it.
        /// </summary>
        private void BlockingTouchHandler(Node node, Pulse.Events.AbstractTouchEvent abstractTouchEvent)
        {
            if (_touchObjectPos.Equals(Vector2D.Zero) && View != null)
            {
                var focusObject = View.FindById<Node>("touchObject");
                if (focusObject != null)
                {
                    _touchObjectPos = focusObject.GetWorldPosition();
                }
                else
                {
                    // With no "touchObject" node in the view, the touch is left unaccepted and the
                    // lookup is tried again on the next touch.
                    return;
                }
            }
            var touch = abstractTouchEvent.Touch;
            // Example: focus at (200,300). A touch at (150,400) has X below 200 and is accepted. A
            // touch at (250,350) is below neither bound and is not.
            if (touch.Location.X < _touchObjectPos.X || touch.Location.Y < _touchObjectPos.Y)
            {
                abstractTouchEvent.Accept();
            }
        }

        /// <summary>
        /// Returns true for every press, so the back key is reported handled while the tutorial is
        /// up.
        /// </summary>
        public override bool HandleBackKey()
        {
            return true;
        }
    }
}

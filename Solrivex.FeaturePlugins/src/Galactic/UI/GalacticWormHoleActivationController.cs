/*
 * Controls the wormhole activation popup. On initialize it reports the popup as displayed, routes
 * the OK button, the close button and the manager's EndFeature event to completing the operation
 * with no value, and plays the view's show mode. OnStop reports the popup as closed before the
 * base teardown, so each displayed event has a closed event to match when the controller stops.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Galactic.BaseViews;
using Solrivex.FeaturePlugins.Galactic.ClientEvents;
using Solrivex.FeaturePlugins.Galactic.Services;

namespace Solrivex.FeaturePlugins.Galactic.UI
{
    public class GalacticWormHoleActivationController : OperationControllerBase<GalacticWormHoleActivationOperation, GalacticWormHoleActivationView>
	{		
		readonly IGalacticManager _featureManager;
	    readonly IGalacticClientEvents _featureClientEvents;

	    public GalacticWormHoleActivationController(GalacticWormHoleActivationView view, GalacticWormHoleActivationOperation operation,
            IGalacticManager featureManager, IGalacticClientEvents featureClientEvents) : base(view, operation)
	    {
            _featureManager = featureManager;
	        _featureClientEvents = featureClientEvents;
	    }

		protected override void OnInitialize ()
		{
		    base.OnInitialize();
            _featureClientEvents.PopupEvent(GalacticPopupName.WormHoleActivate, GalacticPopupEventValue.Displayed);
            // SetupActionEventHandler receives both the attach and the detach lambda, so the base
            // controller holds what it needs to unhook each handler, including the one on the
            // feature manager.
            SetupActionEventHandler(
                act => View.okBtnClicked += act,
                act => View.okBtnClicked -= act,
                CloseClicked);
            SetupActionEventHandler(
                act => View.closeBtnClicked += act,
                act => View.closeBtnClicked -= act,
                CloseClicked);
            SetupActionEventHandler(
                act => _featureManager.EndFeature += act,
                act => _featureManager.EndFeature -= act,
                EndFeature);
            View.Modes_show();
		}
		
		/// <summary>
		/// If the feature ends while the popup is still open, the operation completes exactly as if
		/// the player had closed it.
		/// </summary>
		private void EndFeature()
		{
		    Operation.Complete(VoidType.Value);
		}
		
        private void CloseClicked()
        {
            Operation.Complete(VoidType.Value);
        }

        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(GalacticPopupName.WormHoleActivate, GalacticPopupEventValue.Closed);
            base.OnStop();
        }
    }
}

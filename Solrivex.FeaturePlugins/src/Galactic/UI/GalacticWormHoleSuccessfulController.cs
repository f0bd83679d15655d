/*
 * Controls the wormhole success popup. On initialize it reports the popup as displayed, routes the
 * OK button, the close button and the manager's EndFeature event to completing the operation with
 * no value, and plays the view's show mode. OnStop reports the popup as closed before the base
 * teardown.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Galactic.BaseViews;
using Solrivex.FeaturePlugins.Galactic.ClientEvents;
using Solrivex.FeaturePlugins.Galactic.Services;

namespace Solrivex.FeaturePlugins.Galactic.UI
{
    public class GalacticWormHoleSuccessfulController : OperationControllerBase<GalacticWormHoleSuccessfulOperation, GalacticWormHoleSuccessfulView>
	{		
		readonly IGalacticManager _featureManager;
	    readonly IGalacticClientEvents _featureClientEvents;

	    public GalacticWormHoleSuccessfulController(GalacticWormHoleSuccessfulView view, GalacticWormHoleSuccessfulOperation operation,
            IGalacticManager featureManager, IGalacticClientEvents featureClientEvents) : base(view, operation)
	    {
            _featureManager = featureManager;
	        _featureClientEvents = featureClientEvents;
	    }

		protected override void OnInitialize ()
		{
		    base.OnInitialize();
            _featureClientEvents.PopupEvent(GalacticPopupName.WormHoleSuccessful, GalacticPopupEventValue.Displayed);
            // SetupActionEventHandler receives both the attach and the detach lambda, so the base
            // controller can unhook these handlers again.
            SetupActionEventHandler(
                act => View.okBtnClicked += act,
                act => View.okBtnClicked -= act,
                CloseClicked);
            SetupActionEventHandler(
                act => View.closeBtnClicked += act,
                act => View.closeBtnClicked -= act,
                CloseClicked);
            // If the feature ends while the popup is still open, the popup completes just as it
            // would after a button press.
            SetupActionEventHandler(
                act => _featureManager.EndFeature += act,
                act => _featureManager.EndFeature -= act,
                EndFeature);
            View.Modes_show();
		}
		
		/// <summary>
		/// Completes with the same value as a button close, so whoever awaits the operation cannot
		/// tell the two apart.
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
            _featureClientEvents.PopupEvent(GalacticPopupName.WormHoleSuccessful, GalacticPopupEventValue.Closed);
            base.OnStop();
        }
    }
}

/*
 * Drives the new-round popup and reports its lifecycle as popup events. Displayed is sent in the
 * constructor and Click when OK is pressed. Closed is sent in OnStop. The operation completes
 * either on OK or when the manager raises EndFeature.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.FantasticRace.ClientEvents;
using Solrivex.FeaturePlugins.FantasticRace.Services;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    public class FantasticRaceNewRoundController : OperationControllerBase<FantasticRaceNewRoundOperation, FantasticRaceNewRoundView>
    {
        private readonly IFantasticRaceClientEvents _featureClientEvents;
        private readonly IFantasticRaceManager _featureManager;

        public FantasticRaceNewRoundController(FantasticRaceNewRoundView view, FantasticRaceNewRoundOperation operation, IFantasticRaceClientEvents featureClientEvents, IFantasticRaceManager featureManager)
            : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
            _featureManager = featureManager;

            // The Displayed event and both handlers are set up in the constructor, so they exist
            // before OnInitialize runs.
            _featureClientEvents.PopupEvent(FantasticRacePopupName.NewRound, FantasticRacePopupEventValue.Displayed);
            SetupEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, CloseClicked);
            SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, EndFeature);
        }

        private void EndFeature()
        {
            Operation.Complete(VoidType.Value);
        }

        private async Task CloseClicked()
        {
            // Click is reported before Complete, so it is recorded even when completion ends the
            // popup.
            _featureClientEvents.PopupEvent(FantasticRacePopupName.NewRound, FantasticRacePopupEventValue.Click);
            Operation.Complete(VoidType.Value);
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            View.modes_show_Sync(true);
        }

        protected override void OnStop()
        {
            // Closed is reported before base.OnStop, whichever path stopped the controller.
            _featureClientEvents.PopupEvent(FantasticRacePopupName.NewRound, FantasticRacePopupEventValue.Closed);
            base.OnStop();
        }
    }
}

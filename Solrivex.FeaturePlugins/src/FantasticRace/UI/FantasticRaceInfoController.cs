/*
 * Controls the race's info popup. It reports the popup as displayed on initialization and as
 * closed on stop. It completes the operation with no result when the close button is pressed or
 * the feature ends.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.FantasticRace.ClientEvents;
using Solrivex.FeaturePlugins.FantasticRace.Services;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    public class FantasticRaceInfoController : OperationControllerBase<FantasticRaceInfoOperation, FantasticRaceInfoView>
    {
        private readonly IFantasticRaceManager _featureManager;
        private readonly IFantasticRaceClientEvents _featureClientEvents;

        public FantasticRaceInfoController(FantasticRaceInfoView view, FantasticRaceInfoOperation operation
            , IFantasticRaceManager featureManager
            , IFantasticRaceClientEvents featureClientEvents)
            : base(view, operation)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
        }

        /// <summary>
        /// Both handlers complete with VoidType.Value, so the popup also closes if the feature ends
        /// while it is open.
        /// </summary>
        protected override void OnInitialize()
        {
            base.OnInitialize();

            _featureClientEvents.PopupEvent(FantasticRacePopupName.Info, FantasticRacePopupEventValue.Displayed);

            SetupActionEventHandler(act => View.infocloseBtnClicked += act, act => View.infocloseBtnClicked -= act, CloseClicked);
            SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, EndFeature);
        }

        private void EndFeature()
        {
            Operation.Complete(VoidType.Value);
        }

        private void CloseClicked()
        {
            Operation.Complete(VoidType.Value);
        }

        /// <summary>
        /// Reports the close before the base teardown, whatever ended the popup.
        /// </summary>
        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(FantasticRacePopupName.Info, FantasticRacePopupEventValue.Closed);
            base.OnStop();
        }
    }
}

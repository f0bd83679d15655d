/*
 * Drives the locked-continent popup. On initialization it fills the view from the two continents
 * its operation carries. It then completes the operation with VoidType.Value when either the close
 * button is pressed or the manager raises EndFeature.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.FantasticRace.BaseViews;
using Solrivex.FeaturePlugins.FantasticRace.Services;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    public class FantasticRaceLockedController : OperationControllerBase<FantasticRaceLockedOperation, FantasticRaceLockedView>
    {
        private readonly IFantasticRaceManager _featureManager;

        public FantasticRaceLockedController(FantasticRaceLockedView view, FantasticRaceLockedOperation operation, IFantasticRaceManager featureManager )
            : base(view, operation)
        {
            _featureManager = featureManager;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            
            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
            SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, EndFeature);

            // The clicked continent picks the mode state, while the text shows the current
            // continent. Both come from the continent's description.
            View.Modes.SendEventIfNeeded(Operation.ClickedContinent.GetDescription());
            View.Continent.Text = Operation.CurrentContinent.GetDescription();
        }

        /// <summary>
        /// Closing on EndFeature keeps the popup from staying open after the feature has ended.
        /// </summary>
        private void EndFeature()
        {
            Operation.Complete(VoidType.Value);
        }

        private void CloseClicked()
        {
            Operation.Complete(VoidType.Value);
        }
    }
}

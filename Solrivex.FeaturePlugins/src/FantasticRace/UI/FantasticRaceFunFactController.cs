/*
 * Controls the fun fact popup for one continent. Close, next and the manager's EndFeature event
 * all complete the operation. On initialize, the string that GetDescription returns for the
 * operation's continent is sent as an event to the view's scene root.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.FantasticRace.Services;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    public class FantasticRaceFunFactController : OperationControllerBase<FantasticRaceFunFactOperation, FantasticRaceFunFactView>
    {
        private readonly IFantasticRaceManager _featureManager;

        public FantasticRaceFunFactController(FantasticRaceFunFactView view, FantasticRaceFunFactOperation operation, IFantasticRaceManager featureManager)
            : base(view, operation)
        {
            _featureManager = featureManager;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
            // Next does the same as close here and completes the operation.
            SetupActionEventHandler(act => View.nextBtnClicked += act, act => View.nextBtnClicked -= act, CloseClicked);
            SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, EndFeature);

            // This call ties the content shown to Operation.Continent, using that continent's
            // GetDescription string as the event.
            View.SceneRoot.SendEventIfNeeded(Operation.Continent.GetDescription());
        }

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

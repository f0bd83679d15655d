/*
 * Shows the challenge-goal-reached popup and closes it by completing its operation with no result
 * value. OnInitialize logs a Displayed client event and wires the OK button, the close button and
 * the manager's EndFeature event to the same completion, then plays the view's show mode. OnStop
 * logs the matching Closed event. The operation owns completion, so every exit path goes through
 * Operation.Complete.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.FantasticRace.ClientEvents;
using Solrivex.FeaturePlugins.FantasticRace.Services;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    public class FantasticRaceChallengeGoalReachedPopupController : OperationControllerBase<FantasticRaceChallengeGoalReachedPopupOperation, FantasticRaceChallengeGoalReachedPopupView>
    {
        private readonly IFantasticRaceManager _fantasticRaceManager;
        private readonly IFantasticRaceClientEvents _clientEvents;

        public FantasticRaceChallengeGoalReachedPopupController(FantasticRaceChallengeGoalReachedPopupView view, FantasticRaceChallengeGoalReachedPopupOperation operation, IFantasticRaceManager fantasticRaceManager, IFantasticRaceClientEvents clientEvents)
            : base(view, operation)
        {
            _clientEvents = clientEvents;
            _fantasticRaceManager = fantasticRaceManager;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Pairs with the Closed event sent from OnStop.
            _clientEvents.PopupEvent(FantasticRacePopupName.ChallengeGoalReached, FantasticRacePopupEventValue.Displayed);

            SetupActionEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, CloseClicked);
            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
            // If the feature ends while the popup is open, the popup completes just as if the user
            // had closed it.
            SetupActionEventHandler(act => _fantasticRaceManager.EndFeature += act, act => _fantasticRaceManager.EndFeature -= act, EndFeature);

            View.modes_show();
        }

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
            _clientEvents.PopupEvent(FantasticRacePopupName.ChallengeGoalReached, FantasticRacePopupEventValue.Closed);

            base.OnStop();
        }
    }
}

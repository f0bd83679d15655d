/*
 * Shows the challenge start popup with a live countdown to the challenge's end. OnInitialize logs
 * Displayed and routes OK, close and the manager's EndFeature event to completion. It also hooks
 * the view's per-frame OnUpdate to UpdateTimer and calls UpdateTimer once itself, so the text is
 * set before the first frame. OnStop logs Closed.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.FantasticRace.ClientEvents;
using Solrivex.FeaturePlugins.FantasticRace.Services;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    public class FantasticRaceChallengeStartPopupController : OperationControllerBase<FantasticRaceChallengeStartPopupOperation, FantasticRaceChallengeStartPopupView>
    {
        private readonly IFantasticRaceManager _fantasticRaceManager;
        private readonly IFantasticRaceClientEvents _clientEvents;

        public FantasticRaceChallengeStartPopupController(FantasticRaceChallengeStartPopupView view, FantasticRaceChallengeStartPopupOperation operation, IFantasticRaceManager fantasticRaceManager, IFantasticRaceClientEvents clientEvents)
            : base(view, operation)
        {
            _fantasticRaceManager = fantasticRaceManager;
            _clientEvents = clientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            _clientEvents.PopupEvent(FantasticRacePopupName.StartChallenge, FantasticRacePopupEventValue.Displayed);

            SetupActionEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, CloseClicked);
            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
            // If the feature ends while the popup is open, the popup completes just as if the user
            // had closed it.
            SetupActionEventHandler(act => _fantasticRaceManager.EndFeature += act, act => _fantasticRaceManager.EndFeature -= act, EndFeature);
            // Redraws the timer on every update the view raises.
            SetupActionEventHandler(act => View.OnUpdate += act, act => View.OnUpdate -= act, UpdateTimer);

            UpdateTimer();

            View.modes_show();
        }

        private void UpdateTimer()
        {
            // The remaining time comes from the manager for the challenge the operation holds, and
            // it is fetched and formatted again on each call.
            var time = _fantasticRaceManager.GetChallengeTimeToEnd(Operation.Challenge);

            View.TimerText.Text = TimeUtils.FormatFeatureTimer(time, string.Empty);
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
            _clientEvents.PopupEvent(FantasticRacePopupName.StartChallenge, FantasticRacePopupEventValue.Closed);

            base.OnStop();
        }
    }
}

/*
 * Drives one tutorial step's view. On start it sends the step's show state to the view and, when
 * Duration is positive, starts a one-shot timer. When the timer fires, it sends the hide state,
 * waits until that state's enter action reports Done, then completes the operation. With a
 * Duration of 0 or less, the step stays until something else completes the operation.
 */
using System.Collections.Generic;
using Pulse;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.Tutorial.UI.Views;

namespace Solrivex.Features.Tutorial.UI
{
    public class TutorialController : OperationControllerBase<ShowTutorialOperation, TutorialViewBase>
    {
        private GameTimer _gameTimer;
        private KeyValuePair<TutorialName, TutorialStep> _tutorialDesc;

        public TutorialController(TutorialViewBase view, ShowTutorialOperation operation, KeyValuePair<TutorialName, TutorialStep> tutorialDesc) : base(view, operation)
        {
            _tutorialDesc = tutorialDesc;
        }

        private async void OnTimerElapsed()
        {
            // Detached first, so a further Elapsed cannot run the hide sequence again.
            _gameTimer.Elapsed -= OnTimerElapsed;
            var state = View.Tutorial.StateMachine.FindStateById(_tutorialDesc.Value.HideState);
            // The Done handler is attached before tutorial_hide queues the event, so a Done raised
            // quickly is not missed.
            var waiTask = EventHelper.TaskFromEvent(handler => state.EnterAction.Done += handler,
                handler => state.EnterAction.Done -= handler);
            View.tutorial_hide(_tutorialDesc.Value.HideState);
            await waiTask;
            Operation.Complete(VoidType.Value);
        }

        protected override void OnStart()
        {
            View.tutorial_show(_tutorialDesc.Value.ShowState);
            if (_tutorialDesc.Value.Duration > 0)
            {
                _gameTimer = new GameTimer(_tutorialDesc.Value.Duration, GameTimer.TimerMode.OnlyOnce);
                _gameTimer.Elapsed += OnTimerElapsed;
                _gameTimer.Start();
            }
        }
    }
}

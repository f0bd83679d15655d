/*
 * Runs the fishing tutorial as seven view modes, numbered 0 to 6, and advances through them on
 * button presses or after a configured idle time. Run builds and attaches the view, subscribes its
 * buttons, starts a one-second timer and resumes from the step saved in stored properties; the
 * task it returns completes when Stop runs. Each advance goes through MoveNext, which plays the
 * current mode's end transition, enters the next mode and saves the new step. Passing the last
 * step marks the tutorial shown and stops it. Step 1 is the cast step: clicks and the timer are
 * ignored there, and the cast button runs the caller's action instead.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.Fishing.BaseViews;
using Solrivex.FeaturePlugins.Fishing.Services;
using MetroLog;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Fishing.UI
{
    public class FishingTutorialController
    {
        private readonly IFishingClientEvents _fishingClientEvents;
        private readonly Node _root;
        private readonly IStoredProperties _storedProperties;
        private readonly TaskCompletionSource<VoidType> _tcs;
        private readonly double _tutorialStepDuration;
        private readonly IViewFactory _viewFactory;
        private Action _castAction;
        private DateTimeOffset _lastStepChangeTime;
        private int _step;
        private bool _isChangingState;
        private GameTimer _timer;
        private FishingTutorialViewBase _view;
        private readonly ILogger _logger = LogManagerFactory.DefaultLogManager.GetLogger<FishingTutorialController>();

        public FishingTutorialController(Node root, IViewFactory viewFactory, IStoredProperties storedProperties, IClientProperties clientProperties, IFishingClientEvents fishingClientEvents)
        {
            _root = root;
            _viewFactory = viewFactory;
            _storedProperties = storedProperties;
            _fishingClientEvents = fishingClientEvents;
            // Idle time in milliseconds before the timer advances a step on its own; 4000 by
            // default.
            _tutorialStepDuration = clientProperties.Get("features.fishing.tutorial.stepDuration", 4000.0);
            _tcs = new TaskCompletionSource<VoidType>();
        }

        public Task Run(Action castAction)
        {
            _fishingClientEvents.TrackTutorialStarted();
            _castAction = castAction;
            _view = _viewFactory.CreateView<FishingTutorialViewBase>();
            _root.AddChild(_view);

            _view.tutorialBtnClicked += OnTutorialBtnClicked;
            _view.closeBtnClicked += OnTutorialBtnClicked;
            _view.okBtnClicked += OnTutorialBtnClicked;
            _view.castBtnClicked += OnCastBtnClicked;

            _timer = new GameTimer(1000, 1000);
            _timer.Elapsed += OnTimerElapsed;
            _timer.Start();

            var stepStr = _storedProperties.GetClientProperty<string>("features.fishing.tutorialStep");
            // A missing or unparsable value leaves _step at 0, and a saved value of 7 or more
            // restarts at 0, so a finished run replays from the start.
            int.TryParse(stepStr, out _step);
            if (_step >= 7)
            {
                _step = 0;
            }

            // Enters the mode for the restored step directly, without playing the end transitions
            // of earlier steps.
            SetState();
            return _tcs.Task;
        }

        /// <summary>
        /// Repeated calls return early once the view is cleared, and TrySetResult lets the run task
        /// complete only once.
        /// </summary>
        public void Stop()
        {
            if (_view == null)
            {
                return;
            }

            _fishingClientEvents.TrackTutorialEnded();
            _view.tutorialBtnClicked -= OnTutorialBtnClicked;
            _view.closeBtnClicked -= OnTutorialBtnClicked;
            _view.okBtnClicked -= OnTutorialBtnClicked;
            _view.castBtnClicked -= OnCastBtnClicked;
            _timer.Elapsed -= OnTimerElapsed;
            _timer.Stop();
            _root.RemoveChild(_view, ComponentRemoveMode.Dispose);
            _view = null;

            _tcs.TrySetResult(VoidType.Value);
        }

        private void SetState()
        {
            _lastStepChangeTime = DateTimeOffset.Now;
            switch (_step)
            {
            case 0:
                _view.Modes_tutorial_0();
                break;
            case 1:
                _view.Modes_tutorial_1();
                break;
            case 2:
                _view.Modes_tutorial_2();
                break;
            case 3:
                _view.Modes_tutorial_3();
                break;
            case 4:
                _view.Modes_tutorial_4();
                break;
            case 5:
                _view.Modes_tutorial_5();
                break;
            case 6:
                _view.Modes_tutorial_6();
                break;
            }
        }

        private async Task ChangeState()
        {
            // The step is saved before any transition is awaited, so an interruption during the
            // animation resumes at the new step.
            _step++;
            _lastStepChangeTime = DateTimeOffset.Now;
            _storedProperties.SaveProperty("features.fishing.tutorialStep", _step.ToString()).FireAndForget(_logger);
            switch (_step)
            {
            case 1:
                await _view.Modes.SendEventAndWait("tutorial_0_end");
                _view.Modes_tutorial_1();
                break;
            // No tutorial_1_end event is sent here, because OnCastBtnClicked already entered that
            // mode.
            case 2:
                _view.Modes_tutorial_2();
                break;
            case 3:
                await _view.Modes.SendEventAndWait("tutorial_2_end");
                _view.Modes_tutorial_3();
                break;
            case 4:
                await _view.Modes.SendEventAndWait("tutorial_3_end");
                _view.Modes_tutorial_4();
                break;
            case 5:
                await _view.Modes.SendEventAndWait("tutorial_4_end");
                _view.Modes_tutorial_5();
                break;
            case 6:
                await _view.Modes.SendEventAndWait("tutorial_5_end");
                _view.Modes_tutorial_6();
                break;
            case 7:
                await _view.Modes.SendEventAndWait("tutorial_6_end");
                CompleteTutorial().FireAndForget(_logger);
                break;
            // Any step above 7 also ends the tutorial, without a transition.
            default:
                CompleteTutorial().FireAndForget(_logger);
                break;
            }
        }

        public async Task MoveNext()
        {
            // _isChangingState blocks a second advance while a transition is being awaited, so a
            // timer tick and a click that arrive together move only one step.
            if (_view == null || _isChangingState)
            {
                return;
            }

            _isChangingState = true;
            try
            {
                await ChangeState();
            }
            finally
            {
                _isChangingState = false;
            }
        }

        private void OnTutorialBtnClicked()
        {
            // Step 1 waits for the cast button, so generic clicks cannot skip it.
            if (_step == 1)
            {
                return;
            }

            MoveNext().FireAndForget(_logger);
        }

        private async Task CompleteTutorial()
        {
            await _storedProperties.SetValue("features.fishing.tutorialShown");
            Stop();
        }

        private void OnTimerElapsed()
        {
            if (_step == 1)
            {
                return;
            }

            var now = DateTimeOffset.Now;
            // Example: with the 4000 ms default and a one-second timer, a step advances on about
            // the fourth or fifth tick after it was entered, because the check needs strictly more
            // than 4000 ms.
            var deltaTime = now - _lastStepChangeTime;
            if (deltaTime.TotalMilliseconds > _tutorialStepDuration)
            {
                OnTutorialBtnClicked();
            }
        }

        private void OnCastBtnClicked()
        {
            _castAction?.Invoke();
            _view.Modes_tutorial_1_end();
            // Saves step 2 for the user without changing _step; within this class, only MoveNext
            // moves _step past 1.
            _storedProperties.SaveProperty("features.fishing.tutorialStep", "2", BelongsTo.User).FireAndForget(_logger);
        }
    }
}

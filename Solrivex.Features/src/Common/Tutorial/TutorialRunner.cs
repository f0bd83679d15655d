/*
 * Runs tutorial steps in order against the main node. Start enters step 0, and each step ends
 * through FinishStep or, for a step with a positive Duration, through a timer tick once the
 * duration has passed. Leaving a step awaits its exit task, sends its exit state, runs its exit
 * action, then enters the next step or clears the current one and runs the completion callback.
 * _syncLock guards the current step fields, and _currentStepFinishing lets only one caller finish
 * a given step.
 */
using System;
using System.Threading.Tasks;
using Pulse;
using Pulse.Scene;
using Solrivex.Common.Util;
using MetroLog;
using System.Threading;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Common.Tutorial
{
    public class TutorialRunner : ITutorialRunner, IDisposable
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TutorialRunner");

        /// <summary>
        /// Starts with an empty handler, so raising it needs no null check.
        /// </summary>
        public event Action<ITutorialStepConfiguration> TaskFinished = a => { };
        private readonly TutorialConfiguration _tutorialConfiguration;
        /// <summary>
        /// -1 with a null _currentStep means no step is active.
        /// </summary>
        private int _currentStepIndex = -1;
        private ITutorialStepConfiguration _currentStep;
        private readonly GameTimer _timer;
        private DateTime _stepStartTime;
        private readonly object _syncLock = new object();
        private int _timerRunning = 0;
        private bool _currentStepFinishing;

        public TutorialRunner(TutorialConfiguration tutorialConfiguration)
        {
            _tutorialConfiguration = tutorialConfiguration;
            _timer = new GameTimer(0f, 50f);
            _timer.Elapsed += OnTimerElapsed;
        }

        /// <summary>
        /// The compare-exchange drops ticks that arrive while an earlier tick's awaits are still
        /// running; the finally block re-opens the gate. Timeouts are not checked while the
        /// configured operation is completed.
        /// </summary>
        private async void OnTimerElapsed()
        {
            if (Interlocked.CompareExchange(ref _timerRunning, 1, 0) != 0)
                return;

            try 
            {
                if (_tutorialConfiguration.Operation != null && _tutorialConfiguration.Operation.IsCompleted)
                    return;

                var step = GetCurrentStep();

                if (step == null) return;

                // Duration is in milliseconds. With Duration 3000 and a start at time T, the first
                // tick at or after T+3 s runs OnTimeout and then advances the step.
                if (step.Duration > 0 && _stepStartTime.AddMilliseconds(step.Duration) <= DateTime.Now)
                {
                    if (step.OnTimeout != null)
                    {
                        await step.OnTimeout().ConfigureAwait(false);
                    }
                    await ProcessToNextStep(step.Name).ConfigureAwait(false);
                }
            } 
            finally 
            {
                _timerRunning = 0;
            }
        }

        private ITutorialStepConfiguration GetCurrentStep()
        {
            ITutorialStepConfiguration currentStep;
            lock (_syncLock)
            {
                currentStep = _currentStep;
            }
            return currentStep;
        }

        /// <summary>
        /// Steps must be non-empty: with none, GetStepConfig returns null and StartStep throws on
        /// it. The timer is stopped while step 0 is entered, so no tick sees a half-started step.
        /// </summary>
        public async Task Start()
        {
            SuspendTimer();
            await StartStep(0).ConfigureAwait(false);
            ResumeTimer();
        }

        /// <summary>
        /// State is recorded only after the enter task and action, and before the enter event is
        /// awaited. IsRunning therefore reports the new step while its event plays. Clearing
        /// _currentStepFinishing re-opens finishing for this step.
        /// </summary>
        private async Task StartStep(int stepIndex)
        {
            var step = GetStepConfig(stepIndex);

            if (step.EnterTask != null)
            {
                await step.EnterTask.ConfigureAwait(false);
            }

            step.EnterAction?.Invoke();

            lock (_syncLock)
            {
                _currentStepIndex = stepIndex;
                _stepStartTime = DateTime.Now;
                _currentStep = step;
                _currentStepFinishing = false;
            }

            await _tutorialConfiguration.MainNode.SendEventAndWait(step.EnterState).ConfigureAwait(false);
        }

        private ITutorialStepConfiguration GetStepConfig(int stepIndex)
        {
            return stepIndex < _tutorialConfiguration.Steps.Count ? _tutorialConfiguration.Steps[stepIndex] : null;
        }

        public async Task FinishStep(string stepName)
        {
            using (SuspendTimers())
            {
                await ProcessToNextStep(stepName).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// A name that does not match the current step is ignored, as is a step already finishing,
        /// so a stale FinishStep or a racing timeout cannot advance twice. An unnamed step matches
        /// a null name.
        /// </summary>
        private async Task ProcessToNextStep(string stepName)
        {
            ITutorialStepConfiguration currentStep;
            int stepIndex;
            lock (_syncLock)
            {
                if (_currentStep == null || _currentStep?.Name != stepName || _currentStepFinishing)
                    return;

                _currentStepFinishing = true;
                stepIndex = _currentStepIndex;
                currentStep = _currentStep;
            }

            if (currentStep.ExitTask != null)
            {
                await currentStep.ExitTask.ConfigureAwait(false);
            }

            // The exit event is sent only when an exit state is set and the main node reports the
            // step's enter state as active.
            if (!string.IsNullOrEmpty(currentStep.ExitState) &&
                _tutorialConfiguration.MainNode.AnyActiveStateMarshal(currentStep.EnterState))
            {
                await _tutorialConfiguration.MainNode.SendEventAndWait(currentStep.ExitState).ConfigureAwait(false);
            }
            
            currentStep.ExitAction?.Invoke();

            var nextStep = GetStepConfig(stepIndex + 1);
            if (nextStep != null)
            {
                await StartStep(stepIndex + 1).ConfigureAwait(false);
            }
            else
            {
                lock (_syncLock)
                {
                    _currentStepIndex = -1;
                    _currentStep = null;
                }

                if (_tutorialConfiguration.OnCompleteTutorial != null)
                {
                    await _tutorialConfiguration.OnCompleteTutorial().ConfigureAwait(false);
                }
            }
            // Raised after the next step has been entered or the completion callback has finished.
            TaskFinished(currentStep);
        }

        public bool IsRunning(string stepName)
        {
            lock (_syncLock)
            {
                return _currentStep != null && _currentStep?.Name == stepName;
            }
        }

        public bool IsRunning()
        {
            lock (_syncLock)
            {
                return _currentStep != null;
            }
        }

        /// <summary>
        /// Stops ticks now; disposing the result starts the timer again.
        /// </summary>
        public IDisposable SuspendTimers()
        {
            SuspendTimer();
            return new DisposeAction(ResumeTimer);
        }

        /// <summary>
        /// Only should be called if we need to cancel present step before it's naturally completed.
        /// </summary>
        public async Task HideCurrentStep()
        {
            // The exit event and action run, but the step stays current: IsRunning still reports
            // it, and TaskFinished is not raised.
            ITutorialStepConfiguration currentStep;
            lock (_syncLock)
            {
                if (_currentStep != null)
                {
                    currentStep = _currentStep;
                }
                else
                {
                    return;
                }
            }
            if (!string.IsNullOrEmpty(currentStep.ExitState) && _tutorialConfiguration.MainNode.AnyActiveStateMarshal(currentStep.EnterState))
            {
                await _tutorialConfiguration.MainNode.SendEventAndWait(currentStep.ExitState).ConfigureAwait(false);
            }
            currentStep.ExitAction?.Invoke();
        }
        
        private void ResumeTimer()
        {
            _timer.Start();
        }

        private void SuspendTimer()
        {
            _timer.Stop();
        }

        public void Dispose()
        {
            _timer.Elapsed -= OnTimerElapsed;
            _timer.Stop();
        }
    }
}

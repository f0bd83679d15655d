/*
 * Tracks progress through a step-by-step tutorial and lets tutorial flows pause until they are
 * told to resume. Completed steps are stored as a comma-separated list of step descriptions under
 * a stored client property. The current step is derived as one past the highest completed step. A
 * TaskCompletionSource forms a pause channel: SuspendTutorial opens a pending wait, ResumeTutorial
 * or clearing the current slot operation resolves it, and WaitTutorialResuming awaits the answer.
 * Initialize must run before ShouldShowTutorial, which only answers true when the skip flag reads
 * "false", so an unset flag hides the tutorial unless ForceEnabled is true.
 */
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Shared.Utils;
using System.Threading;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.GabyTutorial
{
    public class GabyTutorialManager : IGabyTutorialManager
    {
        private readonly IStoredProperties _storedProperties;
        private readonly IClientProperties _clientProperties;
        private readonly IAuthorizationHolder _authorizationHolder;
        /// <summary>
        /// Pending pause: null or already resolved means nothing is suspended and waiters return at
        /// once.
        /// </summary>
        private TaskCompletionSource<bool> _resumeCompletionSource;
        /// <summary>
        /// One-slot semaphore that serializes the read-modify-write of the stored list in NextStep
        /// and FinishStep; ResetCompletedSteps does not take it.
        /// </summary>
        private readonly SemaphoreSlim _semaphoreSlim = new SemaphoreSlim(1);
        /// <summary>
        /// Cached current step; Undefined means it must be recomputed from storage, which NextStep
        /// does lazily.
        /// </summary>
        private GabyTutorialStep _currentStep = GabyTutorialStep.Undefined;
        /// <summary>
        /// Guards only the current slot operation field.
        /// </summary>
        private readonly object _lock = new object();

        public GabyTutorialManager(
            IStoredProperties storedProperties, 
            IClientProperties clientProperties,
            IAuthorizationHolder authorizationHolder)
        {
            _storedProperties = storedProperties;
            _clientProperties = clientProperties;
            _authorizationHolder = authorizationHolder;
        }
        
        /// <summary>
        /// Read from client properties on every access, defaulting to false when the key is absent.
        /// </summary>
        public bool Enabled => _clientProperties.Get<bool>("features.gabyTutorial.enabled", false);

        public bool ForceEnabled => false;
        
        public void SuspendTutorial()
        {
            // A still-pending pause is canceled before being replaced, so anyone awaiting it in
            // WaitTutorialResuming gets a cancellation exception instead of waiting forever.
            if (_resumeCompletionSource != null && !_resumeCompletionSource.Task.IsCanceled && !_resumeCompletionSource.Task.IsCompleted)
            {
                _resumeCompletionSource.SetCanceled();
            }
            
            // Each suspension starts a fresh pending source that stays open until ResumeTutorial
            // or a null slot operation resolves it.
            _resumeCompletionSource = new TaskCompletionSource<bool>();
        }

        private Slots.GabyTutorialSlotOperation _currentSlotTutorialOperation;
        public Slots.GabyTutorialSlotOperation CurrentSlotTutorialOperation
        {
            get
            {
                lock (_lock)
                {
                    return _currentSlotTutorialOperation;
                }
            }
            set
            {
                lock (_lock)
                {
                    _currentSlotTutorialOperation = value;
                    // Storing a non-null operation only records it; storing null also resolves any
                    // pending pause with false (outside the lock), so waiters learn the tutorial
                    // should not continue.
                    if (_currentSlotTutorialOperation != null) return;
                }
                if (_resumeCompletionSource != null && !_resumeCompletionSource.Task.IsCompleted && !_resumeCompletionSource.Task.IsCanceled)
                {
                    _resumeCompletionSource.SetResult(false);
                }
            }
        }

        public void ResumeTutorial(bool resume)
        {
            // Only a pending pause is resolved; with nothing suspended the call does nothing,
            // avoiding the exception SetResult throws on a finished source.
            if (_resumeCompletionSource != null && !_resumeCompletionSource.Task.IsCanceled && !_resumeCompletionSource.Task.IsCompleted)
            {
                _resumeCompletionSource.SetResult(resume);
            }
        }

        public async Task<bool> WaitTutorialResuming()
        {
            // When nothing is pending the caller is told to continue, returning true without
            // waiting.
            if (_resumeCompletionSource == null || _resumeCompletionSource.Task.IsCompleted || _resumeCompletionSource.Task.IsCanceled)
            {
                return true;
            }

            await _resumeCompletionSource.Task.ConfigureAwait(false);
            // Yields the value given to ResumeTutorial, e.g. ResumeTutorial(false) makes this
            // return false.
            return _resumeCompletionSource.Task.IsCompleted && _resumeCompletionSource.Task.Result;
        }

        public async Task Initialize()
        {
            if (!Enabled) return;
            // An empty value means the skip decision was never made, so it is written only once.
            var skipProperty = _storedProperties.GetClientProperty("gabyTutorial.shouldBeSkipped", "");
            if (string.IsNullOrEmpty(skipProperty))
            {
                // Stored as lowercase text: a first game session stores "false" (show the
                // tutorial), any later session stores "true" (skip it).
                await _storedProperties.SaveProperty("gabyTutorial.shouldBeSkipped", (!_authorizationHolder.IsFirstGameSession).ToString().ToLower()).ConfigureAwait(false);
            }
        }

        public bool ShouldShowTutorial()
        {
            // && binds tighter than ||, so ForceEnabled alone shows the tutorial; otherwise the
            // feature must be on and the flag must read exactly "false".
            return ForceEnabled || Enabled && _storedProperties.GetClientProperty("gabyTutorial.shouldBeSkipped", "") == false.ToString().ToLower();
        }

        public List<GabyTutorialStep> GetStepsByLocation(string location)
        {
            // Scans every enum value, Undefined included, keeping those whose labels contain the
            // given location.
            return System.Enum.GetValues(typeof(GabyTutorialStep)).Cast<GabyTutorialStep>().Where(s => s.GetLabels().Contains(location)).ToList();
        }

        public List<GabyTutorialStep> GetUncompletedStepsForLocations(params string[] locations)
        {
            // Merges the steps for all locations, drops those before the current step and sorts by
            // enum value; a step labeled with two requested locations appears twice.
            return locations.SelectMany(GetStepsByLocation).Where(s => s >= GetCurrentTutorialStep()).OrderBy(s => s).ToList();
        }

        public List<GabyTutorialStep> GetCompletedSteps()
        {
            var completedSteps = _storedProperties.GetClientProperty("gabyTutorial.finishedSteps", "");
            // An empty property gives null rather than an empty list, so callers must check for
            // null.
            var completedStepsArray = !string.IsNullOrEmpty(completedSteps) ? completedSteps.Split(',') : null;
            // Each entry is turned back into an enum value by matching its description.
            return completedStepsArray?.Select(s => s.GetValueFromDescription<GabyTutorialStep>()).ToList();
        }

        public GabyTutorialStep GetCurrentTutorialStep()
        {
            var completedSteps = GetCompletedSteps();
            if (completedSteps != null && completedSteps.Any())
            {
                // One past the highest completed value, e.g. a highest completed value of 3 makes
                // 4 current; Enum.ToObject does not check that 4 is a defined member.
                var lastStep = completedSteps.Max();
                _currentStep = (GabyTutorialStep)System.Enum.ToObject(typeof(GabyTutorialStep), lastStep + 1);
            }
            else
            {
                // With nothing completed the tutorial starts at WelcomeBonus.
                _currentStep = GabyTutorialStep.WelcomeBonus;
            }
            return _currentStep;
        }

        public async Task<GabyTutorialStep> NextStep()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();

                // Loads the step from storage after a reset, after FinishStep, or on first use.
                if (_currentStep == GabyTutorialStep.Undefined)
                {
                    GetCurrentTutorialStep();
                }

                if (_currentStep == GabyTutorialStep.Undefined)
                {
                    return _currentStep;
                }
                
                // The current step's description is appended to the stored list before advancing,
                // so a failed save leaves the in-memory step where it was.
                var completedStepsString = _storedProperties.GetClientProperty("gabyTutorial.finishedSteps", "");
                if (!string.IsNullOrEmpty(completedStepsString))
                {
                    completedStepsString = completedStepsString + "," + _currentStep.GetDescription();
                }
                else
                {
                    completedStepsString = _currentStep.GetDescription();
                }
                await _storedProperties.SaveProperty("gabyTutorial.finishedSteps", completedStepsString).ConfigureAwait(false);
                // Moves to the next enum value, which is returned as the new current step.
                _currentStep = (GabyTutorialStep)System.Enum.ToObject(typeof(GabyTutorialStep), _currentStep + 1);
                
                return _currentStep;
            }
            finally
            {
                _semaphoreSlim.Release();
            }
        }

        public async Task FinishStep()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();
                // Marks every defined step except Undefined as completed by storing all of their
                // descriptions at once.
                var gabyTutorialSteps = System.Enum.GetValues(typeof(GabyTutorialStep)).Cast<GabyTutorialStep>()
                    .Where(p => p != GabyTutorialStep.Undefined)
                    .Select(p => p.GetDescription()).ToList();
                var completedStepsText = string.Join(",", gabyTutorialSteps);
                await _storedProperties.SaveProperty("gabyTutorial.finishedSteps", completedStepsText).ConfigureAwait(false);
                // Forces recomputation, which with every step stored yields one past the highest
                // value.
                _currentStep = GabyTutorialStep.Undefined;
            }
            finally
            {
                _semaphoreSlim.Release();
            }
        }

        public async Task ResetCompletedSteps()
        {
            // Clears storage without taking the semaphore; the next NextStep recomputes and starts
            // again from WelcomeBonus.
            await _storedProperties.SaveProperty("gabyTutorial.finishedSteps", "").ConfigureAwait(false);
            _currentStep = GabyTutorialStep.Undefined;
        }
    }
}

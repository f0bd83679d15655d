/*
 * Plays queued tutorial steps one at a time, each as a ShowTutorialOperation in a new child
 * context of the root context. On each timer tick it takes the head of the queue unless a step is
 * showing or the shower is paused. A tick that finds the queue empty clears the shower, which
 * stops the timer. _isStopped blocks timer-driven starts after Clear, and _isPaused marks a forced
 * pause that only a forced Resume lifts. _lock guards the queue and these flags.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Pulse;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using ReelEngine.Utils;

namespace Solrivex.Features.Tutorial
{
    public class TutorialShower
    {
        private readonly IContextHolder _contextHolder;
        private readonly INavigationStack _navigationStack;
        private readonly object _lock = new object();

        private GameTimer _timer;
        private LinkedList<KeyValuePair<TutorialName, TutorialStep>> _tutorialQueue = new LinkedList<KeyValuePair<TutorialName, TutorialStep>>();
        private bool _isShowing = false;
        /// <summary>
        /// The step on screen. Pause, Clear and DequeueTutorial complete it early.
        /// </summary>
        private ShowTutorialOperation _currentOperation;
        /// <summary>
        /// True until the first EnqueueTutorial and set again by Clear.
        /// </summary>
        private bool _isStopped = false;
        private bool _isPaused = false;

        public TutorialShower(IContextHolder contextHolder, INavigationStack navigationStack)
        {
            _navigationStack = navigationStack;
            _contextHolder = contextHolder;
            // Created and then stopped; EnqueueTutorial or Resume starts it.
            _timer = new GameTimer(1000, 500);
            _timer.Elapsed += OnTimerElapsed;
            _timer.Stop();
            _isStopped = true;
            _isPaused = false;
        }

        public void Pause(bool forced)
        {
            lock (_lock)
            {
                // Pausing ends the step on screen instead of leaving it visible, and that step is
                // not put back in the queue.
                TryCompleteCurrentOperation();
                _timer.Stop();
                // A pause that is not forced only stops the timer, so any Resume restarts it.
                if (forced)
                {
                    _isPaused = true;
                }
            }
        }

        public void Resume(bool forced)
        {
            lock (_lock)
            {
                if (forced)
                {
                    _isPaused = false;
                }
                // A non-forced Resume after a forced Pause leaves the timer stopped. If the queue
                // is empty, the next tick calls Clear and stops the timer again.
                if (!_isPaused)
                {
                    _timer.Start();
                }
            }
        }

        public void Clear()
        {
            lock (_lock)
            {
                _timer.Stop();
                _tutorialQueue.Clear();
                _isStopped = true;
                _isPaused = false;
                TryCompleteCurrentOperation();
            }
        }

        public async Task StartTutorial(KeyValuePair<TutorialName, TutorialStep> tutorialDesc, bool fromTimer = true)
        {
            // The child context is disposed by using once the operation finishes.
            using (var childContext = await _contextHolder.RootContext.StartChildContext(false).ConfigureAwait(false))
            {
                childContext.BackKeyHandling = BackKeyHandlingStrategy.CloseContext;
                // Back presses close this context itself rather than going through the navigation
                // stack.
                _navigationStack.Unregister(childContext as IBackHandler);
                
                // Checked after the context is created, so a Clear during that await cancels a
                // step started by the timer.
                if (fromTimer && _isStopped)
                {
                    return;
                }
                _currentOperation = childContext.InitOperation<ShowTutorialOperation>(tutorialDesc);
                await _currentOperation.Execute();
            }
        }

        private async void OnTimerElapsed()
        {
            KeyValuePair<TutorialName, TutorialStep> tutorialDesc;
            lock (_lock)
            {
                if (_isShowing || _isPaused)
                {
                    return;
                }
                else if (_tutorialQueue.Count == 0)
                {
                    // Clear takes _lock again on the same thread; C# lock allows that.
                    Clear();
                    return;
                }
                // Steps come out in the order they were enqueued.
                tutorialDesc = _tutorialQueue.First.Value;
                _tutorialQueue.Remove(tutorialDesc);
            }

            // Later ticks return early while this flag is set, so two steps never overlap.
            _isShowing = true;
            try
            {
                await StartTutorial(tutorialDesc);
            }
            finally
            {
                _isShowing = false;
            }
        }

        public void DequeueTutorial(TutorialName tutorial)
        {
            lock (_lock)
            {
                // When no entry matches, FirstOrDefault returns a pair with a null Value. A queued
                // entry whose step is null is also treated as not found.
                KeyValuePair<TutorialName, TutorialStep> tutorialPair = _tutorialQueue.FirstOrDefault(p => p.Key == tutorial);
                if (tutorialPair.Value != null)
                {
                    _tutorialQueue.Remove(tutorialPair);
                }
                else if (_currentOperation != null && _currentOperation.TutorialDesc.Key == tutorial)
                {
                    TryCompleteCurrentOperation();
                }
            }
        }

        /// <summary>
        /// Completes the operation only if it is still running, and drops the reference in both
        /// cases.
        /// </summary>
        private void TryCompleteCurrentOperation()
        {
            if (_currentOperation != null)
            {
                if (_currentOperation.IsCompleted)
                {
                    _currentOperation = null;
                }
                else
                {
                    _currentOperation.Complete(VoidType.Value);
                    _currentOperation = null;
                }
            }
        }

        public void EnqueueTutorial(Dictionary<TutorialName, TutorialStep> tutorials)
        {
            lock (_lock)
            {
                // Appended in the dictionary's enumeration order, after anything already queued.
                tutorials.ForEach(e=> _tutorialQueue.AddLast(e));
                if (!_isPaused)
                {
                    _timer.Start();
                }
                // Cleared even while paused, so once a forced Resume restarts the timer, its ticks
                // may start steps.
                _isStopped = false;
            }
        }
    }
}

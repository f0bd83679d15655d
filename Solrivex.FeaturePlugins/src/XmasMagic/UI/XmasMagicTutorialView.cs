/*
 * Runs a timed, step-by-step tutorial over the feature's popup view. StartTutorial disables the
 * parent's buttons and enters the first state. Each step method then moves to its view state and,
 * after a wait, calls the following step. The chain halts after step 8 and again after step 9, and
 * resumes only when ProcessToTutorial9 and then ProcessToTutorial10 are called from outside. Every
 * step takes the same semaphore and returns early once the completable is completed or the view is
 * not in the expected previous state. Each step also records its number for TutorialClose. The
 * last step re-enables the buttons and clears the tutorial state after a second.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.XmasMagic.BaseViews;
using Solrivex.FeaturePlugins.XmasMagic.Services;
using MetroLog;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.XmasMagic.UI
{
    public class XmasMagicTutorialView : ChristmasMagicTutorialViewBase
    {
        private readonly IXmasMagicManager _featureManager;
        /// <summary>
        /// Set when the tutorial starts and cleared once step 11 has run; exposed through
        /// TutorialStarted.
        /// </summary>
        private bool _tutorialStarted;
        /// <summary>
        /// Last step number set by SetTutorialStep, from 1 to 11; TutorialClose switches on it to
        /// decide where to skip.
        /// </summary>
        private int _tutorialStep;
        /// <summary>
        /// Must be set through SetCompletable before StartTutorial, since every step reads it. Once
        /// it reports completed, each step returns without changing state.
        /// </summary>
        private ICompletable _completable;
        /// <summary>
        /// Steps 8 and 9 toggle its PlayBtn directly, so it must be set through SetParentView
        /// before the tutorial reaches them; ChangeEnableButtons simply skips when it is null.
        /// </summary>
        private XmasMagicPopupView _parentView;
        public bool TutorialStarted => _tutorialStarted;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<XmasMagicTutorialView>();
        /// <summary>
        /// Initial count 1, so only one step method changes tutorial state at a time. Timer-driven
        /// steps and TutorialClose can run concurrently, and the state checks inside the lock
        /// decide which transition happens.
        /// </summary>
        private SemaphoreSlim _semaphoreSlim = new SemaphoreSlim(1);

        public XmasMagicTutorialView(Node root, IXmasMagicManager featureManager) : base(root)
        {
            _featureManager = featureManager;
        }

        /// <summary>
        /// Returns this so the call can be chained onto construction or other set-up.
        /// </summary>
        public XmasMagicTutorialView SetParentView(XmasMagicPopupView parentView)
        {
            _parentView = parentView;
            return this;
        }
        
        public void SetCompletable(ICompletable completable) => _completable = completable;
        
        /// <summary>
        /// Lets the player skip ahead from the steps that wait on a dismissal: step 1 jumps to the
        /// tutorial_0_end transition, 3 to tutorial_1_end, 10 to tutorial_6_end. The state checks
        /// in those methods make a later timer firing for the same step return without effect.
        /// </summary>
        public void TutorialClose()
        {
            // Other step numbers are ignored. The returned tasks are not awaited, so this returns
            // while the skipped-to step and its follow-up wait run on.
            switch (_tutorialStep)
            {
                case 1:
                    ProcessToTutorial2();
                    break;
                case 3:
                    ProcessToTutorial4();
                    break;
                case 10:
                    ProcessToTutorial11();
                    break;
            }
        }

        public async Task StartTutorial()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();
                // A completable that is already completed leaves the buttons enabled and the
                // tutorial unstarted.
                if(_completable.IsCompleted) return;
                ChangeEnableButtons(false);
                _tutorialStarted = true;
                SetTutorialStep(1);
                Modes_tutorial_0();
            }
            finally
            {
                _semaphoreSlim.Release();
            }
            // The wait runs after the semaphore is released, so TutorialClose or another step can
            // take it in the meantime.
            await GameTimer.Wait(_featureManager.TutorialStepDuration).ConfigureAwait(false);
            await ProcessToTutorial2().ConfigureAwait(false);
        }

        private async Task ProcessToTutorial2()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();
                // The check runs inside the lock, so of two concurrent callers only the first
                // still sees tutorial_0; the second finds tutorial_0_end and returns.
                if(_completable.IsCompleted || !IsTutorialState("tutorial_0")) return;
                SetTutorialStep(2);
                Modes_tutorial_0_end();
            }
            finally
            {
                _semaphoreSlim.Release();
            }
            // The *_end states get a fixed 1000 ms before the next step, while display states wait
            // the manager's TutorialStepDuration.
            await GameTimer.Wait(1000).ConfigureAwait(false);
            await ProcessToTutorial3().ConfigureAwait(false);
        }

        private async Task ProcessToTutorial3()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();
                if(_completable.IsCompleted || !IsTutorialState("tutorial_0_end")) return;
                SetTutorialStep(3);
                Modes_tutorial_1();
            }
            finally
            {
                _semaphoreSlim.Release();
            }
            await GameTimer.Wait(_featureManager.TutorialStepDuration).ConfigureAwait(false);
            await ProcessToTutorial4().ConfigureAwait(false);
        }

        private async Task ProcessToTutorial4()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();
                if(_completable.IsCompleted || !IsTutorialState("tutorial_1")) return;
                SetTutorialStep(4);
                Modes_tutorial_1_end();
            }
            finally
            {
                _semaphoreSlim.Release();
            }
            await GameTimer.Wait(1000).ConfigureAwait(false);
            await ProcessToTutorial5().ConfigureAwait(false);
        }

        private async Task ProcessToTutorial5()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();
                if(_completable.IsCompleted || !IsTutorialState("tutorial_1_end")) return;
                SetTutorialStep(5);
                Modes_tutorial_2();
            }
            finally
            {
                _semaphoreSlim.Release();
            }
            await GameTimer.Wait(_featureManager.TutorialStepDuration).ConfigureAwait(false);
            await ProcessToTutorial6().ConfigureAwait(false);
        }

        private async Task ProcessToTutorial6()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();
                if(_completable.IsCompleted || !IsTutorialState("tutorial_2")) return;
                SetTutorialStep(6);
                // Steps 5 to 7 go directly from tutorial_2 to tutorial_3 to tutorial_4 with no
                // _end state between them, so TutorialClose cannot skip them.
                Modes_tutorial_3();
            }
            finally
            {
                _semaphoreSlim.Release();
            }
            await GameTimer.Wait(_featureManager.TutorialStepDuration).ConfigureAwait(false);
            await ProcessToTutorial7().ConfigureAwait(false);
        }
        
        private async Task ProcessToTutorial7()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();
                if(_completable.IsCompleted || !IsTutorialState("tutorial_3")) return;
                SetTutorialStep(7);
                Modes_tutorial_4();
            }
            finally
            {
                _semaphoreSlim.Release();
            }
            await GameTimer.Wait(_featureManager.TutorialStepDuration).ConfigureAwait(false);
            await ProcessToTutorial8().ConfigureAwait(false);
        }

        private async Task ProcessToTutorial8()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();
                if(_completable.IsCompleted || !IsTutorialState("tutorial_4")) return;
                SetTutorialStep(8);
                Modes_tutorial_5();
                // The chain stops here and Play alone is made touchable while the other buttons
                // stay disabled; nothing in this view calls ProcessToTutorial9.
                _parentView.PlayBtn.IsTouchable = true;
            }
            finally
            {
                _semaphoreSlim.Release();
            }
        }

        /// <summary>
        /// Entry point from outside that continues only from tutorial_5. It schedules no next step,
        /// so ProcessToTutorial10 must be called separately once the view is in tutorial_5_end.
        /// </summary>
        public async Task ProcessToTutorial9()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();
                if(_completable.IsCompleted || !IsTutorialState("tutorial_5")) return;
                SetTutorialStep(9);
                Modes_tutorial_5_end();
                _parentView.PlayBtn.IsTouchable = false;
            }
            finally
            {
                _semaphoreSlim.Release();
            }
        }

        /// <summary>
        /// Resumes the timed chain from tutorial_5_end; while the step number is 10, TutorialClose
        /// can cut its wait short.
        /// </summary>
        public async Task ProcessToTutorial10()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();
                if(_completable.IsCompleted || !IsTutorialState("tutorial_5_end")) return;
                SetTutorialStep(10);
                Modes_tutorial_6();
            }
            finally
            {
                _semaphoreSlim.Release();
            }
            await GameTimer.Wait(_featureManager.TutorialStepDuration).ConfigureAwait(false);
            await ProcessToTutorial11().ConfigureAwait(false);
        }

        private async Task ProcessToTutorial11()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();
                if(_completable.IsCompleted || !IsTutorialState("tutorial_6")) return;
                SetTutorialStep(11);
                Modes_tutorial_6_end();
            }
            finally
            {
                _semaphoreSlim.Release();
            }
            // Reached only when tutorial_6 was active: the flag and buttons are reset outside the
            // lock, and one second later the view moves to the empty tutorial state.
            _tutorialStarted = false;
            ChangeEnableButtons(true);
            await GameTimer.Wait(1000).ConfigureAwait(false);
            Modes_tutorial_empty();
        }

        private bool IsTutorialState(string tutorialStep)
        {
            // The match is exact, so "tutorial_0" does not match a state id of
            // "tutorial_0_end".
            return Modes.AnyActiveStateMarshal(tutorialStep);
        }

        private void SetTutorialStep(int tutorialStep)
        {
            // Logs the previous step number, because the field is overwritten on the next line;
            // e.g. moving to step 3 logs 2.
            Log.Info(string.Format("SetTutorialStep _tutorialStep = {0}", _tutorialStep));
            _tutorialStep = tutorialStep;
        }
                
        private void ChangeEnableButtons(bool enable)
        {
            if(_parentView == null) return;
            _parentView.CloseBtn.IsTouchable = enable;
            _parentView.InfoBtn.IsTouchable = enable;
            _parentView.PlayBtn.IsTouchable = enable;
            _parentView.BuyBtn.IsTouchable = enable;
            _parentView.GrandPrizeTooltipBtn.IsTouchable = enable;
            _parentView.BackBtn.IsTouchable = enable;
            _parentView.NextBtn.IsTouchable = enable;
            // PiggyBank may be absent, so its open button is toggled only when it is present.
            if(_parentView.PiggyBank != null)
                _parentView.PiggyBank.OpenBtn.IsTouchable = enable;
        }
    }
}

/*
 * Moves the Modes state machine through a fixed chain of tutorial steps, 1 to 16. Each step takes
 * the semaphore, returns if the completable is done or the previous step's state is not active,
 * records the step number and switches to the next state. Timed steps release the semaphore, wait,
 * and then call the next step. The others end the chain, and it resumes only when the next public
 * step method is called. SetCompletable must be called before StartTutorial, and the parent view
 * must be set before the steps that touch its round.
 */
namespace Solrivex.FeaturePlugins.ScratchCards.UI
{
    using BaseViews;
    using Common.Operations;
    using Common.Util;
    using MetroLog;
    using Pulse;
    using Pulse.Scene;
    using Services;
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    public class ScratchCardsTutorialView : ScratchCardTutorialViewBase
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ScratchCardsTutorialView>();

        private readonly IScratchCardsManager _featureManager;

        /// <summary>
        /// True from step 1 until step 16 re-enables the parent's buttons.
        /// </summary>
        public bool TutorialStarted { get; private set; }

        /// <summary>
        /// True from ProcessToTutorial7 until step 8. The parent view polls this flag to run and
        /// stop its finger animation.
        /// </summary>
        public bool StartedShowingHand { get; private set; }

        private ScratchCardsPopupView _parentView;

        /// <summary>
        /// Once IsCompleted is true, every step returns without changing state.
        /// </summary>
        private ICompletable _completable;

        /// <summary>
        /// Count 1, so only one step changes state at a time. The timed waits happen after release,
        /// so other calls can run during them.
        /// </summary>
        private readonly SemaphoreSlim _semaphoreSlim = new SemaphoreSlim(1);

        /// <summary>
        /// The last step number set. TutorialClose uses it to decide which step to skip ahead to.
        /// </summary>
        private int _tutorialStep;

        public ScratchCardsTutorialView(
            Node root,
            IScratchCardsManager featureManager)
            : base(root)
        {
            _featureManager = featureManager;
        }

        public ScratchCardsTutorialView SetParentView(ScratchCardsPopupView parentView)
        {
            _parentView = parentView;
            return this;
        }

        public void SetCompletable(ICompletable completable) => _completable = completable;

        /// <summary>
        /// Skips the timer at step 1 or step 15. For example, at step 1 the state is "tutorial_0",
        /// and closing moves it to "tutorial_0_end". When StartTutorial's wait ends, its own
        /// ProcessToTutorial2 finds "tutorial_0" inactive and returns, so the step is not applied
        /// twice.
        /// </summary>
        public void TutorialClose()
        {
            switch (_tutorialStep)
            {
                case 1:
                    ProcessToTutorial2();
                    return;
                case 15:
                    ProcessToTutorial16();
                    return;
                default:
                    return;
            }
        }

        public async Task StartTutorial()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();
                if (_completable.IsCompleted)
                    return;
                // All parent buttons are disabled for the tutorial. Later steps re-enable only the
                // ones each step needs.
                _parentView?.ChangeButtonsStates(false);
                TutorialStarted = true;
                SetTutorialStep(1);
                Modes_tutorial_0();
            }
            finally { _semaphoreSlim.Release(); }
            // The wait runs outside the semaphore, so TutorialClose can take it and advance early.
            await GameTimer.Wait(_featureManager.TutorialStepDuration).ConfigureAwait(false);
            await ProcessToTutorial2().ConfigureAwait(false);
        }

        private async Task ProcessToTutorial2()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();
                // The state check ties each step to its predecessor, so steps called out of order
                // or twice do nothing.
                if (_completable.IsCompleted || !IsTutorialState("tutorial_0"))
                    return;
                SetTutorialStep(2);
                Modes_tutorial_0_end();
            }
            finally { _semaphoreSlim.Release(); }
            await GameTimer.Wait(1000).ConfigureAwait(false);
            await ProcessToTutorial3().ConfigureAwait(false);
        }
        
        private async Task ProcessToTutorial3()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();
                if (_completable.IsCompleted || !IsTutorialState("tutorial_0_end"))
                    return;
                SetTutorialStep(3);
                Modes_tutorial_1_1();
            }
            finally { _semaphoreSlim.Release(); }
            await GameTimer.Wait(_featureManager.TutorialStepDuration).ConfigureAwait(false);
            await ProcessToTutorial4().ConfigureAwait(false);
        }

        private async Task ProcessToTutorial4()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();
                if (_completable.IsCompleted || !IsTutorialState("tutorial_1_1"))
                    return;
                SetTutorialStep(4);
                Modes_tutorial_1_1_end();
            }
            finally { _semaphoreSlim.Release(); }
            await GameTimer.Wait(1000).ConfigureAwait(false);
            await ProcessToTutorial5().ConfigureAwait(false);
        }
        
        private async Task ProcessToTutorial5()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();
                if (_completable.IsCompleted || !IsTutorialState("tutorial_1_1_end"))
                    return;
                SetTutorialStep(5);
                Modes_tutorial_1_2();
                // Only item_0's play button is made touchable, so the player can take just this
                // action. Step 6 disables it again.
                _parentView.CurrentRound.Item_0playBtn.IsTouchable = true;
            }
            finally { _semaphoreSlim.Release(); }
        }

        public async Task ProcessToTutorial6()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();
                if (_completable.IsCompleted || !IsTutorialState("tutorial_1_2"))
                    return;
                SetTutorialStep(6);
                Modes_tutorial_1_2_end();
                _parentView.CurrentRound.Item_0playBtn.IsTouchable = false;
            }
            finally { _semaphoreSlim.Release(); }
        }
        
        public async Task ProcessToTutorial7()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();
                // This flag is set before the state check, so it becomes true even when the step
                // does not advance.
                StartedShowingHand = true;
                if (_completable.IsCompleted || !IsTutorialState("tutorial_1_2_end"))
                    return;
                SetTutorialStep(7);
                Modes_tutorial_2();
            }
            finally { _semaphoreSlim.Release(); }
        }
        
        public async Task ProcessToTutorial8()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();
                if (_completable.IsCompleted || !IsTutorialState("tutorial_2"))
                    return;
                SetTutorialStep(8);
                Modes_tutorial_2_end();
                // Clearing this flag ends the parent's finger animation at its next check.
                StartedShowingHand = false;
            }
            finally { _semaphoreSlim.Release(); }
        }

        public async Task ProcessToTutorial9()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();
                if (_completable.IsCompleted || !IsTutorialState("tutorial_2_end"))
                    return;
                SetTutorialStep(9);
                Modes_tutorial_3();
            }
            finally { _semaphoreSlim.Release(); }
            await GameTimer.Wait(_featureManager.TutorialStepDuration).ConfigureAwait(false);
            await ProcessToTutorial10().ConfigureAwait(false);
        }
        
        public async Task ProcessToTutorial10()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();
                if (_completable.IsCompleted || !IsTutorialState("tutorial_3"))
                    return;
                SetTutorialStep(10);
                Modes_tutorial_3_end();
            }
            finally { _semaphoreSlim.Release(); }
            await GameTimer.Wait(1000).ConfigureAwait(false);
            await ProcessToTutorial11().ConfigureAwait(false);
        }
        
        public async Task ProcessToTutorial11()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();
                if (_completable.IsCompleted || !IsTutorialState("tutorial_3_end"))
                    return;
                SetTutorialStep(11);
                Modes_tutorial_4();
            }
            finally { _semaphoreSlim.Release(); }
            await GameTimer.Wait(_featureManager.TutorialStepDuration).ConfigureAwait(false);
            await ProcessToTutorial12().ConfigureAwait(false);
        }

        public async Task ProcessToTutorial12()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();
                if (_completable.IsCompleted || !IsTutorialState("tutorial_4"))
                    return;
                SetTutorialStep(12);
                Modes_tutorial_4_end();
            }
            finally { _semaphoreSlim.Release(); }
            await GameTimer.Wait(1000).ConfigureAwait(false);
            await ProcessToTutorial13().ConfigureAwait(false);
        }
        
        public async Task ProcessToTutorial13()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();
                if (_completable.IsCompleted || !IsTutorialState("tutorial_4_end"))
                    return;
                SetTutorialStep(13);
                Modes_tutorial_5();
                // The pay-table buttons are touchable only between step 13 and step 14.
                _parentView.ChangePayTableButtonStates(true);
            }
            finally { _semaphoreSlim.Release(); }
        }
        
        public async Task ProcessToTutorial14()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();
                if (_completable.IsCompleted || !IsTutorialState("tutorial_5"))
                    return;
                SetTutorialStep(14);
                Modes_tutorial_5_end();
                _parentView.ChangePayTableButtonStates(false);
            }
            finally { _semaphoreSlim.Release(); }
        }

        public async Task ProcessToTutorial15()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();
                if (_completable.IsCompleted || !IsTutorialState("tutorial_5_end"))
                    return;
                SetTutorialStep(15);
                Modes_tutorial_6();
            }
            finally { _semaphoreSlim.Release(); }
            await GameTimer.Wait(_featureManager.TutorialStepDuration).ConfigureAwait(false);
            await ProcessToTutorial16().ConfigureAwait(false);
        }

        public async Task ProcessToTutorial16()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();
                if (_completable.IsCompleted || !IsTutorialState("tutorial_6"))
                    return;
                SetTutorialStep(16);
                Modes_tutorial_6_end();
                TutorialStarted = false;
                _parentView?.ChangeButtonsStates(true);
                // The wait runs while the semaphore is held, so any other step call waits for this
                // second too before the state empties.
                await GameTimer.Wait(1000).ConfigureAwait(false);
                Modes_tutorial_empty();
            }
            finally { _semaphoreSlim.Release(); }
        }

        private bool IsTutorialState(string tutorialStep)
        {
            // The match is exact, so "tutorial_1_1" does not match an active "tutorial_1_1_end".
            return Modes.AnyActiveStateMarshal(tutorialStep);
        }

        /// <summary>
        /// The log line runs before the assignment, so it prints the previous step number.
        /// </summary>
        private void SetTutorialStep(int tutorialStep)
        {
            Log.Info($"SetTutorialStep _tutorialStep = {_tutorialStep}");
            _tutorialStep = tutorialStep;
        }
    }
}

/*
 * Drives the top progress panel and its hand animation from the collectProgress and collectLevelUp
 * special symbol groups of the current response. It hooks into the game state machine: on init and
 * on short win lines it moves the bar to the current step; while waiting for acceleration to
 * complete it adds a MapLevelUp group when the step differs from the one last shown; on free spins
 * or their end popup it switches the panel state. _currentStep holds the last displayed step, and
 * -1 makes the next update snap the bar. A level-up that wraps to a lower step fills the bar,
 * resets it and animates to the new step, with the optional scatter bonus running alongside.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game188;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game188.Bonus;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game124
{
    public class Game188TopProgresController : ExtendedSlotGameComponentProvider
    {
        private Node _handAnim;
        private ActionActivator _progressActionActivator;
        private Node _gameNode;
        private readonly ProgressBarNode _progressBar;
        /// <summary>
        /// Activators per map step, read from Game188Constants; it divides the collected count into
        /// steps and 200 into the bar scale.
        /// </summary>
        private readonly int _activatorsForMapStep;
        /// <summary>
        /// Delay before the bar starts moving during hand_transition; it is also taken off that
        /// state's duration.
        /// </summary>
        private readonly int _delayForMovingAnimation;
        private Node _progressNode;
        private readonly Node _handProgress;
        /// <summary>
        /// -1 means no step is displayed yet; AfterUpdate sets it once an update sequence has run,
        /// and recovery resets it.
        /// </summary>
        private int _currentStep = -1;
        private readonly ServiceContainer _serviceContainer;

        public Game188TopProgresController(ServiceContainer serviceContainer) : base(serviceContainer)
        {
            _gameNode = serviceContainer.GetService<reelengine.pcl.ISlotGame>().GameNode;
            _progressNode = _gameNode.FindById<Node>("progress_panel_top");
            _handProgress = _gameNode.FindById<Node>("handProgress");
            _handAnim = _gameNode.FindById<Node>("hand_anim");
            _currentStep = -1;
            _progressBar = _gameNode.FindById<ProgressBarNode>("progress_bar");
            _serviceContainer = serviceContainer;

            var game188Constants = _serviceContainer.GetService<Game188Constants>();

            _activatorsForMapStep = game188Constants.ActivatorsForMapStep;
            _delayForMovingAnimation = game188Constants.DelayForMovingAnimation;
            CreateSubscriptions();
        }

        private void CreateSubscriptions()
        {

            // Existing enter actions are kept and the progress update is appended after them; the
            // handlers are passed as factories, so their actions are built from the response that
            // is current when they run.
            _gameStateMachine.Init.EnterAction = new SequenceAction(_gameStateMachine.Init.EnterAction, new LazyAction(OnRecovery));
            _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(_gameStateMachine.ShortWinLines.EnterAction, new LazyAction(OnShortWinLines));
            _gameStateMachine.WaitAccelerationComplete.Entered += OnWaitAccelerationComplete;
            // At the end-of-free-spins popup the panel returns to default after 1000, in parallel
            // with the popup's own enter action.
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new ParallelAction(
                new SequenceAction(
                new EmptyIntervalAction(1000), 
                    ShowPanel()),
                _gameStateMachine.EndFreeSpinsPopup.EnterAction);
            _gameStateMachine.FreeSpins.Entered += OnFreeSpins;
        }

        private void OnWaitAccelerationComplete()
        {
            // Fake responses and free spins past the starting spin are skipped. Otherwise
            // MapLevelUp is added whenever the step differs from the displayed one, which includes
            // a missing collectProgress group (null step) and the first step after recovery.
            if (_gameStateMachine.CurrentResponse.IsFakeResponse || _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started") {
                return;
            }
            if(GetCurrentStep() != _currentStep)
            {
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Add(new SpecialSymbolGroup{
                    Type = "MapLevelUp"
                });
            }
        }

        public int? GetCurrentStep()
        {
            var specGroup = GetSpecialSymbolsByMarker(CurrentResponse, "collectProgress").FirstOrDefault();
            // Integer division: with 10 activators per step, 37 collected gives step 3; null when
            // the group is absent.
            return specGroup?.SymbolId / _activatorsForMapStep;
        }
        public int? GetActivatorsCollected()
        {
            var specGroup = GetSpecialSymbolsByMarker(CurrentResponse, "collectProgress").FirstOrDefault();
            return specGroup?.SymbolId;
        }

        public bool IsLevelUp()
        {
            // Only whether a collectLevelUp group exists matters; its contents are not read.
            var specGroup = GetSpecialSymbolsByMarker(CurrentResponse, "collectLevelUp").FirstOrDefault();
            return specGroup != null;
        }

        public bool IsInitialStep()
        {
            var specGroup = GetSpecialSymbolsByMarker(CurrentResponse, "collectProgress").FirstOrDefault();
            // True only when a collectProgress group exists and its SymbolId is 0.
            return specGroup != null && specGroup.SymbolId == 0;
        }

        private AbstractAction OnRecovery()
        {
            // The reset makes the first update after init set the bar directly instead of
            // animating it.
            _currentStep = -1;
            // During free spins the panel takes its free-spins state, otherwise default, before
            // progress is applied.
            return new SequenceAction(_gameStateMachine.CurrentResponse.IsFreeSpins ? HidePanelAction() : ShowPanel(),
                ProgressCollection());
        }
        private AbstractAction OnShortWinLines()
        {
            return ProgressCollection();
        }

        private AbstractAction HidePanelAction()
        {
            return new FuncIntervalAction(HidePanel);
        }

        public void HidePanel()
        {

            // Requires FreeSpinsInfo to be present on the current response.
            var fsName = _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name;

            ToFreeSpinsState(fsName);
        }

        public void ToFreeSpinsState(string fsName)
        {  
            // Free-spin names containing "map" select show_fs_map; all others select show_fs.
            var state = fsName.Contains("map") ? "show_fs_map" : "show_fs";
            _progressNode.StateMachine.SwitchToState(state);
        }

        private AbstractAction ShowPanel()
        {
            return new ChangeStateAction(_progressNode, "default");
        }

        private void OnFreeSpins()
        {
            // Only the starting free spin switches the panel; later spins leave it as it is.
            if(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started") {
                HidePanel();
            }
        }
        /// <summary>
        /// Bar scale: with 10 activators per step there are 20 steps of 0.05 each, so step 7 maps
        /// to 0.35.
        /// </summary>
        private int MaxIntStep => 200 / _activatorsForMapStep;
        private float MinNumericStep => 1.0F / MaxIntStep;
        private float ToNumericStep(int intStep)
        {
            return intStep * MinNumericStep;
        }

        private Task<bool> BonusAction()
        {
            
            // Only an OptionalScatterGameProvider is started; with any other provider, or none,
            // the task completes at once with false.
            var provider = _serviceContainer.GetService<ScatterGameProvider>() as OptionalScatterGameProvider;
            provider?.Start();

            if (provider == null)
                return Task.FromResult(false);

            var waitEventTaskSource = new TaskCompletionSource<bool>();
            var taskCompleted = false;

            provider.BonusFinished += (args) =>
            {

                // SetResult may be called only once on a TaskCompletionSource, so any
                // BonusFinished after the first returns early.
                if (taskCompleted) return;
                taskCompleted = true;
                waitEventTaskSource.SetResult(true);


            };

            return waitEventTaskSource.Task;
        }

        private AbstractAction InterpolateBarAction(float numericStep, int duration)
        {
            // The start value is read when the action is built at run time, so the bar moves from
            // wherever it is then.
            return new LazyAction(() => {
                var interpolate = new InterpolateIntervalAction<float>{
                    Duration = duration, 
                    StartValue = _progressBar.Numeric.Value, 
                    EndValue = numericStep, 
                    InterpolateFunction = MathHelper.LinearInterpolation
                };
                interpolate.ValueChange += v => _progressBar.Numeric.Value = v;
                return interpolate;
            });
        }
        private AbstractAction SetBarAction(float numericStep)
        {
            return new FuncIntervalAction(() => {_progressBar.Numeric.Value = numericStep;});
        }
        private AbstractAction AfterUpdate(int newStep, int activatorsCollected)
        {
            // Runs after the movement, so _currentStep changes only once the step is shown; the
            // hand then returns to hand_default.
            return new LazyAction(() => {
                _currentStep = newStep;
                return new ChangeStateAction(_handAnim, "hand_default");
            });
        }
        private AbstractAction UpdateProgress(int? step, int? activatorsCollected, bool isLevelUp)
        {
            // Missing progress data gives a no-op and leaves _currentStep unchanged.
            if(step == null || activatorsCollected == null)
            {
                return new EmptyIntervalAction(0);
            } else return new SequenceAction(
                MoveHand(step.Value, isLevelUp),
                AfterUpdate(step.Value, activatorsCollected.Value)
            );
        }

        private AbstractAction MoveHand(int step, bool isLevelUp)
        {
            // The displayed step already matches, so there is nothing to animate.
            if (_currentStep == step)
            {
                Log.Info("Skip step upgrade: " + _currentStep);
                return new EmptyIntervalAction(0);
            }
            var numericStep = ToNumericStep(step);
            // First update since recovery: the bar jumps straight to the step.
            if (_currentStep == -1)
            {
                return SetBarAction(numericStep);
            }
            else if (step < _currentStep && isLevelUp)
            {
                // A lower step with a level-up means the bar wrapped, e.g. step 18 to 2 of 20:
                // fill to 1, hide the hand, reset to 0, animate up to the new step, with the
                // scatter bonus running in parallel. The duration is the hand_transition length
                // minus the delay, so the bar ends with the animation.
                var duration = _handAnim.StateMachine.GetStateDuration("hand_transition") - _delayForMovingAnimation;
                return new SequenceAction(
                    new ParallelAction(
                        new ChangeStateAction(_handAnim, "hand_transition"),
                        new SequenceAction(
                            new EmptyIntervalAction(_delayForMovingAnimation), 
                            InterpolateBarAction(1, duration))),
                    new ChangeStateAndWaitDurationAction(_handAnim, "hand_hide"),
                    new EmptyIntervalAction(200),
                    new ParallelAction(
                        new SequenceAction(
                            new EmptyIntervalAction(200),
                            SetBarAction(0),
                            new EmptyIntervalAction(200),
                            new ParallelAction(
                                new ChangeStateAction(_handAnim, "hand_transition"),
                                new SequenceAction(
                                    new EmptyIntervalAction(_delayForMovingAnimation), 
                                    InterpolateBarAction(numericStep, duration))
                            )
                        ),
                        new LazyAction(() => new AwaitableAction(BonusAction()))
                    )
                );
            }
            else if (step > _currentStep)
            {
                // A higher step animates the bar from its current value while the hand plays
                // hand_transition.
                var duration = _handAnim.StateMachine.GetStateDuration("hand_transition") - _delayForMovingAnimation;
                return new ParallelAction(
                    new ChangeStateAction(_handAnim, "hand_transition"),
                    new SequenceAction(
                        new EmptyIntervalAction(_delayForMovingAnimation),
                        InterpolateBarAction(numericStep, duration)
                        )
                    );
            }

            // Any other case, such as a lower step without a level-up, sets the bar with no
            // animation.
            return SetBarAction(numericStep);

        }
        private AbstractAction ProgressCollection()
        {
            // All three values come from the response that is current when this runs.
            var step = GetCurrentStep();
            var activatorsCollected = GetActivatorsCollected();
            var isLevelUp = IsLevelUp();
            return UpdateProgress(step, activatorsCollected, isLevelUp);
        }

        /// <summary>
        /// Logs updates that are skipped because the step has not changed.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<Game188TopProgresController>();
    }
}

/*
 * Keeps the collapse meter's animation state and step count in line with the spin flow. The
 * constructor resolves its services and then hooks into the game state machine. It wraps the enter
 * actions of Init, BeginFreeSpinsPopup, EndFreeSpinsPopup and Accelerate, and subscribes to
 * CollapseState entering. Init and the popups set the meter to the initial state for base or free
 * game and clear the step. In free spins, Accelerate first plays a transition when the mode's
 * target state differs, and clears the step afterwards. Each collapse queues a wild-fly animation
 * on the bang action provider, then stores the collected count as the step.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.FreeFallGameComponentProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Constants;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds;
using Solrivex.Machines.Slots.ReelsEngine;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.CollapseMeter
{
    /// <summary>
    /// Has no public members: all of its behaviour comes from the state machine hooks installed in
    /// the constructor.
    /// </summary>
    internal class Game176CollapseMeterController
    {
        /// <summary>
        /// Shared state machine whose enter actions this class wraps. CurrentResponse is read when
        /// the hooks run, not when they are installed.
        /// </summary>
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        /// <summary>
        /// Meter whose State (an animation state name) and Step this class writes.
        /// </summary>
        private readonly IGame176CollapseMeter _collapseMeter;

        /// <summary>
        /// Supplies the popup appear delays used to time the meter switch.
        /// </summary>
        private readonly IGame176ResourceValues _resourceValues;
        /// <summary>
        /// Collects actions to be played later; OnEndCollapse adds the meter update here instead of
        /// running it at once.
        /// </summary>
        private readonly IBangActionProvider _bangActionProvider;
        /// <summary>
        /// Builds the animation that flies wilds from win positions into the meter.
        /// </summary>
        private readonly IGame176WildFlyActionProvider _wildFlyActionProvider;

        /// <summary>
        /// Every service must already be registered in the container, because they are all resolved
        /// here.
        /// </summary>
        public Game176CollapseMeterController(ServiceContainer serviceContainer)
        {
            _gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
            _collapseMeter = serviceContainer.GetService<IGame176CollapseMeter>();
            _resourceValues = serviceContainer.GetService<IGame176ResourceValues>();
            _bangActionProvider = serviceContainer.GetService<IBangActionProvider>();
            _wildFlyActionProvider = serviceContainer.GetService<IGame176WildFlyActionProvider>();
            // Runs last because the hooks it installs use the fields assigned above.
            CreateSubscriptions();
        }

        /// <summary>
        /// Chooses the starting meter state from the response current at init, so a session resumed
        /// inside free spins opens with the free-game meter.
        /// </summary>
        private void BeginGame()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins)
            {
                ToFreeSpins();
            }
            else
            {
                ToRegularSpins();
            }
        }

        private void ToFreeSpins()
        {
            // The free-spins name is the game type key. For example, "FG2" gives the initial state
            // "multiplier_count_fg".
            var gameType = _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name;
            _collapseMeter.State = Game176CollapseMeterStates.CollapseMeterInitialState(gameType);
            _collapseMeter.Step = 0;
        }

        private void ToRegularSpins()
        {
            // "bg" maps to "fs_count", the free-spin count state.
            _collapseMeter.State = Game176CollapseMeterStates.CollapseMeterInitialState("bg");
            _collapseMeter.Step = 0;
        }

        /// <summary>
        /// Builds one action that zeroes Step when it runs. CreateSubscriptions calls this once, so
        /// the same instance runs on every accelerate.
        /// </summary>
        private AbstractAction ResetStep()
        {
            return new FuncIntervalAction(() => _collapseMeter.Step = 0);
        }

        /// <summary>
        /// Runs through LazyAction, so it reads State and the response at the moment Accelerate is
        /// entered rather than when the hook is installed.
        /// </summary>
        private AbstractAction MakeTransition()
        {
            var currentState = _collapseMeter.State;

            // No transition in the base game or on the spin where free spins finish. A zero-length
            // action lets the enclosing sequence go on.
            if (!_gameStateMachine.CurrentResponse.IsFreeSpins ||
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
            {
                return new EmptyIntervalAction(0);
            }
            
            var gameType = _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name;
            // For "FG2" the target is "multiplier_count_fg2", while the popup set
            // "multiplier_count_fg". So the first FG2 accelerate differs from the target and plays
            // the transition. FG0, FG1, FG3 and "free" already match.
            var finalState = Game176CollapseMeterStates.CollapseMeterState(gameType);
            
            if (currentState != finalState)
            {
                // The parallel empty action makes this step last at least TransitionDuration, even
                // if the state animation is shorter. The final state is stored only afterwards.
                // TransitionState throws for any type except "FG2".
                return new SequenceAction(
                    new ParallelAction(
                        new EmptyIntervalAction(Game176CollapseMeterStates.TransitionDuration),
                        new ChangeStateAndWaitDurationAction(_collapseMeter.Root,
                            Game176CollapseMeterStates.TransitionState(gameType))
                    ),
                    new FuncIntervalAction(() => _collapseMeter.State = finalState));
            }
            else
            {
                return new EmptyIntervalAction(0);
            }
        }

        private void CreateSubscriptions()
        {
            // Appended, so the existing init action finishes before the meter state is chosen.
            _gameStateMachine.Init.EnterAction = new SequenceAction(
                _gameStateMachine.Init.EnterAction,
                new FuncIntervalAction(BeginGame)
            );

            // Parallel, so the popup plays while the meter switches back to base after the appear
            // delay.
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new ParallelAction(
                _gameStateMachine.EndFreeSpinsPopup.EnterAction,
                new SequenceAction(
                    new EmptyIntervalAction(_resourceValues.EndFreeSpinsAppearDelay),
                    new FuncIntervalAction(ToRegularSpins)
                )
            );

            // Same pattern as the end popup: the meter switches to the free-game state once
            // BeginFreeSpinsPopupAppearDelay has passed.
            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new ParallelAction(
                _gameStateMachine.BeginFreeSpinsPopup.EnterAction,
                new SequenceAction(
                    new EmptyIntervalAction(_resourceValues.BeginFreeSpinsAppearDelay),
                    new FuncIntervalAction(ToFreeSpins)
                )
            );

            // Prepended, so any meter transition completes before the original accelerate action
            // starts.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                new LazyAction(MakeTransition),
                _gameStateMachine.Accelerate.EnterAction
            );

            // Fires on every entry to the collapse state, including repeated collapses within one
            // spin.
            _gameStateMachine.CollapseState.Entering += OnEndCollapse;

            // Wraps the action built above, so the final order is: transition, original
            // accelerate, step reset.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                _gameStateMachine.Accelerate.EnterAction,
                ResetStep()
            );
        }

        /// <summary>
        /// Counter 0 uses the spin's own win lines. Otherwise it uses the round just before the
        /// current one; for example, counter 2 reads Groups[1]. Null win lines become an empty
        /// list.
        /// </summary>
        private List<Line> GetPreviousWinLines()
        {
            ISpinResponse response = _gameStateMachine.CurrentResponse;

            InternalCollapsingSpecGroup group = response.AdditionalData as InternalCollapsingSpecGroup;

            List<Line> initialWinLines = response.WinLines ?? new List<Line>();

            if (group == null)
            {
                return initialWinLines;
            }

            return group.CollapsingCounter == 0
                ? initialWinLines
                : group.Groups[group.CollapsingCounter - 1].WinLines ?? new List<Line>();
        }

        /// <summary>
        /// Reads the current collapse round and queues a meter update for it when that round has a
        /// "CollapseMeter" special group.
        /// </summary>
        private void OnEndCollapse()
        {
            InternalCollapsingSpecGroup specGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;

            // A counter equal to or above the number of rounds means no round is left to read, so
            // nothing is queued.
            if (specGroup!.CollapsingCounter >= specGroup.Groups.Count)
            {
                return;
            }

            var round = specGroup.CurrentRound;

            // Only the first group of type "CollapseMeter" is used.
            var group = round.SpecialSymbolGroups.FirstOrDefault(symbolGroup => symbolGroup.Type == "CollapseMeter");

            if (group is null)
            {
                return;
            }

            // Positions come from the previous win, because those are the symbols that just
            // collapsed and the wilds fly from there.
            List<int> animatedPositions = GetPreviousWinLines().GetPositions();

            // A missing CollectCount becomes step 0.
            int step = group.CollectCount.GetValueOrDefault();

            // Step is assigned only after the fly animation ends, so the meter shows the new count
            // when the wilds arrive.
            _bangActionProvider.Actions.Add(new SequenceAction(
                _wildFlyActionProvider.UpdateCollapseMeter(animatedPositions, step),
                new FuncIntervalAction(() => _collapseMeter.Step = step)
            ));
        }
    }
}

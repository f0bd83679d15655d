/*
 * Hooks into the state machine once at construction. When Stop or EndCollapse is entered, it picks
 * the special symbol group whose Type equals the marker, from the spin response or from the
 * current collapse step. It then builds one action: the icon at the group's first previous
 * position plays the suspending animation with a raised draw order, and each target position swaps
 * its icon for the wild. Icons are read and replaced through the shared AnimationBasedGameEngine,
 * and the targets are swapped when the action is built, not when it plays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Components;
using Solrivex.Machines.Slots.AnimationBasedGameEngine;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.Utils;
using Action = System.Action;
using ReelEngine.GameStateMachine;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    /// <summary>
    /// Spreads a wild from the group's first previous position to each of its positions after a
    /// stop or a finished collapse.
    /// </summary>
    public class AnimationGameSuspendingWildProvider : GameComponentProvider
    {
        /// <summary>
        /// Added to the source icon's draw order while it animates; e.g. draw order 5 at position 3
        /// becomes 5 + 100 + 3 = 108 until the last step resets it.
        /// </summary>
        private const int AnimationSuspendingDrawOrder = 100;
        private readonly AnimationBasedGameEngine.AnimationBasedGameEngine _gameEngine;
        private readonly int _suspendingWildIconId;
        private readonly string _suspendingWildAnimName;
        private readonly string _wildSoundInstance;
        protected readonly IReelSoundModel _reelsSoundModel;
        private readonly DynamicDrawOrdersProvider _dynamicDrawOrdersProvider;
        /// <summary>
        /// Null when no appear sound name is passed, which turns the appear step into a no-op.
        /// </summary>
        private readonly ISoundInstance _wildAppearSound;

        public AnimationGameSuspendingWildProvider(ServiceContainer container, string marker, int suspendingWildIconId,
            string suspendingWildAnimName, string wildSoundInstance, string wildAppearSound = null)
            : base(container)
        {
            var stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _dynamicDrawOrdersProvider = container.GetService<DynamicDrawOrdersProvider>();

            _suspendingWildIconId = suspendingWildIconId;
            _suspendingWildAnimName = suspendingWildAnimName;
            _wildSoundInstance = wildSoundInstance;
            if (!string.IsNullOrEmpty(wildAppearSound))
                _wildAppearSound = _reelsSoundModel.GetSoundInstance(wildAppearSound);

            // The registered slot engine must be an AnimationBasedGameEngine, or this cast throws
            // InvalidCastException.
            _gameEngine = (AnimationBasedGameEngine.AnimationBasedGameEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;

            // Chains onto the existing Stop enter action instead of replacing it, so earlier
            // behaviour still runs first. LazyAction defers building until entry, when
            // CurrentResponse holds the spin being stopped.
            stateMachine.Stop.EnterAction = new SequenceAction(stateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0),
                new LazyAction(() => BuildOnStopSuspendingAction(stateMachine.CurrentResponse, marker)));

            var endCollapseEnterAction = stateMachine.EndCollapseState.EnterAction;
            // Same chaining as for Stop: a zero-length empty action is used when no enter action
            // is set, so the sequence always has a first step.
            stateMachine.EndCollapseState.EnterAction = new SequenceAction(endCollapseEnterAction ?? new EmptyIntervalAction(0),
             new LazyAction(() => BuildOnEndCollapseSuspendingAction(stateMachine.CurrentResponse, marker)));
        }

        private AbstractAction BuildOnStopSuspendingAction(ISpinResponse response, string marker)
        {
            // Only the first group with a matching Type is used. A null SpecialSymbolGroups gives
            // null through ?. and so an empty action.
            var symbol = response.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == marker);
            if (symbol == null)
                return new EmptyIntervalAction(0);
            return BuildSuspendingAction(symbol);
        }

        private AbstractAction BuildOnEndCollapseSuspendingAction(ISpinResponse response, string marker)
        {
            // CollapsingCounter counts from 1, so counter 3 reads Groups[2]; a counter of 0 or no
            // collapsing data yields an empty action.
            var internalCollapsingSpecGroup = response.AdditionalData as InternalCollapsingSpecGroup;
            if (internalCollapsingSpecGroup != null && internalCollapsingSpecGroup.CollapsingCounter > 0)
            {
                // Requires CollapsingCounter to be at most Groups.Count.
                var specialSymbolGroups = internalCollapsingSpecGroup.Groups[internalCollapsingSpecGroup.CollapsingCounter - 1].SpecialSymbolGroups;
                var symbol = specialSymbolGroups?.FirstOrDefault(p => p.Type == marker);
                if (symbol != null)
                    return BuildSuspendingAction(symbol);
            }
            return new EmptyIntervalAction(0);
        }

        private AbstractAction BuildSuspendingAction(SpecialSymbolGroup symbol)
        {
            // Runs when the action is built on state entry, before any animation plays. It runs
            // even when the group has no positions.
            ShowLogoUnderIcons();
            // Played as its own step after the source animation's half-length wait and before the
            // target animations.
            Action playAppearSoundAction = () =>
            {
                // The appear sound is restarted rather than layered, and only when there is at
                // least one target.
                if (_wildAppearSound != null && symbol.Positions.Any())
                {
                    _wildAppearSound.Stop();
                    _wildAppearSound.Play();
                }
            };

            // Holds one sequence per target position; they all play together in one
            // ParallelAction.
            var iconAnimActions = new List<AbstractAction>();
            // Both callers pass a non-null group, so in practice only null Positions skips to the
            // empty action.
            if (symbol != null && symbol.Positions != null)
            {
                var suspendPosition = symbol.PreviousPositions.FirstOrDefault();
                // Assumes PreviousPositions has a non-null first entry whenever Positions is set;
                // Value throws otherwise.
                var suspendIcon = _gameEngine.GetIconByPosition(suspendPosition.Value);
                    // The source animation's length is read from its state's enter action, which
                    // must be an interval action.
                    var suspendDuration = ((AbstractIntervalAction)suspendIcon.StateMachine.FindStateById(_suspendingWildAnimName).EnterAction).Duration;
                // The wild sound is stopped before it plays, so it restarts. The final wait is
                // half the source animation, e.g. 1.2 s gives 0.6 s, so the targets start midway
                // through it.
                var actions = new ParallelAction(new FuncIntervalAction(() => suspendIcon.StateMachine.SendEvent(new ParamEvent<string>(_suspendingWildAnimName)), true),
                new FuncIntervalAction(() => _gameEngine.SetIconDrawOrder(suspendPosition.Value, suspendIcon.DrawOrder + AnimationSuspendingDrawOrder + suspendPosition.Value), true),
                    new StopSoundAction(_reelsSoundModel.GetSoundInstance(_wildSoundInstance)),
                    new PlaySoundAction(_reelsSoundModel.GetSoundInstance(_wildSoundInstance)),
                    new EmptyIntervalAction(suspendDuration / 2));

                foreach (var position in symbol.Positions)
                {
                    var combinedActions = new List<AbstractAction>();
                    // Fetched before SetItemIcon replaces the icon here, so this reference still
                    // points to the original symbol that must play "to_wild" and then be removed.
                    var iconUnderWild = _gameEngine.GetIconByPosition(position.Value);
                    // The wild icon is placed at build time, hidden, while the original icon is
                    // still fetched first so it can play "to_wild" and then be removed.
                    _gameEngine.SetItemIcon(position.Value, _suspendingWildIconId, "hide");
                    var iconWild = _gameEngine.GetIconByPosition(position.Value);
                    // Both durations come from state enter actions that must be interval actions;
                    // a missing state or another action type throws.
                    var animWildDuration = ((AbstractIntervalAction)iconWild.StateMachine.FindStateById(_suspendingWildAnimName).EnterAction).Duration;
                    var iconHideDuration = ((AbstractIntervalAction)iconUnderWild.StateMachine.FindStateById("to_wild").EnterAction).Duration;
                    // Each target starts "to_wild" and the wild animation together, waits the hide
                    // duration, removes the original icon, then waits the wild duration. For
                    // example, 0.4 s plus 1.0 s gives 1.4 s per target.
                    combinedActions.Add(new ParallelAction(
                        new SequenceAction(
                            new FuncIntervalAction(() =>
                            {
                                iconUnderWild.StateMachine.SendEvent(new ParamEvent<string>("to_wild"));
                                // Adding the position keeps overlapping wilds ordered by position.
                                _gameEngine.SetIconDrawOrder(position.Value, iconWild.DrawOrder + position.Value);
                                iconWild.StateMachine.SendEvent(new ParamEvent<string>(_suspendingWildAnimName));
                            }, true),
                            new EmptyIntervalAction(iconHideDuration),
                            new FuncIntervalAction(() => _gameEngine.RemoveItemIcon(position.GetValueOrDefault(), iconUnderWild), true),
                            new EmptyIntervalAction(animWildDuration)
                            )
                        ));
                    iconAnimActions.Add(new SequenceAction(combinedActions));
                }

                // Resets the source position to the icon's own draw order, as read when this step
                // runs, undoing the raise from the first step.
                var sequenceAction = new SequenceAction(new FuncIntervalAction(() => _gameEngine.SetIconDrawOrder(suspendPosition.Value, suspendIcon.DrawOrder), true));
                // The total length is half the source animation plus the longest target sequence.
                // The draw order reset waits until every target has finished.
                return new SequenceAction(actions,
                    new FuncIntervalAction(playAppearSoundAction, true),
                    new ParallelAction(iconAnimActions),
                    sequenceAction);
            }
            return new EmptyIntervalAction(0);
        }

        private void ShowLogoUnderIcons()
        {
            // The provider is optional; without it, the logo is left where it is.
            if (_dynamicDrawOrdersProvider != null)
            {
                _dynamicDrawOrdersProvider.ShowLogoUnderMachine();
            }
        }
    }
}

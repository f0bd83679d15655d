/*
 * Adapts the progressive bonus animation to collapsing spins, so that when collapse data is
 * present the animation waits for the final collapse step. The constructor puts
 * CollapseProgressiveAction in front of the end-of-collapse state's enter action and subscribes to
 * the accelerate state's Entered event. ProgressiveAction plays the animation only when the
 * response carries no collapse groups; otherwise CollapseProgressiveAction plays it once the
 * collapse counter reaches the group count. Both paths use the per-position sequence from
 * InternalProgressiveAction, while OnAccelerateEntered resets collect progress when a marked group
 * has reached the maximum count.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.AnimationBasedGameEngine;
using Solrivex.Machines.Slots.GameComponentsProviders.JackpotActionProviders;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using System;
using System.Linq;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus
{
    public class Game33ProgressiveBonusAnimationProvider : ProgressiveBonusAnimationProvider
    {
        public Game33ProgressiveBonusAnimationProvider(ServiceContainer container, string marker,
            int maxCollectCount, bool resetWhenCollectingComplete)
            : base(container, marker, maxCollectCount, resetWhenCollectingComplete, 0)
        {
            var sm = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // LazyAction defers building the action until the state is entered, so it reads the
            // response current at that moment; any enter action already set still runs afterwards,
            // or an empty action takes its place.
            sm.EndCollapseState.EnterAction = new SequenceAction(
                new LazyAction(() => CollapseProgressiveAction(sm.CurrentResponse, marker)),
                sm.EndCollapseState.EnterAction ?? new EmptyIntervalAction(0));

            // Each entry into the accelerate state checks the response current at that moment for
            // a completed collection.
            sm.Accelerate.Entered += () => OnAccelerateEntered(sm.CurrentResponse);
        }

        /// <summary>
        /// With collapse groups present this returns an empty action, leaving the animation to
        /// CollapseProgressiveAction.
        /// </summary>
        protected override AbstractAction ProgressiveAction(ISpinResponse response, string marker)
        {
            var internalGroup = response.AdditionalData as InternalCollapsingSpecGroup;
            if (internalGroup == null || !internalGroup.Groups.Any())
            {
                return InternalProgressiveAction(response);
            }

            return new EmptyIntervalAction(0);
        }

        protected AbstractAction CollapseProgressiveAction(ISpinResponse response, string marker)
        {
            var internalGroup = response.AdditionalData as InternalCollapsingSpecGroup;
            // Plays only when the counter equals the number of groups: with 3 groups it plays at
            // counter 3 and returns an empty action at 1 or 2.
            if (internalGroup != null && internalGroup.Groups.Count == internalGroup.CollapsingCounter)
            {
                return InternalProgressiveAction(response);
            }
            return new EmptyIntervalAction(0);
        }

        private AbstractAction InternalProgressiveAction(ISpinResponse response)
        {
            var symbols = GetSymbolsByMarker(response, _marker);

            var actions = new List<AbstractAction>();
            if (symbols != null && symbols.Any())
            {
                foreach (var symbol in symbols)
                {
                    var animations = new List<AbstractAction>();
                    // Positions with no value are skipped, and a group without a SymbolId
                    // contributes no animations at all.
                    foreach (var position in symbol.Positions.Where(position => position.HasValue && symbol.SymbolId.HasValue))
                    {
                        // The icon animation runs alongside the moving scene, which is followed by
                        // the progressive scene for the group's symbol; positions within a group
                        // play one after another.
                        animations.Add(new ParallelAction(_progressiveBonusActionsProvider.IconAnimationAction(position.Value),
                            new SequenceAction(
                                _progressiveBonusActionsProvider.MovingSceneAction(position.Value),
                                _progressiveBonusActionsProvider.ProgressiveSceneAction(symbol.SymbolId.Value))));
                    }
                    // Each group becomes its own sequence, and the groups then play one after
                    // another.
                    actions.Add( new SequenceAction(animations));
                }
                return new SequenceAction(actions);
            }
            return new EmptyIntervalAction(0);
        }

        private void OnAccelerateEntered(ISpinResponse response)
        {
            var symbols = GetSymbolsByMarker(response, _marker);
            if (symbols != null && symbols.Any())
            {
                foreach (var symbol in symbols)
                {
                    if (_resetWhenCollectingComplete)
                    {
                        var collectCount = symbol.CollectCount;
                        // A null CollectCount never triggers a reset, and the break stops at the
                        // first group at the maximum, so Reset runs at most once per entry.
                        if (collectCount == _maxCollectCount && collectCount.HasValue)
                        {
                            _progressiveBonusActionsProvider.Reset();
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns an empty sequence rather than null when the response has no groups; otherwise
        /// keeps groups whose type equals the given marker.
        /// </summary>
        private IEnumerable<SpecialSymbolGroup> GetSymbolsByMarker(ISpinResponse response, string marker)
        {
            return response.SpecialSymbolGroups == null
                ? Enumerable.Empty<SpecialSymbolGroup>()
                : response.SpecialSymbolGroups.Where(group => @group.Type == marker);
        }
    }
}

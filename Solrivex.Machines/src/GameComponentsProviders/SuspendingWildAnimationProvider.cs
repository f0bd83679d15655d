/*
 * Appends a step to the Stop state's enter action that runs after the existing action. For the
 * first special symbol group matching the marker, it shows one moving scene per target position.
 * Each scene is loaded by formatting the scene name with the group's first previous position. It
 * is placed over the stopped icon at that slot and offset by the animated-icon holder's world
 * position. Each scene then plays a feature sound and the state named after its target. Finally it
 * is hidden and removed from the slot node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Scene;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.Actions.Infra;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    using ReelsEngine = ReelEngine.GameComponents.ReelsEngine;

    public class SuspendingWildAnimationProvider : GameComponentProvider
    {
        private readonly ReelsEngine _reelEngine;
        private readonly GameResourcesProvider _gameResourceProvider;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly string _movingSceneName;
        private readonly UiSoundModel _uiSoundModel;

        public SuspendingWildAnimationProvider(ServiceContainer container, string movingSceneName, string marker)
            : base(container)
        {
            var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _gameResourceProvider = container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _uiSoundModel = container.GetService<UiSoundModelProvider>().UiSoundModel;
            _movingSceneName = movingSceneName;
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;

            // Sequencing keeps the original stop action first; the lazy wrapper reads the response
            // at state entry.
            gameStateMachine.Stop.EnterAction = new SequenceAction(gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(),
                new LazyAction(() => SuspendingAction(gameStateMachine.CurrentResponse, marker)));
        }

        /// <summary>
        /// Действия, при наличии символа на вынос
        /// </summary>
        private AbstractAction SuspendingAction(ISpinResponse response, string marker)
        {
            var actions = new List<AbstractAction>();
            var symbols = response.SpecialSymbolGroups;
            var group = symbols?.FirstOrDefault(p => p.Type == marker);
            // Requires a matching group with current positions and at least one previous position;
            // otherwise nothing is added.
            if (group != null && group.Positions != null && group.PreviousPositions != null && group.PreviousPositions.Any())
            {
                var reelPosition = group.PreviousPositions.FirstOrDefault();
                var slidingReelIndex = (int)(reelPosition % _reelEngine.ReelConfig.ReelCount);
                var lineIndex = (int)(reelPosition / _reelEngine.ReelConfig.ReelCount);

                var index = _reelEngine.EntityEngine.GetComponentIndex("Position");
                var stopedReels = _reelEngine.GetStopedEntities(slidingReelIndex, lineIndex);
                // Local icon position; the holder's world position is added to it when the scene
                // is placed.
                var pos = stopedReels.FirstOrDefault().Get<Vector2D>(index);

                foreach (var p in group.Positions)
                {
                    var acts = new List<AbstractAction>();
                    // Each target gets its own scene instance, though all are built from the same
                    // source position.
                    var scene = BuildMovingScene(reelPosition.GetValueOrDefault());
                    // The state id comes from the target position, so target 7 plays state
                    // "wild7".
                    var state = scene.StateMachine.FindStateById($"wild{p}");
                    acts.Add(new FuncIntervalAction(() => scene.TransformModel.Position =
                      pos + _gameResourceProvider.AnimIconsHolder.TransformModel.WorldPosition));

                    acts.Add(new FuncIntervalAction(() => scene.Visible = true));

                    acts.Add(new PlaySoundAction(_uiSoundModel.FeatureSound));

                    // The scene's own state enter action supplies the movement between showing and
                    // cleanup.
                    acts.Add(state.EnterAction);

                    // Cleanup runs after the state action, detaching the scene so each spin's
                    // scenes do not accumulate under the slot node.
                    acts.Add(new FuncIntervalAction(() =>
                    {
                        scene.Visible = false;
                        _gameResourceProvider.SlotNode.RemoveChild(scene);
                    }));
                    actions.Add(new SequenceAction(acts));
                }
                // All targets move at the same time.
                return new ParallelAction(actions);
            }
            return new EmptyIntervalAction();
        }

        private Node BuildMovingScene(int position)
        {
            // The scene name is used as a format string with the position as its argument.
            var node = _slotContentManagerProvider.GetSlotContentManager().Load<Node>(string.Format(_movingSceneName, position), null);
            // Maximum draw order places the scene above other children; it stays hidden until its
            // sequence shows it.
            node.DrawOrder = Int32.MaxValue;
            node.Visible = false;
            _gameResourceProvider.SlotNode.AddChild(node);
            return node;
        }
    }
}

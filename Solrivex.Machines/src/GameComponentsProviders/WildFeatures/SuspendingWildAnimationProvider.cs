/*
 * Plays a moving-wild scene after the reel stop state's existing enter action, for the first
 * special symbol group whose type equals the marker. Every scene starts from the screen position
 * of the stopped entity at the group's first previous cell. For each current position, a separate
 * scene instance runs the state named "wild" plus that position and plays the feature sound.
 * BuildMovingScene loads each instance hidden into the slot node, and the action sequence places
 * it, shows it, runs its state, then hides and disposes it, with all instances running in
 * parallel.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Linq;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures
{
    public class SuspendingWildAnimationProvider : GameComponentProvider
    {
        private readonly ReelEngine.GameComponents.ReelsEngine _reelEngine;
        private readonly GameResourcesProvider _gameResourceProvider;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly string _movingSceneName;
        private readonly UiSoundModel _uiSoundModel;

        public SuspendingWildAnimationProvider(ServiceContainer container, string movingSceneName, string marker) : base(container)
        {
            var stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            // SlotNode and AnimIconsHolder are read from this concrete type.
            _gameResourceProvider = container.GetService<IGameResourcesProvider>() as GameResourcesProvider;

            _uiSoundModel = container.GetService<UiSoundModelProvider>().UiSoundModel;
            _movingSceneName = movingSceneName;
            _reelEngine = (ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;

            // The existing enter action comes first in this sequence, and the suspending action is
            // built by the lazy wrapper only after it.
            stateMachine.Stop.EnterAction = new SequenceAction(
                stateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0),
                new LazyAction(() => SuspendingAction(stateMachine.CurrentResponse, marker)));
        }

        private AbstractAction SuspendingAction(ISpinResponse response, string marker)
        {
            var symbolGroups = new List<AbstractAction>();
            var specialSymbolGroups = response.SpecialSymbolGroups;
            // Only the first matching group is used. A null group list or no match gives an empty
            // action.
            var symbolGroup = specialSymbolGroups?.FirstOrDefault(p => p.Type == marker);
            if (symbolGroup != null)
            {
                if (symbolGroup.Positions != null)
                {
                    // Only the first previous position is the start point. A null value is later
                    // treated as cell 0, for the start cell and the scene name.
                    var position = symbolGroup.PreviousPositions.FirstOrDefault();
                    // Cell indices run across the reels first: with 5 reels, cell 7 gives reel x =
                    // 2 and row y = 1.
                    var x = (position ?? 0) % _reelEngine.ReelConfig.ReelCount;
                    var y = (position ?? 0) / _reelEngine.ReelConfig.ReelCount;
                    var posIndex = _reelEngine.EntityEngine.GetComponentIndex("Position");
                    // The first stopped entity at that cell gives the start position shared by
                    // every scene.
                    var entities = _reelEngine.GetStopedEntities((int)x, (int)y, true);
                    var pos = entities.FirstOrDefault().Get<Vector2D>(posIndex);
                    foreach (var loc in symbolGroup.Positions)
                    {
                        var symbolActions = new List<AbstractAction>();
                        // string.Format puts the start cell into movingSceneName, and a new scene
                        // is loaded for each target cell.
                        var scene = BuildMovingScene(position ?? 0);
                        // For example, target cell 12 selects the state with id wild12.
                        var state = scene.StateMachine.FindStateById($"wild{loc}");
                        // The entity's position is scaled by the scale of the slot node's first
                        // child and offset by the icon holder's world position. Both values are
                        // read when this step runs.
                        symbolActions.Add(new FuncIntervalAction(() => scene.TransformModel.Position = pos * _gameResourceProvider.SlotNode.Children[0].TransformModel.Scale + _gameResourceProvider.AnimIconsHolder.TransformModel.WorldPosition, true));
                        symbolActions.Add(new FuncIntervalAction(() => scene.Visible = true, true));
                        symbolActions.Add(new PlaySoundAction(_uiSoundModel.FeatureSound));
                        // The state's own enter action runs as a step between the sound and the
                        // cleanup.
                        symbolActions.Add(state.EnterAction);
                        symbolActions.Add(new FuncIntervalAction(() =>
                        {
                            scene.Visible = false;
                            // Removing with Dispose affects only this instance; the other targets'
                            // scenes remain.
                            _gameResourceProvider.SlotNode.RemoveChild(scene, ComponentRemoveMode.Dispose);
                        }, true));
                        symbolGroups.Add(new SequenceAction(symbolActions));
                    }
                    // All targets animate at the same time.
                    return new ParallelAction(symbolGroups);
                }
            }
            // Also returned when the matching group has no current positions.
            return new EmptyIntervalAction(0);
        }

        private Node BuildMovingScene(int position)
        {
            var scene = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetSlotContentManager(), string.Format(_movingSceneName, position));
            // Loaded with the highest possible draw order and kept hidden until its sequence
            // places it.
            scene.DrawOrder = int.MaxValue;
            scene.Visible = false;
            _gameResourceProvider.SlotNode.AddChild(scene);
            return scene;
        }
    }
}

/*
 * Plays a character-driven intro before wild symbols expand. Emitted scenes travel from a holder
 * node in the character scene to each cell a wild held before expanding, while a temporary icon
 * animation plays at that cell. The constructor resolves services, builds a SceneEmitter whose
 * moving scenes come from BuildMovingScene, and makes the character scene touchable so a tap skips
 * the feature. PreExpandAction builds one temporary node and one temporary reel entity per
 * previous position. It returns an action that runs the character's "expandingWild" action
 * alongside a delayed emitter sequence, which finally removes the nodes. Deinitialize disposes the
 * emitter after the base teardown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.GameComponentsProviders.CharacterController;
using Solrivex.Machines.Slots.GameComponentsProviders.CharacterController.CharacterActions;
using Solrivex.Machines.Slots.GameComponentsProviders.JackpotActionProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game48
{
    using ExpandingWildAnimationProvider = Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures.ExpandingWildAnimationProvider;
    internal class Game48ExpandingWildAnimationProvider : ExpandingWildAnimationProvider
    {
        /// <summary>
        /// Marker given to the temporary reel entities created for each position.
        /// </summary>
        private const string TempEntityMarker = "TempExpandingWild";

        private readonly ReelEngine.GameComponents.ReelsEngine _reelsEngine;
        private readonly IGameResourcesProvider _gameResourceProvider;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly CharacterAnimationProvider _characterAnimationProvider;
        private readonly SlotAnalytics _slotAnalytics;
        /// <summary>
        /// Content name loaded by BuildMovingScene, the factory handed to the SceneEmitter.
        /// </summary>
        private readonly string _movingScenename;
        /// <summary>
        /// Id of the node inside the character scene that serves as the emitter's source.
        /// </summary>
        private readonly string _sourceHolderId;
        /// <summary>
        /// Animation state played on each temporary entity; its duration sets the wait between
        /// starting and stopping it.
        /// </summary>
        private readonly string _iconShowState;
        private readonly SceneEmitter _sceneEmitter;

        public Game48ExpandingWildAnimationProvider(ServiceContainer container, Dictionary<int, string> scenesMap, string marker, string movingScenename, string sourceHolderId, bool useInStrategy = false, int preExpandActionDuration = 0, string iconShowState = "show") : base(container, scenesMap, marker, useInStrategy, preExpandActionDuration)
        {
            // The engine is cast to the concrete ReelsEngine because entity creation, the icon
            // helper and both configs are read from it.
            _reelsEngine = (ReelEngine.GameComponents.ReelsEngine)Container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>();
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _characterAnimationProvider = container.GetService<CharacterAnimationProvider>();
            _slotAnalytics = container.GetService<SlotAnalytics>();
            _movingScenename = movingScenename;
            _sourceHolderId = sourceHolderId;
            _iconShowState = iconShowState;
            _sceneEmitter = new SceneEmitter(Container, BuildMovingScene);
            Node node = _characterAnimationProvider.GetCharacterScene("coin_mobile.scene");
            node.TouchableArea = new Rectangle(0, 0, node.BoundingRect.Width, node.BoundingRect.Height);
            node.IsTouchable = true;
            // A tap on the character scene records a skip event and ends the enter action of the
            // Stop state.
            node.TouchEvent += (Node sender, Pulse.Events.AbstractTouchEvent e) =>
            {
                _slotAnalytics.Track("SkipFeature_ExpandingWild");
                _gameStateMachine.Stop.EnterAction.End();
            };
        }

        protected override AbstractAction PreExpandAction(ISpinResponse response, string marker)
        {
            IEnumerable<SpecialSymbolGroup> symbols = GetSymbols(response, marker);
            // With nothing to show or no character provider, a zero-length action is returned so
            // callers can still sequence it.
            if (symbols == null || !symbols.Any() || _characterAnimationProvider == null)
            {
                return new EmptyIntervalAction(0);
            }

            // Uses the positions the wilds held before expanding, not their final ones; a null
            // position falls back to 0 through GetValueOrDefault below.
            IEnumerable<int?> positions = symbols.SelectMany(s => s.PreviousPositions);
            List<Node> nodes = new List<Node>();
            Dictionary<Node, string> nodeFinalStates = new Dictionary<Node, string>();
            Dictionary<Node, AbstractAction> nodeActions = new Dictionary<Node, AbstractAction>();
            foreach (int? position in positions)
            {
                Node tempScene = new Node(_characterAnimationProvider.GetCharacterScene("coin_mobile.scene").Game, _characterAnimationProvider.GetCharacterScene("coin_mobile.scene").ContentManager);
                // Centres the node on the cell: a drawable position of (400, 200) with a 200x200
                // symbol puts it at (500, 300).
                tempScene.TransformModel.Position = _reelsEngine.IconAnimationHelper.GetDrawablePosition(position.GetValueOrDefault()) + new Vector2D(_reelsEngine.InternalConfig.SymbolSize.X * 0.5f, _reelsEngine.InternalConfig.SymbolSize.Y * 0.5f);
                nodes.Add(tempScene);
                nodeFinalStates.Add(tempScene, "explosion2");

                int reelIndex = _reelsEngine.IconAnimationHelper.GetReelIndex(position.GetValueOrDefault());
                int lineIndex = _reelsEngine.IconAnimationHelper.GetLineIndex(position.GetValueOrDefault());
                // The entity is created here but registered only when its action starts.
                Entity entity = _reelsEngine.CreateEntity(reelIndex, lineIndex, 12, TempEntityMarker);
                Vector2D offset = _reelsEngine.InternalConfig.ReelsOffset[reelIndex];
                entity.AddComponent<Vector2D>("Position", new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X * reelIndex + offset.X, _reelsEngine.ReelConfig.SymbolSize.Y * lineIndex + offset.Y));

                // Registers and starts the entity, waits its animation's length, then stops and
                // unregisters it, so the entity exists only while it animates.
                AbstractAction animationAction = new SequenceAction(
                    new FuncIntervalAction(() =>
                    {
                        entity.Register();
                        _reelsEngine.StartAnimation(entity, _iconShowState);
                    }, true),
                    new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity, _iconShowState)),
                    new FuncIntervalAction(() =>
                    {
                        _reelsEngine.StopAnimation(entity, _iconShowState);
                        entity.Unregister();
                    }, true));

                nodeActions.Add(tempScene, animationAction);
            }

            // Nodes join the animated icons holder now, before the returned action runs; the
            // action's last step removes them.
            nodes.ForEach(n => _gameResourceProvider.AnimIconsHolder.AddChild(n));

            // The emitter branch waits 2700 first. Update sits inside a FuncIntervalAction so that
            // the source node is looked up when that step runs, not when the action is built.
            return new ParallelAction(
                _characterAnimationProvider.PerformActionsWithGameStateMachine(CharacterActionTypes.Custom, "expandingWild"),
                new SequenceAction(
                    new EmptyIntervalAction(2700),
                    new FuncIntervalAction(() =>
                        _sceneEmitter.Update(_characterAnimationProvider.GetCharacterScene("coin_mobile.scene").FindById(_sourceHolderId),
                            nodes, nodeActions, nodeFinalStates, nodes.Count(), 0, 500, 2300, null, new EmptyIntervalAction(0)), true),
                    _sceneEmitter.EmitAction,
                    new FuncIntervalAction(() => nodes.ForEach(n => _gameResourceProvider.AnimIconsHolder.RemoveChild(n)), true)
                )
            );
        }

        private Node BuildMovingScene()
        {
            return _slotContentManagerProvider.GetSlotContentManager().Load<Node>(_movingScenename);
        }

        protected override void Deinitialize()
        {
            base.Deinitialize();
            _sceneEmitter.Dispose();
        }
    }
}

/*
 * Plays a character-driven intro before frozen wilds appear, emitting scenes from a holder in the
 * character scene to each newly frozen cell. A shared list of handled positions ties the calls
 * together. PreFrozenAntion animates only positions not yet in it and then adds them, the
 * free-spins recovery entry refills it from the current response, and leaving the end of free
 * spins clears it. AttachActionsToGameStateMachine wires those handlers and makes the character
 * scene touchable to skip the feature, so taps skip only after it has run. Deinitialize disposes
 * the emitter after the base teardown.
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
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game48
{
    using FrozenWildAnimationProvider = Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures.FrozenWildAnimationProvider;
    internal class Game48FrozenWildAnimationProvider : FrozenWildAnimationProvider
    {
        private readonly ReelEngine.GameComponents.ReelsEngine _reelsEngine;
        private readonly IGameResourcesProvider _gameResourceProvider;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly CharacterAnimationProvider _characterAnimationProvider;
        private readonly SlotAnalytics _slotAnalytics;
        private readonly string _movingScenename;
        private readonly string _sourceHolderId;
        private readonly SceneEmitter _sceneEmitter;
        /// <summary>
        /// Positions that already received the intro in the current free spins; null positions are
        /// stored as 0.
        /// </summary>
        private readonly List<int> _previousPositions = new List<int>();

        public Game48FrozenWildAnimationProvider(ServiceContainer container, List<int> drawableAnimationIndexes, string marker, string movingScenename, string sourceHolderId, bool animateIcon = true, int preFrozenActionDuration = 0, string iconShowState = "show") : base(container, drawableAnimationIndexes, marker, animateIcon, preFrozenActionDuration, iconShowState, false)
        {
            _reelsEngine = (ReelEngine.GameComponents.ReelsEngine)Container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>();
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _characterAnimationProvider = container.GetService<CharacterAnimationProvider>();
            _slotAnalytics = container.GetService<SlotAnalytics>();
            _movingScenename = movingScenename;
            _sourceHolderId = sourceHolderId;
            _sceneEmitter = new SceneEmitter(Container, BuildMovingScene);
        }

        protected override void AttachActionsToGameStateMachine()
        {
            base.AttachActionsToGameStateMachine();
            // Clearing the list on leaving EndFreeSpins lets the next free-spins round animate
            // every frozen wild again.
            _gameStateMachine.EndFreeSpins.Exited += () => _previousPositions.Clear();
            // After recovery, wilds already in the restored response are recorded as handled, so
            // they do not replay the intro.
            _gameStateMachine.FreeSpinsRecovery.Entered += () =>
            {
                IEnumerable<SpecialSymbolGroup> symbols = GetSymbols(_gameStateMachine.CurrentResponse);
                if (symbols != null && symbols.Any() && _characterAnimationProvider != null)
                {
                    _previousPositions.AddRange(symbols.SelectMany(s => s.Positions).Select(p => p.GetValueOrDefault()));
                }
            };
            Node node = _characterAnimationProvider.GetCharacterScene("coin_mobile.scene");
            node.TouchableArea = new Rectangle(0, 0, node.BoundingRect.Width, node.BoundingRect.Height);
            node.IsTouchable = true;
            // A tap records a skip event and ends the enter action of the Stop state.
            node.TouchEvent += (Node sender, AbstractTouchEvent e) =>
            {
                _slotAnalytics.Track("SkipFeature_FrozenWild");
                _gameStateMachine.Stop.EnterAction.End();
            };
        }

        protected override AbstractAction PreFrozenAntion(ISpinResponse response)
        {
            IEnumerable<SpecialSymbolGroup> symbols = GetSymbols(response);
            if (symbols == null || !symbols.Any() || _characterAnimationProvider == null)
            {
                return new EmptyIntervalAction(0);
            }

            // Keeps only unseen positions: with 3 and 7 handled and a response holding 3, 7 and
            // 12, only 12 is animated.
            List<int?> positions = symbols.SelectMany(s => s.Positions).Where(p => !_previousPositions.Contains(p.GetValueOrDefault())).ToList();
            if (!positions.Any())
            {
                // When every position is already handled, a zero-length action is returned and the
                // list is left unchanged.
                return new EmptyIntervalAction(0);
            }

            // Positions are recorded before the action runs, so a later call sees them as handled
            // even if the intro is skipped.
            _previousPositions.AddRange(positions.Select(p => p.GetValueOrDefault()));
            List<Node> nodes = new List<Node>();
            Dictionary<Node, string> nodeFinalStates = new Dictionary<Node, string>();
            foreach (int? position in positions)
            {
                var tempScene = new Node(_characterAnimationProvider.GetCharacterScene("coin_mobile.scene").Game, _characterAnimationProvider.GetCharacterScene("coin_mobile.scene").ContentManager);
                tempScene.TransformModel.Position = _reelsEngine.IconAnimationHelper.GetDrawablePosition(position.GetValueOrDefault()) + new Vector2D(_reelsEngine.InternalConfig.SymbolSize.X * 0.5f, _reelsEngine.InternalConfig.SymbolSize.Y * 0.5f);
                nodes.Add(tempScene);
                // Each node ends in "explosion3", and no per-node actions are handed to the
                // emitter.
                nodeFinalStates.Add(tempScene, "explosion3");
            }

            nodes.ForEach(n => _gameResourceProvider.AnimIconsHolder.AddChild(n));
            // Runs the character's "frozenWild" action beside the emitter sequence. That sequence
            // waits 2700, configures the emitter from the source holder when that step runs,
            // emits, and then removes the nodes added just above.
            return new ParallelAction(
                _characterAnimationProvider.PerformActionsWithGameStateMachine(CharacterActionTypes.Custom, "frozenWild"),
                new SequenceAction(
                    new EmptyIntervalAction(2700),
                    new FuncIntervalAction(() =>
                        _sceneEmitter.Update(_characterAnimationProvider.GetCharacterScene("coin_mobile.scene").FindById(_sourceHolderId),
                            nodes, null, nodeFinalStates, nodes.Count(), 0, 500, 2300, null, new EmptyIntervalAction(0)), true),
                    _sceneEmitter.EmitAction,
                    new FuncIntervalAction(() => { nodes.ForEach(n => _gameResourceProvider.AnimIconsHolder.RemoveChild(n)); }, true)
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

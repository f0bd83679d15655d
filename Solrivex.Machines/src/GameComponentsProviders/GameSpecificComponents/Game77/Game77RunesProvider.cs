/*
 * Drives four rune indicators, keyed A, F, W and E, from each spin response. The constructor
 * chains extra steps onto the Stop, Idle, EndFreeSpinsPopup and FreeSpinsRecovery state entries.
 * On Stop and Idle, each rune group whose indicator is not yet active spawns one feature scene per
 * winning icon position. Each scene flies from the reel symbol to that rune's holder node. Then
 * the scenes are deleted after a delay, the indicators are switched to active and a glow node is
 * updated. The active flags and spawned-scene lists are shared state that every path reads or
 * resets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using LazyAction = ReelEngine.Actions.Infra.LazyAction;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game77
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game77RunesProvider : GameComponentProvider
    {
        private readonly GameResourcesProvider _gameResourceProvider;
        private readonly ReelsEngine _reelEngine;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        /// <summary>
        /// Duration handed to every flight interpolation; all flights use the same value.
        /// </summary>
        private int _moveAnimDuration => 1000;

        protected readonly Node _root;

        /// <summary>
        /// All three name maps share the same four keys, which match special symbol group Type
        /// values; the values are node ids or animation event names.
        /// </summary>
        private readonly Dictionary<string, string> _elementSymbols = new Dictionary<string, string>()
            {{"A" , "rune_0"}, {"F" , "rune_3"}, {"W" , "rune_2"}, {"E" , "rune_1"}
        };
        private readonly Dictionary<string, string> _movingScenesAnimNames = new Dictionary<string, string>()
            {{"A" , "anim_0"}, {"F" , "anim_3"}, {"W" , "anim_2"}, {"E" , "anim_1"}
        };
        private readonly Dictionary<string, string> _destinationHoldersNames = new Dictionary<string, string>()
            {{"A" , "rune_holder_0"}, {"F" , "rune_holder_3"}, {"W" , "rune_holder_2"}, {"E" , "rune_holder_1"}
        };

        /// <summary>
        /// Set to true once a rune's node has been sent "active". It stops a rune that is already
        /// lit from spawning flights or being activated again, and only the reset paths clear it.
        /// </summary>
        private readonly Dictionary<string, bool> _elementSymbolsAnimations = new Dictionary<string, bool>();
        private readonly Dictionary<string, Node> _elementSymbolsNodes = new Dictionary<string, Node>();
        /// <summary>
        /// Scenes spawned for each key, kept so DeleteMovingScenes can dispose them all together.
        /// </summary>
        private readonly Dictionary<string, List<Node>> _movingScenesNodes = new Dictionary<string, List<Node>>();
        private readonly Dictionary<string, Node> _destinationHolderNodes = new Dictionary<string, Node>();

        public Game77RunesProvider(ServiceContainer container) 
            : base(container)
        {
            _gameResourceProvider = container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _reelEngine = (ReelsEngine)Container.GetService<ISlotGameEngineProvider>().GameEngine;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _root = container.GetService<ISlotGame>().GameNode;

            var stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // Each hook wraps the existing enter action, or an empty one if there is none. Stop
            // runs the rune check in parallel with its own action. LazyAction delays building the
            // check until the state is entered, so it reads the response current at that time.
            stateMachine.Stop.EnterAction =
                new ParallelAction(stateMachine.Stop.EnterAction ?? new EmptyIntervalAction(),
                new LazyAction(() => CheckElementsSymbols(stateMachine.CurrentResponse)));

            stateMachine.EndFreeSpinsPopup.EnterAction =
                new ParallelAction(stateMachine.EndFreeSpinsPopup.EnterAction ?? new EmptyIntervalAction(),
                    new LazyAction(() => SwitchToDefaultElementsSymbols()));

            // Idle uses a sequence, so the rune check starts only after Idle's existing enter
            // action.
            stateMachine.Idle.EnterAction =
                new SequenceAction(stateMachine.Idle.EnterAction ?? new EmptyIntervalAction(),
                    new LazyAction(() => CheckElementsSymbols(stateMachine.CurrentResponse)));

            // Recovering into free spins lights every rune at once, since every rune counts as
            // collected during free spins.
            stateMachine.FreeSpinsRecovery.EnterAction =
                new SequenceAction(stateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction(),
                    new LazyAction(() => SwitchToActiveElementsSymbols()));

            InitializeElementsSymbols();
        }

        #region Elements symbols

        /// <summary>
        /// Resolves and caches each rune's indicator node and holder node by id, clears its flag
        /// and creates its empty scene list. Every later lookup by key depends on this having run.
        /// </summary>
        private void InitializeElementsSymbols()
        {
            foreach (var symbol in _elementSymbols)
            {
                _elementSymbolsNodes[symbol.Key] = _gameResourceProvider.SlotNode.FindById(_elementSymbols[symbol.Key]);
                _elementSymbolsAnimations[symbol.Key] = false;
                _movingScenesNodes[symbol.Key] = new List<Node>();
                _destinationHolderNodes[symbol.Key] = _gameResourceProvider.SlotNode.FindById(_destinationHoldersNames[symbol.Key]);
            }
        }

        /// <summary>
        /// Flights run first, all in parallel. Then scene deletion runs alongside the indicator and
        /// glow update.
        /// </summary>
        private AbstractAction CheckElementsSymbols(ISpinResponse response)
        {
            return new SequenceAction(
                CreateMovingSceneActions(response),
                new ParallelAction(
                    new FuncIntervalAction(() => DeleteMovingScenes()),
                    new FuncIntervalAction(() =>
                {
                    // Indicators change only in the base game or on the spin whose free spins
                    // event is "started"; during ongoing free spins they are left alone.
                    if (!response.IsFreeSpins || response.FreeSpinsInfo.Event == "started")
                    {
                        var hasRuneGroup = false;

                        if (response.SpecialSymbolGroups != null)
                        {
                            foreach (var group in response.SpecialSymbolGroups)
                            {
                                if (_elementSymbols.ContainsKey(group.Type))
                                {
                                    if (!_elementSymbolsAnimations[group.Type])
                                    {
                                        _elementSymbolsNodes[group.Type].StateMachine.SendEvent(new ParamEvent<string>("active"));
                                        _elementSymbolsAnimations[group.Type] = true;
                                    }

                                    hasRuneGroup = true;
                                }
                            }

                            // This counts every special group type, not only rune keys. With
                            // groups A, F and W, the missing key is E, so the glow gets "rune_1";
                            // any other count resets the glow.
                            var runesCollected = response.SpecialSymbolGroups?.Select(e => e.Type).ToList() ?? new List<string>();

                            if (runesCollected.Count == 3)
                            {
                                var missingRune = _elementSymbols.FirstOrDefault(e => !runesCollected.Contains(e.Key));
                                _root.FindById("glow").StateMachine.SendEvent(new ParamEvent<string>(_elementSymbols[missingRune.Key]));
                            }
                            else
                            {
                                _root.FindById("glow").StateMachine.SendEvent(new ParamEvent<string>("default"));
                            }
                        }

                        // With no rune group, or no group list at all, every lit indicator and the
                        // glow return to "default".
                        if (!hasRuneGroup)
                        {
                            foreach (var el in _elementSymbols)
                            {
                                if (_elementSymbolsAnimations[el.Key])
                                {
                                    _elementSymbolsNodes[el.Key].StateMachine.SendEvent(new ParamEvent<string>("default"));
                                    _elementSymbolsAnimations[el.Key] = false;
                                }
                            }
                            _root.FindById("glow").StateMachine.SendEvent(new ParamEvent<string>("default"));
                        }
                    }
                }, doActionOnEnd: true))
            );
        }

        /// <summary>
        /// A flight is built only for rune groups whose indicator is still off. Each distinct icon
        /// index across win lines with the group's symbol id gets one flight. The collect sound is
        /// added once if any rune qualified. With nothing to do, an empty parallel action is
        /// returned.
        /// </summary>
        public virtual AbstractAction CreateMovingSceneActions(ISpinResponse response)
        {
            var returnActions = new List<AbstractAction>();
            var needPlayMoveSound = false;

            if (!response.IsFreeSpins || response.FreeSpinsInfo.Event == "started")
            {
                if (response.SpecialSymbolGroups != null)
                {
                    foreach (var group in response.SpecialSymbolGroups)
                    {
                        if (_elementSymbols.ContainsKey(group.Type))
                        {
                            if (!_elementSymbolsAnimations[group.Type])
                            {
                                var lines = response.WinLines.Where(e => e.SymbolId == group.SymbolId);
                                var positions = lines.SelectMany(e => e.IconsIndexes).Distinct();

                                foreach (var position in positions)
                                {
                                    returnActions.Add(MovingSceneAction(position, group.Type));
                                }
                                needPlayMoveSound = true;
                            }
                        }
                    }

                    if (needPlayMoveSound)
                    {
                        returnActions.Add(new FuncIntervalAction(() =>
                        {
                            _root.FindById("soundCollect").StateMachine.SendEvent(new ParamEvent<string>("play"));
                        }, doActionOnEnd: false));
                    }
                }
            }
            
            AbstractAction parallelActions = new ParallelAction(returnActions);
            return parallelActions;
        }

        /// <summary>
        /// The scene is created and attached to the root now, but its path is resolved only when
        /// the lazy move runs.
        /// </summary>
        public virtual AbstractAction MovingSceneAction(int position, string elementKey)
        {
            var movingScene = CreateMovingScene(elementKey);

            var lazyMovingAction = GetMovingAction(movingScene, elementKey, position, _moveAnimDuration, GetStartPositionOffset());
            
            return new SequenceAction(
                new FuncIntervalAction(() =>
                {
                    movingScene.StateMachine.SendEvent(new ParamEvent<string>(_movingScenesAnimNames[elementKey]));
                }, doActionOnEnd: false),
                lazyMovingAction
            );
        }

        protected virtual Vector2D GetStartMovingScenePosition(int positionOnReels, Vector2D offset)
        {
            // Positions are numbered row by row across reels: with 5 reels, position 12 is reel 2
            // (12 % 5), row 2 (12 / 5).
            int reelNumber = positionOnReels % (int) _reelEngine.ReelConfig.ReelCount;
            int symbolNumber = positionOnReels / (int) _reelEngine.ReelConfig.ReelCount;
            var posIndex = _reelEngine.EntityEngine.GetComponentIndex("Position");
            var entity = _reelEngine.GetStopedEntities(reelNumber, symbolNumber, true).FirstOrDefault();
            var symbolPos = entity.Get<Vector2D>(posIndex);
            var symbolHolderWorldPosition = _gameResourceProvider.AnimIconsHolder.TransformModel.WorldPosition;
            // The offset is added in reel space, and the sum is then scaled by the first slot
            // child's scale. That puts it in the anim icons holder's space, shifted by the
            // holder's world position.
            return (symbolPos + offset) * _gameResourceProvider.SlotNode.Children[0].TransformModel.Scale + symbolHolderWorldPosition;
        }

        protected Vector2D GetDestinationMovingScenePosition(string elementKey)
        {
            // World transforms are recalculated from each parent first so WorldPosition is
            // current. The result is taken relative to the root, because the scenes are children
            // of the root.
            _destinationHolderNodes[elementKey].TransformModel.CalculateWorldParams(_destinationHolderNodes[elementKey].Parent.TransformModel);
            _root.TransformModel.CalculateWorldParams(_root.Parent.TransformModel);

            return _destinationHolderNodes[elementKey].TransformModel.WorldPosition - _root.TransformModel.WorldPosition;
        }

        protected virtual Vector2D GetStartPositionOffset()
        {
            // Half the symbol size on each axis: a 200 by 160 symbol gives an offset of (100, 80).
            return new Vector2D(_reelEngine.InternalConfig.SymbolSize.X * 0.5f, _reelEngine.InternalConfig.SymbolSize.Y * 0.5f);
        }

        protected LazyAction GetMovingAction(Node movingScene, string elementKey, int positionOnReels, int duration,
            Vector2D startPositionOffset)
        {
            // Start and end points are computed when the move begins, not when the sequence is
            // built, so they use the stopped reels and the holder's layout at that moment.
            var moveLazyAction = new LazyAction(() =>
            {
                var srcPos = GetStartMovingScenePosition(positionOnReels, startPositionOffset);
                return new InterpolateIntervalAction<Vector2D>().WithParameters(
                    duration,
                    srcPos,
                    GetDestinationMovingScenePosition(elementKey),
                    Vector2D.LinearInterpolation,
                    d => { movingScene.TransformModel.Position = d; }
                );
            });

            return moveLazyAction;
        }

        protected virtual Node CreateMovingScene(string elementKey)
        {
            // If loading fails, nothing is attached or tracked and null is returned to the caller.
            var scene = _slotContentManagerProvider.GetSlotContentManager().Load<Node>("feature.scene");
            if (scene != null)
            {
                // The highest draw order keeps the flying scene above the other root children.
                scene.DrawOrder = int.MaxValue;
                // A state machine is created if the loaded scene lacks one, so the "default" event
                // and the later animation event have a target.
                if (scene.StateMachine == null) scene.StateMachine = new ExclusiveState();
                scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                scene.Visible = true;
                scene.Active = true;
                _root.AddChild(scene);
                _movingScenesNodes[elementKey].Add(scene);
            }
            return scene;
        }

        public virtual async Task DeleteMovingScenes()
        {
            // Waits 1000 before removing the scenes; then every scene of every key is detached,
            // disposed and forgotten.
            await Task.Delay(1000);

            foreach (var elementSymbol in _elementSymbols)
            {
                foreach (var movingSceneNode in _movingScenesNodes[elementSymbol.Key])
                {
                    if (movingSceneNode != null)
                    {
                        movingSceneNode.Parent.RemoveChild(movingSceneNode, ComponentRemoveMode.Dispose);
                        movingSceneNode.Dispose();
                    }
                }
                // The list is cleared even where nodes were null, so the next spin starts with an
                // empty list for each key.
                _movingScenesNodes[elementSymbol.Key].Clear();
            }
        }

        /// <summary>
        /// After free spins end, every indicator goes back to "default" and its flag is cleared.
        /// The next rune group in the base game therefore spawns flights again.
        /// </summary>
        private AbstractAction SwitchToDefaultElementsSymbols()
        {
            return new FuncIntervalAction(() =>
            {
                foreach (var symbol in _elementSymbols)
                {
                    _elementSymbolsNodes[symbol.Key].StateMachine.SendEvent(new ParamEvent<string>("default"));
                    _elementSymbolsAnimations[symbol.Key] = false;
                }
            }, doActionOnEnd: true);
        }

        /// <summary>
        /// Every flag is set to true, so later rune groups produce no flights until a reset clears
        /// the flags.
        /// </summary>
        private AbstractAction SwitchToActiveElementsSymbols()
        {
            return new FuncIntervalAction(() =>
            {
                foreach (var symbol in _elementSymbols)
                {
                    _elementSymbolsNodes[symbol.Key].StateMachine.SendEvent(new ParamEvent<string>("active"));
                    _elementSymbolsAnimations[symbol.Key] = true;
                }
            }, doActionOnEnd: true);
        }

        #endregion
    }
}

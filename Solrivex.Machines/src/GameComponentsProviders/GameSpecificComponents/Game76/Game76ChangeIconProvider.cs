/*
 * Adds a respin feature to the stop phase: a camera and a scope sweep across the 15 grid cells,
 * then either stamp a changed symbol onto the reels or withdraw. The constructor appends a lazily
 * built action to the Stop state's enter action and caches the on-screen positions of
 * "item_0".."item_14". When Stop is entered, BuildOnStopAction reads that spin's response. Only
 * when it carries an "additionChanceWon" group and the respin has started does it load the camera
 * and scope scenes. It then chains hide-table, BuildMoveAction, BuildPrintAction and cleanup.
 * _currentPosition is shared between the move and print steps, and RemoveFeatureNodes tears the
 * loaded scenes down at the end of the sequence and on deinitialize.
 */
using System;
using System.Linq;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using ReelEngine.NetAPI;
using Pulse.Content;
using Pulse.Components;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.DefaultGame.GameComponentsProviders;
using System.Collections.Generic;
using reelengine.pcl;
using Solrivex.Machines.Slots.AnimationBasedGameEngine;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game76
{
    public class Game76ChangeIconProvider : GameComponentProvider
    {
        /// <summary>
        /// Picks how many chance positions the scope visits in BuildMoveAction.
        /// </summary>
        protected readonly Random _random = new Random();
        protected readonly IReelSoundModel _reelsSoundModel;

        protected Node _gameNode, _scopeNode, _cameraNode;
        /// <summary>
        /// Grid cell index (0–14) to position under "showCards". Symbol-group positions must fall
        /// in this range, or the lookups in BuildMoveAction and BuildPrintAction throw.
        /// </summary>
        protected Dictionary<int, Vector2D> _iconsPositions = new Dictionary<int, Vector2D>();
        /// <summary>
        /// Cell the scope ends on after BuildMoveAction. It is set while the actions are being
        /// built, before they run, so BuildPrintAction can read it straight away.
        /// </summary>
        protected int _currentPosition;

        private const int AnimationSuspendingDrawOrder = 100;
        private readonly AnimationBasedGameEngine.AnimationBasedGameEngine _gameEngine;
        private readonly int _suspendingWildIconId;
        private readonly string _suspendingWildAnimName;
        private readonly string _wildSoundInstance;
        private readonly DynamicDrawOrdersProvider _dynamicDrawOrdersProvider;
        private readonly ISoundInstance _wildAppearSound;

        public Game76ChangeIconProvider(ServiceContainer container,
                                            string marker,
                                            int suspendingWildIconId,
                                            string suspendingWildAnimName,
                                            string wildSoundInstance,
                                            string wildAppearSound = null)
            : base(container)
        {
            var __gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _dynamicDrawOrdersProvider = container.GetService<DynamicDrawOrdersProvider>();
            _suspendingWildIconId = suspendingWildIconId;
            _suspendingWildAnimName = suspendingWildAnimName;
            _wildSoundInstance = wildSoundInstance;

            if (!string.IsNullOrEmpty(wildAppearSound))
            {
                // The appear sound is resolved only when a name is given. Otherwise the field
                // stays null.
                _wildAppearSound = _reelsSoundModel.GetSoundInstance(wildAppearSound);
            }

            _gameNode = Container.GetService<ISlotGame>().GameNode;

            // A direct cast, so the engine must be an AnimationBasedGameEngine or construction
            // throws.
            _gameEngine = (AnimationBasedGameEngine.AnimationBasedGameEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;

            // Keeps the existing Stop enter action, or an empty one, and runs the feature after
            // it. LazyAction defers BuildOnStopAction until the action runs, so it sees that
            // spin's CurrentResponse rather than the one present at construction.
            __gameStateMachine.Stop.EnterAction = new SequenceAction(__gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0),
                                                  new LazyAction(() => BuildOnStopAction(__gameStateMachine.CurrentResponse, marker)));

            // Assumes "showCards" holds nodes "item_0" through "item_14". Their positions are
            // copied once here.
            var _showCardsNode = _gameNode.FindById("showCards");
            for (int i = 0; i < 15; ++i)
            {
                Node icon = _showCardsNode.FindById("item_" + i);
                _iconsPositions.Add(i, icon.TransformModel.Position);
            }
        }

        /// <summary>
        /// Removes any camera or scope scene still attached when the provider shuts down.
        /// </summary>
        protected override void Deinitialize()
        {
            RemoveFeatureNodes();
        }

        private AbstractAction BuildOnStopAction(ISpinResponse response, string marker)
        {
            // The "as" cast gives null when AdditionalData is another type. The null-conditional
            // chain then leaves both groups null and the empty action is returned.
            var __internalSpec = response.AdditionalData as InternalRespinSpecGroup;
            var __specialSymbolGroups = __internalSpec?.CurrentRound.SpecialSymbolGroups;
            var __chanceAddedSymbolGroup = __specialSymbolGroups?.FirstOrDefault(p => p.Type == "additionChanceWon");
            var __changedSymbolGroup = __specialSymbolGroups?.FirstOrDefault(p => p.Type == "symbolChanged");

            // RespinStarted is read only after the chance group is found, which implies
            // __internalSpec is not null.
            if (__chanceAddedSymbolGroup != null && __internalSpec.RespinStarted)
            {
                _cameraNode = BuildCameraScene();
                _scopeNode = BuildScopeScene();

                var __logoNode = _gameNode.FindById("table");

                return new SequenceAction(
                    new FuncIntervalAction(() =>
                    {
                        __logoNode.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                    }, true),
                    BuildMoveAction(__chanceAddedSymbolGroup, __changedSymbolGroup),
                    BuildPrintAction(__changedSymbolGroup),
                    new FuncIntervalAction(() =>
                    {
                        RemoveFeatureNodes();
                        // Restores the table to "fs" during an ongoing free-spins session (event
                        // other than "started"), otherwise to "default".
                        __logoNode.StateMachine.SendEvent(new ParamEvent<string>(response.IsFreeSpins && response.FreeSpinsInfo.Event != "started" ? "fs" : "default"));
                    }, true));
            }
            else return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Loads the camera overlay with the highest draw order, attaches it under
        /// "contestMovingNode", and starts its "appearing" state.
        /// </summary>
        private Node BuildCameraScene()
        {
            var __contentProvider = Container.GetService<ISlotContentManagerProvider>();
            var __cameraScene = __contentProvider.GetSlotContentManager().Load<Node>("camera_mobile.scene");

            __cameraScene.DrawOrder = int.MaxValue;
            __cameraScene.Visible = true;
            __cameraScene.Initialize();
            _gameNode.FindById("contestMovingNode").AddChild(__cameraScene);
            __cameraScene.FindById("camera_scene").StateMachine.SendEvent(new ParamEvent<string>("appearing"));
            return __cameraScene;
        }

        /// <summary>
        /// Loads the scope overlay with the highest draw order and attaches it under "showCards",
        /// so its position is in the grid's coordinates.
        /// </summary>
        private Node BuildScopeScene()
        {
            var __contentProvider = Container.GetService<ISlotContentManagerProvider>();
            var __scopeScene = __contentProvider.GetSlotContentManager().Load<Node>("scope.scene");

            __scopeScene.DrawOrder = int.MaxValue;
            __scopeScene.Visible = true;
            __scopeScene.Initialize();

            var __slotParent = Container.GetService<ISlotGame>().GameNode.FindById("showCards");
            __slotParent.AddChild(__scopeScene);
            return __scopeScene;
        }

        /// <summary>
        /// The scope starts over cell 7. It visits one or two chance positions, as many as the
        /// group has, then the changed symbol's cell if there is one. Each leg is a 500-unit
        /// interpolation followed by a 200-unit pause. For example, count 2, chance positions [3,
        /// 12] and changed [9] give the path 7→3→12→9, and _currentPosition ends at 9.
        /// </summary>
        private AbstractAction BuildMoveAction(SpecialSymbolGroup chanceSymbolGroup, SpecialSymbolGroup changedSymbolGroup)
        {
            var __slot = _gameNode.FindById("showCards");
            var __scope = __slot.FindById("item_7");

            _scopeNode.FindById("scope_scene").TransformModel.Position = __scope.TransformModel.Position;

            List<AbstractIntervalAction> __list = new List<AbstractIntervalAction>();

            __list.Add(new FuncIntervalAction(() =>
            {
                _cameraNode.FindById("movement_sound").StateMachine.SendEvent(new ParamEvent<string>("default"));
                _cameraNode.FindById("movement_sound").StateMachine.SendEvent(new ParamEvent<string>("play"));
            }, true));

            // Random.Next has an exclusive upper bound, so this is 1 or 2.
            int _count = _random.Next(1, 3);
            _currentPosition = 7;

            List<int> __positions = new List<int>();

            for (int i = 0; i < _count; ++i)
            {
                if (chanceSymbolGroup.Positions.Count > i)
                {
                    __positions.Add(chanceSymbolGroup.Positions[i].Value);
                }
            }

            if (changedSymbolGroup != null)
            {
                // Expects the changed group to hold at least one position. An empty list yields
                // null, and .Value throws.
                __positions.Add(changedSymbolGroup.Positions.FirstOrDefault().Value);
            }

            foreach (var __pos in __positions)
            {
                var _interpolation = new InterpolateIntervalAction<Vector2D>
                {
                    Duration = 500,
                    StartValue = _iconsPositions[_currentPosition],
                    EndValue = _iconsPositions[__pos],
                    InterpolateFunction = Vector2D.LinearInterpolation,
                };

                // The camera shifts on X by the scope's horizontal step, so the camera follows the
                // scope. The old scope X must be read before the scope moves on the next line.
                _interpolation.ValueChange += (pos) =>
                {
                    _cameraNode.TransformModel.Position += new Vector2D(pos.X - _scopeNode.FindById("scope_scene").TransformModel.Position.X, 0);
                    _scopeNode.FindById("scope_scene").TransformModel.Position = pos;
                };

                // Updated during building, so each leg's StartValue is the previous leg's end.
                _currentPosition = __pos;
                __list.Add(new SequenceIntervalAction(_interpolation, new EmptyIntervalAction(200)));
            }

            // Sends "default" to the movement sound, which the opening step moved through
            // "default" and then "play".
            __list.Add(new FuncIntervalAction(() =>
            {
                _cameraNode.FindById("movement_sound").StateMachine.SendEvent(new ParamEvent<string>("default"));
            }, true));

            var __moveAction = new SequenceIntervalAction(__list);
            return __moveAction;
        }
        /// <summary>
        /// If a symbol changed, adds its icon to the camera and plays the scope "photo" state
        /// together with a camera "print_N" state, where N is the position divided by 5. For
        /// example, position 12 gives "print_2". It then swaps the reel icon. Without a change,
        /// both overlays hide and the scope slides from its last cell straight to Y = 0.
        /// </summary>
        private AbstractAction BuildPrintAction(SpecialSymbolGroup changedSymbolGroup)
        {
            if (changedSymbolGroup != null)
            {
                // The "as" cast gives null if the icon provider does not implement
                // IMultiSceneIconResourceProvider.
                var _iconResourceProvider = Container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;

                var _node = _iconResourceProvider.GetIconNodes($"icon_{changedSymbolGroup.SymbolId}").FirstOrDefault();
                _node.Initialize();
                _cameraNode.FindById("icon").AddChild(_node);

                var _scopeIdleState = _scopeNode.FindById("scope_scene").StateMachine.FindStateById("photo");
                var _printIn = _cameraNode.FindById("camera_scene").StateMachine.FindStateById("print_" + changedSymbolGroup.Positions.FirstOrDefault() / 5);

                return new SequenceAction(
                    new ParallelAction(_scopeIdleState.EnterAction, _printIn.EnterAction),
                    new FuncIntervalAction(() =>
                    {
                        int __position = changedSymbolGroup.Positions.FirstOrDefault().Value;

                        // The old icon node is fetched before SetItemIcon, so the node removed
                        // afterwards is the one that was shown before the swap.
                        var iconNode = _gameEngine.GetIconByPosition(__position);

                        _gameEngine.SetItemIcon(__position, changedSymbolGroup.SymbolId.Value, "anticipation");
                        _gameEngine.LockIconState(__position);

                        _gameEngine.RemoveItemIcon(__position, iconNode);
                    }, true)
                );
            }
            else
            {
                var _printOut = new InterpolateIntervalAction<Vector2D>
                {
                    Duration = 500,
                    StartValue = _iconsPositions[_currentPosition],
                    EndValue = new Vector2D(_iconsPositions[_currentPosition].X, 0),
                    InterpolateFunction = Vector2D.LinearInterpolation,
                };

                _printOut.ValueChange += (pos) =>
                {
                    _scopeNode.FindById("scope_scene").TransformModel.Position = pos;
                };

                return new SequenceAction(
                    new FuncIntervalAction(() =>
                    {
                        _cameraNode.FindById("camera_scene").StateMachine.SendEvent(new ParamEvent<string>("hide"));
                        _scopeNode.FindById("scope_scene").StateMachine.SendEvent(new ParamEvent<string>("hide"));
                    }, true),
                    _printOut
                );
            }
        }

        /// <summary>
        /// Detaches each overlay with dispose mode, disposes it and clears the field. The null
        /// checks make repeat calls, at sequence end and in Deinitialize, do nothing.
        /// </summary>
        protected void RemoveFeatureNodes()
        {
            if (_cameraNode != null)
            {
                _cameraNode.Parent.RemoveChild(_cameraNode, ComponentRemoveMode.Dispose);
                _cameraNode.Dispose();
                _cameraNode = null;
            }
            if (_scopeNode != null)
            {
                _scopeNode.Parent.RemoveChild(_scopeNode, ComponentRemoveMode.Dispose);
                _scopeNode.Dispose();
                _scopeNode = null;
            }
        }
    }
}

/*
 * Runs a multi-spin respin round on the game state machine and keeps the per-spin data in the
 * response's InternalMultiSpinGroup. The constructor puts a setup action before BeginRespin's own
 * entry action; on the first entry of a round it marks the spins started, flags the response as a
 * respin and plays the indicator nodes' show state. Each Respin and BeginRespin entry copies the
 * current group's win lines and positions into the response, and a Respin entry also advances
 * SpinCounter. Stop clears the respin flag at the last counted group. Leaving Respin releases
 * fixed icons that are not held, and leaving regular, free or auto spins removes every fixed-icon
 * entity.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.ReelsEngine;
using reelengine.pcl.EntitySystems;
using System;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.RespinFeatures
{
    public class MultiSpinFeatureProvider : GameComponentProvider, IRespinFeatureProvider
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        /// <summary>
        /// Null when the engine is not a MultiSceneReelsEngineV2; CreateSystems, UnloadFeature and
        /// UnlockIcons check for this and then do nothing.
        /// </summary>
        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        /// <summary>
        /// Every node under the game node with the indicator id, collected once at construction and
        /// never searched again.
        /// </summary>
        private readonly List<Node> _respinIndicatorNodes;
        private readonly string _respinIndicatorShowState;

        /// <summary>
        /// Component name that tags fixed icons; the removal system, UnloadFeature and UnlockIcons
        /// all select entities by it.
        /// </summary>
        public const string FixedIconMarker = "FixedIcon";

        public bool RespinRoundWinLinesAnimationEnabled { get; private set; }

        public MultiSpinFeatureProvider(ServiceContainer container, bool enableRoundWinLines = true, string respinIndicatorNodeId = "respin", string respinIndicatorShowState = "show") :
            base(container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
            _respinIndicatorNodes = container.GetService<ISlotGame>().GameNode.FindAllById<Node>(respinIndicatorNodeId);
            _respinIndicatorShowState = respinIndicatorShowState;

            // GetRespinEnterAction is wrapped in a LazyAction and placed ahead of the existing
            // BeginRespin entry action, so the flag and indicator updates run before it.
            _gameStateMachine.BeginRespin.EnterAction = new SequenceAction(
                new LazyAction(GetRespinEnterAction),
                _gameStateMachine.BeginRespin.EnterAction
            );

            _gameStateMachine.Respin.Entered += OnRespinEntered;
            _gameStateMachine.BeginRespin.Entered += OnBeginRespinEntered;
            _gameStateMachine.Stop.Entered += OnStopEntered;

            // When any of the three spin modes ends, all fixed-icon entities are cleared so none
            // carry into the next mode.
            _gameStateMachine.RegularSpins.Exited += UnloadFeature;
            _gameStateMachine.FreeSpins.Exited += UnloadFeature;
            _gameStateMachine.AutoSpins.Exited += UnloadFeature;

            _gameStateMachine.Respin.Exited += UnlockIcons;

            RespinRoundWinLinesAnimationEnabled = enableRoundWinLines;

            CreateSystems(FixedIconMarker);
        }

        private void CreateSystems(string marker)
        {
            if (_reelsEngine != null)
            {
                var removeComponentsSystem = new RemoveComponentsSystem(_reelsEngine.EntityEngine, marker, "AccelerationInterpolate", "BrakingCalculationInfo") { UpdateOrder = 101 };
                removeComponentsSystem.Register();
            }
        }

        private void UnloadFeature()
        {
            if (_reelsEngine != null)
            {
                _reelsEngine.RemoveEntitiesByFilter(FixedIconMarker);
            }
        }

        private void UnlockIcons()
        {
            if (_reelsEngine != null)
            {
                var filter = _reelsEngine.EntityEngine.GetFilterByIndex(
                _reelsEngine.EntityEngine.GetComponentIndex(FixedIconMarker));

                var entities = _reelsEngine.EntityEngine.GetEntities(filter);
                var entitiesArray = entities.Array;

                // The hold list comes from Groups[SpinCounter - 1], so with SpinCounter 2 it is
                // Groups[1]. It uses that group's first spec group of type HoldPositions and is
                // null when the group has no spec groups or none of that type.
                var internalGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup;
                var positions = internalGroup.Groups[internalGroup.SpinCounter - 1].DefaultSpecGroups != null &&
                               internalGroup.Groups[internalGroup.SpinCounter - 1].DefaultSpecGroups.Any(g => g.Type == "HoldPositions")
                               ? internalGroup.Groups[internalGroup.SpinCounter - 1].DefaultSpecGroups.FirstOrDefault(g => g.Type == "HoldPositions").Positions
                               : null;

                foreach (var entity in entitiesArray)
                {
                    var r = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("ReelIndex"));
                    var l = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("LineIndex"));

                    var pos = _reelsEngine.IconAnimationHelper.GetPosition(r, l);
                    // Each fixed entity's reel and line index are turned into a grid position, and
                    // the entity stays registered only if that position is held; with a null list
                    // every fixed entity is unregistered.
                    if (positions == null || !positions.Contains(pos))
                    {
                        entity.Unregister();
                    }
                }
            }
        }

        private AbstractAction GetRespinEnterAction()
        {
            // Only the first BeginRespin entry of a round does the setup; once SpinsStarted is
            // true, later entries get an empty action.
            if (!((InternalMultiSpinGroup)_gameStateMachine.CurrentResponse.AdditionalData).SpinsStarted)
            {
                // Only indicator nodes whose state machine has the show state add that state's
                // enter action.
                var respinNodesActions =
                    _respinIndicatorNodes.Where(node => node.StateMachine != null &&
                                                        node.StateMachine.FindStateById(_respinIndicatorShowState) != null).
                                                    Select(node => node.StateMachine.FindStateById(_respinIndicatorShowState).EnterAction).ToList();

                // The flag updates and the reset of every indicator to its default state run
                // first, then the collected show actions play in parallel.
                return new SequenceAction(new FuncIntervalAction((() =>
                {
                    ((InternalMultiSpinGroup)_gameStateMachine.CurrentResponse.AdditionalData).SpinsStarted = true;
                    _gameStateMachine.CurrentResponse.IsRespin = true;
                    foreach (var node in _respinIndicatorNodes)
                    {
                        if (node.StateMachine != null)
                        {
                            node.StateMachine.SendEvent(new ParamEvent<string>("default"));
                        }
                    }
                }), true), new ParallelAction(respinNodesActions));
            }

            return new EmptyIntervalAction();

        }

        private void OnRespinEntered()
        {
            var additionalGroup = (InternalMultiSpinGroup)_gameStateMachine.CurrentResponse.AdditionalData;
            // Null lists from the group are replaced by empty lists, so the response holds empty
            // win data rather than null.
            _gameStateMachine.CurrentResponse.WinLines = additionalGroup.CurrentGroup.WinLines ?? new List<Line>();
            _gameStateMachine.CurrentResponse.WinPositions =
                    (additionalGroup.CurrentGroup.WinPositions ?? new List<ReelWinPostion>());
            // The counter advances after the win data is copied; OnBeginRespinEntered does the
            // same copy without advancing it.
            additionalGroup.SpinCounter++;
        }

        private void OnBeginRespinEntered()
        {
            var additionalGroup = (InternalMultiSpinGroup)_gameStateMachine.CurrentResponse.AdditionalData;
            _gameStateMachine.CurrentResponse.WinLines = additionalGroup.CurrentGroup.WinLines ?? new List<Line>();
            _gameStateMachine.CurrentResponse.WinPositions =
                    (additionalGroup.CurrentGroup.WinPositions ?? new List<ReelWinPostion>());
        }

        private void OnStopEntered()
        {
            var additionalGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup;
            // The as cast with a null check lets stops on responses without multi-spin data pass
            // unchanged. With 4 groups, the respin flag is cleared when SpinCounter is 3.
            if (additionalGroup != null && additionalGroup.SpinsStarted && additionalGroup.SpinCounter == additionalGroup.Groups.Count - 1)
            {
                _gameStateMachine.CurrentResponse.IsRespin = false;
            }
        }
    }
}

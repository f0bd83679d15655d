/*
 * Runs the respin feature for the reel engine by hooking state machine events, all of which read
 * the InternalRespinSpecGroup stored in the current response's AdditionalData. Each BeginRespin
 * first runs GetRespinEnterAction, which shows the indicator nodes and marks the response as
 * respinning while RespinStarted is false. Entering Respin loads the round's win lines and
 * advances RespinCounter, and leaving Respin unregisters fixed icon entities not kept by the
 * current group. Entering Stop clears IsRespin on the last round, and leaving regular, free or
 * auto spins removes every fixed icon entity.
 */
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Solrivex.Machines.Slots.ReelsEngine;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.RespinFeatures
{
    public class RespinFeatureProvider : GameComponentProvider, IRespinFeatureProvider
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        /// <summary>
        /// This is null when the provider's GameEngine is not a ReelsEngine; each engine step
        /// checks for that and then does nothing.
        /// </summary>
        private readonly ReelEngine.GameComponents.ReelsEngine _reelsEngine;

        /// <summary>
        /// Every node with the indicator id under the game node, collected once at construction.
        /// </summary>
        private readonly List<Node> _respinIndicatorNodes;

        private readonly string _respinIndicatorShowState;

        /// <summary>
        /// Component name that marks held icon entities; it is used by the removal system, by
        /// UnloadFeature and by UnlockIcons.
        /// </summary>
        public const string FixedIconMarker = "FixedIcon";

        public bool RespinRoundWinLinesAnimationEnabled { get; private set; }

        public RespinFeatureProvider(ServiceContainer container, bool enableRoundWinLines = true, string respinIndicatorNodeId = "respin", string respinIndicatorShowState = "show")
            : base(container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as ReelEngine.GameComponents.ReelsEngine;

            var slotGame = container.GetService<ISlotGame>();
            _respinIndicatorNodes = slotGame.GameNode.FindAllById<Node>(respinIndicatorNodeId);
            _respinIndicatorShowState = respinIndicatorShowState;

            // The respin enter action is placed before any existing BeginRespin enter action, in
            // one sequence.
            _gameStateMachine.BeginRespin.EnterAction = new SequenceAction(new LazyAction(GetRespinEnterAction), _gameStateMachine.BeginRespin.EnterAction);

            _gameStateMachine.Respin.Entered += OnRespinEntered;

            _gameStateMachine.Stop.Entered += OnStopEntered;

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
                // Registered at update order 101 with the FixedIcon marker and the acceleration
                // and braking component names.
                var removeComponentsSystem = new RemoveComponentsSystem(_reelsEngine.EntityEngine, marker, "AccelerationInterpolate", "BrakingCalculationInfo") { UpdateOrder = 101 };

                removeComponentsSystem.Register();
            }
        }

        private void UnloadFeature()
        {
            if (_reelsEngine != null)
            {
                _reelsEngine.RemoveEntitiesByFilter(new[] { FixedIconMarker });
            }
        }

        private void UnlockIcons()
        {
            if (_reelsEngine != null)
            {
                // Only entities carrying the FixedIcon component are checked.
                var filter = _reelsEngine.EntityEngine.GetFilterByIndex(_reelsEngine.EntityEngine.GetComponentIndex(FixedIconMarker));
                var entities = _reelsEngine.EntityEngine.GetEntities(filter).Array;
                var respinGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
                // OnRespinEntered has already incremented RespinCounter for this round, so
                // RespinCounter - 1 selects the group of the respin being left; a counter of 1
                // selects Groups[0].
                var currentGroup = respinGroup.Groups[respinGroup.RespinCounter - 1];
                var fixedPositions = currentGroup.FixedPositions;

                foreach (var entity in entities)
                {
                    var reelIndex = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("ReelIndex"));
                    var lineIndex = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("LineIndex"));
                    var position = _reelsEngine.IconAnimationHelper.GetPosition(reelIndex, lineIndex);
                    // Entities whose position isn't among the group's FixedPositions are
                    // unregistered, and the rest stay held.
                    if (!fixedPositions.Contains(position))
                    {
                        entity.Unregister();
                    }
                }
            }
        }

        private AbstractAction GetRespinEnterAction()
        {
            // While RespinStarted is false the respin is starting. The first action updates the
            // counters and flags and resets each indicator to default, then the show-state enter
            // actions of all indicators run in parallel.
            if (!((InternalRespinSpecGroup)_gameStateMachine.CurrentResponse.AdditionalData).RespinStarted)
            {
                // Only nodes whose state machine has a show state contribute an action, and the
                // list is built when this method runs.
                var showRespinActions = _respinIndicatorNodes.Where(node => node.StateMachine != null && node.StateMachine.FindStateById(_respinIndicatorShowState) != null).Select(node => node.StateMachine.FindStateById(_respinIndicatorShowState).EnterAction).ToList();

                return new SequenceAction(
                    new FuncIntervalAction(() =>
                    {
                        ((InternalRespinSpecGroup)_gameStateMachine.CurrentResponse.AdditionalData).RespinStartedCounter++;
                        ((InternalRespinSpecGroup)_gameStateMachine.CurrentResponse.AdditionalData).RespinStarted = true;
                        _gameStateMachine.CurrentResponse.IsRespin = true;

                        foreach (var node in _respinIndicatorNodes)
                        {
                            if (node.StateMachine != null)
                            {
                                node.StateMachine.SendEvent(new ParamEvent<string>("default"));
                            }
                        }
                    }),
                    new ParallelAction(showRespinActions));
            }

            // Later respins only count the entry.
            return new FuncIntervalAction(() => ((InternalRespinSpecGroup)_gameStateMachine.CurrentResponse.AdditionalData).RespinStartedCounter++);
        }

        /// <summary>
        /// Null win lines or win positions in the round become empty lists, so later readers of the
        /// response always get a list.
        /// </summary>
        private void OnRespinEntered()
        {
            var respinGroup = (InternalRespinSpecGroup)_gameStateMachine.CurrentResponse.AdditionalData;

            _gameStateMachine.CurrentResponse.WinLines = respinGroup.CurrentRound.WinLines ?? new List<Line>();
            _gameStateMachine.CurrentResponse.WinPositions = respinGroup.CurrentRound.WinPositions ?? new List<ReelWinPostion>();

            respinGroup.RespinCounter++;
        }

        private void OnStopEntered()
        {
            var respinGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            if (respinGroup != null)
            {
                // IsRespin is cleared only when RespinCounter equals Groups.Count - 1, so with 4
                // groups that happens at counter 3.
                if (respinGroup.RespinStarted && respinGroup.RespinCounter == respinGroup.Groups.Count - 1)
                {
                    _gameStateMachine.CurrentResponse.IsRespin = false;
                }
            }
        }
    }
}

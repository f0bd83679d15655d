/*
 * Shows the remaining-respin count for the "freeRespin" free-spin group and keeps icons outside
 * the visible rows drawn on a separate layer. SetFreeSpins is chained into the Accelerate enter
 * action before the existing one, and into the FreeSpinsRecovery enter action after the existing
 * one. When Init or BeginFreeSpinsPopup exits on a response that starts or switches to
 * "freeRespin", stopped icons above and below rows 0 to 2 get DrawableIndex 8. The respin nodes
 * are found by id in the game node on first use.
 */
using System.Linq;
using Solrivex.Machines.Slots.GameComponents;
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
using System.Collections.Generic;
using reelengine.pcl;
using MinigameEngine;
using Pulse.Fsm;
using Solrivex.Common.Services;
using Solrivex.Features;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game94
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game94RespinController : ResponseDependentGameComponentProvider
    {
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        private BitmapTextNode _respinTextNode;
        private Node _respinNode;
        private readonly Node _root;
        protected readonly ReelsEngine _reelEngine;

        /// <summary>
        /// Looks the node up by id on first access and caches it; a failed lookup returns null and
        /// is retried on the next access.
        /// </summary>
        private BitmapTextNode RespinTextNode
        {
            get { return _respinTextNode ?? (_respinTextNode = _root.FindById<BitmapTextNode>("respin_text")); }
        }

        private Node RespinNode
        {
            get { return _respinNode ?? (_respinNode = _root.FindById("respin")); }
        }

        public Game94RespinController(ServiceContainer container) : base(container)
        {
            _container = container;
            _root = Container.GetService<ISlotGame>().GameNode;
            // Explicit cast: an engine that is not a ReelsEngine throws InvalidCastException here.
            _reelEngine = (ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // Puts the counter update ahead of the existing Accelerate action, so the count
            // changes before the spin starts.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                new LazyAction(SetFreeSpins),
                _gameStateMachine.Accelerate.EnterAction);
            // On recovery the original action runs first and the counter is set afterwards.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                _gameStateMachine.FreeSpinsRecovery.EnterAction,
                new LazyAction(SetFreeSpins));
            _gameStateMachine.Init.Exited += () =>
            {
                // Name must be "freeRespin" for both "started" and "groupSwitched", since the
                // three conditions are joined by &&.
                if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
        (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started" || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched") &&
            _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                {
                    for (int reel = 0; reel < _reelEngine.InternalConfig.ReelCount; reel++)
                    {
                        // Spans from -AdditionalUpLines up to LineCount - AdditionalUpLines - 1:
                        // with AdditionalUpLines 1 and LineCount 5, lines -1 to 3, so rows -1 and
                        // 3 are changed.
                        for (int line = -(int)_reelEngine.InternalConfig.AdditionalUpLines; line < _reelEngine.InternalConfig.LineCount - _reelEngine.InternalConfig.AdditionalUpLines; line++)
                        {
                            Entity iconEntity = _reelEngine.GetReelStopedEntities(reel, line, true).FirstOrDefault();
                            if (line < 0 || line > 2)
                            {
                                if (iconEntity != null)
                                {
                                    iconEntity.AddComponent("DrawableIndex", 8);
                                }
                            }
                        }
                    }
                }
            };

            _gameStateMachine.BeginFreeSpinsPopup.Exited += () =>
            {
                // Applies the same layer change when the free spins popup closes, for responses
                // that reach this point after that popup rather than at Init.
                if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
        (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started" || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched") &&
            _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                {
                    for (int reel = 0; reel < _reelEngine.InternalConfig.ReelCount; reel++)
                    {
                        for (int line = -(int)_reelEngine.InternalConfig.AdditionalUpLines; line < _reelEngine.InternalConfig.LineCount - _reelEngine.InternalConfig.AdditionalUpLines; line++)
                        {
                            Entity iconEntity = _reelEngine.GetReelStopedEntities(reel, line, true).FirstOrDefault();
                            if (line < 0 || line > 2)
                            {
                                if (iconEntity != null)
                                {
                                    iconEntity.AddComponent("DrawableIndex", 8);
                                }
                            }
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Returns the action that updates the respin counter, or a zero-length action when the
        /// response is not a free spin or has no "freeRespin" group.
        /// </summary>
        protected virtual AbstractAction SetFreeSpins()
        {
            if (!CurrentResponse.IsFreeSpins)
            {
                return new EmptyIntervalAction(0);
            }

            var actions = new List<AbstractAction>();
            var rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");
            if (rsGroup != null)
            {
                // Here Name is checked only for "groupSwitched"; "added" and "started" pass for
                // any current group as long as a "freeRespin" group exists.
                if (CurrentResponse.FreeSpinsInfo.Event == "added" ||
                    CurrentResponse.FreeSpinsInfo.Event == "started" ||
                    (CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" && CurrentResponse.FreeSpinsInfo.Name == "freeRespin"))
                {
                    // Plays the "anim" state on the respin node, shows the full count, waits 1000,
                    // then shows one less: Count 3 shows "3", then "2".
                    actions.Add(new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("anim")), true));
                    actions.Add(new FuncIntervalAction(() => RespinTextNode.Text = rsGroup.Count.ToString(), true));
                    actions.Add(new EmptyIntervalAction(1000));
                    actions.Add(new FuncIntervalAction(() => RespinTextNode.Text = (rsGroup.Count - 1).ToString(), true));
                }
                else
                {
                    // A continuing respin skips the animation and shows Count minus one directly.
                    actions.Add(new FuncIntervalAction(() => RespinTextNode.Text = (rsGroup.Count - 1).ToString(), true));
                }
            }
            else
            {
                actions.Add(new EmptyIntervalAction(0));
            }
            return new SequenceAction(actions);
        }
    }
}

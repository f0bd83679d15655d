/*
 * Drives the respin counter and the draw order of reel rows during free spins by wrapping enter
 * actions of the shared game state machine in the constructor. Entering Accelerate first updates
 * the counter through SetFreeSpins. Entering Stop first runs PrepareReels. FreeSpinsRecovery runs
 * PrepareReels before its existing action and SetFreeSpins after it. Each hook is a LazyAction, so
 * its work is built from the response current when the state is entered, not at construction. The
 * respin_text and respin nodes are looked up on first use.
 */
using Pulse;
using System;
using ReelEngine.NetAPI;
using ReelEngine.GameStateMachine;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using System.Collections.Generic;
using Pulse.Scene;
using Pulse.Entities;
using System.Linq;
using Solrivex.Common.Payments.PriceFormatting;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse.Events;
using Autofac;
using reelengine.pcl.DefaultGame.GameComponents;
using ReelEngine.DefaultGame;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game107
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game107RespinController : ResponseDependentGameComponentProvider
    {
        protected readonly ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        private BitmapTextNode _respinTextNode;
        private Node _respinNode;
        protected ReelsEngine _reelEngine;
        private readonly Node _root;
        private bool _isFirstSpinAfterScatter;

        /// <summary>
        /// Looked up on first access and cached; a missing node is not cached, so the lookup
        /// repeats on each access until it is found.
        /// </summary>
        private BitmapTextNode RespinTextNode
        {
            get
            {
                if (_respinTextNode == null)
                {
                    _respinTextNode = _root.FindById<BitmapTextNode>("respin_text");
                }
                return _respinTextNode;
            }
        }

        private Node RespinNode
        {
            get
            {
                if (_respinNode == null)
                {
                    _respinNode = _root.FindById("respin");
                }
                return _respinNode;
            }
        }

        public Game107RespinController(ServiceContainer container) : base(container)
        {
            _isFirstSpinAfterScatter = false;
            _container = container;
            _root = Container.GetService<reelengine.pcl.ISlotGame>().GameNode;
            _reelEngine = (ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;


            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // The new action runs SetFreeSpins before whatever enter action Accelerate already
            // had.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                    new LazyAction(() => SetFreeSpins()),
                    _gameStateMachine.Accelerate.EnterAction
            );
            // A missing enter action is replaced by a zero-length action, so the sequence gets a
            // valid second step.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                new LazyAction(() => PrepareReels()),
                _gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction(0)
            );

            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                new LazyAction(() => PrepareReels()),
                _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0)
            );
            // Wraps the sequence built above again, so recovery runs PrepareReels, then the prior
            // recovery action, then SetFreeSpins; moving this above the earlier assignment would
            // change that order.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                _gameStateMachine.FreeSpinsRecovery.EnterAction,
                new LazyAction(() => SetFreeSpins())
            );
        }

        /// <summary>
        /// Returns a parallel action that, during respin free spins, resets DrawableIndex to 10 on
        /// the stopped entity in rows -1 and 4 of each reel.
        /// </summary>
        private AbstractAction PrepareReels()
        {
            List<AbstractAction> parallelActions = new List<AbstractAction>();

            var holdPositionsInfo = _gameStateMachine.PreviousResponse?.SpecialSymbolGroups?.Where(g => g.Type == "HoldPositions").FirstOrDefault();

            // Applies only to a free-spins response that has view reels and is either named
            // freeRespin or reports a groupSwitched event.
            if (_gameStateMachine.CurrentResponse?.ViewReels != null && _gameStateMachine.CurrentResponse.IsFreeSpins && 
                (_gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin" || _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event == "groupSwitched"))
            {
                for (int reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
                {
                    // Rows run from -1 through LineCount inclusive; row 4 is reached only when
                    // LineCount is at least 4.
                    for (int line = -1; line < _reelEngine.ReelConfig.LineCount + 1; line++)
                    {
                        var stopedEntity = _reelEngine.GetStopedEntities(reel, line, true).FirstOrDefault();
                        if ((line == -1 || line == 4) && stopedEntity != null)
                            parallelActions.Add(
                                new SequenceAction(
                                    new FuncIntervalAction(() => 
                                        {
                                            // Removing before adding replaces any existing
                                            // DrawableIndex with 10 when the step ends.
                                            stopedEntity.RemoveComponent("DrawableIndex");
                                            stopedEntity.AddComponent("DrawableIndex", 10); 
                                        }, doActionOnEnd: true)
                                )
                            );
                    }
                }
            }

            // Ensures the parallel action has at least one child when no entity qualifies.
            parallelActions.Add(new EmptyIntervalAction(0));
            return new ParallelAction(parallelActions);

        }

        /// <summary>
        /// When the response holds a freeRespin group, plays the respin node's anim state and then
        /// shows the group's full count; a count of 3 shows 3 here, while SetFreeSpins later shows
        /// Count - 1.
        /// </summary>
        protected virtual AbstractAction OnEndScatterSetFreeSpins()
        {
            if (!CurrentResponse.IsFreeSpins) return new EmptyIntervalAction(0);

            List<AbstractAction> actions = new List<AbstractAction>();

            var rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");
            if (rsGroup != null)
            {
                _isFirstSpinAfterScatter = true;
                actions.Add(new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("anim")), doActionOnEnd: true));
                actions.Add(new FuncIntervalAction(() => RespinTextNode.Text = rsGroup.Count.ToString(), doActionOnEnd: true));
            }
            else
            {
                actions.Add(new EmptyIntervalAction(0));
            }

            return new SequenceAction(actions);
        }


        protected virtual AbstractAction SetFreeSpins()
        {
            // Nothing changes outside free spins or on the response whose event is started.
            if (!CurrentResponse.IsFreeSpins || CurrentResponse.FreeSpinsInfo.Event == "started")
            {
                return new EmptyIntervalAction(0);
            }

            List<AbstractAction> actions = new List<AbstractAction>();

            var rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");
            if (rsGroup != null)
            {
                // Responses that add spins, or that switch into the freeRespin group, leave the
                // counter unchanged.
                if(CurrentResponse.FreeSpinsInfo.Event == "added" || CurrentResponse.FreeSpinsInfo.Event == "started" || 
                    (CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" && CurrentResponse.FreeSpinsInfo.Name == "freeRespin"))
                {
                    return new EmptyIntervalAction(0);
                }

                // The counter shows one less than the group count: a Count of 3 displays 2.
                actions.Add(new FuncIntervalAction(() => RespinTextNode.Text = (rsGroup.Count - 1).ToString(), doActionOnEnd: true));
                // On the finished response the text is still updated, but the respin animation
                // event is not sent.
                if (CurrentResponse.FreeSpinsInfo.Event != "finished")
                {
                    actions.Add(new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("respin")), doActionOnEnd: true));
                }
            }
            else
            {
                // Without a freeRespin group the result is a zero-length action.
                actions.Add(new EmptyIntervalAction(0));
            }

            return new SequenceAction(actions);
        }
    }
}

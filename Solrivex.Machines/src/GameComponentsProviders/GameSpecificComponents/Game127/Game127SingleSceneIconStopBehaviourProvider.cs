/*
 * Plays stop-time anticipation animations on icons and makes the reel-stop states wait for them.
 * The Stopping and ImmediatelyStop enter actions are extended with a wait for AnimationCounter to
 * reach zero. Each ReelDirectionChanged event walks that reel's visible rows. Winnable
 * stop-behaviour icons start an animation, raising the counter until the state's enter action
 * reports Done. Other cells are reset to their default or hide_tale state.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game127
{
    internal class Game127SingleSceneIconStopBehaviourProvider : SingleSceneIconStopBehaviourProvider
    {
        /// <summary>
        /// The base is built with null as its second argument.
        /// </summary>
        public Game127SingleSceneIconStopBehaviourProvider(ServiceContainer container) : base(container, null)
        {
        }

        protected override void CreateSubscriptions()
        {
            // Captured by the handler below, this list records reels that already started an
            // anticipation; it persists across events until Stopping clears it.
            var reelWithStb = new List<int>();
            // Appending a ConditionAction after the existing enter action keeps the state from
            // finishing while any anticipation animation is still counted.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction,
                                                                        new ConditionAction(() =>
                                                                                            AnimationCounter == 0));
            // Sequenced after the wait, so the reel list is only cleared once all animations have
            // ended.
            _gameStateMachine.Stopping.EnterAction =
                new SequenceAction(_gameStateMachine.Stopping.EnterAction, new FuncIntervalAction(() => reelWithStb.Clear()));
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(_gameStateMachine.ImmediatelyStop.EnterAction,
                                                                               new ConditionAction(() =>
                                                                                                   AnimationCounter == 0));
            _reelsEngine.ReelDirectionChanged += reel =>
            {
                
            for (int line = 0; line < _gameStateMachine.CurrentResponse.ViewReels[reel].Count; line++)
            {
                if (_anticipationConfig.StopBehaviorIcons.Contains(_gameStateMachine.CurrentResponse.ViewReels[reel][line]) && IsWinPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][line], reel, line))
                {
                        // Picks the stopped entity whose DrawableIndex equals the response symbol;
                        // a cell with no such entity is skipped without being reset.
                        var entity = _reelsEngine.GetReelStopedEntities(reel, line, false).FirstOrDefault(e => e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == _gameStateMachine.CurrentResponse.ViewReels[reel][line]);
                        if (entity == null) continue;
                        bool hasAnticipation2 = entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("anticipation2") != null;

                        var state = "anticipation";
                        if (reelWithStb.Count > 0)
                        {
                            if (reelWithStb.Contains(reel) && hasAnticipation2) state = "anticipation2";
                            else  reelWithStb.Add(reel);
                        }
                        else reelWithStb.Add(reel);

                        _reelsEngine.StartAnimation(entity, state);
                        // Declared null first so the lambda can refer to itself and unsubscribe,
                        // making it run once per animation: it lowers the counter and stops the
                        // animation.
                        System.Action doneAction = null;
                        doneAction = () =>
                        {
                            AnimationCounter--;
                            _reelsEngine.StopAnimation(entity, state);
                            entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine
                                .FindStateById(state)
                                .EnterAction.Done -= doneAction;


                        };
                        // If the icon lacks the chosen state, the handler returns before counting
                        // it, so the stopping states never wait on that icon.
                        if (entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine
                                .FindStateById(state) == null) return;
                        entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine
                            .FindStateById(state)
                            .EnterAction.Done += doneAction;
                        // Incremented after subscribing, pairing each increment with the decrement
                        // in doneAction.
                        AnimationCounter++;
                        continue;
                    }
                SwitchIconsToDefaultState(reel, line);
                }
            };
        }

        /// <summary>
        /// Visits every entity at the cell; null entities and those without an IconNode are
        /// skipped. Icons showing "spin_tale" are sent "hide_tale", all others "default".
        /// </summary>
        protected void SwitchIconsToDefaultState(int reel, int line)
        {
            var entitiers = _reelsEngine.GetReelStopedEntities(reel, line, true);
            foreach (Entity e in entitiers)
            {
                if (e == null) continue;
                var viewNode = e.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"));
                if (viewNode == null) continue;
                if (viewNode.StateMachine.AnyActiveState("spin_tale")) viewNode.StateMachine.SendEvent(new ParamEvent<string>("hide_tale"));
                else viewNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        protected bool IsWinPossible(int symbolId, int reel ,int line)
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started"))
            {
               return base.IsWinPossible(symbolId, reel);
            }
            else if (line == 1)
                return base.IsWinPossible(symbolId, reel);
            else  return false;
        }
    }
}

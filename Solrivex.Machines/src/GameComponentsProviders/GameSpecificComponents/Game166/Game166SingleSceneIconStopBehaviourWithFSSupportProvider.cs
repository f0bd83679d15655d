/*
 * Adds game-specific stop behaviour: when an icon stops on a valid position, a qualifying symbol
 * plays an anticipation animation. If the spin has a collection at that position, a collect
 * animation is also started. A shared AnimationCounter counts running stop animations, and the
 * Stopping and ImmediatelyStop states wait until it is zero. A per-spin list of reels that already
 * played stop behaviour picks between "anticipation" and "anticipation2".
 */
using System.Linq;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameConfig;
using reelengine.pcl;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game166.Api;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game166.Collect;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using ReelsEngineCore = ReelEngine.EntityComponents.ComponentNames;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game166
{
    using System;
    using System.Collections.Generic;

    public class Game166SingleSceneIconStopBehaviourWithFSSupportProvider : SingleSceneIconStopBehaviourWithFSSupportProvider
    {
        /// <summary>
        /// Source of the spin's collections and the reel info used by collect animations.
        /// </summary>
        private readonly IGame166Api _slotApi;
        /// <summary>
        /// Plays the collect animation for a collected icon.
        /// </summary>
        private readonly IGame166CollectFeature _collectComponent;
        /// <summary>
        /// Its Game drives the action activators that run collect animations.
        /// </summary>
        private readonly Node _gameNode;
        /// <summary>
        /// Holds running collect activators; each one removes itself when its action is done.
        /// </summary>
        private readonly List<ActionActivator> _activators;

        public Game166SingleSceneIconStopBehaviourWithFSSupportProvider(ServiceContainer container, List<int> skipPositions = null, bool disableSingleSpinningDuringStb = false) : base(container, skipPositions, disableSingleSpinningDuringStb)
        {
            _collectComponent = container.GetService<IGame166CollectFeature>();
            _slotApi = container.GetService<IGame166Api>();
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _activators = new List<ActionActivator>();
        }

        protected override void CreateSubscriptions()
        {
            // Shared by the handlers below for the life of these subscriptions; it is emptied each
            // time Stopping finishes waiting.
            List<int> reelWithStb = new List<int>();

            // Stopping completes only after every running stop animation has reported done. The
            // clear step is appended after this wait, so reelWithStb resets only once the
            // animations end.
            _gameStateMachine.Stopping.EnterAction =
                new SequenceAction(_gameStateMachine.Stopping.EnterAction, 
                    new ConditionAction(() => AnimationCounter == 0));
            _gameStateMachine.Stopping.EnterAction =
                new SequenceAction(_gameStateMachine.Stopping.EnterAction, 
                    new FuncIntervalAction(() => reelWithStb.Clear() ,true));

            // An immediate stop also waits for running stop animations before it completes.
            _gameStateMachine.ImmediatelyStop.EnterAction =
                new SequenceAction(_gameStateMachine.ImmediatelyStop.EnterAction, 
                    new ConditionAction(() => AnimationCounter == 0));

            _reelsEngine.EntityDirectionChanged += (reel, line) =>
            {
                // Out-of-range coordinates or a missing response take this branch. It sends any
                // icon at the position still in "spin_tale" back to "default" and starts no stop
                // behaviour.
                if (reel < 0 || reel > _reelsEngine.ReelConfig.ReelCount - 1 || line < 0 || line > _reelsEngine.ReelConfig.LineCount - 1 || _gameStateMachine.CurrentResponse == null)
                {
                    var stpdEntities = _reelsEngine.GetReelStopedEntities(reel, line);

                    foreach (var entity in stpdEntities)
                    {
                        Pulse.Scene.Node node = entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"));
                        if (node == null) continue;
                        if (node.StateMachine.AnyActiveState("spin_tale"))
                            node.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    }
                }
                else
                {
                    var config = GetAnticipationConfig();
                    int pos = _reelsEngine.GetPosition(reel, line);
                    // Configured skip positions never get stop behaviour.
                    if (_skipPositions != null && _skipPositions.Contains(pos))
                    {
                        return;
                    }

                    // Only symbols listed in the anticipation config that can still produce a win
                    // qualify.
                    if (config.StopBehaviorIcons.Contains(_gameStateMachine.CurrentResponse.ViewReels[reel][line]) &&
                        IsWinPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][line], reel))
                    {
                        // Picks the stopped entity whose drawable index equals the response
                        // symbol; if none matches, nothing is played.
                        var entity = _reelsEngine.GetReelStopedEntities(reel, line).FirstOrDefault(e =>
                            e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex(ReelsEngineCore
                                .DrawableIndex)) == _gameStateMachine.CurrentResponse.ViewReels[reel][line]);

                        if (entity == null)
                        {
                            return;
                        }

                        //this part is needed in special cases of slots, 
                        // when simultaneously with the onWin, the stb should be played,
                        // but the spinning mode does not allow this:
                        // we disable the spinning sign.
                        if (_disableSingleSpinningDuringStb &&
                            entity.HasComponent<bool>(_reelsEngine.EntityEngine.GetComponentIndex(ReelsEngineCore
                                .SingleSpinningIndex)))
                        {
                            entity.Set(_reelsEngine.EntityEngine.GetComponentIndex(ReelsEngineCore.SingleSpinningIndex),
                                false);
                        }

                        // True when the icon's state machine defines an "anticipation2" state.
                        bool stbAlreadyPlayed = ((AbstractState) entity
                            .Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine)
                            .FindStateById("anticipation2") != null;

                        // The first qualifying icon on a reel plays "anticipation". A later one on
                        // the same reel plays "anticipation2" when the icon defines it. Example:
                        // reel 2 plays first, so the list becomes [2], and the next icon on reel 2
                        // uses "anticipation2".
                        string state = "anticipation";
                        if (reelWithStb.Count != 0)
                        {
                            if (reelWithStb.Contains(reel) & stbAlreadyPlayed)
                                state = "anticipation2";
                            else
                                reelWithStb.Add(reel);
                        }
                        else
                            reelWithStb.Add(reel);

                        _reelsEngine.StartAnimation(entity, state);

                        // A collection at this position also gets a collect animation, started
                        // after a 100-unit delay. LazyAction defers looking up the collection and
                        // the reel info whose FirstPosition equals this reel until the delay ends.
                        if (_slotApi.GetCurrentSpinCollections().Any(x => x.Position == pos))
                        {
                            var action = new ActionActivator(_gameNode.Game);
                            action.Action =
                                new SequenceAction(
                                    new EmptyIntervalAction(100),
                                    new LazyAction(() =>
                                        _collectComponent.CollectIconAnimation(
                                            _slotApi.GetCurrentSpinCollections().FirstOrDefault(x => x.Position == pos),
                                            _slotApi.GetHRReelInfo().FirstOrDefault(x => x.FirstPosition == reel))));

                            // Declared as null first so the lambda can unsubscribe itself after
                            // removing the activator.
                            Action actionDoneAction = null;
                            actionDoneAction = () =>
                            {
                                _activators.Remove(action);
                                action.Action.Done -= actionDoneAction;
                            };
                            action.Action.Done += actionDoneAction;

                            action.Start();
                            _activators.Add(action);
                        }
                        // When the animation state's enter action is done, this stops the
                        // animation and decrements the counter the stop states wait on. It then
                        // detaches itself so it runs once.
                        Action doneAction = null;
                        doneAction = () =>
                        {
                            _reelsEngine.StopAnimation(entity, state);
                            AnimationCounter--;
                            ((AbstractState) entity
                                .Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine).FindStateById(state).EnterAction.Done -= doneAction;
                        };

                        ((AbstractState) entity
                            .Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine).FindStateById(state).EnterAction.Done += doneAction;
                        // Incremented after subscribing; each increment is matched by the
                        // decrement in doneAction.
                        AnimationCounter++;
                    }
                }
            };
        }
    }
}

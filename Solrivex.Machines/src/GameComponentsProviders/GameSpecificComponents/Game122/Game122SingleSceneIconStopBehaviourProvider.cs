/*
 * Plays stop-time icon animations on each reel that reports a direction change, and counts the
 * ones still running so the stopping states depend on them. The constructor takes the reel engine,
 * icon nodes, anticipation config, wild feature and game node from the container, and
 * CreateSubscriptions then appends counter checks to the Stopping and ImmediatelyStop enter
 * actions and attaches two reel handlers. The first handler either starts a wild spin on a reel
 * holding a "wildPrize" group or plays anticipation followed by stop_anticipation on qualifying
 * icons, and the second plays anticipation on symbol id 1. Each animation the handlers start
 * raises AnimationCounter and its completion callback lowers it, while IsWinPossible decides from
 * the anticipation config whether an icon qualifies.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game122
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game122SingleSceneIconStopBehaviourProvider : ResponseDependentGameComponentProvider
    {
        protected readonly ReelsEngine _reelsEngine;

        protected readonly IIconsNodeProvider _iconNodeProvider;

        private Node _gameNode;
        
        protected IAnticipationConfig _anticipationConfig;

        protected Game122WildFeatureComponent _wildFeatureComponent;
        
        /// <summary>
        /// Number of tracked animations and wild spins not yet finished. The handlers raise it when
        /// one starts and lower it from that animation's done callback, and the stop conditions
        /// compare it with zero.
        /// </summary>
        public int AnimationCounter = 0;

        /// <summary>
        /// Holds each activator created for a wild spin.
        /// </summary>
        private List<ActionActivator> _activators = new List<ActionActivator>();
        
        #region Constructors

        public Game122SingleSceneIconStopBehaviourProvider(ServiceContainer container) : base(container)
        {
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine;
            _iconNodeProvider = container.GetService<IIconsNodeProvider>();
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
            _wildFeatureComponent = container.GetService<Game122WildFeatureComponent>();
            _gameNode = container.GetService<ISlotGame>().GameNode;

            // Subscribing here means the wrappers compose with whatever Stopping and
            // ImmediatelyStop enter actions exist when the constructor runs.
            CreateSubscriptions();
        }

        protected virtual void CreateSubscriptions()
        {
            // The current stop enter action is wrapped, not replaced, and is followed by a
            // ConditionAction on AnimationCounter == 0, which ties the end of the stop sequence to
            // the counted animations having finished.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new ConditionAction(() =>
            {
                return AnimationCounter == 0;
            }));
            var reelWithStb = new List<int>();
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new FuncIntervalAction(() =>
            {
                reelWithStb.Clear();
            }, true));

            // An immediate stop gets the same counter condition, so it is also tied to running
            // anticipations and wild spins.
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(_gameStateMachine.ImmediatelyStop.EnterAction, new ConditionAction(() =>
            {
                return AnimationCounter == 0;
            }));


            // Runs on each ReelDirectionChanged for the reel index it reports. A reel counts as a
            // wild reel when the first previous position of a "wildPrize" group maps to it, and
            // position 0 is used when the group has no previous positions.
            _reelsEngine.ReelDirectionChanged += (reel) =>
            {   
                var response = _gameStateMachine.CurrentResponse;

                if (response.SpecialSymbolGroups != null
                    && response.SpecialSymbolGroups.Any(g => g.Type == "wildPrize"
                                                             && reel == _reelsEngine.GetReelByPosition(g.PreviousPositions.FirstOrDefault() ?? 0)))
                {
                  
                    var activator = new ActionActivator(_gameNode.Game);
                    
                    var wildSpecGroup = response.SpecialSymbolGroups
                        .FirstOrDefault(g => g.Type == "wildPrize"
                                             && reel == _reelsEngine.GetReelByPosition(g.PreviousPositions.FirstOrDefault() ?? 0));
                    
                    // The row comes from the same first previous position. The chosen entity is
                    // the stopped one in that cell whose DrawableIndex equals the symbol id the
                    // response shows there.
                    var line = _reelsEngine.GetLineByPosition(wildSpecGroup?.PreviousPositions.FirstOrDefault() ?? 0);
                    var entity = _reelsEngine.GetReelStopedEntities(reel, line).FirstOrDefault(e =>
                        e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) ==
                        _gameStateMachine.CurrentResponse.ViewReels[reel][line]);
                    var state = "anticipation";
                    
                    //anicipation on wild start
                    if (entity != null)
                        _reelsEngine.StartAnimation(entity, state);
                    
                    System.Action finAct = null;
                    System.Action antiFinShNormAct = () =>
                    {
                        AnimationCounter--;
                    };

                    finAct = antiFinShNormAct;
                    // This count covers the activator's whole action and is released by finAct
                    // when that action is done.
                    AnimationCounter++;

                    var pinReel = _reelsEngine.GetReelByPosition(wildSpecGroup?.PreviousPositions.FirstOrDefault() ?? 0);
                    if (reel == pinReel)
                    {
                        var pinReelsActions = new List<AbstractAction>();
                        // A second count covers the wild spin itself and is released by the
                        // trailing FuncIntervalAction once StartWildSpin's action has run, so a
                        // wild reel keeps the counter raised by two until both parts complete.
                        AnimationCounter++;
                        pinReelsActions.Add(_wildFeatureComponent.StartWildSpin(wildSpecGroup));
                        pinReelsActions.Add(new FuncIntervalAction(() =>
                        {   
                            AnimationCounter--;
                        }, true));

                    
                        activator.Action = new SequenceAction(pinReelsActions);
                        activator.Action.Done += finAct;
                        _activators.Add(activator);
                        
                        // With no stopped entity of the response's symbol there is no
                        // anticipation to wait for, so the wild spin starts at once.
                        if (entity == null)
                        {
                            activator.Start();
                            return;
                        }

                        System.Action antiAction = null;
                        // When the entity exists, the activator waits for the anticipation state's
                        // enter action to finish and then unsubscribes itself, so a later
                        // anticipation on the same icon does not start it again.
                        antiAction = () =>
                        {
                            activator.Start();
                            entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine
                                .FindStateById(state).EnterAction.Done -= antiAction;
                        };
                        entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine
                            .FindStateById(state).EnterAction.Done += antiAction;
                    }
                }
                else
                {
                    // Non-wild reels are scanned from row 1, or from row 0 during free spins whose
                    // name contains "Grand", and the loop stops before the last row. With four
                    // rows outside Grand free spins, rows 1 and 2 are checked.
                    var startPos = response.IsFreeSpins && response.FreeSpinsInfo.Name.Contains("Grand") ? 0 : 1;
                    for (var line = startPos; line < _gameStateMachine.CurrentResponse.ViewReels[reel].Count - 1; line++)
                    {
                        // No animation is played for icons missing from StopBehaviorIcons, for
                        // symbol id 1 (the second handler covers it) or for icons where
                        // IsWinPossible returns false.
                        if (!_anticipationConfig.StopBehaviorIcons.Contains(_gameStateMachine.CurrentResponse.ViewReels[reel][line]) ||
                            _gameStateMachine.CurrentResponse.ViewReels[reel][line] == 1 || !IsWinPossible(
                                _gameStateMachine.CurrentResponse.ViewReels[reel][line], reel))
                            continue;

                        var entity = _reelsEngine.GetReelStopedEntities(reel, line).FirstOrDefault(e =>
                            e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) ==
                            _gameStateMachine.CurrentResponse.ViewReels[reel][line]);
                        if (entity == null) continue;

                        var state = "anticipation";
                        _reelsEngine.StartAnimation(entity, state);

                        System.Action doneAction = null;
                        // When anticipation's enter action finishes, stop_anticipation starts.
                        // Each callback in this chain removes itself after firing once.
                        doneAction = () =>
                        {
                            _reelsEngine.StartAnimation(entity, "stop_anticipation");

                            entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine
                                .FindStateById(state).EnterAction.Done -= doneAction;
                        };
                        entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine
                            .FindStateById(state).EnterAction.Done += doneAction;

                        System.Action finishAction = null;
                        // Only the end of stop_anticipation releases the count taken below, so the
                        // icon stays counted through both animations.
                        finishAction = () =>
                        {
                            AnimationCounter--;
                            _reelsEngine.StopAnimation(entity, "stop_anticipation");
                            entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine
                                .FindStateById("stop_anticipation").EnterAction.Done -= finishAction;
                        };
                        entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine
                            .FindStateById("stop_anticipation").EnterAction.Done += finishAction;

                        AnimationCounter++;
                    }
                }
            };


            // The second handler also runs on every direction change. It scans all rows, the first
            // and last included, and animates only symbol id 1 when that is a stop-behaviour icon
            // with a possible win; it does not check for wild reels.
            _reelsEngine.ReelDirectionChanged += (reel) =>
            {
                var response = _gameStateMachine.CurrentResponse;


                for (var line = 0; line < _gameStateMachine.CurrentResponse.ViewReels[reel].Count; line++)
                {
                    if (!_anticipationConfig.StopBehaviorIcons.Contains(_gameStateMachine.CurrentResponse.ViewReels[reel][line]) ||
                        _gameStateMachine.CurrentResponse.ViewReels[reel][line] != 1 || !IsWinPossible(
                            _gameStateMachine.CurrentResponse.ViewReels[reel][line], reel))
                        continue;

                    var entity = _reelsEngine.GetReelStopedEntities(reel, line).FirstOrDefault(e =>
                        e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) ==
                        _gameStateMachine.CurrentResponse.ViewReels[reel][line]);
                    if (entity == null) continue;

                    var state = "anticipation";
                    _reelsEngine.StartAnimation(entity, state);

                    System.Action doneAction = null;
                    // Here the count is released as soon as anticipation finishes, and that
                    // animation is then stopped.
                    doneAction = () =>
                    {
                        AnimationCounter--;
                        _reelsEngine.StopAnimation(entity, state);
                        entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine
                            .FindStateById(state).EnterAction.Done -= doneAction;
                    };
                    entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine
                        .FindStateById(state).EnterAction.Done += doneAction;

                    AnimationCounter++;
                }
            };
        }

        /// <summary>
        /// Precondition: symbolId must be in StopBehaviorIcons, because its index there selects the
        /// entries in StopBehaviorReels and MinIconsForStopBehavior; both callers check this first.
        /// </summary>
        protected virtual bool IsWinPossible(int symbolId, int reel)
        {
            var curResponse = _gameStateMachine.CurrentResponse;
            var iconCount = 0;
            // iconCount counts the reels left of the given one whose visible column contains the
            // symbol, not the symbols themselves, so a reel showing two copies adds one.
            for (var r = 0; r < reel; r++)
            {
                if (curResponse.ViewReels[r].Contains(symbolId))
                {
                    iconCount++;
                }
            }

            // stReelsCount is the number of configured stop-behaviour reels at or to the right of
            // this one. Example: with reels [0,2,4], a minimum of 3 and reel 2, it is 2. If reel 0
            // or 1 shows the symbol, iconCount is 1 and 3 - 1 <= 2 returns true; otherwise 3 <= 2
            // is false.
            var stReelsCount = _anticipationConfig.StopBehaviorReels[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);
            return stReelsCount >= _anticipationConfig.MinIconsForStopBehavior[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] ||
                   _anticipationConfig.MinIconsForStopBehavior[_anticipationConfig
                       .StopBehaviorIcons.ToList().IndexOf(symbolId)] - iconCount <= stReelsCount;
        }
        
        #endregion
    }
}

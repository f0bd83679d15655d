/*
 * Adds game-specific steps to the slot state machine's enter actions for a game with quest
 * progress, symbol collection, a wheel feature, a frozen reel and reel nudges. The constructor
 * resolves services from the container, wraps existing enter actions with factory methods, and
 * registers a position interpolation system that the nudge uses. Each factory reads spin state
 * from the API and CurrentResponse when it is invoked, and returns a sequence of actions, or a
 * zero-length interval when there is nothing to do. Collection animations are queued on the
 * delayed action holder, so later steps can wait on them with WaitTillCollectionFinished. The reel
 * engine's FrozenReels set is shared by the init, stop and free spins steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DelayedActions;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.MapComponent;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game153.Api;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game153.Collect;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game153.Progress;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game153.Wheel;
using Solrivex.Machines.Slots.ReelsEngine.Actions;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NudgeActions;
using Solrivex.Machines.Slots.ReelsEngine.Actions.SlotSoundAction;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game153
{
    public class Game153SlotController : ExtendedSlotGameComponentProvider
    {
        /// <summary>
        /// Reel index added to the reel engine's FrozenReels when the wheel should stay frozen; it
        /// is never removed on its own, only by clearing the whole set.
        /// </summary>
        private const int FREEZED_REEL = 4;

        private readonly IGame153CollectFeature _collectFeature;

        private readonly ServiceContainer          _container;
        /// <summary>
        /// Shared queue for deferred collection work: StopActions appends collection sequences
        /// here, and the wheel, map and free spins steps block on WaitTillCollectionFinished before
        /// continuing.
        /// </summary>
        private readonly IDelayedActionHolder      _delayedActionsHolder;
        private readonly IMapFeatureComponent      _mapComponent;
        /// <summary>
        /// Scene node found by id under the game node. It is switched to "anim" when a listed reel
        /// changes direction, and back to "default" by the nudge steps in StopActions.
        /// </summary>
        private readonly Node                      _nudgeAnticipator;
        /// <summary>
        /// Resolved on first Value access, which happens only in WaitAccelerationCompleteActions
        /// and only while collection is still unfinished.
        /// </summary>
        private readonly Lazy<FastSpinsController> _fastSpinsController;
        private readonly IGame153ProgressComponent _progressComponent;
        private readonly MultiSceneReelsEngine     _reelEngine;
        private readonly IGame153Api               _slotApi;
        private readonly IGame153WheelFeature      _wheelFeature;
        private readonly Game153Config _slotConfig;

        /// <summary>
        /// Assigned in CreateSystems after subscriptions are set up; StopActions passes it to
        /// NudgeIconAction to move icons during the nudge.
        /// </summary>
        private PositionInterpolateSystemWithCache _positionInterpolateSystem;

        public Game153SlotController(ServiceContainer container) : base(container)
        {
            _container = container;
            _slotApi   = container.GetService<IGame153Api>();
            _slotConfig = container.GetService<Game153Config>();
            _progressComponent = container.GetService<IGame153ProgressComponent>();
            _mapComponent      = container.GetService<IMapFeatureComponent>();
            _wheelFeature      = container.GetService<IGame153WheelFeature>();
            _delayedActionsHolder = container.GetService<IDelayedActionHolder>();
            _collectFeature = container.GetService<IGame153CollectFeature>();
            _nudgeAnticipator = container.GetService<ISlotGame>().GameNode.FindById("reel_anim");
            _fastSpinsController = new Lazy<FastSpinsController>(()=>container.GetService<FastSpinsController>());
            // The cast throws InvalidCastException unless the provider's engine is a
            // MultiSceneReelsEngine; FrozenReels, ReelDirectionChanged and the entity members used
            // below come from that type.
            _reelEngine       = (MultiSceneReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;

            // Wiring passes the factory methods as delegates and does not call them here, so they
            // run only after CreateSystems has assigned the interpolation system.
            InitSystemsAndSubscription();
            CreateSystems();
        }

        private void CreateSystems()
        {
            _positionInterpolateSystem = new PositionInterpolateSystemWithCache(_reelEngine.EntityEngine, _reelEngine.InternalConfig,_reelEngine.EntityCacheHolder)
            {
                UpdateOrder = 501
            };

            _positionInterpolateSystem.Register();
        }

        private void InitSystemsAndSubscription()
        {
            // The event reports a reel index, and the handler starts nudge anticipation only for
            // reels the API lists.
            _reelEngine.ReelDirectionChanged += ReelEngineOnReelDirectionChanged;
            //выполняем любые действия в начале состояния
            GameStateMachine.Init.EnterAction         = new SequenceAction(GameStateMachine.Init.EnterAction,         new LazyAction(InitActions));
            // The existing EnterAction is kept and combined with a LazyAction in a SequenceAction;
            // putting the LazyAction second, as for Init and Stop, runs the game step after the
            // existing entry.
            GameStateMachine.Stop.EnterAction         = new SequenceAction(GameStateMachine.Stop.EnterAction,         new LazyAction(StopActions));
            // Here the LazyAction comes first, so the Inners panel change happens before the
            // existing Accelerate entry; FreeSpins and EndFreeSpins are prepended the same way.
            GameStateMachine.Accelerate.EnterAction   = new SequenceAction(new LazyAction(AccelerateAction),          GameStateMachine.Accelerate.EnterAction);
            GameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(GameStateMachine.WaitAccelerationComplete.EnterAction, new LazyAction(WaitAccelerationCompleteActions));
            GameStateMachine.ShortWinLines.EnterAction   = new SequenceAction(GameStateMachine.ShortWinLines.EnterAction,   new LazyAction(ShortWinLinesAction));
            GameStateMachine.EndShortWinLines.EnterAction      = new SequenceAction(GameStateMachine.EndShortWinLines.EnterAction,      new LazyAction(AfterShortWinLinesAction));
            GameStateMachine.FreeSpins.EnterAction       = new SequenceAction(new LazyAction(SwitchFSFromBonusGameAction),   GameStateMachine.FreeSpins.EnterAction);
            GameStateMachine.BeginFreeSpinsPopup.EnterAction   = new SequenceAction(GameStateMachine.BeginFreeSpinsPopup.EnterAction,   new LazyAction(AfterBeginFreeSpinsAction));
            GameStateMachine.EndFreeSpins.EnterAction  = new SequenceAction(new LazyAction(BeforeEndFreeSpinsAction), GameStateMachine.EndFreeSpins.EnterAction);
            GameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(GameStateMachine.EndFreeSpinsPopup.EnterAction, new LazyAction(AfterEndFreeSpinsPopupAction));
        }

        
        private AbstractAction WaitAccelerationCompleteActions()
        {
            // Adds an extra wait only when queued collection is still running and fast spins are
            // on. Thanks to short-circuit evaluation, the fast spins controller is not resolved
            // while collection is finished; every other case gets a zero-length interval.
            if (!_delayedActionsHolder.IsCollectionFinished && _fastSpinsController.Value.IsFastSpinsEnable)
                return new EmptyIntervalAction(_slotConfig.FastSpinAfterCollectDelay);
            return new EmptyIntervalAction(0);
        }

        private AbstractAction AccelerateAction()
        {
            return _collectFeature.ChangeProgressPanelState(Game153CollectFeature.Game153CollectType.Inners, false);
        }

        private AbstractAction AfterShortWinLinesAction()
        {
            List<AbstractAction> abstractActions = new List<AbstractAction>();
            // TryFinishQuest checks IsQuestCompleted again itself; this guard only decides whether
            // the result is a zero-length interval or a one-item sequence.
            if (_slotApi.IsQuestCompleted)
                abstractActions.Add(TryFinishQuest());

            if (abstractActions.Count == 0)
                return new EmptyIntervalAction(0);
            return new SequenceAction(abstractActions);
        }

        private AbstractAction SwitchFSFromBonusGameAction()
        {
            // A "groupSwitched" event during free spins switches the progress panel to the named
            // group. A "started" event only resets the Inners panel state; any other event adds
            // nothing.
            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")
            {
                return _progressComponent.SwitchToFreeSpinsPanel(CurrentResponse.FreeSpinsInfo.Name);
            }
            else if(CurrentResponse.FreeSpinsInfo.Event == "started")
            {
                // ChangeProgressPanelState is passed as a delegate, so it is not called while this
                // method builds its result.
                return new LazyAction(()=>_collectFeature.ChangeProgressPanelState(Game153CollectFeature.Game153CollectType.Inners, false));
            }
            return new EmptyIntervalAction(0);
        }

        private AbstractAction ShortWinLinesAction()
        {
            List<AbstractAction> abstractActions = new List<AbstractAction>();
            if (_slotApi.HaveWheelFeature)
            {
                // The wheel info is read once and shared by both replace types; a null
                // ReplaceSymbols or an unlisted type adds nothing.
                Game153WheelInfo wheelInfo = _slotApi.GetWheelInfo();

                if (wheelInfo.ReplaceSymbols!= null)
                {
                    switch (wheelInfo.ReplaceSymbols.ReplaceType)
                    {
                        // For coins: switch the panel to Prize, pause, collect coins, pause, move
                        // them from the holder to the HUD, then credit TotalSumWin. With
                        // CollectDelayDuration 0.5, the pauses total 1.0.
                        case Game153ReplaceSymbolType.Coins:
                            abstractActions.Add(_collectFeature.ChangeProgressPanelState(Game153CollectFeature.Game153CollectType.Prize, false));
                            abstractActions.Add(new EmptyIntervalAction(_slotConfig.CollectDelayDuration));
                            abstractActions.Add(_collectFeature.CollectCoins(wheelInfo.ReplaceSymbols));
                            abstractActions.Add(new EmptyIntervalAction(_slotConfig.CollectDelayDuration));
                            abstractActions.Add(_collectFeature.CollectCoinsFromHolderToHud(wheelInfo.ReplaceSymbols));
                            abstractActions.Add(new ApplyFeatureWinAction(_container,wheelInfo.ReplaceSymbols.TotalSumWin));
                            break;
                        case Game153ReplaceSymbolType.FreeSpins:
                            abstractActions.Add(_collectFeature.ChangeProgressPanelState(Game153CollectFeature.Game153CollectType.FreeSpins, false));
                            abstractActions.Add(new EmptyIntervalAction(_slotConfig.CollectDelayDuration));
                            abstractActions.Add(_collectFeature.CollectFreeSpins(wheelInfo.ReplaceSymbols));
                            // Free spins use one normal pause before the collect and a doubled one
                            // after it. With CollectDelayDuration 0.5, that is 0.5 then 1.0.
                            abstractActions.Add(new EmptyIntervalAction(_slotConfig.CollectDelayDuration*2));
                            break;
                    }
                }
            }
            
            // ApplyFinalWinAction is appended only when one of the branches above queued work, so
            // spins without a wheel replacement do not get it here.
            if (abstractActions.Count == 0)
                return new EmptyIntervalAction(0);
            abstractActions.Add(new ApplyFinalWinAction(_container));
            return new SequenceAction(abstractActions);
        }

        private AbstractAction BeforeEndFreeSpinsAction()
        {
            // Prepended to the EndFreeSpins entry as a zero-length step.
            return new EmptyIntervalAction(0);
        }
        
        private AbstractAction AfterEndFreeSpinsPopupAction()
        {
            
            // Leaving free spins clears every frozen reel, then resets the progress panel to the
            // "default" group.
            return new SequenceAction(
                new FuncIntervalAction(() =>
                {
                    _reelEngine.FrozenReels.Clear();
                },true),
                _progressComponent.SwitchToFreeSpinsPanel("default")
            );
        }
        

        private AbstractAction AfterBeginFreeSpinsAction()
        {
            List<AbstractAction> abstractActions = new List<AbstractAction>();
            // The wait comes first, so collections queued by the stop step finish before the wheel
            // is shown or the panel switches.
            if (_slotApi.HasPendingCollections)
                abstractActions.Add(
                    new LazyAction(()=>_delayedActionsHolder.WaitTillCollectionFinished())
                        );

            if (_slotApi.WheelShouldBeFreezed)
            {
                abstractActions.Add(_wheelFeature.ShowWheelOnFreezedReel(CurrentResponse.FreeSpinsInfo.Name));
                abstractActions.Add(new FuncIntervalAction(() =>
                {
                    // Wrapped in a FuncIntervalAction so the reel freezes in sequence, after the
                    // wheel appears on it, not while the list is built.
                    _reelEngine.FrozenReels.Add(FREEZED_REEL);
                },true));
            }
            // The panel switches only when free spins have just started; other free spins events
            // are handled by the FreeSpins entry step.
            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event == "started")
            {
                abstractActions.Add(_progressComponent.SwitchToFreeSpinsPanel(CurrentResponse.FreeSpinsInfo.Name));
            }

            if (abstractActions.Count == 0)
                return new EmptyIntervalAction(0);
            return new SequenceAction(abstractActions);
        }

        private AbstractAction InitActions()
        {
            List<AbstractAction> abstractActions = new List<AbstractAction>();
            // Progress recovery is always added, so this method always returns a non-empty
            // sequence, unlike the other steps.
            abstractActions.Add(_progressComponent.RecoveryProgress(_slotApi.GetCurrentQuestInfo()));
            if (_slotApi.WheelShouldBeFreezed)
            {
                abstractActions.Add(_wheelFeature.ShowWheelOnFreezedReel(CurrentResponse.FreeSpinsInfo.Name));
                abstractActions.Add(new FuncIntervalAction(() =>
                {
                    _reelEngine.FrozenReels.Add(FREEZED_REEL);
                },true));
            }

            // Restores the free spins panel group when the game is initialised inside free spins.
            if (CurrentResponse.IsFreeSpins)
                abstractActions.Add(_progressComponent.SwitchToFreeSpinsPanel(CurrentResponse.FreeSpinsInfo.Name));
            return new SequenceAction(abstractActions);
        }

        private void ReelEngineOnReelDirectionChanged(int reel)
        {
            // Only reels in NudgeParticlyVisibleOnReels start the anticipator animation. The state
            // change goes through the delayed action holder, not the current sequence.
            if( _slotApi.NudgeParticlyVisibleOnReels.Contains(reel))
            {
                _delayedActionsHolder.AppendActionToLazyExecute(new ChangeStateAction(_nudgeAnticipator, "anim"),true);
            }
        }

        private AbstractAction StopActions()
        {
            List<AbstractAction> abstractActions = new List<AbstractAction>();
            // Pending collections are split in two. The long collect-and-progress sequence is
            // queued on the delayed holder, and only the icon animation is returned to the stop
            // state.
            if (_slotApi.HasPendingCollections)
            {
               // This is null if GetCurrentSpinCollections returns null, and null is then passed
               // to CollectProgress.
               var collections = _slotApi.GetCurrentSpinCollections()?.ToList();
                
               // Quest state and the collections list are captured now, so the queued lambdas use
               // the values of this spin even if the API moves on before they run.
               bool isQuestCompleted = _slotApi.IsQuestCompleted;
               QuestInfoGroup currentQuest = _slotApi.GetCurrentQuestInfo();
               var collectActions = new List<AbstractAction>()
               {
                   new LazyAction(()=>_collectFeature.ChangeProgressPanelState(Game153CollectFeature.Game153CollectType.Inners,false)),
               
                   new LazyAction(()=>_collectFeature.CollectProgress(collections)),
                   new LazyAction(()=>new ParallelAction(_progressComponent.UpdateProgress(currentQuest,isQuestCompleted),_collectFeature.CollectAnim() )),
               };

               // Winning the prize is appended after the progress update, so it plays only once
               // the bar has been filled.
               if (isQuestCompleted)
               {
                   collectActions.Add(new LazyAction(()=>_progressComponent.WinCurrentPrize()));
               }

               // Queued rather than added to abstractActions, so the stop state does not wait for
               // it; the wheel step below and other steps wait through WaitTillCollectionFinished.
               _delayedActionsHolder.AppendActionToLazyExecute(new SequenceAction(collectActions),true );
               
                // GetCurrentSpinCollections is called a second time here and passed as returned,
                // without the ToList snapshot.
                abstractActions.Add(_collectFeature.CollectIconAnimation(_slotApi.GetCurrentSpinCollections()));
            }

            // Reels frozen for an earlier wheel are released once the API no longer asks for the
            // freeze; nothing is queued when no reel is frozen.
            if (!_slotApi.WheelShouldBeFreezed && _reelEngine.FrozenReels.Any())
                abstractActions.Add(new FuncIntervalAction(() =>
                {
                    _reelEngine.FrozenReels.Clear();
                },true));

            // A required nudge waits the fake anticipation time, plays the nudge sound around the
            // icon move, then resets the anticipator. Otherwise, if any reel was listed, it waits
            // the real anticipation time and resets it.
            if (_slotApi.IsNugdeRequied)
            {
                abstractActions.Add(new EmptyIntervalAction(_slotConfig.FakeNudgeAnticipationDuration));
                abstractActions.Add(new PlaySoundActionByName(_container, "nudge"));
                abstractActions.Add(new NudgeIconAction(_container, _positionInterpolateSystem, _slotApi, _slotConfig.NudgeDuration));
                abstractActions.Add(new StopSoundByNameAction(_container, "nudge"));
                abstractActions.Add(new ChangeStateAction(_nudgeAnticipator, "default"));
            }
            else if (_slotApi.NudgeParticlyVisibleOnReels.Any()){
                //Нужен дополнительный этап выключения. хих
                abstractActions.Add(new EmptyIntervalAction(_slotConfig.RealNudgeAnticipationDuration));
                abstractActions.Add(new ChangeStateAction(_nudgeAnticipator, "default"));
            }

            // The wheel starts only after queued collection work is done. Both steps are passed as
            // delegates, so ActivateWheelFeature receives the info read here but is called only
            // when reached.
            if (_slotApi.HaveWheelFeature)
            {
                Game153WheelInfo wheelInfo = _slotApi.GetWheelInfo();
                abstractActions.Add(new LazyAction(()=>_delayedActionsHolder.WaitTillCollectionFinished()));
                abstractActions.Add(new LazyAction(()=>_wheelFeature.ActivateWheelFeature(wheelInfo)));
            }
                

            // With no collections, no frozen reels to clear, no nudge and no wheel, the stop step
            // returns a zero-length interval.
            if(abstractActions.Count == 0)
                return new EmptyIntervalAction(0);
            return new SequenceAction(abstractActions);
        }


        public AbstractAction TryFinishQuest()
        {
            // The quest result is checked again here, so callers can use this method without
            // guarding.
            if (_slotApi.IsQuestCompleted == false)
                return new EmptyIntervalAction(0);
            List<AbstractAction> abstractActions = new List<AbstractAction>();
            
            var currentQuestInfo = _slotApi.GetCurrentQuestInfo();
            var nextQuestInfo    = _slotApi.GetNextQuestInfo();

            if (nextQuestInfo != null)
            {
                // A positive StepNumber is used as is; otherwise the map's StepCount is used. With
                // StepNumber 0 and StepCount 10, the map opens and animates to step 10, and the
                // final step below sets the raw StepNumber 0.
                var step = nextQuestInfo.StepNumber > 0 ? nextQuestInfo.StepNumber : _mapComponent.GetCurrentMapConfig.StepCount;
                // Map buttons are blocked at the start of the sequence; this method never unblocks
                // them.
                abstractActions.Add(new FuncIntervalAction(()=>_mapComponent.BlockButtons(true), true));
                // The pauses are fractions of QuestDelayDuration. With a value of 4, they are 1,
                // then the collection wait, then 2, 4, 8, 2 and 1, so about 18 units plus the
                // wait.
                abstractActions.Add(new EmptyIntervalAction(_slotConfig.QuestDelayDuration / 4));
                // Queued collections must finish before the map opens, so the progress animations
                // do not overlap the map.
                abstractActions.Add(new LazyAction(() => _delayedActionsHolder.WaitTillCollectionFinished()));
                abstractActions.Add(new EmptyIntervalAction(_slotConfig.QuestDelayDuration / 2));
                abstractActions.Add(
                                    new FuncIntervalAction(
                                                           () =>
                                                           {
                                                               _mapComponent.OpenMapOnStep(step);
                                                           }, true
                                                          ));

                abstractActions.Add(new EmptyIntervalAction(_slotConfig.QuestDelayDuration));
                abstractActions.Add(new FuncIntervalAction(
                                                           () =>
                                                           {
                                                               _mapComponent.SetMapStep(step);
                                                           }, true
                                                          ));
                abstractActions.Add(new EmptyIntervalAction(_slotConfig.QuestDelayDuration * 2));
                // Progress and step prize switch to the next quest while the map is still open,
                // after the step animation has had its doubled pause.
                abstractActions.Add(
                                    new LazyAction(() => _progressComponent.UpdateProgress(nextQuestInfo, false)))
                    ;
                
                abstractActions.Add(
                                    new LazyAction(() => _progressComponent.SetStepPrize(nextQuestInfo.StepNumber)))
                    ;
                abstractActions.Add(new EmptyIntervalAction(_slotConfig.QuestDelayDuration / 2));
                abstractActions.Add(
                                    new FuncIntervalAction(
                                                           () =>
                                                           {
                                                               _mapComponent.CloseMap();
                                                           }, true
                                                          ));
                abstractActions.Add(new EmptyIntervalAction(_slotConfig.QuestDelayDuration / 4));
                abstractActions.Add(new FuncIntervalAction(
                                                           () =>
                                                           {
                                                               // After closing, the map is set to the next quest's
                                                               // raw StepNumber, which can differ from the value
                                                               // shown while the map was open.
                                                               _mapComponent.SetMapStep(nextQuestInfo.StepNumber);
                                                           }, true
                                                          ));
            }
            // Reached with an empty list only when there is no next quest; a completed last quest
            // then yields a zero-length interval.
            if (abstractActions.Count == 0)
                return new EmptyIntervalAction(0);
            return new SequenceAction(abstractActions);
        }
    }
}

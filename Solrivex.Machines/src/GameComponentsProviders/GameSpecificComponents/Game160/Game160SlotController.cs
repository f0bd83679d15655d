/*
 * Adds Game160's behaviour to the base slot game state machine. It does this by chaining extra
 * actions onto state enter actions and by handling state exits and reel stops. Each hook reads the
 * current server response and looks up special symbol groups by marker. From the free-spin group
 * name and event it then decides whether to drive the floating wild reel, the sticky wild and
 * nudge animations, icon replacement or prize collection. Services are resolved once in the
 * constructor, while nothing is wired until Initialize runs. The private builders return a
 * zero-length EmptyIntervalAction when their conditions fail, so every chained sequence still has
 * an action to run.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game160.CollectController;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game160.FloatingWildReelFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game160
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game160SlotController : ResponseDependentGameComponentProvider
    {
        private readonly ServiceContainer _container;
        private readonly IGame160FloatingWildReelFeature _floatingWildReel;
        private readonly Game160MovingWildAnimationProvider _movingIconsProvider;
        private readonly Game160IconsHelperProvider _iconsController;
        private readonly IFreeSpinsModeProvider _freeSpinsModes;
        private readonly IGame160CollectController _collectController;
        /// <summary>
        /// Used to turn flat symbol positions into reel and line indexes and to receive reel-stop
        /// notifications.
        /// </summary>
        private readonly ReelsEngine _reelsEngine;

        private readonly Dictionary<double, int> _jpMapping = new Dictionary<double, int>
                 {
                     { 0.0, 15 },
                     { 1.0, 16 },
                     { 2.0, 17 },
                     { 3.0, 18 },
                     { 4.0, 19 }
                 };

        public Game160SlotController(ServiceContainer container) : base(container)
        {
            _container = container;
            _floatingWildReel = container.GetService<IGame160FloatingWildReelFeature>();
            _collectController = container.GetService<IGame160CollectController>();
            _movingIconsProvider = container.GetService<Game160MovingWildAnimationProvider>();
            _iconsController = container.GetService<Game160IconsHelperProvider>();
            _freeSpinsModes = container.GetService<IFreeSpinsModeProvider>();
            // Read through the base Container rather than the parameter; the cast throws
            // InvalidCastException if the registered engine is not a ReelsEngine.
            _reelsEngine = (ReelsEngine)Container.GetService<ISlotGameEngineProvider>().GameEngine;
        }

        public override void Initialize()
        {
            base.Initialize();

            // Passing the method group instead of calling it defers building the action until
            // LazyAction invokes it, so the builder sees the response current when the state is
            // entered; here the base action runs first.
            _gameStateMachine.Init.EnterAction = new SequenceAction(_gameStateMachine.Init.EnterAction, new LazyAction(InitializeSlotActions));
            _gameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(_gameStateMachine.WaitAccelerationComplete.EnterAction, new LazyAction(NextSpinsActions));
            _gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction, new LazyAction(StopSpinAction));
            _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(_gameStateMachine.ShortWinLines.EnterAction, new LazyAction(ShortWinLinesAction));
            // Prepended rather than appended, so the sticky wild setup runs before the base
            // begin-free-spins action.
            _gameStateMachine.BeginFreeSpins.EnterAction = new SequenceAction(new LazyAction(BeforeFreeSpinsActions), _gameStateMachine.BeginFreeSpins.EnterAction);
            _gameStateMachine.EndFreeSpins.EnterAction = new SequenceAction(_gameStateMachine.EndFreeSpins.EnterAction, new LazyAction(EndFreeSpinsSlotActions));
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(_gameStateMachine.EndFreeSpinsPopup.EnterAction, new LazyAction(EndFreeSpinsPopupSlotActions));
            // The base recovery action can be null, so a zero-length action stands in to keep the
            // sequence valid; icon recovery runs first.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(new LazyAction(RecoverRespinIcons), _gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction(0));

            _gameStateMachine.Scatter.Exited += ScatterOnExited;
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(new LazyAction(AccelerateActions), _gameStateMachine.Accelerate.EnterAction);

            // Appends a check of IsAllNudgesFinished after the base stop action, tying both stop
            // states to the nudges started from StopReelAction.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new ConditionAction(() => _movingIconsProvider.IsAllNudgesFinished()));
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(_gameStateMachine.ImmediatelyStop.EnterAction, new ConditionAction(() => _movingIconsProvider.IsAllNudgesFinished()));
            
            _gameStateMachine.EndFreeSpinsPopup.Exited += RecoverStickyIconOnEndFSPopup;
            _gameStateMachine.BeginFreeSpinsPopup.Exited += ReplaceIconsOnStartRespin;
            _reelsEngine.ReelStoped += StopReelAction;
        }

        private void RecoverStickyIconOnEndFSPopup()
        {
            // Since && binds tighter than ||, this reads as "any group named freeRespin exists, or
            // (the event is groupSwitched and the active group is free)".
            if (CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Any(g => g.Name == "freeRespin") ||
                CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" && CurrentResponse.FreeSpinsInfo.Name == "free")
                _iconsController.ReplaceInvisibleEntities(new List<int> { 7, 8, 9, 10 });
        }

        private void ReplaceIconsOnStartRespin()
        {
            // Only acts when the active group is the respin group.
            if (CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
            {
                _iconsController.ReplaceInvisibleEntities(new List<int> { 13 });

                if (CurrentResponse.FreeSpinsInfo.Event == "started" || CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")
                {
                    // The first group with the RespinPositions marker gives the positions that are
                    // blanked with id 13 at respin start or on a switch into respins.
                    var stickyWild = GetSpecialSymbolsByMarker(CurrentResponse, "RespinPositions")?.FirstOrDefault();
                    _iconsController.SetBlankIcons(stickyWild.Positions, 13);
                }
            }
        }

        private AbstractAction RecoverRespinIcons()
        {
            // Reuses the popup-exit logic so a recovered session shows the same respin icons; the
            // zero-length action satisfies the LazyAction that wraps this method.
            ReplaceIconsOnStartRespin();
            return new EmptyIntervalAction(0);
        }

        private void StopReelAction(int reel)
        {
            // Here the wild reel group's CollectCount is compared with a reel index. During free
            // spins that are past their start event, e.g. with CollectCount 2, reel 2 is not
            // nudged while reel 0 is. With no wild reel group the comparison is null == reel,
            // which is false, so every reel is nudged.
            var wildReel = GetSpecialSymbolsByMarker(CurrentResponse, "WildReel")?.FirstOrDefault();
            if (wildReel?.CollectCount == reel && CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started") return;
            _movingIconsProvider.NudgeReel(reel);
        }

        private void ScatterOnExited()
        {
            if (CurrentResponse.IsFreeSpins)
            {
                // The null-conditional hands SetMode a null name when FreeSpinsInfo is missing.
                _freeSpinsModes.SetMode(CurrentResponse.FreeSpinsInfo?.Name);
            }
        }
        
        protected override void Deinitialize()
        {
            // The state machine may not be set at this point, so the handler is removed only when
            // it exists.
            if (_gameStateMachine != null)
            {
                _gameStateMachine.Scatter.Exited -= ScatterOnExited;
            }
            
            base.Deinitialize();
        }

        private AbstractAction BeforeFreeSpinsActions()
        {
            // The three actions run one after another: sticky wilds are created at their previous
            // positions, moved to their new positions, and then RemoveStickyWild runs.
            var actions = new List<AbstractAction>
            {          
                FloatingIconsFeatureCreation(),
                MoveIconsBeforeRespinsAction(),
                _movingIconsProvider.RemoveStickyWild()
            };

            return new SequenceAction(actions);
        }
        
        protected AbstractAction AccelerateActions()
        {
            var actions = new List<AbstractAction>
            {
                WildReelFeatureShowOnAccelerate()
            };

            if (actions.Count == 0) return new EmptyIntervalAction(0);

            // Runs in parallel with any other acceleration actions added to the list.
            return new ParallelAction(actions);
        }
        
        protected AbstractAction ShortWinLinesAction()
        {
            var actions = new List<AbstractAction>
            {
                CollectPrizesOnRespinEnds()
            };

            if (actions.Count == 0) return new EmptyIntervalAction(0);

            return new SequenceAction(actions);
        }

        protected AbstractAction StopSpinAction()
        {
            // Hiding the wild reel and collecting prizes for the current response run in parallel
            // when the reels stop.
            var actions = new List<AbstractAction>
            {
                WildReelFeatureHideOnStop(),
                _collectController.CollectPrizes(_gameStateMachine.CurrentResponse)
            };

            if (actions.Count == 0) return new EmptyIntervalAction(0);

            return new ParallelAction(actions);
        }
        protected AbstractAction NextSpinsActions()
        {
            // Built when the machine waits for acceleration to finish, so the wild reel moves to
            // its new column before the reels stop.
            var actions = new List<AbstractAction>
            {
                WildReelFeatureMoving()
            };

            return new ParallelAction(actions);
        }
        
        protected AbstractAction EndFreeSpinsSlotActions()
        {
            // Runs in order: the hide step first, then re-enabling the wild reel for the next free
            // spins group.
            var actions = new List<AbstractAction>
            {
                WildReelFeatureHide(), 
                WildReelFeatureCreationOnEndFS()
            };

            if (actions.Count == 0) return new EmptyIntervalAction(0);

            return new SequenceAction(actions);
        }

        protected AbstractAction EndFreeSpinsPopupSlotActions()
        {
            var actions = new List<AbstractAction>
            {
                WildReelFeatureShowOnEndFS()
            };

            if (actions.Count == 0) return new EmptyIntervalAction(0);

            return new SequenceAction(actions);
        }

        protected AbstractAction InitializeSlotActions()
        {
            // Outside free spins the list is discarded and a plain zero-length action is returned.
            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction(0));

            if (!CurrentResponse.IsFreeSpins)
                return new EmptyIntervalAction(0);

            // Wrapped lazily so the wild reel is rebuilt in recovery mode only when the sequence
            // reaches this step.
            actions.Add(new LazyAction(() => WildReelFeatureCreation(true)));

            if (CurrentResponse.ScatterInfo != null)
            {
                var wildReel = GetSpecialSymbolsByMarker(CurrentResponse, "WildReel")?.FirstOrDefault();
                // Hides the wild reel on the column given by CollectCount; a null CollectCount
                // gives 0, and with no wild reel group the column 2 is passed.
                actions.Add(wildReel != null ? _floatingWildReel.HideWildReelOnStopScatter(wildReel.CollectCount ?? 0) : _floatingWildReel.HideWildReelOnStopScatter(2));
            }

            return new SequenceAction(actions);
        }

        private AbstractAction FloatingIconsFeatureCreation()
        {
            // Only runs in free spins when a MoveTriggerPrizes group is present; its
            // PreviousPositions list drives the loop.
            var movePrice = GetSpecialSymbolsByMarker(CurrentResponse, "MoveTriggerPrizes")?.FirstOrDefault();
            if (movePrice == null || !CurrentResponse.IsFreeSpins) return new EmptyIntervalAction(0);

            var symbolPrice = GetSpecialSymbolsByMarker(CurrentResponse, "SymbolPrice");
            var actions = new List<AbstractAction>();

            foreach (var prevPosition in movePrice.PreviousPositions)
            {
                // Finds the SymbolPrice entry whose first position matches this previous position
                // to get its jackpot amount; a null position is treated as 0.
                var totalJackPotWin = symbolPrice.FirstOrDefault(x => x.FirstPosition == (prevPosition ?? 0)).TotalJackPotWin;
                // ViewReels is indexed by reel first and then by line, both derived from the flat
                // position by the engine.
                var value = CurrentResponse.ViewReels[_reelsEngine.GetReelByPosition(prevPosition ?? 0)][_reelsEngine.GetLineByPosition(prevPosition ?? 0)];
                var symbol = "credits";
                var WildWin = 0.0;

                var wildReel = GetSpecialSymbolsByMarker(CurrentResponse, "WildReel")?.FirstOrDefault();
                // When the sticky icon sits on the wild reel's column, the icon value, symbol
                // subtype and wild jackpot win are taken from the wild reel group instead of the
                // view and the "credits" default.
                if (wildReel?.CollectCount == _reelsEngine.GetReelByPosition(prevPosition ?? 0))
                {
                    value = 12;
                    symbol = wildReel.SubType;
                    WildWin = wildReel.TotalJackPotWin ?? 0;
                }
                actions.Add(_movingIconsProvider.CreateStickyWild(prevPosition ?? 0, totalJackPotWin ?? 0, value, symbol, WildWin));
            }
            return new SequenceAction(actions);
        }

        private AbstractAction MoveIconsBeforeRespinsAction()
        {
            var movePrice = GetSpecialSymbolsByMarker(CurrentResponse, "MoveTriggerPrizes")?.FirstOrDefault();
            if (movePrice == null || !CurrentResponse.IsFreeSpins) return new EmptyIntervalAction(0);

            // Null previous positions become -1 while null target positions become 1; the two
            // lists are passed to MoveStickyWild together.
            var prevPositions = movePrice.PreviousPositions.Select(arg => arg ?? -1).ToList();
            var positions = movePrice.Positions.Select(arg => arg ?? 1).ToList();
            var actions = new List<AbstractAction>
            {
                _movingIconsProvider.MoveStickyWild(prevPositions, positions)
            };
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Requires free spins, a WildReel group and at least one free spins group named "free";
        /// outside recovery it also requires the "started" event.
        /// </summary>
        private AbstractAction WildReelFeatureCreation(bool recovery)
        {
            var wildReel = GetSpecialSymbolsByMarker(CurrentResponse, "WildReel")?.FirstOrDefault();
            if (!CurrentResponse.IsFreeSpins)
                return new EmptyIntervalAction(0);
            if (wildReel == null || !CurrentResponse.IsFreeSpins)
                return new EmptyIntervalAction(0);
            // All(...) is true when no group is named "free", which includes an empty group list.
            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.FreeSpinGroups.All(g => g.Name != "free"))
                return new EmptyIntervalAction(0);

            if (!recovery)
                if (CurrentResponse.FreeSpinsInfo.Event != "started")
                    return new EmptyIntervalAction(0);
            
            var actions = new List<AbstractAction>
            {
                new EmptyIntervalAction(500),
                _floatingWildReel.EnableWildReelFeature(recovery, wildReel.TotalJackPotWin ?? 0, wildReel.SubType)
            };
            return new SequenceAction(actions);
        }

        private AbstractAction WildReelFeatureCreationOnEndFS()
        {
            var wildReel = GetSpecialSymbolsByMarker(CurrentResponse, "WildReel")?.FirstOrDefault();
            // Skips when there is no wild reel group, when not in free spins, or when free spins
            // have just finished.
            if (!(wildReel != null && CurrentResponse.IsFreeSpins) || CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event == "finished")
                return new EmptyIntervalAction(0);
            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.FreeSpinGroups.All(g => g.Name != "free"))
                return new EmptyIntervalAction(0);
            
            var actions = new List<AbstractAction>
            {
                _floatingWildReel.EnableWildReelFeature(false, wildReel.TotalJackPotWin ?? 0, wildReel.SubType)
            };
            return new SequenceAction(actions);
        }

        private AbstractAction WildReelFeatureShowOnEndFS()
        {
            if (!CurrentResponse.IsFreeSpins)
                return new EmptyIntervalAction(0);
            var wildReel = GetSpecialSymbolsByMarker(CurrentResponse, "WildReel")?.FirstOrDefault();
            // Same gating as WildReelFeatureCreationOnEndFS, so the reel is animated back in only
            // when it was re-enabled at the end of free spins.
            if (!(wildReel != null && CurrentResponse.IsFreeSpins) || CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event == "finished")
                return new EmptyIntervalAction(0);
            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.FreeSpinGroups.All(g => g.Name != "free"))
                return new EmptyIntervalAction(0);
           
            var actions = new List<AbstractAction>
            {
                _floatingWildReel.ShowWildReelWithAnimation()
            };
            return new SequenceAction(actions);
        }

        private AbstractAction WildReelFeatureShowOnAccelerate()
        {
            var wildReel = GetSpecialSymbolsByMarker(CurrentResponse, "WildReel")?.FirstOrDefault();
            // Shown on acceleration only while the active group is "free" and that group has not
            // just finished.
            if (wildReel == null || !CurrentResponse.IsFreeSpins) return new EmptyIntervalAction(0);
            if (!CurrentResponse.IsFreeSpins || CurrentResponse.FreeSpinsInfo.Name != "free") return new EmptyIntervalAction(0);
            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event == "finished") return new EmptyIntervalAction(0);

            var actions = new List<AbstractAction>
            {
                _floatingWildReel.ShowWildReelOnAccelerate()
            };
            return new SequenceAction(actions);
        }

        private AbstractAction WildReelFeatureHideOnStop()
        {
            var wildReel = GetSpecialSymbolsByMarker(CurrentResponse, "WildReel")?.FirstOrDefault();
            if (wildReel == null || !CurrentResponse.IsFreeSpins) return new EmptyIntervalAction(0);
            // Skipped on the spin that switches into the "free" group; every other free spin with
            // a wild reel hides it on stop.
            if (CurrentResponse.IsFreeSpins &&
                (CurrentResponse.FreeSpinsInfo.Name == "free" &&
                 CurrentResponse.FreeSpinsInfo.Event == "groupSwitched"))
                return new EmptyIntervalAction(0);

            var actions = new List<AbstractAction>
            {
                _floatingWildReel.HideWildReelOnStop()
            };
            return new SequenceAction(actions);
        }

        private AbstractAction WildReelFeatureHide()
        {
            var wildReel = GetSpecialSymbolsByMarker(CurrentResponse, "WildReel")?.FirstOrDefault();
            if (wildReel == null || !CurrentResponse.IsFreeSpins) return new EmptyIntervalAction(0);
            if (CurrentResponse.IsFreeSpins) 
                return new EmptyIntervalAction(0);

            var actions = new List<AbstractAction>
            {
                _floatingWildReel.DisableWildReelFeature()
            };
            return new SequenceAction(actions);
        }
        
        private AbstractAction WildReelFeatureMoving()
        {
            var wildReel = GetSpecialSymbolsByMarker(CurrentResponse, "WildReel")?.FirstOrDefault();
            if (wildReel == null || !CurrentResponse.IsFreeSpins) return new EmptyIntervalAction(0);
            // Same exclusion as the hide on stop. Otherwise the reel moves to the column in
            // CollectCount, with null becoming column 0.
            if (CurrentResponse.IsFreeSpins &&
                (CurrentResponse.FreeSpinsInfo.Name == "free" &&
                 CurrentResponse.FreeSpinsInfo.Event == "groupSwitched"))
                return new EmptyIntervalAction(0);

            var actions = new List<AbstractAction>
            {
                _floatingWildReel.MoveWildReel(wildReel.CollectCount ?? 0)   
            };
            return new SequenceAction(actions);
        }

        private AbstractAction CollectPrizesOnRespinEnds()
        {
            // With no special symbol groups there is nothing to collect.
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || 
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Count == 0)
            {
                return new EmptyIntervalAction(0);   
            }

            // Collects only in free spins, and only for the "free" group on a groupSwitched event,
            // the "freeRespin" group on "finished", or any other group name. For example,
            // freeRespin with "finished" collects, while freeRespin with any other event is
            // skipped.
            if (!_gameStateMachine.CurrentResponse.IsFreeSpins || (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "free" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "groupSwitched") ||
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
            {
                return new EmptyIntervalAction(0);
            }
            
            return _collectController.CollectPrizesOnRespinEnd(_gameStateMachine.CurrentResponse);
        }
    }
}

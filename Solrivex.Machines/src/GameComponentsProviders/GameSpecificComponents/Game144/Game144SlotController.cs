/*
 * Hooks this game's feature animations into the shared slot state machine. Initialize wraps the
 * enter actions of several states (init, animation, accelerate, wait-for-acceleration, stop, short
 * win lines, free spins start, popups and end) with deferred game-specific actions, and subscribes
 * to the regular-spins and scatter events that Deinitialize later removes. Each hook reads the
 * current server response, picks special symbol groups by marker name, and turns them into
 * sequence or parallel actions on feature services taken from the container. Coin collection is
 * queued on the collect feature to run asynchronously; the big-win animation and the free spins
 * start wait for it to finish. The free spins name and the current free spins group name decide
 * which wild features run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.Character;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.CollectFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.FallingWIldsFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.ExtraWildFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.FloatingWildReelFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.Shop;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.StickyMovingWild;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.TopPanelComponent;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// This class used to call Action for slots game only
    /// </summary>
    public class Game144SlotController : ResponseDependentGameComponentProvider
    {
        /// <summary>
        /// One logger shared by all instances; it records initialization steps and each top panel
        /// freeze or unfreeze switch.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("Game144SlotController");

        private IGame144Character _characterProvider;

        private readonly IGame144CollectFeature _collectFeature;
        /// <summary>
        /// Kept so that TotalWinController can resolve its provider on first use instead of in the
        /// constructor.
        /// </summary>
        private ServiceContainer _container;

        private readonly IGame144ShopFeature _shopFeature;

        private readonly IGame144TopPanelComponent _topPanelComponent;

        private readonly IGame144ExtraWildFeature _extraWildFeature;

        private readonly IGame144StickyMovingWild _stickyMovingWild;

        private readonly IGame144FloatingWildReelFeature _floatingWildReel;

        private readonly IGame144FallingWildsFeature _fallingWilds;

        private readonly IGame144IconReplacment _gameIconReplacment;

        /// <summary>
        /// Only its IsFastSpinsActive flag is read, and it is passed to the extra wild processing
        /// and the sticky wild moves.
        /// </summary>
        private readonly GameTimeAccelerationProvider _fastSpinProvider;

        private readonly IFreeSpinsModeProvider _freeSpinsModes;

        /// <summary>
        /// Resolved from the container on the first read and cached in _totalWinController. Only
        /// CollectMultipliers reads it, inside an action that runs during free spins.
        /// </summary>
        protected ITotalWinController TotalWinController
        {
            get
            {
                if (_totalWinController == null)
                    _totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
                return _totalWinController;
            }
        }
        private ITotalWinController _totalWinController;

        private readonly ReelsEngine _reelsEngine;
        private readonly IGameConfig _gameConfig;
        private readonly reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider _iconResourceProvider;

        public Game144SlotController(ServiceContainer container) : base(container)
        {
            _container = container;
            _shopFeature = container.GetService<IGame144ShopFeature>();
            _characterProvider = container.GetService<IGame144Character>();
            _collectFeature = container.GetService<IGame144CollectFeature>();
            _topPanelComponent = container.GetService<IGame144TopPanelComponent>();
            _extraWildFeature = container.GetService<IGame144ExtraWildFeature>();
            _stickyMovingWild = container.GetService<IGame144StickyMovingWild>();
            _floatingWildReel = container.GetService<IGame144FloatingWildReelFeature>();
            _fallingWilds = container.GetService<IGame144FallingWildsFeature>();
            _gameIconReplacment = container.GetService<IGame144IconReplacment>();
            _freeSpinsModes = container.GetService<IFreeSpinsModeProvider>();
            _fastSpinProvider = container.GetService<GameTimeAccelerationProvider>();
            // The engine returned by the provider is cast to ReelsEngine, so construction throws
            // if the provider supplies another engine type.
            _reelsEngine = (ReelsEngine) Container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameConfig = container.GetService<IGameConfigProvider>().GameConfig;
            // Resolved with `as`, so this stays null when the icon provider does not implement the
            // multi-scene interface. It is only passed on to
            // Game144Constants.ReplaceIconsOnEndFSPopup.
            _iconResourceProvider = Container.GetService<reelengine.pcl.src.DefaultGame.GameComponentsProviders.IIconResourceProvider>() as reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider;

            int ammount = Game144Constants.PossibleCoinsAmmount.Count;

            // touch Game144Constants here, in background thread, to prevent long GameConstants data initialization in UI thread
            Log.Info("Touch Game144Constants here, in background thread, to prevent long GameConstants data "
                + $"initialization in UI thread. Game144Constants.PossibleCoinsAmmount =" + ammount);
        }

        public override void Initialize()
        {
            base.Initialize();

            Log.Info("Initialize Slot Controller");

            // Each hook wraps the state's existing enter action in a SequenceAction with the
            // existing action first, so the game work runs after the base behaviour. The method
            // itself is handed to LazyAction rather than its result, so the actions are built only
            // when the state is entered and CurrentResponse holds that spin's data.
            _gameStateMachine.Init.EnterAction = new SequenceAction(_gameStateMachine.Init.EnterAction, new LazyAction(InitializeSlotActions));
            _gameStateMachine.Animation.EnterAction = new SequenceAction(_gameStateMachine.Animation.EnterAction, new LazyAction(AnimationSlotActions));
            _gameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(_gameStateMachine.WaitAccelerationComplete.EnterAction, new LazyAction(NextSpinsActions));
            _gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction, new LazyAction(StopSpinAction));
            _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(_gameStateMachine.ShortWinLines.EnterAction, new LazyAction(ShortWinLinesAction));
            // The order is reversed here: the wait for queued coin collection comes before the
            // base BeginFreeSpins action. The free spins name is read from CurrentResponse only
            // when the lazy action runs, and it is null when there is no FreeSpinsInfo.
            _gameStateMachine.BeginFreeSpins.EnterAction = new SequenceAction(new LazyAction(() => BeforeFreeSpinsActions(CurrentResponse.FreeSpinsInfo?.Name)),
                _gameStateMachine.BeginFreeSpins.EnterAction);
            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(_gameStateMachine.BeginFreeSpinsPopup.EnterAction, new LazyAction(BeginFreeSpinsPopup));


            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(_gameStateMachine.EndFreeSpinsPopup.EnterAction, new LazyAction(EndFreeSpinsPopupSlotActions));

            // EndScatter reuses BeginFreeSpinsPopup, so the wild reel setup, top panel switch and
            // icon replacement are also attempted when the scatter sequence ends.
            _gameStateMachine.EndScatter.EnterAction = new SequenceAction(_gameStateMachine.EndScatter.EnterAction,
                new LazyAction(BeginFreeSpinsPopup));

            // Plain event subscriptions; both are removed again in Deinitialize.
            _gameStateMachine.RegularSpins.Entered += RegularSpinsOnEntered;
            _gameStateMachine.Scatter.Exited += ScatterOnExited;

            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(_gameStateMachine.FreeSpins.EnterAction, new LazyAction(FreeSpinsActions));
            // WaitAccelerationComplete was already wrapped above, and wrapping it again nests the
            // sequence. SymbolReplacmentWithRules therefore runs after the NextSpinsActions step.
            _gameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(_gameStateMachine.WaitAccelerationComplete.EnterAction, new LazyAction(SymbolReplacmentWithRules));
            // The floating wild reel is shown before the base accelerate action starts;
            // StopSpinAction hides it again.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(new LazyAction(AccelerateActions), _gameStateMachine.Accelerate.EnterAction);

            Log.Info("Initialize Slot Finished");
        }

        /// <summary>
        /// On the first regular spin after the free spin with event "finished", a "FSInfoRemoved"
        /// group is appended and FreeSpinsInfo is cleared on the current response. The group list
        /// is created first if the response has none.
        /// </summary>
        private void RegularSpinsOnEntered()
        {
            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event == "finished")
            {
                if (CurrentResponse.SpecialSymbolGroups == null)
                    CurrentResponse.SpecialSymbolGroups = new List<SpecialSymbolGroup>();
                CurrentResponse.SpecialSymbolGroups.Add(new SpecialSymbolGroup()
                {
                    Type = "FSInfoRemoved"
                });
                CurrentResponse.FreeSpinsInfo = null;
            }
        }

        /// <summary>
        /// When the scatter state is left during free spins, the mode provider is switched to the
        /// mode named in the response. A missing FreeSpinsInfo passes a null name.
        /// </summary>
        private void ScatterOnExited()
        {
            if (CurrentResponse.IsFreeSpins)
            {
                _freeSpinsModes.SetMode(CurrentResponse.FreeSpinsInfo?.Name);
            }
        }

        /// <summary>
        /// The subscriptions are removed before base deinitialization. The null check covers the
        /// case where no state machine was ever set.
        /// </summary>
        protected override void Deinitialize()
        {
            if (_gameStateMachine != null)
            {
                _gameStateMachine.Scatter.Exited -= ScatterOnExited;
                _gameStateMachine.RegularSpins.Entered -= RegularSpinsOnEntered;
            }
            base.Deinitialize();
        }

        /// <summary>
        /// On a big win, the animation state waits until the queued coin collection from
        /// StopSpinAction reports finished. Otherwise a zero-length interval lets the state
        /// continue at once.
        /// </summary>
        private AbstractAction AnimationSlotActions()
        {
            if (CurrentResponse.BigWinName != null)
            {
                var actions = new List<AbstractAction>
                {
                   new ConditionAction(()=> _collectFeature.IsAsyncCollectionFinished())
                };

                return new ParallelAction(actions);
            }
            else
                return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Holds the free spins start until the collect feature reports that its async collection
        /// has finished.
        /// </summary>
        private AbstractAction BeforeFreeSpinsActions(string fsName)
        {
            var actions = new List<AbstractAction>()
            {
                new ConditionAction(()=> _collectFeature.IsAsyncCollectionFinished())
            };

            return new ParallelAction(actions);
        }

        /// <summary>
        /// The list always holds this one element, so a ParallelAction is always returned.
        /// </summary>
        protected AbstractAction AccelerateActions()
        {
            var actions = new List<AbstractAction>
            {
                _floatingWildReel.ShowReelOnAccelerate()
            };
            if (actions.Count == 0)
                return new EmptyIntervalAction(0);
            return new ParallelAction(actions);
        }


        /// <summary>
        /// Runs four setup steps in parallel: floating wild reel creation and show (only in groups
        /// mapfg_1 and mapfg_super_1), the top panel switch to the panel for the current free spins
        /// name, and icon replacement at the start of mapfg_0 and mapfg_super_0. Each step that
        /// does not apply yields a zero-length interval.
        /// </summary>
        protected AbstractAction BeginFreeSpinsPopup()
        {
            var actions = new List<AbstractAction>
            {
                WildReelFeatureCreation(false),
                WildReelFeatureShow(),
                _topPanelComponent.ChangeToFSPanel(CurrentResponse.FreeSpinsInfo?.Name),
                ReplaceIconOnStartFS()
            };
            if (actions.Count == 0)
                return new EmptyIntervalAction(0);
            return new ParallelAction(actions);
        }

        /// <summary>
        /// This method change reel icons to Extra wild 
        /// and marks as stiky icons which should be froze to next spin
        /// if feature activated
        /// </summary>
        protected AbstractAction SymbolReplacmentWithRules()
        {
            // Built lazily and run as a single interval step, so the StickyWildsMove group comes
            // from whichever response is current when the step runs.
            return new LazyAction(() => new FuncIntervalAction(() =>
            {
                var iconsIdList = new List<int?>();
                // Only the first group carrying this marker is used.
                var wildlGroup = GetSpecialSymbolsByMarker(CurrentResponse, "StickyWildsMove")?.FirstOrDefault();
                if (wildlGroup != null)
                {
                    // Row 0 of Positions2d holds positions and row 1 holds a value at the same
                    // index. Each position is mapped to its reel, and entries on reel index
                    // ReelCount - 1 or higher are skipped. For example, with 5 reels an entry on
                    // reel 4 is dropped, while one on reel 3 keeps its row 1 value in the list.
                    for (int i = 0; i < wildlGroup.Positions2d[0].Count; i++)
                    {
                        var newReel = wildlGroup.Positions2d[0][i];
                        var iconId = wildlGroup.Positions2d[1][i];
                        var reel = _reelsEngine.GetReelByPosition(newReel.GetValueOrDefault());
                        if (reel >= _reelsEngine.ReelConfig.ReelCount - 1)
                            continue;
                        iconsIdList.Add(iconId);
                    }
                }
                // For a fake response that follows a "respins" free spin, the gathered list is
                // discarded and every grid position is listed instead, reel by reel and line by
                // line. With 5 reels of 3 lines this gives 15 positions, all passed together with
                // the extra argument 27.
                if (CurrentResponse.IsFakeResponse && PreviousResponse != null && PreviousResponse.IsFreeSpins && PreviousResponse.FreeSpinsInfo.Name == "respins")
                {
                    iconsIdList.Clear();
                    for (int reelId = 0; reelId < _reelsEngine.ReelConfig.ReelCount-(0); reelId++)
                    {
                        for (int posId = 0; posId < _reelsEngine.ReelConfig.LineCount-(0); posId++)
                        {
                            iconsIdList.Add(_reelsEngine.GetPosition(reelId, posId));
                        }
                    }
                    _gameIconReplacment.ReplaceIconOnPossitions(CurrentResponse, iconsIdList, 27);
                }
                else
                {
                    // Otherwise the list gathered from StickyWildsMove is passed; it is empty when
                    // the response has no such group.
                    _gameIconReplacment.ReplaceIconOnPossitions(CurrentResponse, iconsIdList);
                }
            }));
        }

        /// <summary>
        /// Only the first "wildMultipliers" group is used. CollectMultipliers returns a zero-length
        /// interval when that group is null, so the sequence always holds one element.
        /// </summary>
        protected AbstractAction ShortWinLinesAction()
        {
            var actions = new List<AbstractAction>();
            var multipliers = GetSpecialSymbolsByMarker(CurrentResponse, "wildMultipliers")?.FirstOrDefault();
            actions.Add(CollectMultipliers(multipliers));


            if (actions.Count == 0)
                return new EmptyIntervalAction(0);
            return new SequenceAction(actions);
        }

        /// <summary>
        /// The coin collection is not part of the returned action. It is queued on the collect
        /// feature to run asynchronously, and AnimationSlotActions and BeforeFreeSpinsActions wait
        /// for it later.
        /// </summary>
        protected AbstractAction StopSpinAction()
        {
            var topPrize = GetSpecialSymbolsByMarker(CurrentResponse, "Coins").ToList();
            var totalCrystals = GetSpecialSymbolsByMarker(CurrentResponse, "TotalCrystals")?.FirstOrDefault();
            _collectFeature.AddCollectForAsyncExecution(CollectCoinsAndIncrementTotalAmmount(topPrize, totalCrystals));
            // Four visual updates start together: the extra wild icon swap from the ExtraWilds and
            // wildMultipliers groups, sticky wild creation, hiding the floating reel, and the top
            // panel freeze or unfreeze.
            var actions = new List<AbstractAction>
            {
                _extraWildFeature.ChangeReelIconsToExtraWildIcons(GetSpecialSymbolsByMarker(CurrentResponse, "ExtraWilds")?.FirstOrDefault(),GetSpecialSymbolsByMarker(CurrentResponse, "wildMultipliers")?.FirstOrDefault()),//change icons to exta wild
                StickyWildFeatureCreation(),
                _floatingWildReel.HideReelOnStop(),
                ControllTopPanelUpdate()
            };
            if (actions.Count == 0)
                return new EmptyIntervalAction(0);

            return new ParallelAction(actions);
        }

        /// <summary>
        /// Runs while waiting for the reels to finish accelerating, before
        /// SymbolReplacmentWithRules. Top prize processing, extra wilds, sticky wild moves and
        /// travelling reel moves all start in parallel.
        /// </summary>
        protected AbstractAction NextSpinsActions()
        {
            var actions = new List<AbstractAction>
            {
                _topPanelComponent.ProcessFeatureResponse(GetSpecialSymbolsByMarker(CurrentResponse, "TopPrize").ToList()),
                ExtraWildFeature(GetSpecialSymbolsByMarker(CurrentResponse, "ExtraWilds")?.FirstOrDefault(),GetSpecialSymbolsByMarker(CurrentResponse, "wildMultipliers")?.FirstOrDefault()),
                StickyWildFeatureMoving(),
                WildReelFeatureMoving()
            };

            return new ParallelAction(actions);
        }

        /// <summary>
        /// Disables the free spins features one after another and then returns the top panel to the
        /// base panel.
        /// </summary>
        protected AbstractAction EndFreeSpinsPopupSlotActions()
        {
            var actions = new List<AbstractAction>
            {
                _extraWildFeature.RemoveFreezedIcons(),
                _stickyMovingWild.DisableFeature(),
                _floatingWildReel.DisableFeature(),
                _topPanelComponent.ChangeToBasePanel(),
            };

            if (actions.Count == 0)
                return new EmptyIntervalAction(0);
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Runs when the Init state is entered, including a session that resumes in the middle of
        /// free spins. The top panel first gets the TopPrize groups with the extra argument true
        /// and its freeze state. On a free spin response, sticky wilds, the floating reel (recovery
        /// true) and the free spins panel are then rebuilt. Each step is lazy, so it is built only
        /// when the sequence reaches it.
        /// </summary>
        protected AbstractAction InitializeSlotActions()
        {
            Log.Info("Start init slot actions");
            var actions = new List<AbstractAction>
            {
            new LazyAction(() => _topPanelComponent.ProcessFeatureResponse(GetSpecialSymbolsByMarker(CurrentResponse, "TopPrize").ToList(), true)),
            new LazyAction(ControllTopPanelUpdate)
            };
            if (CurrentResponse.IsFreeSpins)
            {
                actions.Add(new LazyAction(StickyWildFeatureCreation));
                actions.Add(new LazyAction(() => WildReelFeatureCreation(true)));
                actions.Add(new LazyAction(() => _topPanelComponent.ChangeToFSPanel(CurrentResponse.FreeSpinsInfo?.Name)));
            }
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Falling wilds are enabled only on the first spin of mapfg_0 or mapfg_super_0, and the
        /// free spins panel is switched only when the event is "started". The top panel freeze
        /// state is refreshed on every free spin.
        /// </summary>
        protected AbstractAction FreeSpinsActions()
        {
            var actions = new List<AbstractAction>
            {
                FallingWildFeature(),
                ControllTopPanelUpdate()
            };
            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo?.Event == "started")
            {
                actions.Add(_topPanelComponent.ChangeToFSPanel(CurrentResponse.FreeSpinsInfo.Name));
            }
            return new SequenceAction(actions);
        }

        #region Feature Actions

        /// <summary>
        /// The branch is chosen when the action is built, and the panel call happens when the
        /// interval runs. Updates are frozen during an unfinished free spin whose name is in
        /// LockedTopBarFS; any other response, including the finishing spin, unfreezes them.
        /// </summary>
        private AbstractAction ControllTopPanelUpdate()
        {
            var currentFSName = CurrentResponse.FreeSpinsInfo?.Name;
            bool isEndFS = CurrentResponse.FreeSpinsInfo?.Event == "finished";

            if (CurrentResponse.IsFreeSpins && !isEndFS && Game144Constants.LockedTopBarFS.Contains(currentFSName))
            {
                return new FuncIntervalAction(() =>
                {
                    Log.Info("Switch top panel to FS mode");
                    _topPanelComponent.FreezeUpdates();
                });
            }
            else
            {
                return new FuncIntervalAction(() =>
                {
                    Log.Info("Switch top panel to unfreeze mode");
                    _topPanelComponent.UnfreezeUpdates();
                });
            }
        }

        /// <summary>
        /// Returns a zero-length interval when there are no "Coins" groups. Otherwise it plays the
        /// crystal collect and then sets the machine crystal amount to TotalJackPotWin of the
        /// TotalCrystals group (0 when that value is null), with the extra argument 400.
        /// </summary>
        private AbstractAction CollectCoinsAndIncrementTotalAmmount(List<SpecialSymbolGroup> topPrize, SpecialSymbolGroup totalCrystals)
        {
            if (topPrize == null || !topPrize.Any())
                return new EmptyIntervalAction(0);
            var actions = new List<AbstractAction>
            {
                _collectFeature.ProcessFeatureResponseForCrystalsCollect(topPrize),
                _shopFeature.SetMachineCrystalAmmount(totalCrystals.TotalJackPotWin.GetValueOrDefault(), 400)
            };
            return new SequenceAction(actions);
        }



        protected AbstractAction CollectMultipliers(SpecialSymbolGroup multipliers)
        {
            var actions = new List<AbstractAction>();

            // This check passes only when both the group and its Positions are non-null. A null
            // group therefore falls through to the zero-length interval.
            if (multipliers?.Positions?.Count != null)
            {
                // Each listed position is looked up in row 0, and the row 1 value at the same
                // index is taken. For example, Positions [7] with row 0 [3, 7] and row 1 [2, 5]
                // gives the multiplier list [5].
                var positionsMultipliers =
                    multipliers.Positions.Select(arg =>
                        multipliers.Positions2d[1][multipliers.Positions2d[0].IndexOf(arg)]).ToList();
                // Timeline: a pause of 200, the flight of multipliers to the HUD, a total win
                // update, and then a pause of 600.
                actions.Add(new EmptyIntervalAction(200));
                actions.Add(_collectFeature.CollectMultipliersToHud(multipliers.Positions.ToList(), positionsMultipliers));
                actions.Add(new FuncIntervalAction(() =>
                {
                    // The total win is updated only in free spins. AddTotalWin receives
                    // FreeSpinsInfo.TotalWin, the response TotalWin and 600, and the trailing
                    // interval of 600 below matches that last argument.
                    if (CurrentResponse.IsFreeSpins)
                    {
                        TotalWinController.AddTotalWin(CurrentResponse.FreeSpinsInfo.TotalWin.Value,
                            CurrentResponse.TotalWin, 600);
                    }
                }));
                actions.Add(new EmptyIntervalAction(600));
            }

            if (actions.Count == 0)
                return new EmptyIntervalAction(0);
            return new SequenceAction(actions);
        }
        /// <summary>
        /// Only on the "started" spin of mapfg_0 or mapfg_super_0 is the icon replacement from
        /// Game144Constants wrapped in an AwaitableAction, so the parallel popup setup waits for
        /// it. The flag passed is false.
        /// </summary>
        private AbstractAction ReplaceIconOnStartFS()
        {
            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event == "started" &&
                (CurrentResponse.FreeSpinsInfo.Name == "mapfg_super_0" || CurrentResponse.FreeSpinsInfo.Name == "mapfg_0"))
            {
                return new AwaitableAction(
                    Game144Constants.ReplaceIconsOnEndFSPopup(CurrentResponse.FreeSpinsInfo, _gameConfig, _reelsEngine, _iconResourceProvider, false));
            }
            else
                return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Uses the same gate as ReplaceIconOnStartFS and enables the falling wilds for the current
        /// free spins name.
        /// </summary>
        private AbstractAction FallingWildFeature()
        {
            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event == "started" &&
                (CurrentResponse.FreeSpinsInfo.Name == "mapfg_super_0" || CurrentResponse.FreeSpinsInfo.Name == "mapfg_0"))
            {
                return _fallingWilds.EnableFeature(CurrentResponse.FreeSpinsInfo.Name);
            }
            else
                return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// The gate checks CurrentFreeSpinsGroup.Name, but the multiplier set is looked up in
        /// PossibleMultipliers by FreeSpinsInfo.Name. The recovery flag is true from
        /// InitializeSlotActions and false from BeginFreeSpinsPopup.
        /// </summary>
        private AbstractAction WildReelFeatureCreation(bool recovery)
        {
            if ((!CurrentResponse.IsFreeSpins) || ((CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name != "mapfg_1") && (CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name != "mapfg_super_1")))
                return new EmptyIntervalAction(0);
            Log.Info($"Wild Reel Feature Creation. Recovery? {recovery}");
            var actions = new List<AbstractAction>
            {
                _floatingWildReel.EnableFeature(recovery, Game144Constants.PossibleMultipliers[CurrentResponse.FreeSpinsInfo?.Name])
            };
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Uses the same group gate as WildReelFeatureCreation and plays the floating reel's show
        /// animation.
        /// </summary>
        private AbstractAction WildReelFeatureShow()
        {
            if ((!CurrentResponse.IsFreeSpins) || ((CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name != "mapfg_1") && (CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name != "mapfg_super_1")))
                return new EmptyIntervalAction(0);
            var actions = new List<AbstractAction>
            {
                _floatingWildReel.ShowAnimation()
            };
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Moves the floating reel only when a "TravelingReel" group exists and the same group gate
        /// passes. Its CollectCount and PreviousSymbolId are passed, each defaulting to 0 when
        /// null.
        /// </summary>
        private AbstractAction WildReelFeatureMoving()
        {
            var group = GetSpecialSymbolsByMarker(CurrentResponse, "TravelingReel")?.FirstOrDefault();

            if ((group == null)
                || (!CurrentResponse.IsFreeSpins)
                || ((CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name != "mapfg_1") && (CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name != "mapfg_super_1")))
                return new EmptyIntervalAction(0);
            var actions = new List<AbstractAction>
            {
                _floatingWildReel.MoveStickyWild(group.CollectCount.GetValueOrDefault(),
                group.PreviousSymbolId.GetValueOrDefault())
            };
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Always returns a one-element sequence. Either group may be null and is handed to the
        /// extra wild feature as it is, together with the fast spins flag.
        /// </summary>
        private AbstractAction ExtraWildFeature(SpecialSymbolGroup group, SpecialSymbolGroup multiplier)
        {
            var actions = new List<AbstractAction>
            {
                _extraWildFeature.ProcessFeatureResponse(group,multiplier,_fastSpinProvider.IsFastSpinsActive)
            };
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Uses the first "StickyWildsPositions" group. Null positions become -1, null row 1 values
        /// become 1, and a null SymbolId becomes 0 before the sticky wilds are created.
        /// </summary>
        private AbstractAction StickyWildFeatureCreation()
        {
            var group = GetSpecialSymbolsByMarker(CurrentResponse, "StickyWildsPositions")?.FirstOrDefault();
            if (group == null)
                return new EmptyIntervalAction(0);
            Log.Info("Stiky Wild Feature Creation");
            var positions = group.Positions2d[0].Select(arg => arg.GetValueOrDefault(-1)).ToList();
            var iconId = group.Positions2d[1].Select(arg => arg.GetValueOrDefault(1)).ToList();

            var actions = new List<AbstractAction>
            {
                _stickyMovingWild.CreateStickyWild(positions,iconId,group.SymbolId.GetValueOrDefault())
            };
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Applies the same null defaults to the first "StickyWildsMove" group. The move is given
        /// the fast spins flag instead of a symbol id.
        /// </summary>
        private AbstractAction StickyWildFeatureMoving()
        {
            var group = GetSpecialSymbolsByMarker(CurrentResponse, "StickyWildsMove")?.FirstOrDefault();
            if (group == null)
                return new EmptyIntervalAction(0);
            var positions = group.Positions2d[0].Select(arg => arg.GetValueOrDefault(-1)).ToList();
            var iconId = group.Positions2d[1].Select(arg => arg.GetValueOrDefault(1)).ToList();

            var actions = new List<AbstractAction>();
            actions.Add(_stickyMovingWild.MoveStickyWild(positions, iconId, _fastSpinProvider.IsFastSpinsActive));
            return new SequenceAction(actions);
        }
        #endregion
    }
}

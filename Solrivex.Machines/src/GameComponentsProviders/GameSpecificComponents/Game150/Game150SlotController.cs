/*
 * Adds a hot-zone feature to a slot's spin cycle by wrapping state-machine enter actions and
 * reacting to reel-braking events. When acceleration starts, up to 30 fake hot-zone cycles are
 * queued in the shared delayed-action holder and run one after another. On VerifyBalance the queue
 * is cleared, and either the real hot zone from the response or a random fake one is chosen. That
 * zone is shown at once or deferred until a randomly picked reel brakes. On Stop, hot-zone cells
 * are replaced by upgraded symbols. After short win lines, coin and multiplier prices fly to the
 * HUD before the final win is shown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150.CollectFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150.HotZoneFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150.Utils;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150
{
    public class Game150SlotController : ResponseDependentGameComponentProvider
    {
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly ServiceContainer _container;
        private readonly IGame147DelayedActionHolder _delayedActionHolder;
        /// <summary>
        /// Resolved from the container on first Value access, not in the constructor; every
        /// fast-spin check below goes through it.
        /// </summary>
        private readonly Lazy<FastSpinsController> _fastSpinsController;
        private readonly IGame144FeatureWinHolder _featureWinHolder;
        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        private PersonalJackpotCounterProvider _jackpotCounterProvider;
        private readonly Random _random;
        private readonly IGame150CollectFeature _collectFeature;
        private readonly IGame150HotZoneFeature _hotZoneFeature;
        private readonly IGame150HotZoneIconsFeature _hotZoneIconsFeature;
        /// <summary>
        /// Cache for TotalWinController, filled on first read.
        /// </summary>
        private ITotalWinController _totalWinController;
        private readonly Game150ConstantsConfig _slotFeatureConfig;
        /// <summary>
        /// Index of the reel whose braking triggers the deferred hot zone; chosen anew on each
        /// Accelerate entry.
        /// </summary>
        private int _stopHotZoneAfterReelBreak;
        private ActionActivator _actionActivator;
        private Stopwatch _timer;
        /// <summary>
        /// Hot-zone animation held back until the chosen reel brakes; null means nothing is
        /// deferred, and it is reset on each Accelerate entry.
        /// </summary>
        private AbstractAction _hotZoneShowAfterStopAction;

        /// <summary>
        /// Gets the controller from ITotalWinControllerProvider on first use and reuses it after
        /// that.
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

        public Game150SlotController(ServiceContainer container) : base(container)
        {
            _random = new Random();
            _container = container;
            _delayedActionHolder = container.GetService<IGame147DelayedActionHolder>();
            _hotZoneFeature = container.GetService<IGame150HotZoneFeature>();
            _featureWinHolder = container.GetService<IGame144FeatureWinHolder>();
            _collectFeature = container.GetService<IGame150CollectFeature>();
            _balanceUpdater = container.GetService<IBalanceUpdater>();
            _hotZoneIconsFeature = container.GetService<IGame150HotZoneIconsFeature>();
            _jackpotCounterProvider = container.GetService<PersonalJackpotCounterProvider>();
            _slotFeatureConfig = container.GetService<Game150ConstantsConfig>();
            _fastSpinsController = new Lazy<FastSpinsController>(container.GetService<FastSpinsController>);
            var game = container.GetService<ISlotGame>().Game;
            _actionActivator = new ActionActivator(game);
            // The cast requires the registered engine to be a MultiSceneReelsEngineV2; ReelBraking
            // and ReelConfig are used from it.
            _reelsEngine = (MultiSceneReelsEngineV2)Container.GetService<ISlotGameEngineProvider>().GameEngine;
            InitSubscriptions();
        }

        /// <summary>
        /// Stop, ShortWinLines, WaitAccelerationComplete and VerifyBalance run their existing enter
        /// action first and then ours. FreeSpins runs ours first. LazyAction builds each action
        /// only when the state is entered, so it reads the response current at that moment.
        /// </summary>
        private void InitSubscriptions()
        {
            _reelsEngine.ReelBraking += ReelsEngineOnReelBraking;

            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                _gameStateMachine.Stop.EnterAction,
                new LazyAction(StopAction)
            );

            _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(_gameStateMachine.ShortWinLines.EnterAction,
                new LazyAction(AfterShortWinLines));

            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(
                new LazyAction(StartFreeSpinsActions),
                _gameStateMachine.FreeSpins.EnterAction
            );

            _gameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(
                _gameStateMachine.WaitAccelerationComplete.EnterAction,
                new LazyAction(AddFakeGroupIfNeeded));

            _gameStateMachine.VerifyBalance.EnterAction = new SequenceAction(
                _gameStateMachine.VerifyBalance.EnterAction,
                new LazyAction(StoppingEntered),
                new LazyAction(AddFakeGroupIfNeeded)
            );

            _gameStateMachine.Accelerate.Entering += AccelerateOnEntering;
            _gameStateMachine.Accelerate.Entered += AccelerateOnEntered;
        }

        /// <summary>
        /// Returns an action that, when run, appends a "NotEmptyHotZoneExist" group to the current
        /// response if the response's hot zone has any set cell. It is hooked to both
        /// WaitAccelerationComplete and VerifyBalance, so the group is appended on each entry where
        /// the check passes.
        /// </summary>
        private AbstractAction AddFakeGroupIfNeeded()
        {
            return new FuncIntervalAction(() =>
            {
                var hotzone = GetHotZone();
                var hotZonePattern = Game150ConstantsConfig.TransformToNotNullable(hotzone?.Positions2d);
                if (!_hotZoneFeature.IsHotZoneIsEmpty(hotZonePattern))
                {
                    CurrentResponse.SpecialSymbolGroups.Add(new SpecialSymbolGroup
                    {
                        Type = "NotEmptyHotZoneExist"
                    });
                }
            }, true);
        }

        /// <summary>
        /// Picks the hot zone to show as the reels stop. A real zone from the response takes
        /// priority. Otherwise a fake zone may be generated at random. With no zone, the holder's
        /// unstarted fake cycles are just cleared.
        /// </summary>
        private AbstractAction StoppingEntered()
        {
            var actions = new List<AbstractAction>();
            AbstractAction hotZoneShowAction = null;

            var fakeHotZoneChanceOnSlotStopping = _slotFeatureConfig.FakeHotZoneChanceOnSlotStopping;
            var realHotZoneChanceOnSlotStopping = _slotFeatureConfig.ChanceToShowHotZoneBeforeSlotStop;
            var showFakeZoneOnAutoSpins = _slotFeatureConfig.ShowFakeZoneOnAutoSpins;
            var showFakeZoneOnFastSpins = _slotFeatureConfig.ShowFakeZoneOnFastSpins;
            var alwaysStopEarlierOnFastSpins = _slotFeatureConfig.AlwaysStopEarlierOnFastSpins;
            var alwaysStopEarlierOnAutoSpins = _slotFeatureConfig.AlwaysStopEarlierOnAutoSpins;

            if (IsFeatureWilBeActive())
            {
                hotZoneShowAction = AppleRealHotZoneIfExist();
            }
            else if (_random.Next(0, 100) > fakeHotZoneChanceOnSlotStopping
                     && (!_gameStateMachine.IsAutoSpins
                         || showFakeZoneOnAutoSpins == false
                         && _gameStateMachine.IsAutoSpins
                         && (!_fastSpinsController.Value.IsFastSpinsEnable
                             || showFakeZoneOnFastSpins == false
                             && _fastSpinsController.Value.IsFastSpinsEnable)))
            {
                var fakePattern = GetFakeHotZonePattern();
                if (!_hotZoneFeature.IsHotZoneIsEmpty(fakePattern))
                {
                    hotZoneShowAction = _hotZoneFeature.AnticipationHotZoneFeatureAction(
                        fakePattern,
                        _fastSpinsController.Value.IsFastSpinsEnable
                    );
                }
            }

            if (hotZoneShowAction == null)
            {
                return new FuncIntervalAction(() => { _delayedActionHolder.ClearNotStartedActions(); }, true);
            }

            // True when the draw exceeds ChanceToShowHotZoneBeforeSlotStop, or when the fast-spin
            // or auto-spin "always stop earlier" flag matches the current mode. True plays the
            // zone in this sequence; false defers it to ReelsEngineOnReelBraking.
            var showHotZoneAfterStop = _random.Next(0, 100) > realHotZoneChanceOnSlotStopping
                                       || alwaysStopEarlierOnFastSpins && _fastSpinsController.Value.IsFastSpinsEnable
                                       || alwaysStopEarlierOnAutoSpins && _gameStateMachine.IsAutoSpins;

            // Running fake-zone cycles are stopped from continuing before any real or chosen zone
            // is shown.
            actions.Add(WaitTillFakeHotZoneWillBeFinished());
            if (showHotZoneAfterStop)
                actions.Add(hotZoneShowAction);
            else
                _hotZoneShowAfterStopAction = hotZoneShowAction;

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Generates a random zone in "low" mode when the first "HotZoneReelTypeGroup" group has
        /// SubType "Low". Otherwise, including when no such group exists, it uses "high".
        /// </summary>
        private List<IEnumerable<int>> GetFakeHotZonePattern()
        {
            var fakeSpecialSymbolGroup = GetSpecialSymbolsByMarker(CurrentResponse, "HotZoneReelTypeGroup")?.FirstOrDefault();
            
            var hotZoneFake = _hotZoneFeature.HotZoneGeneration(fakeSpecialSymbolGroup?.SubType == "Low" ? "low": "high").ToList();
            return hotZoneFake;
        }

        private AbstractAction StartFreeSpinsActions()
        {
            // The free-spins icon show runs only on the response that starts free spins; on later
            // free spins it becomes a zero-length action.
            if (!CurrentResponse.IsFreeSpins || CurrentResponse.FreeSpinsInfo.Event != "started")
                return new EmptyIntervalAction(0);

            return _hotZoneIconsFeature.HotZoneFreeSpinsShowFeature();
        }

        /// <summary>
        /// Runs before Accelerate's enter action. It drops any deferred zone and unstarted queued
        /// cycles left from the previous spin, then picks the trigger reel. Next's upper bound is
        /// exclusive, so with 5 reels the index is 0..3.
        /// </summary>
        private void AccelerateOnEntering()
        {
            _hotZoneShowAfterStopAction = null;

            _delayedActionHolder.ClearNotStartedActions();

            _stopHotZoneAfterReelBreak = _random.Next(0, (int)_reelsEngine.ReelConfig.ReelCount - 1);
        }

        /// <summary>
        /// Returns -1 while no zone is deferred, so ReelsEngineOnReelBraking matches no reel.
        /// </summary>
        public int GetStopZoneReelBreakIndex()
        {
            if (_hotZoneShowAfterStopAction == null)
                return -1;

            return _stopHotZoneAfterReelBreak;
        }

        /// <summary>
        /// Queues a short lead-in of one fifth of FakeHotZoneRotationSpeed, then 30 cycles. Each
        /// cycle is either an idle wait of FakeHotZoneRotationSpeed or a fake-zone animation. Every
        /// step ends by calling continueAction, which hands control back to the holder's
        /// ExecuteDelayedActions; the fake animation receives continueAction to call itself. This
        /// keeps the steps chained until StoppingEntered clears what has not started yet.
        /// </summary>
        private void AccelerateOnEntered()
        {
            Action continueAction = () => _delayedActionHolder.ExecuteDelayedActions();
            var actions = new List<AbstractAction>()
            {
                new EmptyIntervalAction(_slotFeatureConfig.FakeHotZoneRotationSpeed / 5),
                new FuncIntervalAction(continueAction, true)
            };
            _delayedActionHolder.AppendActionToLazyExecute(new SequenceAction(actions));

            for (int i = 0; i < 30; i++)
            {
                var actionsOnCountCicles = new List<AbstractAction>();

                // A new random pattern is generated per cycle, at queue time rather than when the
                // cycle runs.
                var hotZone = GetFakeHotZonePattern();

                if (_hotZoneFeature.IsHotZoneIsEmpty(hotZone))
                {
                    actionsOnCountCicles.Add(new EmptyIntervalAction(_slotFeatureConfig.FakeHotZoneRotationSpeed));
                    actionsOnCountCicles.Add(new FuncIntervalAction(continueAction, true));
                }
                else
                {
                    actionsOnCountCicles.Add(new LazyAction(() =>
                        _hotZoneFeature.FakeHotZoneFeatureAction(hotZone, continueAction,
                            _fastSpinsController.Value.IsFastSpinsEnable)));
                }

                _delayedActionHolder.AppendActionToLazyExecute(new SequenceAction(actionsOnCountCicles));
            }

            // Starts the chain with the lead-in step.
            _delayedActionHolder.ExecuteDelayedActions();
        }

        /// <summary>
        /// Lets the holder finish its collection before hot-zone cells are swapped to their
        /// upgraded symbols.
        /// </summary>
        private AbstractAction StopAction()
        {
            var actions = new List<AbstractAction>();

            actions.Add(_delayedActionHolder.WaitTillCollectionFinished());
            actions.Add(CompleteHotZoneFeature());

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Coins fly to the HUD first, multipliers next when the spin won anything, and the final
        /// win is applied last.
        /// </summary>
        private AbstractAction AfterShortWinLines()
        {
            var actions = new List<AbstractAction>();
            
            actions.Add(CollectCoinsWin());
            if (CurrentResponse.TotalWin != 0)
            {
                // if total win = 0 - no need to collect
                actions.Add(CollectMultiplier());
            }

            actions.Add(ApplyFinalWin());
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Compares each hot-zone cell flagged 1 with the same cell in the "Upgraded" grid. Only
        /// cells whose symbol changes become ReplaceSymbol entries, keyed by the engine's flat
        /// position. Icon transformation and hiding the zone run in parallel. If no cell changes,
        /// the result is a zero-length action and the zone is not hidden here.
        /// </summary>
        public AbstractAction CompleteHotZoneFeature()
        {
            if (!IsFeatureWilBeActive())
                return new EmptyIntervalAction(0);

            var symbolPrices = GetSpecialSymbolsByMarker(CurrentResponse, "SymbolPrice")?.ToList();
            var hotZone = GetHotZone();
            var finalView = GetFinalViewReels();

            var replaceSymbols = new Dictionary<int, ReplaceSymbol>();

            for (var reelIndex = 0; reelIndex < _reelsEngine.ReelConfig.ReelCount; reelIndex++)
            for (var lineIndex = 0; lineIndex < _reelsEngine.ReelConfig.LineCount; lineIndex++)
            {
                if (hotZone.Positions2d[reelIndex][lineIndex] != 1)
                    continue;

                var position = _reelsEngine.GetPosition(reelIndex, lineIndex);

                var currentView = CurrentResponse.ViewReels[reelIndex][lineIndex];
                var finalSymbolsPrice = finalView[reelIndex][lineIndex];
                if (currentView == finalSymbolsPrice)
                    continue;
                replaceSymbols.Add(position,
                    new ReplaceSymbol(currentView, finalSymbolsPrice,
                        GetIconValueIfExist(symbolPrices, position), 
                        GetIconStateIfExists(symbolPrices, position)
                    ));
            }

            if (replaceSymbols.Count == 0)
                return new EmptyIntervalAction(0);

            var actions = new List<AbstractAction>()
            {
                _hotZoneIconsFeature.TransformIcons(replaceSymbols),
                _hotZoneFeature.HideActiveHotZoneFeatureAction(Game150ConstantsConfig.TransformToNotNullable(hotZone.Positions2d)),
            };
            return new ParallelAction(actions);
        }

        /// <summary>
        /// Returns the text shown on a cell's price icon, taken from the first "SymbolPrice" group
        /// covering that position. "Bet" and "JackPot" show TotalJackPotWin, "Multiplier" shows
        /// CollectCount, and any other subtype gives null.
        /// </summary>
        private string GetIconValueIfExist(List<SpecialSymbolGroup> symbolPrices, int pos)
        {
            if (symbolPrices == null) return null;
            var undorneGrouo = symbolPrices.FirstOrDefault(arg => arg.Positions?.Contains(pos) == true);
            if (undorneGrouo == null)
                return null;

            switch (undorneGrouo.SubType)
            {
                case "Bet":
                case "JackPot":
                    return undorneGrouo.TotalJackPotWin.GetValueOrDefault().ToString();
                case "Multiplier":
                    return undorneGrouo.CollectCount.GetValueOrDefault().ToString();
            }

            return null;
        }
        
        /// <summary>
        /// The covering group's SubType is passed as the icon state, or null when no group covers
        /// the position.
        /// </summary>
        private string GetIconStateIfExists(List<SpecialSymbolGroup> symbolPrices, int pos)
        {
            if (symbolPrices == null) return null;
            var undorneGrouo = symbolPrices.FirstOrDefault(arg => arg.Positions?.Contains(pos) == true);

            return undorneGrouo?.SubType;
        }

        /// <summary>
        /// The "Upgraded" hot-zone group's Positions2d is read as a grid of final symbol ids,
        /// indexed [reel][line] like ViewReels.
        /// </summary>
        public List<List<int>> GetFinalViewReels()
        {
            var symbolPriceGroup = GetSpecialSymbolsByMarker(CurrentResponse, "HotZone")
                ?.FirstOrDefault(arg => arg?.SubType == "Upgraded");
            if (symbolPriceGroup == null)
                return null;
            return Game150ConstantsConfig.TransformToNotNullable(symbolPriceGroup.Positions2d).ToList();
        }
        
        /// <summary>
        /// Builds one parallel flight per multiplier group to the HUD, starting from the group's
        /// first position (0 if it has none) and carrying CollectCount. Groups with SymbolId -1 are
        /// skipped.
        /// </summary>
        public AbstractAction CollectMultiplier()
        {
            var actions = new List<AbstractAction>();
            var multiplierGroups = GetSpecialSymbolsByMarker(CurrentResponse, "SymbolPrice")
                    ?.Where(arg => arg.SubType == "Multiplier").ToList();
            // A response with no "SymbolPrice" groups gives an empty action.
            if (multiplierGroups.Count == 0)
                return new EmptyIntervalAction(0);

            foreach (var specGroup in multiplierGroups)
            {
                if (specGroup.SymbolId == -1)
                    continue;

                actions.Add(_collectFeature.CollectMultiplierToHud(specGroup.Positions.FirstOrDefault().GetValueOrDefault(),
                    specGroup.CollectCount.GetValueOrDefault()));
            }

            if (actions.Count == 0)
                return new EmptyIntervalAction(0);

            return new ParallelAction(actions);
        }


        /// <summary>
        ///     Collects coin wins from the reel cells to the HUD
        /// </summary>
        public AbstractAction CollectCoinsWin()
        {
            var actions = new List<AbstractAction>();

            // "Bet" and "JackPot" price groups both pay through TotalJackPotWin.
            var coinsGroups = GetSpecialSymbolsByMarker(CurrentResponse, "SymbolPrice")?.Where(arg => arg.SubType == "Bet" || arg.SubType == "JackPot")
                .ToList();

            // No "SymbolPrice" groups give an empty action, as in CollectMultiplier.
            if (coinsGroups.Count == 0)
                return new EmptyIntervalAction(0);

            // Per group, in sequence: the coin flight, then the win-display update, then the
            // jackpot counter reset. Skipping SymbolId -1 groups adds nothing for them.
            foreach (var specGroup in coinsGroups)
            {
                if (specGroup.SymbolId == -1)
                    continue;

                actions.Add(
                    _collectFeature.CollectCoinsToHud(specGroup.Positions.FirstOrDefault().GetValueOrDefault(),
                        specGroup.TotalJackPotWin.GetValueOrDefault()));

                actions.Add(new FuncIntervalAction(() =>
                {
                    // Each collected price is taken from the remaining feature win, so the shown
                    // win grows group by group. During free spins, with free-spin total 500, spin
                    // win 120 and current feature win 80, the call is AddCurrentWin(380, 40, 600).
                    _featureWinHolder.ReduceRemainingFeatureWin(specGroup.TotalJackPotWin.GetValueOrDefault());
                    //обнуление общего выигрыша и отображение без выигрыша фичи
                    if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started")
                    {
                        TotalWinController.AddCurrentWin(CurrentResponse.FreeSpinsInfo.TotalWin.Value - CurrentResponse.TotalWin,
                            CurrentResponse.TotalWin - _featureWinHolder.GetCurrentFeatureWin(),
                            600
                        );
                    }
                    else
                    {
                        TotalWinController.ShowTotalWin(CurrentResponse.TotalWin - _featureWinHolder.GetCurrentFeatureWin(),
                            600);
                    }
                }, true));

                actions.Add(new FuncIntervalAction(() =>
                {
                    if (_jackpotCounterProvider != null)
                    {
                        // Negative or missing CollectCount is clamped to 0 before resetting.
                        _jackpotCounterProvider.ResetJackpotValue(Math.Max(specGroup.CollectCount.GetValueOrDefault(), 0));
                    }
                }, true));
            }

            if (actions.Count == 0)
                return new EmptyIntervalAction(0);

            return new SequenceAction(actions);
        }

        /// <summary>
        /// True only when the response has a "HotZone" group whose grid contains at least one set
        /// cell, as judged by IsHotZoneIsEmpty.
        /// </summary>
        public bool IsFeatureWilBeActive()
        {
            var hotZoneGroup = GetHotZone();
            if (hotZoneGroup?.Positions2d == null)
                return false;
            var hotZone = Game150ConstantsConfig.TransformToNotNullable(hotZoneGroup.Positions2d);
            var isEmpty = _hotZoneFeature.IsHotZoneIsEmpty(hotZone);

            return !isEmpty;
        }

        /// <summary>
        /// The first "HotZone" group in the response, whatever its SubType.
        /// </summary>
        public SpecialSymbolGroup GetHotZone()
        {
            return GetSpecialSymbolsByMarker(CurrentResponse, "HotZone")?.FirstOrDefault();
        }

        /// <summary>
        /// Clears the saved feature win and shows the spin's whole win. On a free spin that is not
        /// the starting one, it adds to the free-spin total. Otherwise it resumes balance updates,
        /// passing true only when fast spins are off, and shows the win. A zero win returns right
        /// after the reset.
        /// </summary>
        private AbstractAction ApplyFinalWin()
        {
            return new FuncIntervalAction(() =>
            {
                _featureWinHolder.ResetSavedWin();
                var totalWin = CurrentResponse.TotalWin;

                if (totalWin == 0)
                    return;
                
                if (CurrentResponse.IsFreeSpins &&
                    CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                    TotalWinController.AddTotalWin(CurrentResponse.FreeSpinsInfo.TotalWin.Value, totalWin, 600);
                }
                else
                {
                    _balanceUpdater.ResumeUpdate(_fastSpinsController.Value.IsFastSpinsEnable == false);
                    TotalWinController.ShowTotalWin(totalWin, 600);
                }
            }, true);
        }

        /// <summary>
        /// Clearing the queue stops cycles that have not started, and the wait lets the running one
        /// finish.
        /// </summary>
        public AbstractAction WaitTillFakeHotZoneWillBeFinished()
        {
            var actions = new List<AbstractAction>();
            actions.Add(new FuncIntervalAction(() => { _delayedActionHolder.ClearNotStartedActions(); }, true));
            actions.Add(_delayedActionHolder.WaitTillCollectionFinished());
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Yields a sequence with either the real-zone animation or, for an empty or missing zone,
        /// a zero-length action.
        /// </summary>
        public AbstractAction AppleRealHotZoneIfExist()
        {
            var actions = new List<AbstractAction>();
            var hotZone = GetHotZone();
            var hotZoneCopy = Game150ConstantsConfig.TransformToNotNullable(hotZone?.Positions2d);
            actions.Add(_hotZoneFeature.IsHotZoneIsEmpty(hotZoneCopy) == true
                ? new EmptyIntervalAction(0)
                : _hotZoneFeature.RealHotZoneFeatureAction(hotZoneCopy,
                    _fastSpinsController.Value.IsFastSpinsEnable));

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Appends the deferred zone to the holder when the chosen reel brakes. The field is not
        /// cleared here, only on the next Accelerate entry.
        /// </summary>
        private void ReelsEngineOnReelBraking(int reel)
        {
            if (reel != GetStopZoneReelBreakIndex()) return;

            _delayedActionHolder.AppendActionToLazyExecute(_hotZoneShowAfterStopAction, true);
        }
    }
}

/*
 * Adds game-specific presentation steps to the slot game's state machine. The constructor resolves
 * collaborators from the service container and wraps the enter actions of several states: Stop,
 * ShortWinLines, Init, InitCompleted, the free-spin popups and the bonus begin and end states.
 * Each hook reads special-symbol groups from the current response by marker name and turns them
 * into timed SequenceAction and ParallelAction chains that drive the reels engine, top panel, map,
 * prize and collect features. Wins go through the feature win holder and the total win controller.
 * Free spins past their starting spin add to the running free-spin total, and other spins show the
 * spin win on its own. Letter collection is queued on the delayed action holder, and later word
 * and quest steps wait on it before they continue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147.CollectFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147.MapFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147.PrizeFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147.TopPanel;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Fsm;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147
{
    public class Game147SlotController : ResponseDependentGameComponentProvider
    {
        private readonly IGame147CollectFeature _collectFeature;
        private readonly ServiceContainer _container;
        /// <summary>
        /// Holds the part of the win still owed to features. Prize and bonus steps call
        /// ReduceRemainingFeatureWin on it, and the win passed to the controller is computed as
        /// TotalWin minus GetCurrentFeatureWin.
        /// </summary>
        private readonly IGame144FeatureWinHolder _featureWinHolder;
        /// <summary>
        /// Collects actions queued through AppendActionToLazyExecute. WaitTillCollectionFinished
        /// lets later word and quest steps wait until those actions have played.
        /// </summary>
        private readonly IGame147DelayedActionHolder _delayedActionHolder;
        private readonly IGame147MapFeature _mapFeature;
        private readonly IGame147PrizeFeatures _prizeFeature;
        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        private readonly IGame147TopPanel _topPanelComponent;
        /// <summary>
        /// Not readonly because it is filled on first use by the TotalWinController property rather
        /// than in the constructor.
        /// </summary>
        private ITotalWinController _totalWinController;
        private readonly IFadeReelsProvider _fadeReelsProvider;
        private readonly IBalanceUpdater _balanceUpdater;
        /// <summary>
        /// EndBonusGame restores, queries and clears saved bonus rounds through this switcher.
        /// </summary>
        private readonly Game147BonusSwitcher _bonusSwitcher;
        /// <summary>
        /// Lazy, so the container lookup happens only when Value is first read, which only
        /// ApplyFinalWin's non-free-spin branch does.
        /// </summary>
        private readonly Lazy<FastSpinsController> _fastSpinsController;

        public Game147SlotController(ServiceContainer container) : base(container)
        {
            _container = container;
            _collectFeature = container.GetService<IGame147CollectFeature>();
            _prizeFeature = container.GetService<IGame147PrizeFeatures>();
            _delayedActionHolder = container.GetService<IGame147DelayedActionHolder>();
            _topPanelComponent = container.GetService<IGame147TopPanel>();
            _mapFeature = container.GetService<IGame147MapFeature>();
            // The cast throws InvalidCastException if the provider's engine is of another type.
            // The position-to-reel and stopped-entity helpers used throughout come from this
            // engine.
            _reelsEngine = (MultiSceneReelsEngineV2)Container.GetService<ISlotGameEngineProvider>().GameEngine;
            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();
            _balanceUpdater = container.GetService<IBalanceUpdater>();
            _fastSpinsController = new Lazy<FastSpinsController>(container.GetService<FastSpinsController>);
            _bonusSwitcher = container.GetService<Game147BonusSwitcher>();
            _featureWinHolder = container.GetService<IGame144FeatureWinHolder>();
            // Runs last. Here the hooked methods are only handed over as delegates; they read the
            // fields when their states are entered.
            InitSubscriptions();
        }

        /// <summary>
        /// Resolved from the container on first access and cached. If the provider returns a null
        /// controller, the lookup is simply repeated on the next access.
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

        private void InitSubscriptions()
        {
            // Each hook keeps the state's existing enter action and adds a LazyAction built from a
            // method group, so the game-specific method is not called at subscription time. Here
            // the default Stop behaviour comes first.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction,
                new LazyAction(StopAction));

            // Letter collection comes before the end-of-win-lines steps, so its delayed actions
            // are already queued when ChangeToNextWord and TryFinishQuest wait on the delayed
            // action holder.
            _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(
                _gameStateMachine.ShortWinLines.EnterAction, new LazyAction(CollectionAction),
                new LazyAction(EndShortWinLinesAction));
            _gameStateMachine.Init.EnterAction =
                new SequenceAction(_gameStateMachine.Init.EnterAction, new LazyAction(InitSlotActions));


            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(
                _gameStateMachine.BeginFreeSpinsPopup.EnterAction, new LazyAction(BeginFreeSpins));

            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(
                _gameStateMachine.EndFreeSpinsPopup.EnterAction,
                new LazyAction(EndFreeSpins));

            // The order is reversed for the bonus states: EndBonusGame runs before the default
            // EndBonus action, and StartBonusGame runs before the default BeginBonus action.
            _gameStateMachine.EndBonus.EnterAction =
                new SequenceAction(new LazyAction(EndBonusGame), _gameStateMachine.EndBonus.EnterAction);

            _gameStateMachine.BeginBonus.EnterAction =
                new SequenceAction(new LazyAction(StartBonusGame), _gameStateMachine.BeginBonus.EnterAction);
            // StartBonusGame is also appended after InitCompleted. A response that is already in a
            // bonus game when initialisation completes therefore gets the same reel presentation
            // as one entering BeginBonus.
            _gameStateMachine.InitCompleted.EnterAction = new SequenceAction(
                _gameStateMachine.InitCompleted.EnterAction, new LazyAction(StartBonusGame));
        }

        /// <summary>
        /// Builds the opening presentation of the bonus game. It needs a bonus response whose
        /// BonusInfo type is "BonusGame" and a MysteryBonusSymbols group; otherwise it returns a
        /// zero-length action. In round 1 only the icon on the selected reel goes through
        /// StartMysteryWheelBonus. Every later round sends all mystery positions through
        /// StartMysteryBonus.
        /// </summary>
        private AbstractAction StartBonusGame()
        {
            var mysteryBonusGroup = GetSpecialSymbolsByMarker(CurrentResponse, "MysteryBonusSymbols")
                ?.FirstOrDefault();
            // A missing BonusSelectedButtons group only matters in round 1. Later rounds never
            // read it.
            var bonusSelectedGroup = GetSpecialSymbolsByMarker(CurrentResponse, "BonusSelectedButtons")?.FirstOrDefault();

            if (!CurrentResponse.IsBonus || CurrentResponse.BonusInfo.type != "BonusGame" ||
                mysteryBonusGroup == null) return new EmptyIntervalAction(0);

            if (CurrentResponse.BonusInfo.currentRound.roundNumber == 1)
            {
                if (bonusSelectedGroup == null)
                {
                    return new EmptyIntervalAction(0);
                }

                // SymbolId 0 maps to reel 1. Any other value, including null (null == 0 is false),
                // maps to reel 3. The chosen icon is the first mystery position on that reel, or
                // null when none lies there.
                var winReelIndex = bonusSelectedGroup.SymbolId == 0 ? 1 : 3;
                var chosenIcon = mysteryBonusGroup.Positions.FirstOrDefault(arg =>
                    _reelsEngine.GetReelByPosition(arg ?? 0) == winReelIndex);
                return StartMysteryWheelBonus(new List<int?> {chosenIcon});
            }

            return StartMysteryBonus(mysteryBonusGroup.Positions?.ToList());
        }

        /// <summary>
        /// Clears the win positions and waits 700 ms. It then tags every mystery icon as top layer
        /// without playing an animation, since the animation name is null. Next it switches those
        /// icons to their "pic" state, enables the reel fade, and removes the
        /// BonusNotSelectedButtons group from the response.
        /// </summary>
        private AbstractAction StartMysteryBonus(List<int?> possitions)
        {
            var actions = new List<AbstractAction>
            {
                new FuncIntervalAction(() => { CurrentResponse.WinPositions?.Clear(); }, true),
                new EmptyIntervalAction(700),
                StartAnimationOnIcons(possitions, null, true),
                SwitchIconToState(possitions, "pic"),
                new FuncIntervalAction(() => { _fadeReelsProvider.EnableFade(true); }, true),
                new FuncIntervalAction(() =>
                {
                    RemoveSpecialSymbolsByMarker(CurrentResponse, "BonusNotSelectedButtons");
                }, true)
            };
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Removes both button groups from the response first. After 200 ms it plays "collect" on
        /// the chosen icon, then clears the win lines and win positions and sets TotalWin to 0 for
        /// this response.
        /// </summary>
        private AbstractAction StartMysteryWheelBonus(List<int?> possitions)
        {
            var actions = new List<AbstractAction>
            {
                new FuncIntervalAction(() =>
                {
                    RemoveSpecialSymbolsByMarker(CurrentResponse, "BonusSelectedButtons");
                    RemoveSpecialSymbolsByMarker(CurrentResponse, "BonusNotSelectedButtons");
                }, true),
                new EmptyIntervalAction(200),
                StartAnimationOnIcons(possitions, "collect"),
                new FuncIntervalAction(() =>
                {
                    CurrentResponse.ClearWinLines();
                    CurrentResponse.ClearWinPositions();
                    CurrentResponse.TotalWin = 0;
                }, true)
            };
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Builds one state switch per position, played in list order. A null position is looked up
        /// as 0, and positions without a stopped entity are skipped.
        /// </summary>
        private AbstractAction SwitchIconToState(List<int?> possitions, string state)
        {
            var actions = new List<AbstractAction>();

            foreach (var position in possitions)
            {
                var entity = _reelsEngine.GetReelStopedEntities(position ?? 0, true)?.FirstOrDefault();
                if (entity == null) continue;

                actions.Add(new FuncIntervalAction(() => { _reelsEngine.SwitchIconToState(entity, state); }, true));
            }

            var action = new SequenceAction(actions);
            return action;
        }


        /// <summary>
        /// Each position gets its own sequence: start the animation, wait its duration, then stop
        /// it. All these sequences run together in one ParallelAction. With a null or empty
        /// animation name only the final step remains, which still tags the entity with
        /// TopLayerIcon when topLayer is true; EndBonusGame removes that tag.
        /// </summary>
        private AbstractAction StartAnimationOnIcons(List<int?> possitions, string animation, bool topLayer = false)
        {
            var innerActions = new List<AbstractAction>();
            var parallelSubActions = new List<AbstractAction>();

            foreach (var position in possitions)
            {
                var subActionsAnimations = new List<AbstractAction>();
                var entity = _reelsEngine.GetReelStopedEntities(position ?? 0, true)?.FirstOrDefault();
                if (entity == null) continue;
                if (!string.IsNullOrEmpty(animation))
                {
                    subActionsAnimations.Add(new FuncIntervalAction(
                        () => { _reelsEngine.StartAnimation(entity, animation); }, true));
                    // The duration is read from the icon animation helper while the action is
                    // built, not when it plays.
                    subActionsAnimations.Add(new EmptyIntervalAction(
                        _reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity, animation)));
                }

                subActionsAnimations.Add(new FuncIntervalAction(() =>
                {
                    if (!string.IsNullOrEmpty(animation))
                    {
                        _reelsEngine.StopAnimation(entity, animation);
                    }

                    if (topLayer)
                    {
                        entity.AddComponent("TopLayerIcon", true);
                    }
                }, true));

                parallelSubActions.Add(new SequenceAction(subActionsAnimations));
            }

            innerActions.Add(new ParallelAction(parallelSubActions));
            var action = new SequenceAction(innerActions);
            return action;
        }

        /// <summary>
        /// Builds the end-of-bonus presentation and acts only when the selected, not-selected and
        /// mystery groups are all present. It resets both icons to "default" and reveals the won
        /// prize, then one second later the missed prize, then resets the missed icon. After that
        /// it restores the icon layer and fade, plays the reward for the selected sub-type, settles
        /// the feature win and clears the saved bonus.
        /// </summary>
        public AbstractAction EndBonusGame()
        {
            var actions = new List<AbstractAction>();
            var bonusSelectedGroup = GetSpecialSymbolsByMarker(CurrentResponse, "BonusSelectedButtons").FirstOrDefault();
            var bonusNotSelectedGroup = GetSpecialSymbolsByMarker(CurrentResponse, "BonusNotSelectedButtons").FirstOrDefault();
            var bonusSymbols = GetSpecialSymbolsByMarker(CurrentResponse, "MysteryBonusSymbols").FirstOrDefault();

            if (bonusSelectedGroup != null && bonusNotSelectedGroup != null && bonusSymbols != null)
            {
                var winReelIndex = bonusSelectedGroup.SymbolId == 0 ? 1 : 3;
                // Same reel mapping as StartBonusGame. For example, selected SymbolId 0 and
                // not-selected SymbolId 1 put the won icon on reel 1 and the missed icon on reel
                // 3.
                var loseReelIndex = bonusNotSelectedGroup.SymbolId == 0 ? 1 : 3;
                var chosenIcon = bonusSymbols.Positions.FirstOrDefault(arg =>
                    _reelsEngine.GetReelByPosition(arg ?? 0) == winReelIndex);
                var loseIcon = bonusSymbols.Positions.FirstOrDefault(arg =>
                    _reelsEngine.GetReelByPosition(arg ?? 0) == loseReelIndex);
                actions.Add(SwitchIconToState(new List<int?> {loseIcon, chosenIcon}, "default"));
                // Both prize reveals call the same method. The last argument is true for the
                // selected group and false for the other; amounts and positions default to 0 when
                // null.
                actions.Add(_prizeFeature.ProcessBonusPrize(chosenIcon ?? 0, bonusSelectedGroup.SubType,
                    bonusSelectedGroup.TotalJackPotWin ?? 0, true));
                actions.Add(new EmptyIntervalAction(1000));
                actions.Add(_prizeFeature.ProcessBonusPrize(loseIcon ?? 0, bonusNotSelectedGroup.SubType,
                    bonusNotSelectedGroup.TotalJackPotWin ?? 0, false));
                actions.Add(new EmptyIntervalAction(1000));

                actions.Add(_prizeFeature.ResetBonusPrizeNoWin(loseIcon ?? 0));

                // Takes the TopLayerIcon tag added by StartMysteryBonus off every mystery icon
                // that still has a stopped entity, then turns the reel fade off.
                actions.Add(new FuncIntervalAction(() =>
                {
                    foreach (var position in bonusSymbols.Positions)
                    {
                        var entity = _reelsEngine.GetReelStopedEntities(position ?? 0, true)?.FirstOrDefault();
                        entity?.RemoveComponent("TopLayerIcon");
                    }

                    _fadeReelsProvider.EnableFade(false);
                }, true));

                switch (bonusSelectedGroup.SubType)
                {
                    // Animates the chosen icon, runs the wild feature over the current view reels,
                    // and then clears the saved feature win.
                    case "wild123":
                        actions.Add(StartAnimationOnIcons(new List<int?> {chosenIcon ?? 0}, "collect"));
                        actions.Add(_prizeFeature.ProcessWild123Feature(CurrentResponse.ViewReels));
                        actions.Add(new FuncIntervalAction(() => { _featureWinHolder.ResetSavedWin(); }, true));
                        break;
                    case "extra":
                    {
                        // Only acts when an ExtraWilds group with positions exists. Null positions
                        // become 0, and its SymbolId (0 when null) goes to ProcessExtraWilds with
                        // the fixed arguments shown.
                        var extraWildsPositions = GetSpecialSymbolsByMarker(CurrentResponse, "ExtraWilds")
                            .FirstOrDefault();
                        var positions = extraWildsPositions?.Positions?.Select(arg => arg ?? 0).ToList();
                        if (positions != null)
                        {
                            actions.Add(StartAnimationOnIcons(new List<int?> {chosenIcon ?? 0}, "collect"));
                            actions.Add(_prizeFeature.ProcessExtraWilds(positions, extraWildsPositions.SymbolId ?? 0, 500, "show2", true));
                            actions.Add(
                                new FuncIntervalAction(() => { _featureWinHolder.ResetSavedWin(); }, true));
                        }

                        break;
                    }
                    case "Wheel":
                        // Unlike the other cases, this call runs while the action list is being
                        // built, before any queued step plays.
                        _bonusSwitcher.RestoreBonusFromAdditional();
                        break;
                }

                // Checked when this step plays. With a saved next bonus round the feature win is
                // cleared. Otherwise an additionalWin group trims the held win by the difference:
                // 500 held and an additional TotalJackPotWin of 200 pass 300 to
                // ReduceRemainingFeatureWin.
                actions.Add(new FuncIntervalAction(() =>
                {
                    if (_bonusSwitcher.HasSavedNextBonusRound())
                    {
                        _featureWinHolder.ResetSavedWin();
                    }
                    else
                    {
                        var additionalWin = GetSpecialSymbolsByMarker(CurrentResponse, "additionalWin")
                            ?.FirstOrDefault();
                        if (additionalWin != null)
                        {
                            var newWin = _featureWinHolder.GetCurrentFeatureWin() - (additionalWin.TotalJackPotWin ?? 0);
                            _featureWinHolder.ReduceRemainingFeatureWin(newWin);
                        }
                    }
                }, true));

                // Clearing the saved bonus is queued after the check above, so that check still
                // sees the saved round.
                actions.Add(new FuncIntervalAction(() => { _bonusSwitcher.ResetSavedBonus(); }, true));
            }

            // Reached when one of the three bonus groups is missing.
            if (actions.Count == 0)
                return new EmptyIntervalAction(0);
            return new SequenceAction(actions);
        }

        private AbstractAction EndFreeSpins()
        {
            // Hands null to ChangePanelState, where BeginFreeSpins and InitSlotActions hand it the
            // free-spins name.
            var actions = new List<AbstractAction> {_topPanelComponent.ChangePanelState(null)};

            var action = new SequenceAction(actions);
            return action;
        }

        /// <summary>
        /// Switches the top panel to the free-spins state named in the response, or null without
        /// free-spins info. When a NextQuestInfoGroup is present it also loads the next quest's
        /// words, without the completion animation.
        /// </summary>
        private AbstractAction BeginFreeSpins()
        {
            var nextQuestInfo = GetSpecialSymbolsByMarker(CurrentResponse, "NextQuestInfoGroup")?.FirstOrDefault();

            var actions = new List<AbstractAction>
            {
                _topPanelComponent.ChangePanelState(CurrentResponse.FreeSpinsInfo?.Name)
            };
            if (nextQuestInfo != null)
            {
                actions.Add(ChangeToNextWord(nextQuestInfo, false, true));
            }

            var action = new SequenceAction(actions);
            return action;
        }

        /// <summary>
        /// Restores the top panel, dictionary, map step and quest progress from the init response.
        /// Each group is optional; only the final panel state change is always added. All parts
        /// start together in one ParallelAction.
        /// </summary>
        private AbstractAction InitSlotActions()
        {
            var actions = new List<AbstractAction>();
            var wordStateGroup = GetSpecialSymbolsByMarker(CurrentResponse, "WordStateGroup").FirstOrDefault();
            if (wordStateGroup != null)
            {
                actions.Add(_topPanelComponent.LoadPanel(wordStateGroup.SubType, wordStateGroup.Positions?.ToList()));
            }

            var dictionaryGroup = GetSpecialSymbolsByMarker(CurrentResponse, "DictionaryGroup").FirstOrDefault();
            if (dictionaryGroup != null)
            {
                actions.Add(_topPanelComponent.LoadDictionary(dictionaryGroup.SubType, dictionaryGroup.Positions?.ToList()));
            }

            var questInfoGroup = GetSpecialSymbolsByMarker(CurrentResponse, "QuestInfoGroup").FirstOrDefault();
            if (questInfoGroup != null)
            {
                // The map step comes from the quest's CollectCount, 0 when null, and is set when
                // this action plays.
                actions.Add(new FuncIntervalAction(() => { _mapFeature.SetMapStep(questInfoGroup.CollectCount ?? 0); },
                    true));
                // The first quest position is cast to Game147CurrentWinType. SymbolId,
                // PreviousSymbolId and the first PositionsWin entry default to 0 when null.
                actions.Add(_topPanelComponent.LoadCurrentPresentAndProgress(
                    (Game147CurrentWinType) (questInfoGroup.Positions.First() ?? 0),
                    questInfoGroup.SymbolId ?? 0, questInfoGroup.PreviousSymbolId ?? 0,
                    questInfoGroup.PositionsWin?.FirstOrDefault() ?? 0, true));
            }

            actions.Add(_topPanelComponent.ChangePanelState(CurrentResponse.FreeSpinsInfo?.Name));
            return new ParallelAction(actions);
        }

        /// <summary>
        /// Coin and multiplier prizes are collected only on free-spin responses whose event is not
        /// "started". The bonus win, final win and quest finish run on every spin in that order, so
        /// bonus credits have already reduced the held feature win before ApplyFinalWin clears it.
        /// </summary>
        private AbstractAction EndShortWinLinesAction()
        {
            var actions = new List<AbstractAction>();
            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                actions.Add(ProcessPrizeCollection());
                actions.Add(ProcessMultiplierCollection());
            }

            actions.Add(ProcessBonusWinAfterWinLines());
            actions.Add(ApplyFinalWin());
            actions.Add(TryFinishQuest());

            if (actions.Count == 0)
                return new EmptyIntervalAction(0);
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Needs both WordStateGroupNext and DictionaryGroupNext; otherwise it returns a
        /// zero-length action. It always waits first for queued letter collection, optionally plays
        /// the word-completed animation and refreshes present and progress from questInfoGroup. The
        /// last flag passed there is the inverse of showCompletedAnimation. When loadNextWords is
        /// set it then loads the next dictionary and the next panel.
        /// </summary>
        public AbstractAction ChangeToNextWord(SpecialSymbolGroup questInfoGroup, bool showCompletedAnimation,
            bool loadNextWords)
        {
            var wordStateGroupNext = GetSpecialSymbolsByMarker(CurrentResponse, "WordStateGroupNext")?.FirstOrDefault();
            var dictionaryGroupNext =
                GetSpecialSymbolsByMarker(CurrentResponse, "DictionaryGroupNext")?.FirstOrDefault();

            if (dictionaryGroupNext == null || wordStateGroupNext == null) return new EmptyIntervalAction(0);

            var actions = new List<AbstractAction> {_delayedActionHolder.WaitTillCollectionFinished()};
            if (showCompletedAnimation)
            {
                actions.Add(_topPanelComponent.CollectWordCompleted());
            }

            actions.Add(_topPanelComponent.LoadCurrentPresentAndProgress(
                (Game147CurrentWinType) (questInfoGroup.Positions.First() ?? 0),
                questInfoGroup.SymbolId ?? 0, questInfoGroup.PreviousSymbolId ?? 0,
                questInfoGroup.PositionsWin?.FirstOrDefault() ?? 0, !showCompletedAnimation));

            if (loadNextWords)
            {
                actions.Add(_topPanelComponent.LoadNextDictionary(dictionaryGroupNext.SubType));
                actions.Add(_topPanelComponent.LoadNextPanel(wordStateGroupNext.SubType));
            }

            return new SequenceAction(actions);
        }

        /// <summary>
        /// A quest counts as completed when the response carries a QuestComplete group. The group's
        /// contents are never read.
        /// </summary>
        public bool IsQuestCompleted()
        {
            var questComplete = GetSpecialSymbolsByMarker(CurrentResponse, "QuestComplete").FirstOrDefault();
            return questComplete != null;
        }

        /// <summary>
        /// Acts only for a completed quest that also has a NextQuestInfoGroup. It blocks the map
        /// buttons, waits for letter collection, plays the completed word and opens the map on the
        /// new step, then moves to that step. In a bonus, closing the map and setting the next
        /// quest's step are deferred until EndBonus exits. On the free-spins start spin they happen
        /// in this chain instead.
        /// </summary>
        public AbstractAction TryFinishQuest()
        {
            if (!IsQuestCompleted())
            {
                return new EmptyIntervalAction(0);
            }

            var actions = new List<AbstractAction>();
            var questInfoGroup = GetSpecialSymbolsByMarker(CurrentResponse, "QuestInfoGroup").FirstOrDefault();
            var nextQuestInfo = GetSpecialSymbolsByMarker(CurrentResponse, "NextQuestInfoGroup")?.FirstOrDefault();
            if (nextQuestInfo != null)
            {
                // The next quest's CollectCount is used when positive, and zero or null gives 100.
                // For example, CollectCount 4 opens and sets step 4, while CollectCount 0 uses
                // step 100.
                var step = nextQuestInfo.CollectCount > 0 ? nextQuestInfo.CollectCount ?? 0 : 100;

                actions.Add(new FuncIntervalAction(() => _mapFeature.BlockButtons(true), true));
                actions.Add(_delayedActionHolder.WaitTillCollectionFinished());
                actions.Add(new EmptyIntervalAction(500));
                actions.Add(ChangeToNextWord(questInfoGroup, true, false));
                actions.Add(new EmptyIntervalAction(500));
                actions.Add(new FuncIntervalAction(() => { _mapFeature.OpenMapOnStep(step); }, true));
                actions.Add(new EmptyIntervalAction(1000));
                actions.Add(new FuncIntervalAction(() => { _mapFeature.SetMapStep(step); }, true));
                actions.Add(new EmptyIntervalAction(2000));
                actions.Add(new FuncIntervalAction(() =>
                {

                    // One-shot handler on EndBonus.Exited that closes the map. The delegate
                    // variable is declared before the lambda so the lambda can unsubscribe itself
                    // after its first call.
                    if (CurrentResponse.IsBonus)
                    {
                        Action action = null;
                        action = () =>
                        {
                            _mapFeature.CloseMap();
                            _gameStateMachine.EndBonus.Exited -= action;
                        };
                        _gameStateMachine.EndBonus.Exited += action;
                    }
                }, true));
                actions.Add(new FuncIntervalAction(() =>
                {
                    // A second one-shot handler on the same event sets the map to the next quest's
                    // CollectCount, 0 when null. It is subscribed after the CloseMap handler.
                    if (CurrentResponse.IsBonus)
                    {
                        Action action = null;
                        action = () =>
                        {
                            _mapFeature.SetMapStep(nextQuestInfo.CollectCount ?? 0);
                            _gameStateMachine.EndBonus.Exited -= action;
                        };
                        _gameStateMachine.EndBonus.Exited += action;
                    }
                }, true));
                // On the spin that starts free spins the map is closed here rather than after a
                // bonus.
                actions.Add(new FuncIntervalAction(() =>
                {
                    if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event == "started")
                    {
                        _mapFeature.CloseMap();
                    }
                }, true));
                // LazyAction with a delegate, so this word change is built from nextQuestInfo only
                // when the chain reaches it, not when the list is assembled.
                actions.Add(new LazyAction(() => ChangeToNextWord(nextQuestInfo, false, true)));
                actions.Add(new EmptyIntervalAction(1000));
                actions.Add(new FuncIntervalAction(() =>
                    {
                        // On the free-spins start spin, one second after the next words load, the
                        // map step is set to the next quest's CollectCount, 0 when null.
                        if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event == "started")
                        {
                            _mapFeature.SetMapStep(nextQuestInfo.CollectCount ?? 0);
                        }
                    }
                    , true));
            }

            // Reached when the quest is complete but no NextQuestInfoGroup is present.
            if (actions.Count == 0)
                return new EmptyIntervalAction(0);
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Needs the OpenedLetter, WordStateGroup, DictionaryGroup and QuestInfoGroup groups
        /// together. It reveals the mystery at the letter's source position and queues the letter's
        /// flight and panel and dictionary updates on the delayed action holder instead of playing
        /// them here. It moves on to the next word unless the quest is completed, which leaves that
        /// to TryFinishQuest.
        /// </summary>
        private AbstractAction CollectionAction()
        {
            var actions = new List<AbstractAction>();
            var openedLetter = GetSpecialSymbolsByMarker(CurrentResponse, "OpenedLetter").FirstOrDefault();
            var wordStateGroup = GetSpecialSymbolsByMarker(CurrentResponse, "WordStateGroup").FirstOrDefault();
            var dictionaryGroup = GetSpecialSymbolsByMarker(CurrentResponse, "DictionaryGroup").FirstOrDefault();
            var questInfoGroup = GetSpecialSymbolsByMarker(CurrentResponse, "QuestInfoGroup").FirstOrDefault();

            if (openedLetter != null && wordStateGroup != null && dictionaryGroup != null && questInfoGroup != null)
            {
                var opendedLetterSubType = openedLetter.SubType;
                // The source position is the first previous position, or 0 when the list is empty
                // or that entry is null.
                var openedLetterPosition =
                    openedLetter.PreviousPositions.FirstOrDefault() ?? 0;

                actions.Add(_prizeFeature.ProcessMystery(openedLetterPosition, opendedLetterSubType));
                actions.Add(new EmptyIntervalAction(125));

                var delayedActions = new List<AbstractAction>();
                var rewardActions = new List<AbstractAction>();
                var letterActions = new List<AbstractAction>();
                // With target positions, the letter flies to the top panel and opens in the word,
                // and the first character of SubType is passed as the letter. Without target
                // positions, only a fake collection plays, and the reward sequence holds a
                // zero-length placeholder.
                if (openedLetter.Positions != null && openedLetter.Positions.Count > 0)
                {
                    rewardActions.Add(_collectFeature.CollectLetterToTopPanel(openedLetterPosition,
                        opendedLetterSubType[0], openedLetter.Positions?.ToList()));
                    letterActions.Add(_topPanelComponent.OpenLetter(opendedLetterSubType,
                        openedLetter.Positions?.ToList(), wordStateGroup.SubType, wordStateGroup.Positions?.ToList()));
                }
                else
                {
                    rewardActions.Add(new EmptyIntervalAction(0));
                    letterActions.Add(_collectFeature.CollectLetterFake(openedLetterPosition, opendedLetterSubType[0]));
                }

                // The index is looked up without regard to case. IndexOf returns -1 when the
                // letter is absent from the dictionary string, and that value is passed on
                // unchanged.
                letterActions.Add(_topPanelComponent.OpenLetterInDictionary(dictionaryGroup.SubType,
                    dictionaryGroup.SubType.IndexOf(opendedLetterSubType, System.StringComparison.OrdinalIgnoreCase),
                    dictionaryGroup.Positions?.ToList()));

                // The reward sequence and then the parallel letter updates end up in one
                // SequenceAction, so the flight finishes before the panel and dictionary change.
                delayedActions.Add(new SequenceAction(rewardActions));
                delayedActions.Add(new ParallelAction(letterActions));

                actions.Add(new FuncIntervalAction(
                    () =>
                    {
                        // The append happens when this step plays, after the mystery reveal and
                        // the 125 ms pause, not while the chain is built.
                        _delayedActionHolder.AppendActionToLazyExecute(new SequenceAction(delayedActions), true);
                    }, true));

                if (!IsQuestCompleted())
                {
                    actions.Add(ChangeToNextWord(questInfoGroup, true, true));
                }
            }

            if (actions.Count == 0) return new EmptyIntervalAction(0);
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Prize symbols are activated on reel stop only during free spins; other spins get a
        /// zero-length action.
        /// </summary>
        private AbstractAction StopAction()
        {
            var actions = new List<AbstractAction>();

            if (CurrentResponse.IsFreeSpins)
            {
                actions.Add(PrizeFeatureActivator());
            }

            if (actions.Count == 0) return new EmptyIntervalAction(0);
            return new SequenceAction(actions);
        }


        /// <summary>
        /// Runs only when the response has a win and at least one Prize group of sub-type
        /// "Multiplier". After a 300 ms lead, every group with positions animates its icons and
        /// flies its multiplier from the first position to the HUD, with all groups in parallel.
        /// Groups without positions are skipped.
        /// </summary>
        private AbstractAction ProcessMultiplierCollection()
        {
            var prizeGroups = GetSpecialSymbolsByMarker(CurrentResponse, "Prize")
                ?.Where(arg => arg.SubType == "Multiplier").ToList();

            if (prizeGroups != null && prizeGroups.Any() && CurrentResponse.TotalWin > 0)
            {
                var actions = new List<AbstractAction>();
                var topLayerActions = new List<AbstractAction>();
                actions.Add(new EmptyIntervalAction(300));

                foreach (var prizeGroup in prizeGroups)
                {
                    var subActions = new List<AbstractAction>();
                    if (prizeGroup.Positions == null || prizeGroup.Positions.Count == 0) continue;

                    subActions.Add(StartAnimationOnIcons(prizeGroup.Positions.ToList(), "collect"));
                    subActions.Add(_collectFeature.CollectMultiplierToHud(
                        prizeGroup.Positions.FirstOrDefault() ?? 0,
                        prizeGroup.TotalJackPotWin ?? 0));

                    topLayerActions.Add(new ParallelAction(subActions));
                }

                actions.Add(new ParallelAction(topLayerActions));
                actions.Add(new FuncIntervalAction(() =>
                {
                    // Requires FreeSpinsInfo.TotalWin to have a value, since Value on an empty
                    // nullable throws. The following 600 ms pause matches the 600 passed here.
                    TotalWinController.AddTotalWin(CurrentResponse.FreeSpinsInfo.TotalWin.Value,
                        CurrentResponse.TotalWin, 600);
                }, true));
                actions.Add(new EmptyIntervalAction(600));
                return new SequenceAction(actions);
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Clears the saved feature win first, even when the spin won nothing. A zero TotalWin ends
        /// there. Free spins past their start spin add the win to the free-spin total. Any other
        /// spin resumes balance updates and shows the spin win on its own.
        /// </summary>
        private AbstractAction ApplyFinalWin()
        {
            return new FuncIntervalAction(() =>
            {
                _featureWinHolder.ResetSavedWin();

                var currentWin = CurrentResponse.TotalWin;

                if (currentWin == 0)
                {
                    return;
                }

                if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started")
                    TotalWinController.AddTotalWin(CurrentResponse.FreeSpinsInfo.TotalWin.Value, currentWin, 600);
                else
                {
                
                    // Passes true only when fast spins are off. This is the first read of the lazy
                    // fast spins controller.
                    _balanceUpdater.ResumeUpdate(!_fastSpinsController.Value.IsFastSpinsEnable);
                    TotalWinController.ShowTotalWin(currentWin, 600);
                }
            }, true);
        }

        /// <summary>
        /// Handles a bonus button won on this spin, after the win lines. It needs the selected
        /// buttons and mystery symbols groups and finds the chosen icon with the same reel mapping
        /// as StartBonusGame. "credits" always flies coins and updates the win. "multiplier" flies
        /// only when the spin has a win. Any other sub-type yields a zero-length action.
        /// </summary>
        private AbstractAction ProcessBonusWinAfterWinLines()
        {
            var selectedButtons = GetSpecialSymbolsByMarker(CurrentResponse, "BonusSelectedButtons")
                .FirstOrDefault();
            var mysteryButtons = GetSpecialSymbolsByMarker(CurrentResponse, "MysteryBonusSymbols")
                .FirstOrDefault();
            if (selectedButtons == null || mysteryButtons == null) return new EmptyIntervalAction(0);

            var winReelIndex = selectedButtons.SymbolId == 0 ? 1 : 3;
            var chosenIcon =
                mysteryButtons.Positions.FirstOrDefault(arg => _reelsEngine.GetReelByPosition(arg ?? 0) == winReelIndex);

            var actions = new List<AbstractAction>();
            switch (selectedButtons.SubType)
            {
                case "credits":
                    var creditActions = new List<AbstractAction>
                    {
                        StartAnimationOnIcons(new List<int?> {chosenIcon}, "collect"),
                        _collectFeature.CollectCoinsToHud(chosenIcon ?? 0,
                            selectedButtons.TotalJackPotWin ?? 0)
                    };

                    actions.Add(new ParallelAction(creditActions));

                    actions.Add(new FuncIntervalAction(() =>
                    {
                        // The credit amount is taken off the held feature win first. With a
                        // free-spin total of 1000, TotalWin 300 and 100 still held, the controller
                        // gets AddCurrentWin(700, 200); outside free spins it would get
                        // AddTotalWin(200, 200).
                        _featureWinHolder.ReduceRemainingFeatureWin(selectedButtons.TotalJackPotWin ?? 0);
                        
                        if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started")
                        {
                            TotalWinController.AddCurrentWin(CurrentResponse.FreeSpinsInfo.TotalWin.Value - CurrentResponse.TotalWin, CurrentResponse.TotalWin - _featureWinHolder.GetCurrentFeatureWin(), 600);
                        }
                        else
                        {
                            TotalWinController.AddTotalWin(CurrentResponse.TotalWin - _featureWinHolder.GetCurrentFeatureWin(), CurrentResponse.TotalWin - _featureWinHolder.GetCurrentFeatureWin(), 600);
                        }
                    }, true));
                    break;
                case "multiplier":
                {
                    if (CurrentResponse.TotalWin > 0)
                    {
                        var multiplierActions = new List<AbstractAction>
                        {
                            StartAnimationOnIcons(new List<int?> {chosenIcon}, "collect"),
                            _collectFeature.CollectMultiplierToHud(chosenIcon ?? 0,
                                selectedButtons.TotalJackPotWin ?? 0)
                        };
                        actions.Add(new ParallelAction(multiplierActions));
                    }

                    break;
                }
            }

            if (actions.Count == 0) return new EmptyIntervalAction(0);
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Runs only when the response has a win. Each "Coins" prize group is handled one after
        /// another: its icons animate while coins fly from its first position to the HUD. Its
        /// amount is then taken off the held feature win, and the win is updated with the same
        /// formula as the credits case. A 600 ms pause follows each group.
        /// </summary>
        private AbstractAction ProcessPrizeCollection()
        {
            var prizeGroups = GetSpecialSymbolsByMarker(CurrentResponse, "Prize")
                ?.Where(arg => arg.SubType == "Coins").ToList();

            if (prizeGroups != null && prizeGroups.Any() && CurrentResponse.TotalWin > 0)
            {
                var actions = new List<AbstractAction>();

                foreach (var prizeGroup in prizeGroups)
                {
                    var subActions = new List<AbstractAction>();
                    subActions.Add(StartAnimationOnIcons(prizeGroup.Positions?.ToList(), "collect"));
                    subActions.Add(_collectFeature.CollectCoinsToHud(
                        prizeGroup.Positions.FirstOrDefault() ?? 0, prizeGroup.TotalJackPotWin ?? 0));

                    actions.Add(new ParallelAction(subActions));
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        _featureWinHolder.ReduceRemainingFeatureWin(prizeGroup.TotalJackPotWin ?? 0);
                        TotalWinController.AddCurrentWin(CurrentResponse.FreeSpinsInfo.TotalWin.Value - CurrentResponse.TotalWin, CurrentResponse.TotalWin - _featureWinHolder.GetCurrentFeatureWin(), 600);
                    }, true));
                    actions.Add(new EmptyIntervalAction(600));
                }

                return new SequenceAction(actions);
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Builds one ProcessPrizeResponse per Prize group of any sub-type, played one after
        /// another. The position, symbol and amount default to 0 when null.
        /// </summary>
        private AbstractAction PrizeFeatureActivator()
        {
            var prizeGroups = GetSpecialSymbolsByMarker(CurrentResponse, "Prize")?.ToList();
            if (prizeGroups != null && prizeGroups.Any())
            {
                var actions = new List<AbstractAction>();
                foreach (var prizeGroup in prizeGroups)
                {
                    actions.Add(_prizeFeature.ProcessPrizeResponse(prizeGroup.SubType,
                        prizeGroup.Positions.FirstOrDefault() ?? 0, prizeGroup.PreviousPositions?.ToList(),
                        prizeGroup.SymbolId ?? 0, prizeGroup.TotalJackPotWin ?? 0));
                }

                return new SequenceAction(actions);
            }

            return new EmptyIntervalAction(0);
        }
    }
}

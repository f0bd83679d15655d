/*
 * Hooks this slot's feature animations into the shared game state machine and builds the data
 * those animations need from the current server response. The constructor resolves services from
 * the container and then calls InitSubscriptions, which wraps the existing enter actions of the
 * Accelerate, EndShortWinLines and Init states in SequenceActions and attaches handlers to the
 * Stop, ShortWinLines and RegularSpins events. The Get* helpers are called inside LazyAction
 * lambdas, so they read CurrentResponse when the step runs rather than when the sequence is built.
 * Most helpers return null when the response has no matching special symbol group.
 * FreezeFeatureWin and GetWinLinesWin use the same steps to split TotalWin into a line-win part
 * and a feature part.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;

#endregion

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game187
{
    /// <summary>
    /// Класс контроллер слота Game187.
    /// </summary>
    internal class Game187SlotController : ExtendedSlotGameComponentProvider
    {
        /// <summary>
        /// Kept alongside the base Container property; the constructor reads services through both.
        /// </summary>
        private readonly ServiceContainer _container;
        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        private readonly IFeatureWinHolder _featureWinHolder;
        private Game187FlashCashComponent _flashCashComponent;
        private Game187ProgressComponent _progressComponent;
        private Game187ExtendedEpicWinPopupController _epicWinController;
        private IBalanceUpdater _balanceUpdater;
        private ISelectiveJackPotPopupWithCustomSubscriptionsProvider _jackpotComponent;
        private IFadeReelsProvider _fadeReelsProvider;
        private Random _rnd = new Random();

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="container">Сервис контейнер.</param>
        public Game187SlotController(ServiceContainer container) : base(container)
        {
            _container = container;
            // The cast throws InvalidCastException when the engine provider holds any other engine
            // type, so construction fails at once.
            _reelsEngine = (MultiSceneReelsEngineV2)Container.GetService<ISlotGameEngineProvider>().GameEngine;
            _featureWinHolder = container.GetService<IFeatureWinHolder>();
            _flashCashComponent = container.GetService<Game187FlashCashComponent>();
            _progressComponent = container.GetService<Game187ProgressComponent>();
            // "as" gives null when the epic controller is some other type; the short popup step in
            // InitSubscriptions calls it without a null check, so the registered controller must
            // be a Game187ExtendedEpicWinPopupController.
            _epicWinController = container.GetService<EpicWinPopupProvider>().EpicController as Game187ExtendedEpicWinPopupController;
            _balanceUpdater = container.GetService<IBalanceUpdater>();
            _jackpotComponent = container.GetService<ISelectiveJackPotPopupWithCustomSubscriptionsProvider>();
            _fadeReelsProvider = Container.GetService<IFadeReelsProvider>();
            // Runs after every field above is set, because the chained lambdas dereference those
            // fields when the states are entered.
            InitSubscriptions();

            var bonusGameProvider = Container.GetService<BonusGameProvider>();
            // For "wheel" rounds, copies the first selected button's value and type into the bonus
            // game's finished arguments; First() throws if selectedButtons is empty. Other round
            // types leave the arguments unchanged.
            bonusGameProvider.BonusUpdated += round =>
            {
                if (round.roundType == "wheel")
                {
                    bonusGameProvider.BonusGame.FinishedArgs.LastSelectedValue =
                        round.selectedButtons.First().value;
                    bonusGameProvider.BonusGame.FinishedArgs.LastSelectedType =
                        round.selectedButtons.First().type;
                }
            };

        }

        /// <summary>
        /// Подписки, необходимые для запуска анимаций бонусных символов для слота Game187.
        /// </summary>
        private void InitSubscriptions()
        {
            // Appended after the existing Accelerate action: in free spins it plays the falling
            // prizes animation keyed by the free spins name. Otherwise it adds a zero-length
            // EmptyIntervalAction, so the sequence always has a step.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(_gameStateMachine.Accelerate.EnterAction,
                new LazyAction(() => _gameStateMachine.CurrentResponse.IsFreeSpins
                    ? _flashCashComponent.ShowFallingPrizesAnimation(
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name)
                    : new EmptyIntervalAction(0)));
            // The expand step is placed before the existing EndShortWinLines action, while each
            // later wrap appends. The final order is: expand, original action, jackpot popup,
            // coins, multipliers, free-spins total, balance resume with short epic popup, progress
            // update, progress finish.
            _gameStateMachine.EndShortWinLines.EnterAction = new SequenceAction(
                new LazyAction(() => _flashCashComponent.ExpandSymbols(GetExpandInfo())),
                _gameStateMachine.EndShortWinLines.EnterAction);
            _gameStateMachine.EndShortWinLines.EnterAction = new SequenceAction(
                _gameStateMachine.EndShortWinLines.EnterAction,
                new LazyAction(() => _jackpotComponent.Controller.BuildPopupAction(_gameStateMachine.CurrentResponse)));
            // Coins collection receives GetWinLinesWin, which is the total win with the
            // multiplier, flash cash, coins and jackpot parts removed.
            _gameStateMachine.EndShortWinLines.EnterAction = new SequenceAction(
                _gameStateMachine.EndShortWinLines.EnterAction,
                new LazyAction(() => _flashCashComponent.CollectCoins(GetCoinsInfo(), GetWinLinesWin())));
            _gameStateMachine.EndShortWinLines.EnterAction = new SequenceAction(
                _gameStateMachine.EndShortWinLines.EnterAction,
                new LazyAction(() => _flashCashComponent.CollectMultipliers(GetMultInfo(), GetWinLinesWin())));
            _gameStateMachine.EndShortWinLines.EnterAction = new SequenceAction(
                _gameStateMachine.EndShortWinLines.EnterAction,
                new LazyAction(() => _flashCashComponent.UpdateTotalWinInFreeSpins()));
            // Inside one sequence, FuncIntervalAction with doActionOnEnd resumes the animated
            // balance update. Only after that is the short epic-win popup built for the current
            // response.
            _gameStateMachine.EndShortWinLines.EnterAction = new SequenceAction(
                _gameStateMachine.EndShortWinLines.EnterAction,
                new FuncIntervalAction(() => _balanceUpdater.ResumeUpdate(animate: true), doActionOnEnd: true),
                new LazyAction(() => _epicWinController.BuildShortPopupAction(_gameStateMachine.CurrentResponse)));
            _gameStateMachine.EndShortWinLines.EnterAction = new SequenceAction(
                _gameStateMachine.EndShortWinLines.EnterAction,
                new LazyAction(() => _progressComponent.UpdateProgress(GetProgressInfo(), GetCollectionInfo())));
            // Runs after UpdateProgress; it passes the current quest info together with the next
            // quest's info, which is null when the response has no NextQuestInfoGroup.
            _gameStateMachine.EndShortWinLines.EnterAction = new SequenceAction(
                _gameStateMachine.EndShortWinLines.EnterAction,
                new LazyAction(() => _progressComponent.FinishProgress(GetProgressInfo(), GetNextProgressInfo())));
            // Progress recovery is prepended before the original Init action, and map recovery is
            // appended after it.
            _gameStateMachine.Init.EnterAction = new SequenceAction(
                new LazyAction(() => _progressComponent.RecoverProgress(GetProgressInfo())),
                _gameStateMachine.Init.EnterAction);
            _gameStateMachine.Init.EnterAction = new SequenceAction(
                _gameStateMachine.Init.EnterAction,
                new LazyAction(() => _progressComponent.RecoverMap(GetMapRecoveryInfo())));
            // When Stop is entered, the feature part of the win is recorded for the current spin.
            _gameStateMachine.Stop.Entered += FreezeFeatureWin;
            // After the short win lines finish, "PayingSpecSymbol" entries are removed from the
            // response's own WinPositions list, so later states no longer see them.
            _gameStateMachine.ShortWinLines.Exited += () =>
            {
                if (_gameStateMachine.CurrentResponse.WinPositions != null)
                {
                    // ToList snapshots the matches first; removing from WinPositions while
                    // enumerating the live Where query would throw InvalidOperationException.
                    var payingSpecSymbols = _gameStateMachine.CurrentResponse.WinPositions
                        .Where(p => p.Type == "PayingSpecSymbol").ToList();
                    foreach (var p in payingSpecSymbols)
                    {
                        _gameStateMachine.CurrentResponse.WinPositions.Remove(p);
                    }
                }
            };
            // On entering RegularSpins, the reel fade is turned off only when the response has
            // neither win lines nor win positions. A null list and an empty list count the same.
            _gameStateMachine.RegularSpins.Entered += () =>
            {
                if ((_gameStateMachine.CurrentResponse.WinLines == null ||
                     !_gameStateMachine.CurrentResponse.WinLines.Any()) &&
                        (_gameStateMachine.CurrentResponse.WinPositions == null ||
                     !_gameStateMachine.CurrentResponse.WinPositions.Any()))
                {
                    _fadeReelsProvider.EnableFade(false);
                }
            };
        }

        /// <summary>
        /// Метод добавления фича вина в общее вино спина для анимации начисления бонусных или свободных игр.
        /// </summary>
        private void FreezeFeatureWin()
        {
            // Starts from the full TotalWin and strips the parts that are not feature win, as
            // GetWinLinesWin does; what is left is line win. Example: TotalWin 300 with Mult
            // CollectCount 3 gives 100, minus flashCash 20 gives 80, minus Coins 30 gives 50,
            // minus JackPotWin 10 gives 40, so 300 - 40 = 260 is added as feature win.
            var winSum = _gameStateMachine.CurrentResponse.TotalWin;
            var winPositions = _gameStateMachine.CurrentResponse.WinPositions;
            var specSymbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups;

            // Without an "Activated" or "JackPotWin" group, nothing is added, so the spin keeps no
            // feature win.
            if (specSymbolGroups == null || (!specSymbolGroups.Any(g => g.Type == "Activated") &&
                !specSymbolGroups.Any(g => g.Type == "JackPotWin")))
            {
                return;
            }

            if (specSymbolGroups.Any(g => g.Type == "Activated" && g.SubType == "Mult"))
            {
                // The division comes before the subtractions, so the later amounts are taken from
                // the divided value. Only the first activated Mult group is used.
                winSum /= specSymbolGroups.FirstOrDefault(g => g.Type == "Activated" && g.SubType == "Mult").CollectCount.Value;
            }

            if (winPositions != null && winPositions.Any(p => p.Type == "flashCash"))
            {
                winSum -= winPositions.First(p => p.Type == "flashCash").Win;
            }

            if (specSymbolGroups.Any(g => g.Type == "Activated" && g.SubType == "Coins"))
            {
                winSum -= specSymbolGroups.FirstOrDefault(g => g.Type == "Activated" && g.SubType == "Coins").TotalJackPotWin.Value;
            }

            if (specSymbolGroups.Any(g => g.Type == "JackPotWin"))
            {
                winSum -= specSymbolGroups.FirstOrDefault(g => g.Type == "JackPotWin").TotalJackPotWin.Value;
            }

            // The feature win is whatever was removed from TotalWin above.
            _featureWinHolder.AddFeatureWinForCurrentSpin(_gameStateMachine.CurrentResponse.TotalWin - winSum);
        }

        /// <summary>
        /// Метод, получающий выигрыш на линиях.
        /// </summary>
        private double GetWinLinesWin()
        {
            // This must stay step-for-step the same as FreezeFeatureWin so the two parts add up to
            // TotalWin. With no Activated or JackPotWin group, the whole TotalWin is returned as
            // line win.
            var winSum = _gameStateMachine.CurrentResponse.TotalWin;
            var specSymbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups;
            var winPositions = _gameStateMachine.CurrentResponse.WinPositions;

            if (specSymbolGroups == null || (!specSymbolGroups.Any(g => g.Type == "Activated") &&
                !specSymbolGroups.Any(g => g.Type == "JackPotWin")))
            {
                return winSum;
            }

            if (specSymbolGroups.Any(g => g.Type == "Activated" && g.SubType == "Mult"))
            {
                winSum /= specSymbolGroups.FirstOrDefault(g => g.Type == "Activated" && g.SubType == "Mult").CollectCount.Value;
            }

            if (winPositions != null && winPositions.Any(p => p.Type == "flashCash"))
            {
                winSum -= winPositions.First(p => p.Type == "flashCash").Win;
            }

            if (specSymbolGroups.Any(g => g.Type == "Activated" && g.SubType == "Coins"))
            {
                winSum -= specSymbolGroups.FirstOrDefault(g => g.Type == "Activated" && g.SubType == "Coins").TotalJackPotWin.Value;
            }

            if (specSymbolGroups.Any(g => g.Type == "JackPotWin"))
            {
                winSum -= specSymbolGroups.FirstOrDefault(g => g.Type == "JackPotWin").TotalJackPotWin.Value;
            }

            return winSum;
        }

        /// <summary>
        /// Метод, формирующий информацию для анимации сбора монет.
        /// </summary>
        private List<Game187CoinsCollectionInfo> GetCoinsInfo()
        {
            // Returns null when there is no activated Coins group; the null is passed straight to
            // CollectCoins.
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
                !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g =>
                    g.Type == "Activated" && g.SubType == "Coins"))
            {
                return null;
            }

            var coinsInfo = new List<Game187CoinsCollectionInfo>();

            var coinsGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g =>
                g.Type == "Activated" && g.SubType == "Coins"); 
            // Each position of the first activated Coins group is matched to a
            // "SymbolPrize"/"Coins" group by FirstPosition. Every position needs such a group, or
            // the lookup yields null and the next line throws.
            foreach (var position in coinsGroup.Positions)
            {
                var coinsSymbol = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                    .FirstOrDefault(g => g.Type == "SymbolPrize" && g.SubType == "Coins" && g.FirstPosition == position);
                // Each entry pairs the position's value with that coin symbol's prize amount, read
                // from TotalJackPotWin.
                var info = new Game187CoinsCollectionInfo(position.Value, coinsSymbol.TotalJackPotWin.Value);
                coinsInfo.Add(info);
            }

            return coinsInfo;
        }

        /// <summary>
        /// Метод, формирующий информацию для анимации сбора умножителей.
        /// </summary>
        private List<Game187MultCollectionInfo> GetMultInfo()
        {
            // Returns null when there is no activated Mult group; the null is passed to
            // CollectMultipliers.
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
                !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g =>
                    g.Type == "Activated" && g.SubType == "Mult"))
            {
                return null;
            }

            var multInfo = new List<Game187MultCollectionInfo>();

            var multGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g =>
                g.Type == "Activated" && g.SubType == "Mult");
            foreach (var position in multGroup.Positions)
            {
                var multSymbol = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                    .FirstOrDefault(g => g.Type == "SymbolPrize" && g.SubType == "Mult" && g.FirstPosition == position);
                // The multiplier is stored in the prize group's TotalJackPotWin and cast to int,
                // which truncates toward zero, so 2.9 becomes 2.
                var info = new Game187MultCollectionInfo(position.Value, (int)multSymbol.TotalJackPotWin.Value);
                multInfo.Add(info);
            }

            return multInfo;
        }

        /// <summary>
        /// Метод, формирующий информацию для анимации разворачивания.
        /// </summary>
        private List<Game187ExpandInfo> GetExpandInfo()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
                !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g =>
                    g.Type == "Activated" && g.SubType == "Expand"))
            {
                return null;
            }

            var expandInfo = new List<Game187ExpandInfo>();

            // Unlike coins and multipliers, every activated Expand group gets its own entry, not
            // just the first.
            var expandGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g =>
                g.Type == "Activated" && g.SubType == "Expand");

            var winPositions = _gameStateMachine.CurrentResponse.WinPositions;
            foreach (var group in expandGroup)
            {
                List<int> symbolPositions = null;
                double symbolWin = 0;
                // The flashCash lookup does not depend on the group, so every entry gets the same
                // positions and win. With no flashCash position, the positions stay null and the
                // win stays 0.
                if (winPositions != null && winPositions.Any(p => p.Type == "flashCash"))
                {
                    var winPosition = winPositions.FirstOrDefault(p => p.Type == "flashCash");
                    symbolPositions = winPosition.Positions.ToList();
                    symbolWin = winPosition.Win;
                }

                // Uses the first previous position as the start of the expansion, all current
                // positions as its targets, and the group's symbol id. Each Expand group needs at
                // least one previous position.
                var info = new Game187ExpandInfo(group.PreviousPositions.FirstOrDefault().Value, group.Positions.Select(p => p.Value).ToList(), group.SymbolId.Value, symbolPositions, symbolWin);
                expandInfo.Add(info);
            }

            return expandInfo;
        }

        /// <summary>
        /// Метод, формирующий информацию для анимации сбора ауры.
        /// </summary>
        private Game187ProgressCollectionInfo GetCollectionInfo()
        {
            // Returns null when there is no activated Collect group; UpdateProgress receives that
            // null.
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
                !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g =>
                    g.Type == "Activated" && g.SubType == "Collect"))
            {
                return null;
            }

            var collectGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g =>
                g.Type == "Activated" && g.SubType == "Collect");

            // Only the positions' values are passed on; the group's other fields are ignored.
            var info = new Game187ProgressCollectionInfo(collectGroup.Positions.Select(p => p.Value).ToList());
            return info;
        }

        /// <summary>
        /// Метод, формирующий информацию для восстановления хода в квесте.
        /// </summary>
        private Game187MapInfo GetMapRecoveryInfo()
        {
            // Reads the same "QuestInfoGroup" as GetProgressInfo and returns null when the
            // response has none.
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
                !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g =>
                    g.Type == "QuestInfoGroup"))
            {
                return null;
            }

            var questInfoGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g =>
                g.Type == "QuestInfoGroup");

            // The quest map is restored from the group's first position and symbol id.
            var info = new Game187MapInfo(questInfoGroup.FirstPosition, questInfoGroup.SymbolId.Value);
            return info;
        }

        /// <summary>
        /// Метод, формирующий информацию о прокачке ауры.
        /// </summary>
        private Game187ProgressInfo GetProgressInfo()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
                !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g =>
                    g.Type == "QuestInfoGroup"))
            {
                return null;
            }

            var progressGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g =>
                g.Type == "QuestInfoGroup");

            // Built from the group's collect count, previous and current symbol ids, subtype and
            // first position; every nullable field used here must be set.
            var info = new Game187ProgressInfo(progressGroup.CollectCount.Value, progressGroup.PreviousSymbolId.Value,
                progressGroup.SubType, progressGroup.SymbolId.Value, progressGroup.FirstPosition);
            return info;
        }

        /// <summary>
        /// Метод, формирующий информацию о прокачке ауры.
        /// </summary>
        private Game187ProgressInfo GetNextProgressInfo()
        {
            // Returns null when there is no "NextQuestInfoGroup", which is the value
            // FinishProgress receives for the next quest.
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
                !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g =>
                    g.Type == "NextQuestInfoGroup"))
            {
                return null;
            }

            var progressGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g =>
                g.Type == "NextQuestInfoGroup");

            // Same field mapping as GetProgressInfo, applied to the next quest's group.
            var info = new Game187ProgressInfo(progressGroup.CollectCount.Value, progressGroup.PreviousSymbolId.Value,
                progressGroup.SubType, progressGroup.SymbolId.Value, progressGroup.FirstPosition);
            return info;
        }
    }
}

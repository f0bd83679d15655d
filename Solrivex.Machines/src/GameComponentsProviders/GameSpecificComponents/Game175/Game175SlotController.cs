/*
 * Adds the game's collect feature to the slot state machine. The constructor resolves the reels
 * engine, the collect component and the icon-with-values provider, then adds handlers to state
 * entries and enter actions. Each handler reads the special symbol groups of the current server
 * response, turns them into the plain info objects declared at the end, and passes them to the
 * collect component. The provider's CurrentMultiplier is shared state: Init restores it from the
 * response, collecting activators advances it group by group, and the end-of-free-spins popup sets
 * it back to 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse;
using Pulse.Actions;
using Pulse.Fsm;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game175
{
    /// <summary>
    /// Relies on the base class for Container and _gameStateMachine, which the handlers use
    /// whenever the states are entered.
    /// </summary>
    internal class Game175SlotController : ExtendedSlotGameComponentProvider
    {
        #region Private Fields

        private readonly ServiceContainer _container;
        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        private Game175CollectComponent _collectComponent;
        private Game175ExtendedMultiSceneIconWithValuesProvider _iconWithValuesProvider;

        #endregion

        #region Lifecycle

        public Game175SlotController(ServiceContainer container) : base(container)
        {
            _container = container;
            // A direct cast, so the constructor throws if the registered engine is not a
            // MultiSceneReelsEngineV2. ReelConfig.ReelCount is later read from it to order prize
            // collects.
            _reelsEngine = (MultiSceneReelsEngineV2)Container.GetService<ISlotGameEngineProvider>().GameEngine;
            _collectComponent = Container.GetService<Game175CollectComponent>();
            // The as cast gives null when the registered provider is not the Game175 subtype.
            _iconWithValuesProvider = Container.GetService<MultiSceneIconWithValuesProvider>() as Game175ExtendedMultiSceneIconWithValuesProvider;
            // Must run after the fields above are assigned, because the handlers capture them.
            InitSubscriptions();
        }

        private void InitSubscriptions()
        {
            // GetCollectedPrizes returns null when the response has no PrizeCollect group, and
            // that null is what gets passed on.
            _gameStateMachine.Stop.Entered += () => _collectComponent.ReduceTotalWin(GetCollectedPrizes());
            _gameStateMachine.EndFreeSpinsPopup.Entered += () => { _iconWithValuesProvider.CurrentMultiplier = 1; };
            // Restores the multiplier when the game initialises, for example on reconnect. With
            // CollectProgress groups whose TotalJackPotWin values are 2 and 3, it becomes 3. With
            // no such group, it becomes 1.
            _gameStateMachine.Init.Entered += () =>
            {
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "CollectProgress"))
                {
                    var collectGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "CollectProgress");
                    _iconWithValuesProvider.CurrentMultiplier = (int)collectGroups.Max(g => g.TotalJackPotWin);
                }
                else
                {
                    _iconWithValuesProvider.CurrentMultiplier = 1; 
                }
            };
            // The existing Stop action runs first and the extra symbols are added after it.
            // LazyAction builds the info only when the action runs, so it reads the response
            // current at that moment.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction, new LazyAction(() => _collectComponent.AddExtraSymbols(GetExtraPrizesInfo())));
            // Order inside the sequence: activators are collected first, then prizes, and only
            // then does the original EndShortWinLines action run.
            _gameStateMachine.EndShortWinLines.EnterAction = new SequenceAction(new LazyAction(() => _collectComponent.CollectActivators(GetCollectedActivators())),
                                                                                new LazyAction(() => _collectComponent.CollectPrizes(GetCollectedPrizes())),
                                                                                _gameStateMachine.EndShortWinLines.EnterAction);
            // After recovery, the free spins panel reappears with the saved progress count. That
            // count is 0 when no progress group exists.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(_gameStateMachine.FreeSpinsRecovery.EnterAction, new LazyAction(() => _collectComponent.ShowFsPanel(GetProgressRecoveryInfo())));
            // A new free spins round opens the panel with zero progress.
            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(_gameStateMachine.BeginFreeSpinsPopup.EnterAction, new LazyAction(() => _collectComponent.ShowFsPanel(0)));
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(_gameStateMachine.EndFreeSpinsPopup.EnterAction, new LazyAction(() => _collectComponent.HideFsPanel()));
        }

        /// <summary>
        /// Returns one entry per CollectProgress group in response order, or null when there is
        /// none. Every entry carries the largest TotalJackPotWin across all the groups.
        /// IsMultiplierUpdated compares a group's value with the running CurrentMultiplier, which
        /// is then set to that group's value. Example: the multiplier starts at 1 and two groups
        /// have 2 and 2. The first entry gets true, the second gets false, and the multiplier ends
        /// at 2.
        /// </summary>
        private List<Game175ActivatorCollectInfo> GetCollectedActivators()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "CollectProgress"))
            {
                return null;
            }
            var collectGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "CollectProgress");
            List<Game175ActivatorCollectInfo> collectedProgressInfo = new List<Game175ActivatorCollectInfo>();
            foreach (var group in collectGroups)
            {
                collectedProgressInfo.Add(new Game175ActivatorCollectInfo(group.FirstPosition,
                                                                          group.CollectCount.Value,
                                                                          (int)collectGroups.Max(g => g.TotalJackPotWin).Value,
                                                                          group.TotalJackPotWin != _iconWithValuesProvider.CurrentMultiplier));
                // This side effect means calling the method twice for the same response gives
                // false flags the second time.
                _iconWithValuesProvider.CurrentMultiplier = (int)group.TotalJackPotWin.Value;
            }

            return collectedProgressInfo;
        }

        /// <summary>
        /// Builds one entry per position of the first PrizeCollect group, then sorts the entries
        /// for playback order. Each entry's progress step comes from the CollectProgress group
        /// whose FirstPosition equals that position. Its multiplier is the largest TotalJackPotWin
        /// among those groups.
        /// </summary>
        private List<Game175PrizeCollectInfo> GetCollectedPrizes()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "PrizeCollect"))
            {
                return null;
            }
            var activatorGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "PrizeCollect");
            var collectGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "CollectProgress");
            List<Game175PrizeCollectInfo> collectedPrizeInfos = new List<Game175PrizeCollectInfo>();
            // These two lists are built once, and the same list instances are handed to every
            // entry.
            List<int> previousPositions = activatorGroup.PreviousPositions.Select(g => g.Value).ToList();
            List<double> positionsWin = activatorGroup.PositionsWin.Select(g => g.Value).ToList();
            for (int i = 0; i < activatorGroup.Positions.Count; i++)
            {
                collectedPrizeInfos.Add(new Game175PrizeCollectInfo(previousPositions,
                                                                    positionsWin,
                                                                    activatorGroup.Positions[i].Value,
                                                                    activatorGroup.TotalJackPotWin.Value,
                                                                    collectGroups.FirstOrDefault(g => g.FirstPosition == activatorGroup.Positions[i]).CollectCount.Value,
                                                                    (int)collectGroups.Max(g => g.TotalJackPotWin).Value));
            }

            // Orders entries by reel column, then by row. Column is the position modulo ReelCount
            // and row is the position divided by it. With 5 reels, position 7 is column 2, row 1,
            // and position 3 is column 3, row 0. So 7 comes before 3.
            collectedPrizeInfos.Sort((x, y) => 
            {
                int positionX = x.ActivatorPosition;
                int indexXX = (int)(positionX % _reelsEngine.ReelConfig.ReelCount);
                int indexXY = (int)(positionX / _reelsEngine.ReelConfig.ReelCount);

                int positionY = y.ActivatorPosition;
                int indexYX = (int)(positionY % _reelsEngine.ReelConfig.ReelCount);
                int indexYY = (int)(positionY / _reelsEngine.ReelConfig.ReelCount);

                if (indexXX > indexYX)
                {
                    return 1;
                }
                else if (indexXX < indexYX)
                {
                    return -1;
                }
                else if (indexXX == indexYX)
                {
                    if (indexXY > indexYY)
                    {
                        return 1;
                    }
                    else if (indexXY <indexYY)
                    {
                        return -1;
                    }

                    return 0;
                }

                return 0;
            });

            return collectedPrizeInfos;
        }

        /// <summary>
        /// Uses only the first ExtraMoneySymbols group and returns null when there is none.
        /// Positions, PositionsWin and PreviousPositions are read as parallel lists by index, so
        /// the last two must be at least as long as Positions.
        /// </summary>
        private List<Game175ExtraPrizeInfo> GetExtraPrizesInfo()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "ExtraMoneySymbols"))
            {
                return null;
            }
            var extraMoneyGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "ExtraMoneySymbols");
            List<Game175ExtraPrizeInfo> extraPrizesInfo = new List<Game175ExtraPrizeInfo>(); 
            for (int i = 0; i < extraMoneyGroups.Positions.Count; i++)
            {
                extraPrizesInfo.Add(new Game175ExtraPrizeInfo(extraMoneyGroups.Positions[i].Value,
                                                              extraMoneyGroups.PositionsWin[i].Value,
                                                              extraMoneyGroups.PreviousPositions[i].Value));
            }
            return extraPrizesInfo;
        }

        /// <summary>
        /// Gives the free spins panel the CollectCount of the first CollectProgress group, or 0
        /// when the response has none.
        /// </summary>
        private int GetProgressRecoveryInfo()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "CollectProgress"))
            {
                return 0;
            }
            var collectProgressGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "CollectProgress");
            return collectProgressGroup.CollectCount.Value;
        }

        #endregion
    }

    /// <summary>
    /// Describes one activator's progress step for the collect component. Multiplier is the highest
    /// multiplier of the spin, not this group's own value.
    /// </summary>
    public class Game175ActivatorCollectInfo
    {
        #region Public Fields

        public int ActivatorPosition;
        public int ProgressStep;
        public int Multiplier;
        public bool IsMultiplierUpdated;

        #endregion

        #region Lifecycle

        public Game175ActivatorCollectInfo(int activatorPosition, int progressStep, int multiplier, bool isMultiplierUpdated)
        {
            ActivatorPosition = activatorPosition;
            ProgressStep = progressStep;
            Multiplier = multiplier;
            IsMultiplierUpdated = isMultiplierUpdated;
        }

        #endregion
    }

    /// <summary>
    /// Describes one activator collecting prizes. PrizePositions and PrizeWin are the same list
    /// instances shared by all entries of a spin.
    /// </summary>
    public class Game175PrizeCollectInfo
    {
        #region Public Fields

        public List<int> PrizePositions;
        public List<double> PrizeWin;
        public int ActivatorPosition;
        public double TotalWin;
        public int ProgressStep;
        public int Multiplier;

        #endregion

        #region Lifecycle

        public Game175PrizeCollectInfo(List<int> prizePositions, List<double> prizeWin, int activatorPosition, double totalWin, int progressStep, int multiplier)
        {
            PrizePositions = prizePositions;
            PrizeWin = prizeWin;
            ActivatorPosition = activatorPosition;
            TotalWin = totalWin;
            ProgressStep = progressStep;
            Multiplier = multiplier;
        }

        #endregion
    }

    /// <summary>
    /// Describes one extra money symbol. PrizeId holds the group's PreviousPositions value at the
    /// same index.
    /// </summary>
    public class Game175ExtraPrizeInfo
    {
        #region Public Fields

        public int PrizePosition;
        public double PrizeWin;
        public int PrizeId;

        #endregion

        #region Lifecycle

        public Game175ExtraPrizeInfo(int prizePosition, double prizeWin, int prizeId)
        {
            PrizePosition = prizePosition;
            PrizeWin = prizeWin;
            PrizeId = prizeId;
        }
        #endregion
    }
}

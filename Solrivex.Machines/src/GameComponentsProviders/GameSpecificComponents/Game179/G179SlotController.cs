/*
 * Turns the special symbol groups of the current spin response into panel data for the stacked
 * icons component, and hooks that component and the contest view into states of the game state
 * machine. The constructor resolves the component first and then wires the subscriptions. At the
 * end of short win lines, free spin prize data is collected before gold icon data. Entering free
 * spins recovery restores the panel from a value in the response, and the end free spins popup
 * resets it. Each reader looks at _gameStateMachine.CurrentResponse when it is called, not when it
 * is subscribed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game179
{
	class Game179SlotController : ExtendedSlotGameComponentProvider
	{
        private readonly ServiceContainer _container;
        private readonly ReelEngine.GameComponents.MultiSceneReelsEngineV2 _reelsEngine;

        //game controllers
        private Game179StackedIconsComponent _stackedIconsComponent;

        private Contests.Controllers.ContestController _contestController;
        /// <summary>
        /// Found on first access by going from GameOperation's controller to its
        /// CompositeContestController and then to that controller's ContestController child, and
        /// cached after that. It is read only inside the free spins popup and recovery actions, so
        /// the lookup happens when one of those runs.
        /// </summary>
        private Contests.Controllers.ContestController contestController
        {
            get
            {
                if (_contestController == null)
                {
                    _contestController = Container.GetService<GameOperation>().Controller.GetChild<Contests.Controllers.CompositeContestController>().GetChild<Contests.Controllers.ContestController>();
                }
                return _contestController;
            }
        }

        /// <summary>
        /// Pool for the random first-level multiplier of multi-level subtypes; an entry is picked
        /// by index, so _rnd.Next(6) returning 4 gives 10.
        /// </summary>
        private List<int> _firstLevelMultipliers = new List<int> { 5, 6, 7, 8, 10, 15 };
        /// <summary>
        /// Pool for the second-level multiplier, used only by the "1_2_3" subtype; index 5 gives
        /// 70.
        /// </summary>
        private List<int> _secondLevelMultipliers = new List<int> { 20, 25, 30, 40, 50, 70 };
        /// <summary>
        /// Both stacked readers share this generator, so calling them twice for the same response
        /// can give different random multipliers.
        /// </summary>
        private System.Random _rnd = new System.Random();


        public Game179SlotController(ServiceContainer container)
            : base(container)
        {
            _container = container;
            // The cast throws InvalidCastException unless the registered engine is a
            // MultiSceneReelsEngineV2.
            _reelsEngine = (ReelEngine.GameComponents.MultiSceneReelsEngineV2)Container.GetService<ISlotGameEngineProvider>().GameEngine;
            _stackedIconsComponent = container.GetService<Game179StackedIconsComponent>();
            // Must follow the component lookup, because InitSubscriptions binds ResetPanel as a
            // method group on that instance.
            InitSubscriptions();
        }

        /// <summary>
        /// Adds entries for every "WheelMultiplier" group and returns an empty list when there is
        /// none. The last entry added for a group always carries its CollectCount, and lower levels
        /// get random pool values. For example, "1_2_3" with CollectCount 90 gives (1,1,1600,first
        /// pool), (1,2,1800,second pool) and (1,3,2000,90). Subtypes not listed add nothing, and a
        /// listed one needs CollectCount to have a value.
        /// </summary>
        public List<Game179StackIconInfo> GetStackedIcons()
        {
            var iconsList = new List<Game179StackIconInfo>();

            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "WheelMultiplier"))
            {
                var symbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "WheelMultiplier");

                foreach (var symbolGroup in symbolGroups)
                {
                    switch (symbolGroup.SubType)
                    {
                        case "1":
                            var icon = new Game179StackIconInfo(1, 1, 1600, symbolGroup.CollectCount.Value);
                            iconsList.Add(icon);
                            break;
                        case "2":
                            var icon2 = new Game179StackIconInfo(2, 2, 1600, symbolGroup.CollectCount.Value);
                            iconsList.Add(icon2);
                            break;
                        case "3":
                            var icon3 = new Game179StackIconInfo(3, 3, 1600, symbolGroup.CollectCount.Value);
                            iconsList.Add(icon3);
                            break;
                        case "1_2":
                            var icon4 = new Game179StackIconInfo(1, 1, 1600, _firstLevelMultipliers[_rnd.Next(_firstLevelMultipliers.Count)]);
                            iconsList.Add(icon4);
                            var icon5 = new Game179StackIconInfo(1, 2, 1800, symbolGroup.CollectCount.Value);
                            iconsList.Add(icon5);
                            break;
                        case "2_3":
                            var icon6 = new Game179StackIconInfo(2, 2, 1600, _firstLevelMultipliers[_rnd.Next(_firstLevelMultipliers.Count)]);
                            iconsList.Add(icon6);
                            var icon7 = new Game179StackIconInfo(2, 3, 1800, symbolGroup.CollectCount.Value);
                            iconsList.Add(icon7);
                            break;
                        // Unlike "1_2" and "2_3", the second entry here has FirstReel 3 and keeps
                        // symbol 1600.
                        case "1_3":
                            var icon8 = new Game179StackIconInfo(1, 1, 1600, _firstLevelMultipliers[_rnd.Next(_firstLevelMultipliers.Count)]);
                            iconsList.Add(icon8);
                            var icon9 = new Game179StackIconInfo(3, 3, 1600, symbolGroup.CollectCount.Value);
                            iconsList.Add(icon9);
                            break;
                        case "1_2_3":
                            var icon10 = new Game179StackIconInfo(1, 1, 1600, _firstLevelMultipliers[_rnd.Next(_firstLevelMultipliers.Count)]);
                            iconsList.Add(icon10);
                            var icon11 = new Game179StackIconInfo(1, 2, 1800, _secondLevelMultipliers[_rnd.Next(_secondLevelMultipliers.Count)]);
                            iconsList.Add(icon11);
                            var icon12 = new Game179StackIconInfo(1, 3, 2000, symbolGroup.CollectCount.Value);
                            iconsList.Add(icon12);
                            break;
                    }
                }
            }

            return iconsList;
        }

        /// <summary>
        /// Uses the same subtype mapping for "WheelMultiplierWild" groups, with symbol ids 1500,
        /// 1700 and 1900 in place of 1600, 1800 and 2000.
        /// </summary>
        public List<Game179StackIconInfo> GetStackedWilds()
        {
             var iconsList = new List<Game179StackIconInfo>();

            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "WheelMultiplierWild"))
            {
                var symbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "WheelMultiplierWild");

                foreach (var symbolGroup in symbolGroups)
                {
                    switch (symbolGroup.SubType)
                    {
                        case "1":
                            var icon = new Game179StackIconInfo(1, 1, 1500, symbolGroup.CollectCount.Value);
                            iconsList.Add(icon);
                            break;
                        case "2":
                            var icon2 = new Game179StackIconInfo(2, 2, 1500, symbolGroup.CollectCount.Value);
                            iconsList.Add(icon2);
                            break;
                        case "3":
                            var icon3 = new Game179StackIconInfo(3, 3, 1500, symbolGroup.CollectCount.Value);
                            iconsList.Add(icon3);
                            break;
                        case "1_2":
                            var icon4 = new Game179StackIconInfo(1, 1, 1500, _firstLevelMultipliers[_rnd.Next(_firstLevelMultipliers.Count)]);
                            iconsList.Add(icon4);
                            var icon5 = new Game179StackIconInfo(1, 2, 1700, symbolGroup.CollectCount.Value);
                            iconsList.Add(icon5);
                            break;
                        case "2_3":
                            var icon6 = new Game179StackIconInfo(2, 2, 1500, _firstLevelMultipliers[_rnd.Next(_firstLevelMultipliers.Count)]);
                            iconsList.Add(icon6);
                            var icon7 = new Game179StackIconInfo(2, 3, 1700, symbolGroup.CollectCount.Value);
                            iconsList.Add(icon7);
                            break;
                        case "1_3":
                            var icon8 = new Game179StackIconInfo(1, 1, 1500, _firstLevelMultipliers[_rnd.Next(_firstLevelMultipliers.Count)]);
                            iconsList.Add(icon8);
                            var icon9 = new Game179StackIconInfo(3, 3, 1500, symbolGroup.CollectCount.Value);
                            iconsList.Add(icon9);
                            break;
                        case "1_2_3":
                            var icon10 = new Game179StackIconInfo(1, 1, 1500, _firstLevelMultipliers[_rnd.Next(_firstLevelMultipliers.Count)]);
                            iconsList.Add(icon10);
                            var icon11 = new Game179StackIconInfo(1, 2, 1700, _secondLevelMultipliers[_rnd.Next(_secondLevelMultipliers.Count)]);
                            iconsList.Add(icon11);
                            var icon12 = new Game179StackIconInfo(1, 3, 1900, symbolGroup.CollectCount.Value);
                            iconsList.Add(icon12);
                            break;
                    }
                }
            }

            return iconsList;
        }

        /// <summary>
        /// Passes FirstPosition, PreviousSymbolId and CollectCount to Position, Count and
        /// UpgradeLevel, in that order. It returns null rather than an empty list when no
        /// "SymbolPrice" group exists, and that null reaches CollectGoldIcons.
        /// </summary>
        private List<Game179GoldIconsInfo> GetGoldIcons()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrice"))
            {
                var symbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrice");
                var iconList = new List<Game179GoldIconsInfo>();

                foreach (var symbolGroup in symbolGroups)
                {

                    iconList.Add(new Game179GoldIconsInfo(symbolGroup.FirstPosition, symbolGroup.PreviousSymbolId.Value, symbolGroup.CollectCount.Value));
                }
                return iconList;
            }
            
            return null;
        }

        /// <summary>
        /// Gives 0 when the response has no "RestoreCollection" group, and RecoverPanel receives
        /// that 0.
        /// </summary>
        private int GetPanelRecoverInfo()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "RestoreCollection"))
            {
                var symbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "RestoreCollection");

                return symbolGroups.PreviousSymbolId.Value;
            }

            return 0;
        }

        /// <summary>
        /// A null TotalJackPotWin fails the &gt; 0 test, so .Value is read only on groups that have
        /// a prize. Each prize is cast to int before it is stored and summed. Prizes 100 and 250 at
        /// positions 4 and 9 give Positions [4, 9], PrizeCount [100, 250] and Count 350. It returns
        /// null when no group qualifies.
        /// </summary>
        private Game179FreeSpinsInfo GetFreeSpinIcons()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrice" && g.TotalJackPotWin > 0))
            {
                var symbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrice" && g.TotalJackPotWin > 0);

                var symbolPositionsList = new List<int>();
                var symbolPrizesList = new List<int>();
                var totalPrize = 0;

                foreach (var symbolGroup in symbolGroups)
                {
                    symbolPositionsList.Add(symbolGroup.FirstPosition);
                    symbolPrizesList.Add((int)(symbolGroup.TotalJackPotWin.Value));
                    totalPrize += (int)(symbolGroup.TotalJackPotWin.Value);
                }

                return new Game179FreeSpinsInfo(symbolPositionsList, totalPrize, symbolPrizesList);
            }

            return null;
        }

        /// <summary>
        /// Each wrap puts the state's existing EnterAction first in a SequenceAction, so the
        /// default behaviour of the state runs before these additions. A second call would nest the
        /// actions again and add the handlers a second time.
        /// </summary>
        private void InitSubscriptions()
        {
            _gameStateMachine.BeginFreeSpinsPopup.EnterAction =
            new SequenceAction
            (
                _gameStateMachine.BeginFreeSpinsPopup.EnterAction,
                new LazyAction(() =>
                new FuncIntervalAction
                (
                    () =>
                    {
                        // Minimizes the contest view only when a contest is started, has a player
                        // model and its scene is maximized; recovery runs the same check below.
                        if (contestController.IsStarted && contestController.PlayerModel != null && contestController.View.IsSceneMaximized())
                            contestController.OnMinimizeBtnClicked();
                    },
                    true
                )
            ));

            _gameStateMachine.FreeSpinsRecovery.EnterAction =
            new SequenceAction
            (
                _gameStateMachine.FreeSpinsRecovery.EnterAction,
                new LazyAction(() =>
                new FuncIntervalAction
                (
                    () =>
                    {
                        if (contestController.IsStarted && contestController.PlayerModel != null && contestController.View.IsSceneMaximized())
                            contestController.OnMinimizeBtnClicked();
                    },
                    true
                )
            ));

            // Resets the stacked icons panel each time the end free spins popup state is entered.
            _gameStateMachine.EndFreeSpinsPopup.Entered += _stackedIconsComponent.ResetPanel;

            _gameStateMachine.FreeSpinsRecovery.Entered += () => _stackedIconsComponent.RecoverPanel(GetPanelRecoverInfo());

            // Both readers are called inside the lambdas, so they see the response that is current
            // when the actions run, and either may pass null.
            _gameStateMachine.EndShortWinLines.EnterAction = new SequenceAction(
                _gameStateMachine.EndShortWinLines.EnterAction,
                new LazyAction(() => _stackedIconsComponent.CollectFreeSpinIcons(GetFreeSpinIcons())),
                new LazyAction(() => _stackedIconsComponent.CollectGoldIcons(GetGoldIcons()))
            );
        }
	}

    /// <summary>
    /// Filled by the two stacked readers. FirstReel equals Reel for single-reel entries and for
    /// both "1_3" entries, and is lower than Reel for the upper entries of "1_2", "2_3" and
    /// "1_2_3".
    /// </summary>
    public class Game179StackIconInfo
    {
        public int FirstReel;
        public int Reel;
        public int SymbolId;
        public int Multiplier;

        public Game179StackIconInfo(int firstReel, int reel, int symbolId, int multiplier)
        {
            this.FirstReel = firstReel;
            this.Reel = reel;
            this.SymbolId = symbolId;
            this.Multiplier = multiplier;
        }
    }

    public class Game179GoldIconsInfo
    {
        public int Position;
        public int Count;
        public int UpgradeLevel;

        public Game179GoldIconsInfo(int position, int count, int upgradeLevel)
        {
            this.Position = position;
            this.Count = count;
            this.UpgradeLevel = upgradeLevel;
        }
    }

    /// <summary>
    /// Filled by GetFreeSpinIcons. Positions and PrizeCount are parallel lists, and Count holds
    /// their prize total rather than the number of entries.
    /// </summary>
    public class Game179FreeSpinsInfo
    {
        public List<int> Positions;
        public int Count;
        public List<int> PrizeCount;

        public Game179FreeSpinsInfo(List<int> positions, int count, List<int> prizeCount)
        {
            this.Positions = positions;
            this.Count = count;
            this.PrizeCount = prizeCount;
        }
    }
}

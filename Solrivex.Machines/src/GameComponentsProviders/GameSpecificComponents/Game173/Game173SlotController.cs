/*
 * Connects Game173's respin, multiplier and random-wild components to the game state machine.
 * Entering Init and leaving the begin-free-spins popup both replace icons for a respin start, and
 * Init also restores the multiplier values. The Stop state's enter action is extended at the
 * front, so it first runs the wheel, multiply and wild-transform actions in parallel, then
 * collects the respin prizes, then runs the action that was there before. The private helpers turn
 * the current response's SpecialSymbolGroups into the arguments for those actions, keyed by each
 * group's FirstPosition, and return null when no group of the wanted type exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse;
using Pulse.Actions;
using Pulse.Fsm;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game173
{
    #pragma warning disable 0067
    public class Game173SlotController : ExtendedSlotGameComponentProvider
    {
        private readonly MultiSceneReelsEngineMegaways _reelsEngine;
        private Game173RandomWildProvider _randomWildProvider;
        private Game173MultiplierProvider _multiplierProvider;
        private Game173RespinComponent _respinComponent;

        public Game173SlotController(ServiceContainer container) : base(container)
        {
            _reelsEngine = container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineMegaways;
            _randomWildProvider = container.GetService<Game173RandomWildProvider>();
            _multiplierProvider = container.GetService<Game173MultiplierProvider>();
            _respinComponent = container.GetService<Game173RespinComponent>();

            // Needs the three components fetched above, because the handlers and actions built
            // here call them.
            InitSubscriptions();
        }

        protected void InitSubscriptions()
        {
            GameStateMachine.BeginFreeSpinsPopup.Exited += () =>
            {
                _respinComponent.ReplaceIconsOnStartRespin();
            };
            GameStateMachine.Init.Entered += () =>
            {
                _respinComponent.ReplaceIconsOnStartRespin();
            };
            // Subscribed after the icon-replacement handler, so on Init it is called after
            // ReplaceIconsOnStartRespin.
            GameStateMachine.Init.Entered += _multiplierProvider.RecoverMultValues;

            // Prepending here and then again below sets the final Stop order: parallel feature
            // actions, then prize collection, then the original enter action.
            GameStateMachine.Stop.EnterAction = new SequenceAction(new ReelEngine.Actions.Infra.LazyAction(_respinComponent.CollectRespinPrizes),  GameStateMachine.Stop.EnterAction);
            // The helpers are called inside the lambda handed to LazyAction, not when the
            // subscriptions are set up.
            GameStateMachine.Stop.EnterAction = new SequenceAction(new ReelEngine.Actions.Infra.LazyAction(() => 
                new ParallelAction(
                    _multiplierProvider.WheelAction(GetWheelInfo(), GetFinalMultipliers()), 
                    _multiplierProvider.MultiplyAction(GetMultInfos(), getMultipliers()),
                    _randomWildProvider.WildTransformAction(GetWildPositions(), GetWildIds())
                )
            ), GameStateMachine.Stop.EnterAction);
        }

        /// <summary>
        /// For each Wild2Upgrade group with rows in Positions2d, maps FirstPosition to the values
        /// of row 0. GetWildIds builds the same keys from row 1, so the two results pair up by key
        /// and list index. A group without rows is left out, and two groups sharing a FirstPosition
        /// make Dictionary.Add throw.
        /// </summary>
        private Dictionary<int, List<int>> GetWildPositions()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Wild2Upgrade"))
            {
                var symbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "Wild2Upgrade");
                Dictionary<int, List<int>> positions = new Dictionary<int,List<int>>();
                foreach (var symbolGroup in symbolGroups)
                {
                    if (symbolGroup.Positions2d != null && symbolGroup.Positions2d.Any())
                    {
                        var wildPositions = new List<int>();
                        wildPositions.AddRange(symbolGroup.Positions2d[0].Select(g => g.Value));
                        positions.Add(symbolGroup.FirstPosition, wildPositions);
                    }
                }

                return positions;
            }
            return null;
        }

        private Dictionary<int, List<int>> GetWildIds()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Wild2Upgrade"))
            {
                var symbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "Wild2Upgrade");
                Dictionary<int, List<int>> positions = new Dictionary<int, List<int>>();
                foreach (var symbolGroup in symbolGroups)
                {
                    if (symbolGroup.Positions2d != null && symbolGroup.Positions2d.Any())
                    {
                        var wildPositions = new List<int>();
                        // Needs a second row in Positions2d for each group that has any rows.
                        wildPositions.AddRange(symbolGroup.Positions2d[1].Select(g => g.Value));
                        positions.Add(symbolGroup.FirstPosition, wildPositions);
                    }
                }

                return positions;
            }
            return null;
        }

        /// <summary>
        /// For each Multiplier group, maps each PreviousPositions value to the PositionsWin entry
        /// at the same index. Example: previous positions [4,9] with wins [2.0,3.0] give {4:2.0,
        /// 9:3.0}. A group without previous positions still gets an empty entry.
        /// </summary>
        private Dictionary<int, Dictionary<int, double>> GetMultInfos()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Multiplier"))
            {
                var symbolGroups =
                    _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "Multiplier");
                var multInfos = new Dictionary<int, Dictionary<int, double>>();
                foreach (var symbolGroup in symbolGroups)
                {
                    var multipliers = new Dictionary<int, double>();
                    if (symbolGroup.PreviousPositions != null && symbolGroup.PreviousPositions.Any())
                    {
                        foreach (var pos in symbolGroup.PreviousPositions)
                        {
                            var multiplier = symbolGroup.PositionsWin[symbolGroup.PreviousPositions.IndexOf(pos)];
                            multipliers.Add(pos.Value,multiplier.Value);
                        }
                    }
                    multInfos.Add(symbolGroup.FirstPosition, multipliers);
                }

                return multInfos;
            }
            return null;
        }

        /// <summary>
        /// For each Multiplier group, the value is row 0 of Positions2d when PreviousPositions is
        /// non-empty, and an empty list otherwise.
        /// </summary>
        private Dictionary<int, List<int>> getMultipliers()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Multiplier"))
            {
                var symbolGroups =
                    _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "Multiplier");
                var multipliers = new Dictionary<int, List<int>>();
                foreach (var symbolGroup in symbolGroups)
                {
                    List<int> mults = new List<int>();
                    if (symbolGroup.PreviousPositions != null && symbolGroup.PreviousPositions.Any())
                    {
                        foreach (var pos in symbolGroup.PreviousPositions)
                        {
                            var multiplier = symbolGroup.PositionsWin[symbolGroup.PreviousPositions.IndexOf(pos)];
                            mults = symbolGroup.Positions2d[0].Select(m => m.Value).ToList();
                        }
                    }
                    multipliers.Add(symbolGroup.FirstPosition, mults);
                }

                return multipliers;
            }
            return null;
        }

        /// <summary>
        /// Uses only the first FinalMultiplier group; Item1 is its CollectCount and Item2 holds its
        /// PositionsWin values, passed to WheelAction together with GetFinalMultipliers.
        /// </summary>
        private Tuple<int, List<double>> GetWheelInfo()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "FinalMultiplier"))
            {
                var symbolGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.First(g => g.Type == "FinalMultiplier");
                int finalMultPos = symbolGroup.CollectCount.Value;
                var multipliersPositions = symbolGroup.PositionsWin.Select(i => i.Value).ToList();
                var wheelInfo = new Tuple<int, List<double>>(finalMultPos, multipliersPositions);

                return wheelInfo;
            }
            return null;
        }

        /// <summary>
        /// Returns the Positions values of the same first FinalMultiplier group that GetWheelInfo
        /// reads.
        /// </summary>
        private List<int> GetFinalMultipliers()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "FinalMultiplier"))
            {
                var symbolGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.First(g => g.Type == "FinalMultiplier");
                int finalMultPos = symbolGroup.CollectCount.Value;
                var multipliersPositions = symbolGroup.PositionsWin.Select(i => i.Value).ToList();
                var multipliers = symbolGroup.Positions.Select(m => m.Value).ToList();
                return multipliers;
            }
            return null;
        }
    }
}

/*
 * Ties a slot game's feature animations, respin counter and cell highlights to phases of the game
 * state machine. The constructor resolves the scene node, the counter text, the feature and respin
 * components and the reel engine from the service container, then hooks actions and handlers onto
 * the Init, Stop and free-spin popup states. When Stop is entered, a chain of lazy steps calls the
 * private Get*Info builders. Each builder turns the matching special symbol groups of the current
 * response into info objects for the feature component, and the original Stop action runs after
 * these steps. The counter text, the progress flag and the per-cell highlight nodes are updated
 * from the response on init, on stop and around the free-spin popups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game191
{
    /// <summary>
    /// Keeps no per-spin state of its own: every hooked step and handler reads the state machine's
    /// current response at the moment it runs.
    /// </summary>
    public class Game191SlotController : ExtendedSlotGameComponentProvider
    {
        private Node _gameNode;
        /// <summary>
        /// Shows the count taken from the PrizesForRespinsCount group, and is reset to "6" when a
        /// round ends as checked in the End popup step.
        /// </summary>
        private BitmapTextNode _respin_text;

        private readonly MultiSceneReelsEngineV2 _reelsEngine;

        private Game191FeatureComponent _featureComponent;
        private Game191RespinComponent _respinComponent;

        public Game191SlotController(ServiceContainer container) : base(container)
        {
            _gameNode = container.GetService<ISlotGame>().GameNode;

            _respinComponent = container.GetService<Game191RespinComponent>();

            // The node with id respin_text has to exist under the game node, because every counter
            // update sets its Text directly.
            _respin_text = _gameNode.FindById<BitmapTextNode>("respin_text");

            _featureComponent = container.GetService<Game191FeatureComponent>();
            // Because this is an as-cast, the field holds null when the provider's engine is of
            // another type. Its reel and line counts bound every highlight loop.
            _reelsEngine = container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;

            // Runs after all fields are assigned, and the hooked lambdas read those fields only
            // when their states are entered.
            CreateSubscriptions();
        }

        private void CreateSubscriptions()
        {
            // Each of these six lines wraps the current Stop enter action with a new step in
            // front, so the step added last runs first. The order on entering Stop is: random
            // wilds, prize collection, respin reduction, extra credits, row combining, retrigger
            // popup, then the original Stop action. Each Get*Info call sits inside a lambda, so
            // its info is built when that step is reached and not when the subscription is made.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(new LazyAction(() => _featureComponent.ShowRetriggerPopup(GetRetriggerInfo())), _gameStateMachine.Stop.EnterAction);
            _gameStateMachine.Stop.EnterAction = new SequenceAction(new LazyAction(() => _featureComponent.CombinePrizes(GetCombineInfo())), _gameStateMachine.Stop.EnterAction);
            _gameStateMachine.Stop.EnterAction = new SequenceAction(new LazyAction(() => _featureComponent.AddExtraCredits(GetExtraCreditsInfo())), _gameStateMachine.Stop.EnterAction);
            _gameStateMachine.Stop.EnterAction = new SequenceAction(new LazyAction(() => _featureComponent.ReduceRespin(GetReduceRespinInfo())), _gameStateMachine.Stop.EnterAction);
            _gameStateMachine.Stop.EnterAction = new SequenceAction(new LazyAction(() => _featureComponent.CollectPrizes(GetPrizeCollectInfo())), _gameStateMachine.Stop.EnterAction);
            _gameStateMachine.Stop.EnterAction = new SequenceAction(new LazyAction(() => _featureComponent.AddRandomWilds(GetRandomWildInfo())), _gameStateMachine.Stop.EnterAction);

            // This step is appended, not prepended, so the respin prizes are collected only after
            // every feature step and the original Stop action.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction, new LazyAction(() => _respinComponent.CollectRespinPrizes()));

            _gameStateMachine.Init.EnterAction = new SequenceAction(_gameStateMachine.Init.EnterAction, new LazyAction(() => _featureComponent.CreateStickyIcon()));
            // With the append further down, the Begin popup sequence becomes: original action,
            // pause of 500, create sticky icon, pause of 500, remove sticky icon.
            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(_gameStateMachine.BeginFreeSpinsPopup.EnterAction, new EmptyIntervalAction(500), new LazyAction(() => _featureComponent.CreateStickyIcon()));


            // The End popup sequence grows the same way: original action, pause of 500, create
            // sticky icon, pause of 500, remove sticky icon, then the pause of 600 and the counter
            // step appended below.
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(_gameStateMachine.EndFreeSpinsPopup.EnterAction, new EmptyIntervalAction(500), new LazyAction(() => _featureComponent.CreateStickyIcon()));
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(_gameStateMachine.EndFreeSpinsPopup.EnterAction, new EmptyIntervalAction(500), new LazyAction(() => _featureComponent.RemoveStickyIcon()));

            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(_gameStateMachine.BeginFreeSpinsPopup.EnterAction, new EmptyIntervalAction(500), new LazyAction(() => _featureComponent.RemoveStickyIcon()));

            // When Init is entering, rebuilds the respin icons and the counter from the current
            // response. During a freeRespin round it also rebuilds the highlight overlay.
            _gameStateMachine.Init.Entering += () =>
            {
                _respinComponent.ReplaceIconsOnStartRespin();

                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null
                    && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "PrizesForRespinsCount"))
                {
                    var respinCount = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                        .First(g => g.Type == "PrizesForRespinsCount").CollectCount;

                    // One count sets both values. A count of 4 shows "4" and sets HasProgress to
                    // true. A count of 6 or more shows that number and sets it to false.
                    _respin_text.Text = respinCount.ToString();
                    _featureComponent.HasProgress = respinCount < 6;
                }

                if (_gameStateMachine.CurrentResponse.IsFreeSpins
                    && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                {
                    // Each cell whose symbol id is strictly between 12 and 18 (that is, 13 through
                    // 17) has its highlight node switched to "anim". ViewReels is indexed by reel
                    // first, then by line.
                    for (int x = 0; x < _reelsEngine.ReelConfig.ReelCount; x++)
                    {
                        for (int y = 0; y < _reelsEngine.ReelConfig.LineCount; y++)
                        {
                            if (_gameStateMachine.CurrentResponse.ViewReels[x][y] > 12
                                && _gameStateMachine.CurrentResponse.ViewReels[x][y] < 18)
                            {
                                _gameNode.FindById($"icon_highlight_{x}_{y}").StateMachine.SwitchToState("anim");
                            }
                        }
                    }

                    // Highlights positions are flat positions. The engine turns each one into the
                    // reel and line that name the highlight node, so cells outside the symbol-id
                    // range can be lit as well.
                    if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null
                        && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Highlights"))
                    {
                        var highlightGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                            .First(g => g.Type == "Highlights");

                        foreach (var position in highlightGroup.Positions)
                        {
                            int x = _reelsEngine.GetReelByPosition(position.Value);
                            int y = _reelsEngine.GetLineByPosition(position.Value);

                            _gameNode.FindById($"icon_highlight_{x}_{y}").StateMachine.SwitchToState("anim");
                        }
                    }
                }
            };

            // After Stop is entered, the counter is refreshed outside free spins, or in a free
            // spin whose event is "started". In any other free spin it keeps its value.
            _gameStateMachine.Stop.Entered += () =>
            {
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null
                    && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "PrizesForRespinsCount")
                    && (!_gameStateMachine.CurrentResponse.IsFreeSpins
                        || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started"))
                {
                    var respinCount = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                        .First(g => g.Type == "PrizesForRespinsCount").CollectCount;

                    _respin_text.Text = respinCount.ToString();
                    _featureComponent.HasProgress = respinCount < 6;
                }
            };

            // Runs after the sticky icon steps and a pause of 600. The inner LazyAction builds the
            // FuncIntervalAction only when it is reached, so the check uses the response current
            // at that moment.
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(_gameStateMachine.EndFreeSpinsPopup.EnterAction, new EmptyIntervalAction(600),
                new LazyAction(() =>
                {
                    return new FuncIntervalAction(() =>
                    {
                        // Because && binds tighter than ||, this reads as (freeRespin and
                        // finished) or (free and groupSwitched). In either case the counter falls
                        // back to 6, progress turns off and every highlight node returns to
                        // "default".
                        if (_gameStateMachine.CurrentResponse.IsFreeSpins
                            && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin"
                            && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished"
                            || (_gameStateMachine.CurrentResponse.IsFreeSpins
                            && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "free"
                            && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched"))
                        {
                            _respin_text.Text = "6";
                            _featureComponent.HasProgress = false;

                            for (int x = 0; x < _reelsEngine.ReelConfig.ReelCount; x++)
                            {
                                for (int y = 0; y < _reelsEngine.ReelConfig.LineCount; y++)
                                {
                                    _gameNode.FindById($"icon_highlight_{x}_{y}").StateMachine.SwitchToState("default");
                                }
                            }
                        }

                        // Runs whether or not the reset above happened, so a response that still
                        // carries PrizesForRespinsCount replaces the "6" with its own count.
                        if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null
                            && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "PrizesForRespinsCount"))
                        {
                            var respinCount = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                                .First(g => g.Type == "PrizesForRespinsCount").CollectCount;

                            _respin_text.Text = respinCount.ToString();
                            _featureComponent.HasProgress = respinCount < 6;
                        }
                    }, true);
                }));

            // On the Begin popup, refreshes the counter. When a freeRespin round starts or
            // switches group, it also swaps in the respin icons and lights cells with symbol ids
            // 13 through 17, as Init does.
            _gameStateMachine.BeginFreeSpinsPopup.Entered += () =>
            {
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null
                    && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "PrizesForRespinsCount"))
                {
                    var respinCount = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                        .First(g => g.Type == "PrizesForRespinsCount").CollectCount;

                    _respin_text.Text = respinCount.ToString();
                    _featureComponent.HasProgress = respinCount < 6;
                }

                if ((_gameStateMachine.CurrentResponse.IsFreeSpins
                    && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin"
                    && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
                    || (_gameStateMachine.CurrentResponse.IsFreeSpins
                    && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin"
                    && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched"))
                {
                    _respinComponent.ReplaceIconsOnStartRespin();

                    for (int x = 0; x < _reelsEngine.ReelConfig.ReelCount; x++)
                    {
                        for (int y = 0; y < _reelsEngine.ReelConfig.LineCount; y++)
                        {
                            if (_gameStateMachine.CurrentResponse.ViewReels[x][y] > 12
                                && _gameStateMachine.CurrentResponse.ViewReels[x][y] < 18)
                            {
                                _gameNode.FindById($"icon_highlight_{x}_{y}").StateMachine.SwitchToState("anim");
                            }
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Returns null, not an empty list, when no activator group has SubType addWilds. Otherwise
        /// it returns one entry per such group, built from the group's first previous position and
        /// the values of its first two Positions2d rows, so each group needs at least two rows.
        /// </summary>
        private List<Game191RandomWildInfo> GetRandomWildInfo()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null
                || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "activator" && g.SubType == "addWilds"))
            {
                return null;
            }

            var result = new List<Game191RandomWildInfo>();

            var specialGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "activator" && g.SubType == "addWilds");

            foreach (var group in specialGroups)
            {
                var info = new Game191RandomWildInfo(
                    group.PreviousPositions.First().Value,
                    group.Positions2d[0].Select(p => p.Value).ToList(),
                    group.Positions2d[1].Select(p => p.Value).ToList());

                result.Add(info);
            }

            return result;
        }

        /// <summary>
        /// Returns one entry per lowerReq activator, pairing its first previous position with its
        /// CollectCount, or null when there is none. CollectCount has to hold a value here, since
        /// .Value is read.
        /// </summary>
        private List<Game191RespinReduceInfo> GetReduceRespinInfo()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null
                || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "activator" && g.SubType == "lowerReq"))
            {
                return null;
            }

            var result = new List<Game191RespinReduceInfo>();

            var specialGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "activator" && g.SubType == "lowerReq");

            foreach (var group in specialGroups)
            {
                var info = new Game191RespinReduceInfo(
                    group.PreviousPositions.First().Value,
                    group.CollectCount.Value);

                result.Add(info);
            }

            return result;
        }

        /// <summary>
        /// For each winAll activator, reports every SymbolPrize group on the board in sorted order,
        /// so two winAll groups receive identical prize lists.
        /// </summary>
        private List<Game191PrizeCollectionInfo> GetPrizeCollectInfo()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null
                || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "activator" && g.SubType == "winAll"))
            {
                return null;
            }

            var result = new List<Game191PrizeCollectionInfo>();

            var specialGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "activator" && g.SubType == "winAll");

            var prizes = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrize")
                .ToList();

            // Orders prizes by column, then by row, computed from the first position laid out
            // row-major with ReelCount cells per row. With 5 reels, positions 7, 12 and 3 give
            // (col 2, row 1), (col 2, row 2) and (col 3, row 0), so the order is 7, 12, 3.
            prizes.Sort((x, y) =>
            {
                int xCol = (int) (x.Positions.FirstOrDefault() % _reelsEngine.ReelConfig.ReelCount);
                int xRow = (int) (x.Positions.FirstOrDefault() / _reelsEngine.ReelConfig.ReelCount);

                int yCol = (int) (y.Positions.FirstOrDefault() % _reelsEngine.ReelConfig.ReelCount);
                int yRow = (int) (y.Positions.FirstOrDefault() / _reelsEngine.ReelConfig.ReelCount);

                if (xCol > yCol)
                {
                    return 1;
                }

                if (xCol < yCol)
                {
                    return -1;
                }

                if (xCol == yCol)
                {
                    if (xRow > yRow)
                    {
                        return 1;
                    }

                    if (xRow < yRow)
                    {
                        return -1;
                    }

                    // Equal column and row means the same first position. List.Sort is not stable,
                    // so such prizes keep no fixed relative order.
                    return 0;
                }

                return 0;
            });

            foreach (var group in specialGroups)
            {
                // These three lists run in parallel: index i of each one describes the i-th prize
                // in sorted order.
                var prizePositions = new List<int>();
                var prizes2 = new List<double>();
                var prizessubtypes = new List<string>();
                foreach (var prize in prizes)
                {
                    prizePositions.Add(prize.FirstPosition);
                    prizes2.Add(prize.TotalJackPotWin.Value);
                    prizessubtypes.Add(prize.SubType);
                }

                var info = new Game191PrizeCollectionInfo(
                    group.PreviousPositions.First().Value,
                    prizePositions,
                    prizes2,
                    prizessubtypes);

                result.Add(info);
            }

            return result;
        }

        /// <summary>
        /// For each extraCredits activator, lists its positions and the win at each position, less
        /// the first PositionsWin of any non-credits SymbolPrize at that same position. Returns
        /// null when there is no such activator.
        /// </summary>
        private List<Game191ExtraCreditsInfo> GetExtraCreditsInfo()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null
                || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "activator" && g.SubType == "extraCredits"))
            {
                return null;
            }

            var result = new List<Game191ExtraCreditsInfo>();

            var specialGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "activator" && g.SubType == "extraCredits");
            // Prizes whose SubType is credits are left out, so their wins are never subtracted.
            // The Where is deferred, so this filter runs again on each lookup below.
            var prizeGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrize" && g.SubType != "credits");
            foreach (var group in specialGroups)
            {
                var info = new Game191ExtraCreditsInfo(
                    group.PreviousPositions.First().Value,
                    group.Positions.Select(p => p.Value).ToList(),
                    group.PositionsWin.Select((w, i) =>
                        {
                            if (prizeGroups != null && prizeGroups.Any(g =>
                                        g.FirstPosition == group.Positions[i]))
                            {
                                var prize = prizeGroups.FirstOrDefault(g =>
                                    g.FirstPosition == group.Positions[i]);
                                // A win of 50 at a position holding such a prize with
                                // PositionsWin[0] of 20 is reported as 30. Positions without such
                                // a prize keep their full win.
                                return w.Value - prize.PositionsWin[0].Value;
                            }
                            else
                                return w.Value;
                        })
                        .ToList());

                result.Add(info);
            }

            return result;
        }

        /// <summary>
        /// Returns one entry per combineRow activator, carrying its positions, per-position wins
        /// and TotalJackPotWin, or null when there is none.
        /// </summary>
        private List<Game191CombineInfo> GetCombineInfo()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null
                || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "activator" && g.SubType == "combineRow"))
            {
                return null;
            }

            var result = new List<Game191CombineInfo>();

            var specialGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "activator" && g.SubType == "combineRow");

            foreach (var group in specialGroups)
            {
                var info = new Game191CombineInfo(
                    group.PreviousPositions.First().Value,
                    group.Positions.Select(p => p.Value).ToList(),
                    group.PositionsWin.Select(p => p.Value).ToList(),
                    group.TotalJackPotWin.Value);

                result.Add(info);
            }

            return result;
        }

        /// <summary>
        /// Gives retrigger data only when a free spin has the event "added" in a round not named
        /// freeRespin. In every other case it returns null.
        /// </summary>
        private Game191RetriggerInfo GetRetriggerInfo()
        {
            if ((!_gameStateMachine.CurrentResponse.IsFreeSpins
                || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "added")
                || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
            {
                return null;
            }

            // ToList copies the positions of the first win entry before the clear below, so the
            // copy still holds them afterwards.
            var scatterPositions = _gameStateMachine.CurrentResponse.WinPositions.FirstOrDefault().Positions.ToList();
            var freeSpinsAdded = _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinsAdded.Value;
            // Given the check above, this name is never "freeRespin".
            var specialGameRespinStateBefore = _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name;

            // The clear changes the shared response itself. The original Stop action and
            // CollectRespinPrizes run after this step, so any WinPositions they read on this
            // response is empty.
            _gameStateMachine.CurrentResponse.WinPositions.Clear();

            return new Game191RetriggerInfo(scatterPositions, freeSpinsAdded, specialGameRespinStateBefore);
        }
    }
}

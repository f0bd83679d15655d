/*
 * Turns each spin response into animation data for this game's features: free-spin prizes and
 * rerolls, flying wilds, jackpot letters and finished jackpots, bonus retriggers, and the per-spin
 * feature win. The constructor takes the reels engine and the feature components from the service
 * container, then appends actions to the state machine's states. Each added action is built from a
 * lambda, so the matching Get… helper reads CurrentResponse when that lambda runs. Most helpers
 * return null when the response lacks their special symbol group type, and sort what they build by
 * reel and then line so animations play in reel order.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game177;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game183
{
    /// <summary>
    /// Builds on the base provider's _gameStateMachine and its states, extending their EnterAction
    /// chains rather than replacing them.
    /// </summary>
    class Game183SlotController : ExtendedSlotGameComponentProvider
    {
        private readonly ServiceContainer _container;
        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        /// <summary>
        /// These three components are resolved once in the constructor and receive the lists built
        /// below.
        /// </summary>
        private Game183RandomWildProvider _randomWildProvider;
        private Game183JackpotCollectionComponent _jackpotCollectionComponent;
        private Game183PrizeComponent _prizeComponent;
        /// <summary>
        /// Receives the spin's TotalWin while reels are stopping; its saved win is cleared at the
        /// end of the Stop actions.
        /// </summary>
        private readonly IFeatureWinHolder _featureWinHolder;
        private Random _rnd = new Random();

        /// <summary>
        /// Maps a JpLetterProgress SubType to the jackpot index used by the collection component;
        /// these values 0 to 3 match the four indices disabled at the end of free spins.
        /// </summary>
        private Dictionary<string, int> _jpIds = new Dictionary<string, int> { {"mini", 0}, {"minor", 1}, { "major", 2}, { "grand", 3} };

        /// <summary>
        /// Every dependency must already be registered in the container, because the subscriptions
        /// built here call into these components.
        /// </summary>
        public Game183SlotController(ServiceContainer container) : base(container)
        {
            _container = container;
            // The engine must be a MultiSceneReelsEngineV2, or the cast throws
            // InvalidCastException; its position helpers convert flat positions to reel and line
            // indices and back.
            _reelsEngine = (MultiSceneReelsEngineV2)Container.GetService<ISlotGameEngineProvider>().GameEngine;
            _randomWildProvider = Container.GetService<Game183RandomWildProvider>();
            _jackpotCollectionComponent = Container.GetService<Game183JackpotCollectionComponent>();
            _prizeComponent = Container.GetService<Game183PrizeComponent>();
            _featureWinHolder = container.GetService<IFeatureWinHolder>();

            // Runs after all fields are set, because the subscription lambdas use those fields.
            InitSubscriptions();
        }

        /// <summary>
        /// Each assignment wraps the state's current EnterAction in a SequenceAction with the old
        /// action first. Later subscriptions on the same state therefore run after earlier ones. On
        /// Stop the order is jackpot letter collection, random wilds, prize collection, rerolls,
        /// and finally the feature win reset.
        /// </summary>
        private void InitSubscriptions()
        {
            // When free spins begin, the retrigger animation plays after the base behaviour; the
            // position list is null when no retrigger applies.
            _gameStateMachine.BeginFreeSpins.EnterAction = new SequenceAction(
                _gameStateMachine.BeginFreeSpins.EnterAction,
                new LazyAction(() => _prizeComponent.PlayRetriggerAnimation(GetFreeSpinsRetriggerInfos())));

            // On recovery into free spins, jackpot letter progress is restored first; chain
            // recovery is appended further down, so it runs after this.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                _gameStateMachine.FreeSpinsRecovery.EnterAction,
                new LazyAction(() => _jackpotCollectionComponent.RecoverJackpotLetters(GetJackpotRecoveryInfo())));

            // Collects jackpot letters and pays finished jackpots, given the letter events
            // together with a map from SymbolId to win.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                _gameStateMachine.Stop.EnterAction,
                new LazyAction(() => _jackpotCollectionComponent.BuildJackpotCollectAction(GetJackpotCollectionInfos(), GetFinishedJackpots())));

            // Wild Spawn Subscriptions
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                _gameStateMachine.Stop.EnterAction,
                new LazyAction(() => _randomWildProvider.BuildRandomWildAction(GetRandomWildInfos())));

            // Feature Win and prized Symbols Subscriptions
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(
               _gameStateMachine.Stopping.EnterAction,
                 new LazyAction(() => new FuncIntervalAction(
                     () => _featureWinHolder.AddFeatureWinForCurrentSpin(GetFeatureWin()), true)));

            // Plain prize collection runs before the reroll sequences, in this order, within the
            // same Stop entry.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                _gameStateMachine.Stop.EnterAction,
                new LazyAction(() => _prizeComponent.CollectPrizes(GetFreeSpinsCollectionInfos())),
                new LazyAction(() => _prizeComponent.CollectPrizesAndReroll(GetRerollInfos())));

            // Appended last, so the saved feature win is cleared only after every earlier Stop
            // action in the chain.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                _gameStateMachine.Stop.EnterAction,
                new LazyAction(() =>
                new FuncIntervalAction(() =>
                {
                    // Pairs with AddFeatureWinForCurrentSpin in Stopping, so each spin starts with
                    // no saved win from the previous spin.
                    _featureWinHolder.ResetSavedWin();
                }, true)));

            // Switching between jackpot chains
            _gameStateMachine.EndFreeSpinsPopup.EnterAction =
                    new SequenceAction(
                    _gameStateMachine.EndFreeSpinsPopup.EnterAction,
                    new LazyAction(() =>
                {
                    // Runs in parallel: it turns off the letters of all four jackpots (indices 0
                    // to 3) and switches the chains with true.
                    return new ParallelAction(
                        _jackpotCollectionComponent.DisableJackpotLetters(0),
                        _jackpotCollectionComponent.DisableJackpotLetters(1),
                        _jackpotCollectionComponent.DisableJackpotLetters(2),
                        _jackpotCollectionComponent.DisableJackpotLetters(3),
                        _jackpotCollectionComponent.SwitchChainsOnJackpots(true)
                    );
                }));
            // Unlike the other subscriptions, the new action is placed before the existing
            // FreeSpins action, so the chain switch happens first.
            _gameStateMachine.FreeSpins.EnterAction =
                     new SequenceAction(
                    new LazyAction(() =>
                    {
                        // Switches only on the first spin of a free-spins round whose Name
                        // contains "0"; on every other spin, an empty zero-length action keeps the
                        // sequence valid.
                        if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("0")
                             && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
                        {
                            return _jackpotCollectionComponent.SwitchChainsOnJackpots(false);
                        }
                        else
                            return new EmptyIntervalAction(0);
                    }),
                    _gameStateMachine.FreeSpins.EnterAction);

            // Added after the jackpot letter recovery above. For rounds whose Name contains "0",
            // it rebuilds the chain state to match how far the round has progressed.
            _gameStateMachine.FreeSpinsRecovery.EnterAction =
                    new SequenceAction(
                    _gameStateMachine.FreeSpinsRecovery.EnterAction,
                    new LazyAction(() =>
                {
                    if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("0"))
                    {
                        // A round that has just started, or that has used no spins yet (UsedCount
                        // 0), gets the same switch as a fresh start; otherwise RecoverChains
                        // restores the chain state mid-round.
                        if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started"
                            || _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount == 0)
                        {
                            return _jackpotCollectionComponent.SwitchChainsOnJackpots(false);
                        }
                        else
                            return _jackpotCollectionComponent.RecoverChains(false);
                    }
                    else
                        return new EmptyIntervalAction(0);
                }));
        }

        /// <summary>
        /// Builds one collect entry per prized position during free spins, each with its win and an
        /// animation type, ordered by reel and then line.
        /// </summary>
        private List<Game177CollectInfo> GetFreeSpinsCollectionInfos()
        {
            // Returns null outside free spins or when there are no PrizedPositions, so
            // CollectPrizes receives null rather than an empty list.
            if (!_gameStateMachine.CurrentResponse.IsFreeSpins
                || _gameStateMachine.CurrentResponse.SpecialSymbolGroups == null
                || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any((g) => (g.Type == "PrizedPositions")))
                return null;

            // Only the first PrizedPositions group that has positions is used; any other such
            // group is ignored.
            var prizedPositionGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault((g) => g.Type == "PrizedPositions" && g.Positions != null);
            if (prizedPositionGroup == null)
                return null;
            var collectInfos = new List<Game177CollectInfo>();

            foreach (var position in prizedPositionGroup.Positions)
            {
                // Finds the SymbolPrice group that starts at this position by comparing
                // FirstPosition, and takes the win and jackpot details from it.
                var symbolPriceGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault((g) => g.Type == "SymbolPrice" &&
                g.FirstPosition == position);
                var reel = _reelsEngine.GetReelByPosition(position.Value);
                var line = _reelsEngine.GetLineByPosition(position.Value);

                // A JackPot subtype with CollectCount 0 animates as "mini", any other count as
                // "minor", and every other subtype as "coins".
                string animationType = (symbolPriceGroup.SubType == "JackPot")
                    ? (symbolPriceGroup.CollectCount == 0)
                        ? "mini"
                        : "minor"
                    : "coins";

                collectInfos.Add(new Game177CollectInfo(position.Value, symbolPriceGroup.TotalJackPotWin.Value, animationType));
            }

            collectInfos.Sort((x, y) =>
            {
                var xPosition = x.Position;
                var xReel = _reelsEngine.GetReelByPosition(xPosition);
                var xLine = _reelsEngine.GetLineByPosition(xPosition);

                var yPosition = y.Position;
                var yReel = _reelsEngine.GetReelByPosition(yPosition);
                var yLine = _reelsEngine.GetLineByPosition(yPosition);

                if (xReel > yReel)
                    return 1;
                else if (xReel < yReel)
                    return -1;
                else if (xReel == yReel)
                    if (xLine > yLine)
                        return 1;
                    else if (xLine < yLine)
                        return -1;
                    else return 0;
                else return 0;
            });

            return collectInfos;
        }
        /// <summary>
        /// Returns one pair of matching lists per ReRollSymbol group during free spins: the reroll
        /// entries and the collect entries, built from the same positions.
        /// </summary>
        private List<Tuple<List<Game177RerollInfo>, List<Game177CollectInfo>>> GetRerollInfos()
        {
            if (!_gameStateMachine.CurrentResponse.IsFreeSpins
                || _gameStateMachine.CurrentResponse.SpecialSymbolGroups == null
                || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any((g) => (g.Type == "ReRollSymbol")))
                return null;

            // Groups without positions are skipped. Positions, PreviousPositions and PositionsWin
            // are read as parallel lists indexed alike.
            var specialGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where((g) => g.Type == "ReRollSymbol" && g.Positions != null);
            var resultSet = new List<Tuple<List<Game177RerollInfo>, List<Game177CollectInfo>>>();
            foreach (var specialGroup in specialGroups)
            {
                var rerollInfos = new List<Game177RerollInfo>();
                var collectInfos = new List<Game177CollectInfo>();
                foreach (var position in specialGroup.Positions)
                {
                    // The previous symbol code 1 becomes "mini", 2 becomes "minor", and any other
                    // value becomes "coins". IndexOf returns the first match, so a repeated
                    // position reads the data of its first occurrence.
                    var oldSymbol = (specialGroup.PreviousPositions[specialGroup.Positions.IndexOf(position)] == 1)
                            ? "mini"
                            : (specialGroup.PreviousPositions[specialGroup.Positions.IndexOf(position)] == 2)
                                ? "minor"
                                : "coins";

                    // The reroll entry and the collect entry for a position carry the same win and
                    // old symbol.
                    rerollInfos.Add(new Game177RerollInfo(position.Value,
                            specialGroup.PositionsWin[specialGroup.Positions.IndexOf(position)].Value, oldSymbol));
                    collectInfos.Add(new Game177CollectInfo(position.Value,
                            specialGroup.PositionsWin[specialGroup.Positions.IndexOf(position)].Value, oldSymbol));
                    // Both lists are re-sorted after each addition, so they end ordered by reel
                    // and then line, as in the prize collection.
                    collectInfos.Sort((x, y) =>
                    {
                        var xPosition = x.Position;
                        var xReel = _reelsEngine.GetReelByPosition(xPosition);
                        var xLine = _reelsEngine.GetLineByPosition(xPosition);

                        var yPosition = y.Position;
                        var yReel = _reelsEngine.GetReelByPosition(yPosition);
                        var yLine = _reelsEngine.GetLineByPosition(yPosition);

                        if (xReel > yReel)
                            return 1;
                        else if (xReel < yReel)
                            return -1;
                        else if (xReel == yReel)
                            if (xLine > yLine)
                                return 1;
                            else if (xLine < yLine)
                                return -1;
                            else return 0;
                        else return 0;
                    });

                    rerollInfos.Sort((x, y) =>
                    {
                        var xPosition = x.Position;
                        var xReel = _reelsEngine.GetReelByPosition(xPosition);
                        var xLine = _reelsEngine.GetLineByPosition(xPosition);

                        var yPosition = y.Position;
                        var yReel = _reelsEngine.GetReelByPosition(yPosition);
                        var yLine = _reelsEngine.GetLineByPosition(yPosition);

                        if (xReel > yReel)
                            return 1;
                        else if (xReel < yReel)
                            return -1;
                        else if (xReel == yReel)
                            if (xLine > yLine)
                                return 1;
                            else if (xLine < yLine)
                                return -1;
                            else return 0;
                        else return 0;
                    });
                }
                // The tuple order follows the order of the groups in the response.
                resultSet.Add(new Tuple<List<Game177RerollInfo>, List<Game177CollectInfo>>(rerollInfos, collectInfos));
            }
            return resultSet;
        }

        /// <summary>
        /// Builds one entry per FlyingWild group, with the group's CollectCount value and its
        /// positions; unlike the prize helpers, it has no free-spins check.
        /// </summary>
        private List<Game183RandomWildInfo> GetRandomWildInfos()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null
                || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any((g) => (g.Type == "FlyingWild")))
                return null;

            var wildGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where((g) => g.Type == "FlyingWild");
            var wildInfos = new List<Game183RandomWildInfo>();

            foreach (var group in wildGroups)
            {
                var wildInfo = new Game183RandomWildInfo(group.CollectCount.Value, group.Positions.Select(p => p.Value).ToList());
                wildInfos.Add(wildInfo);
            }

            // Wild sequences are ordered by the reel and then line of each entry's
            // ActivatorPosition.
            wildInfos.Sort((x, y) =>
            {
                var xPosition = x.ActivatorPosition;
                var xReel = _reelsEngine.GetReelByPosition(xPosition);
                var xLine = _reelsEngine.GetLineByPosition(xPosition);

                var yPosition = y.ActivatorPosition;
                var yReel = _reelsEngine.GetReelByPosition(yPosition);
                var yLine = _reelsEngine.GetLineByPosition(yPosition);

                if (xReel > yReel)
                    return 1;
                else if (xReel < yReel)
                    return -1;
                else if (xReel == yReel)
                    if (xLine > yLine)
                        return 1;
                    else if (xLine < yLine)
                        return -1;
                    else return 0;
                else return 0;
            });

            return wildInfos;
        }

        /// <summary>
        /// Builds one entry per CollectLetterEvent group, with its count, SymbolId and first
        /// position, plus a flag for whether that symbol's jackpot is won on this spin.
        /// </summary>
        private List<Game183JackpotCollectionInfos> GetJackpotCollectionInfos()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null
                || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any((g) => (g.Type == "CollectLetterEvent")))
                return null;

            var infoGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where((g) => g.Type == "CollectLetterEvent");
            var collectInfos = new List<Game183JackpotCollectionInfos>();
            foreach (var group in infoGroups)
            {
                // The flag is true when a JackPotWin group has the same SymbolId as this letter
                // event.
                var winsJackpot = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any((g) => g.Type == "JackPotWin"
                        && g.SymbolId == group.SymbolId);
                var collectInfo = new Game183JackpotCollectionInfos(group.CollectCount.Value, group.SymbolId.Value,
                    group.FirstPosition, winsJackpot);

                collectInfos.Add(collectInfo);
            }
            // Letter collections play by reel and then line of their activator positions.
            collectInfos.Sort((x, y) =>
            {
                var xPosition = x.ActivatorPosition;
                var xReel = _reelsEngine.GetReelByPosition(xPosition);
                var xLine = _reelsEngine.GetLineByPosition(xPosition);

                var yPosition = y.ActivatorPosition;
                var yReel = _reelsEngine.GetReelByPosition(yPosition);
                var yLine = _reelsEngine.GetLineByPosition(yPosition);

                if (xReel > yReel)
                    return 1;
                else if (xReel < yReel)
                    return -1;
                else if (xReel == yReel)
                    if (xLine > yLine)
                        return 1;
                    else if (xLine < yLine)
                        return -1;
                    else return 0;
                else return 0;
            });

            return collectInfos;
        }

        /// <summary>
        /// Rebuilds letter progress per jackpot for recovery. It returns an empty list, not null,
        /// when every JpLetterProgress group lacks positions.
        /// </summary>
        private List<Game183JackpotRecoveryInfos> GetJackpotRecoveryInfo()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null
                || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any((g) => (g.Type == "JpLetterProgress")))
                return null;

            var infoGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where((g) => g.Type == "JpLetterProgress");
            var recoveryInfos = new List<Game183JackpotRecoveryInfos>();
            foreach (var group in infoGroups)
            {
                if (group.Positions != null && group.Positions.Any())
                {
                    // A SubType that is not a key in _jpIds ("mini", "minor", "major", "grand")
                    // throws KeyNotFoundException.
                    var recoveryInfo = new Game183JackpotRecoveryInfos(_jpIds[group.SubType], group.Positions.Select((g) => g.Value).ToList());

                    recoveryInfos.Add(recoveryInfo);
                }
            }

            return recoveryInfos;
        }

        /// <summary>
        /// Maps each JackPotWin group's SymbolId to its TotalJackPotWin; Dictionary.Add throws
        /// ArgumentException if two groups share a SymbolId.
        /// </summary>
        private Dictionary<int, double> GetFinishedJackpots()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null
                || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any((g) => (g.Type == "JackPotWin")))
                return null;

            var finishedJackpots = new Dictionary<int, double>();

            var winGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where((g) => g.Type == "JackPotWin");
            foreach (var group in winGroups)
            {
                finishedJackpots.Add(group.SymbolId.Value, group.TotalJackPotWin.Value);
            }
            return finishedJackpots;
        }

        /// <summary>
        /// Lists the flat positions of the listed bonus symbol IDs on the visible reels, for the
        /// retrigger animation when free spins begin.
        /// </summary>
        private List<int> GetFreeSpinsRetriggerInfos()
        {
            // Returns null without visible reels, outside free spins, or on the spin whose event
            // is "started", so the spin that opens a round shows no retrigger.
            if (_gameStateMachine.CurrentResponse.ViewReels == null
                   || !_gameStateMachine.CurrentResponse.ViewReels.Any()
                   || !_gameStateMachine.CurrentResponse.IsFreeSpins
                   || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
                return null;

            var viewReels = _gameStateMachine.CurrentResponse.ViewReels;
            var retriggerPositions = new List<int>();

            // The first index walks the outer list of ViewReels and the second the symbols within
            // it; GetPosition converts each pair into the engine's flat position.
            for (int i = 0; i < viewReels.Count; i++)
            {
                for (int j = 0; j < viewReels[i].Count; j++)
                {
                    if (viewReels[i][j] == 17 || viewReels[i][j] == 27) // BONUS_SYMBOL_IDS
                    {
                        retriggerPositions.Add(_reelsEngine.GetPosition(i, j));
                    }
                }
            }
            // An empty list means no bonus symbol was visible.
            return retriggerPositions;
        }

        /// <summary>
        /// Uses the whole spin's TotalWin as the feature win; it is recorded during Stopping and
        /// cleared at the end of Stop.
        /// </summary>
        private double GetFeatureWin()
        {
            return _gameStateMachine.CurrentResponse.TotalWin;
        }
    }
    
}

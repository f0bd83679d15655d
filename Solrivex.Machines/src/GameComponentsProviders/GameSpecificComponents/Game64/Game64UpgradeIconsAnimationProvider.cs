/*
 * Runs a star-collection and bet-restoring feature for a slot game, driven by the game state
 * machine and the spin response's special symbol groups. When a response carries groups of the
 * marker type, an action built on entering Stop flies pooled star scenes from reel positions into
 * progress indicators in an overlay scene, switches those indicators to star states, and spawns
 * star entities on the upgraded icons. Separately, a wild counter read from the response sets
 * _isWildEnabled and remembered bets, which SetBets then inserts into and selects in the session's
 * bet list. The constructor wires every handler, so all later work happens in response to state
 * machine and session events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using Solrivex.Machines.Slots.ReelsEngine;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using MetroLog;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game64
{
    /// <summary>
    /// Needs a ServiceContainer holding the state machine, engine, content, resource, sound and
    /// session services; all of them are resolved once in the constructor and kept for the object's
    /// lifetime.
    /// </summary>
    internal class Game64UpgradeIconsAnimationProvider : GameComponentProvider
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("Game64UpgradeIconsAnimationProvider");
        /// <summary>
        /// Icon types that can own a progress indicator; only those whose indicator node exists in
        /// the overlay scene end up in _iconProgressIndicators.
        /// </summary>
        private readonly int[] _upgradableIcons = { 8, 10, 11, 12 };
        /// <summary>
        /// Subset of the upgradable icons shown as a wild counter with a text value rather than
        /// star states; ResetProgressStates leaves these untouched and UpdateWildCounter handles
        /// only these.
        /// </summary>
        private readonly int[] _upgradableWildIcons = { 11 };

        /// <summary>
        /// Upper clamp for star counts: state names, holder ids and add-stars lookups never go past
        /// 5, so a seventh collected star still targets star_holder_5 and state star_5.
        /// </summary>
        private readonly int _maxCollectCount = 5;

        private readonly string _upgradeSceneName = "feature_girls_mobile.scene";
        private readonly string _progressIndicatorIdFormat = "iconProgress_{0}";
        private readonly string _wildCounterNodeId = "wild_txt";
        private readonly string _starHolderIdFormat = "star_holder_{0}";
        private readonly string _staticStarStateFormat = "star_{0}";
        private readonly string _wildProgressState = "wild";
        private readonly string _flyingFeatureSceneName = "feature_mobile.scene";
        private readonly string _featureAnimState = "anim";
        private readonly string _collectSoundName = "anticipation_win_sound";
        private readonly string _addStarSoundName = "add_star_sound";

        private readonly int _moveDuration = 1290;
        private readonly int _moveTimeDistance = 300;
        private readonly int _particlesLifeTime = 1000;

        /// <summary>
        /// Maps a collected symbol's PreviousSymbolId to the stars it contributes; for example
        /// previous symbols 3 and 5 add 1 + 3 = 4. An id outside 3..7 throws when indexed in
        /// BuildUpgradeIconsAction.
        /// </summary>
        private readonly Dictionary<int, int> _starIconCollectCountMap = new Dictionary<int, int> { { 3, 1 }, { 4, 2 }, { 5, 3 }, { 6, 4 }, { 7, 5 } };
        /// <summary>
        /// Maps the clamped collect count (1..5) to a base icon id; BuildAddStarsAction adds the
        /// position index, so a count of 2 over three positions creates ids 2700, 2701 and 2702.
        /// </summary>
        private readonly Dictionary<int, int> _upgradableIconStarsMap = new Dictionary<int, int> { { 1, 2600 }, { 2, 2700 }, { 3, 2800 }, { 4, 2900 }, { 5, 3000 } };

        /// <summary>
        /// Filled once in the constructor and keyed by icon type; every later state change on an
        /// indicator goes through this map.
        /// </summary>
        private readonly Dictionary<int, Node> _iconProgressIndicators = new Dictionary<int, Node>();
        /// <summary>
        /// Group type that marks upgrade entries in a response, also used as the entity component
        /// name that the removal and cache systems watch.
        /// </summary>
        private readonly string _marker = "starsCount";
        private readonly string _wildCountMarker = "ReplaceRoundCount";
        private readonly string _showStarsAnimName = "anim";

        private readonly UpdateEntityCacheMode _updateSoundEntityCacheMode = UpdateEntityCacheMode.AddAsEquitable;
        private readonly UpdateEntityCacheMode _updateAnimEntityCacheMode = UpdateEntityCacheMode.Skip;

        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly global::ReelEngine.GameComponents.ReelsEngine _reelsEngine;

        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly IGameResourcesProvider _gameResourceProvider;
        private readonly Node _root;
        private readonly List<Node> _featureSceneCache = new List<Node>();
        private readonly ISoundInstance _collectSound;
        private readonly ISoundInstance _addStarSound;
        private readonly BaseSlotSoundController _slotSoundController;
        private readonly SlotSession _slotSession;

        /// <summary>
        /// -1 means no remembered bet; _currentBet is a total (per-line bet times lines) and
        /// _currentNoLinesBet the per-line value, and SetCurrentBet keeps the two in step.
        /// </summary>
        private double _currentBet = -1;
        private double _currentNoLinesBet = -1;
        private double _lastBet = -1;
        /// <summary>
        /// Set while the wild indicator shows its counter; IsSymbolExists exposes it and SetBets
        /// only inserts and selects the remembered per-line bet when it is true.
        /// </summary>
        private bool _isWildEnabled = false;
        private ServiceContainer _container;

        public Game64UpgradeIconsAnimationProvider(ServiceContainer container) : base(container)
        {
            _container = container;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsEngine = (global::ReelEngine.GameComponents.ReelsEngine)Container.GetService<ISlotGameEngineProvider>().GameEngine;

            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _gameResourceProvider = container.GetService<IGameResourcesProvider>();
            _root = container.GetService<ISlotGame>().GameNode;
            _slotSoundController = container.GetService<BaseSlotSoundController>();
            _slotSession = container.GetService<SlotSession>();

            // Both feature sounds are taken from the regular-spins sound model and reused for
            // every play.
            var freeSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _collectSound = freeSoundModel.GetSoundInstance(_collectSoundName);
            _addStarSound = freeSoundModel.GetSoundInstance(_addStarSoundName);

            // The overlay is loaded once and stays attached to the game node; the indicators found
            // in it are reused for every spin.
            var collectNode = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetSlotContentManager(), _upgradeSceneName);
            collectNode.DrawOrder = 801;
            _root.AddChild(collectNode);

            foreach (var iconType in _upgradableIcons)
            {
                // Builds ids such as iconProgress_8; an icon without a matching node is skipped
                // and gets no indicator.
                var progressIndicatorNode = collectNode.FindById(string.Format(_progressIndicatorIdFormat, iconType));

                if (progressIndicatorNode != null)
                {
                    _iconProgressIndicators.Add(iconType, progressIndicatorNode);
                }
            }

            // Clearing on Stopping runs before the Stop state builds new star actions.
            _gameStateMachine.Stopping.Entered += RemoveMovingScenes;
            // The existing Stop enter action runs first, then the star sequence; the builder is
            // passed as a delegate so it reads the response current when the action runs rather
            // than at construction.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction, new LazyAction(BuildUpgradeIconsAction));

            // The wild counter is refreshed from the response before Init completes, and the
            // LastBet value is read once Init has exited.
            _gameStateMachine.Init.Entering += UpdateWildCounter;
            _gameStateMachine.Init.Exited += GetLastBet;

            _gameStateMachine.Stop.Entered += OnStopEntered;
            // Starting a new spin clears the non-wild star states.
            _gameStateMachine.Accelerate.Entered += ResetProgressStates;

            // SetBets ignores its argument, so the popup handler passes null and both paths do the
            // same reconciliation.
            _slotSession.NewBetAvailable += SetBets;
            _gameStateMachine.EndFreeSpinsPopup.Exited += () => SetBets(null);

            CreateSystems();
        }

        /// <summary>
        /// Reconciles the session's bet list with the remembered bets in three blocks: clamp the
        /// per-line bet to the list's range, insert and select it while the wild is enabled, then
        /// insert and select _lastBet. Later blocks can override the selection of earlier ones, so
        /// their order matters.
        /// </summary>
        private void SetBets(List<InternalBet> obj)
        {
            List<SpecialSymbolGroup> valueProgressXtremeBet;
            // After finished free spins the NextBet group is used, otherwise LastBet; the first
            // group's TotalJackPotWin becomes _lastBet, and a null value becomes 0.
            if (_gameStateMachine != null && _gameStateMachine.CurrentResponse != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
                valueProgressXtremeBet = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(s => s.Type == "NextBet")?.ToList();
            else
                valueProgressXtremeBet = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(s => s.Type == "LastBet")?.ToList();

            if (valueProgressXtremeBet != null && valueProgressXtremeBet.Count != 0)
                _lastBet = valueProgressXtremeBet.FirstOrDefault().TotalJackPotWin ?? 0;

            // With levels 1, 2 and 5, a remembered per-line bet of 0.5 not in the list resets to
            // the minimum at index 0, while a bet of 5 or more selects the last index.
            if (_currentNoLinesBet != -1)
            {
                InternalBet newBet = CreateCurrentBetBasedOnResponse(_currentNoLinesBet, -1);
                if (!_slotSession.MachinesInfo.Bets.Contains(newBet) && newBet.Bet < _slotSession.MachinesInfo.Bets[0].Bet)
                {
                    _slotSession.SetMinBet(false);
                    _slotSession.ChangeBetIndex(0);
                }
                else if (newBet.Bet >= _slotSession.MachinesInfo.Bets.Last().Bet)
                {
                    _slotSession.ChangeBetIndex(_slotSession.MachinesInfo.Bets.Count - 1);
                }
            }

            // While the wild is enabled, a remembered per-line bet that is missing from the list
            // but not below its lowest level is added as a new level and selected.
            if (IsSymbolExists() && _currentNoLinesBet != -1)
            {
                InternalBet newBet = CreateCurrentBetBasedOnResponse(_currentNoLinesBet, -1);
                if (!_slotSession.MachinesInfo.Bets.Contains(newBet) && newBet.Bet >= _slotSession.MachinesInfo.Bets[0].Bet)
                {
                    var levels = _slotSession.MachinesInfo.Bets;
                    // A new list is built from the current levels, the bet is added and the whole
                    // list is sorted ascending by Bet before being handed to UpdateBets.
                    List<InternalBet> betsList = new List<InternalBet>();
                    foreach (var e in levels)
                        betsList.Add(e);
                    betsList.Add(newBet);
                    betsList.Sort((x, y) => x.Bet.CompareTo(y.Bet));
                    _slotSession.UpdateBets(betsList);
                    _slotSession.UpdateFeatureBetTypes();
                    _slotSession.SetBet(newBet);
                    // SetCurrentBet takes a total, so the per-line bet is multiplied by the lines;
                    // _currentNoLinesBet comes back to the same per-line value.
                    SetCurrentBet(newBet.Bet * _slotSession.CurrentLine);
                    // A step of 0 keeps the inserted bet selected and announces it.
                    _slotSession.ChangeBetIndex(0);
                }
                else if (!_slotSession.MachinesInfo.Bets.Contains(newBet) && newBet.Bet < _slotSession.MachinesInfo.Bets[0].Bet)
                {
                    _slotSession.SetMinBet(false);
                    _slotSession.ChangeBetIndex(0);
                }
            }

            // Unlike the block above, the last bet is always applied to the session once known; a
            // missing bet is inserted into the list, and it is selected either way.
            if (_lastBet != -1)
            {
                InternalBet newBet = CreateCurrentBetBasedOnResponse(_lastBet, -1);

                if (!_slotSession.MachinesInfo.Bets.Contains(newBet) && newBet.Bet >= _slotSession.MachinesInfo.Bets[0].Bet)
                {
                    var levels = _slotSession.MachinesInfo.Bets;
                    List<InternalBet> betsList = new List<InternalBet>();
                    foreach (var e in levels)
                        betsList.Add(e);
                    betsList.Add(newBet);
                    betsList.Sort((x, y) => x.Bet.CompareTo(y.Bet));
                    _slotSession.UpdateBets(betsList);
                    _slotSession.UpdateFeatureBetTypes();
                }
                else if (!_slotSession.MachinesInfo.Bets.Contains(newBet) && newBet.Bet < _slotSession.MachinesInfo.Bets[0].Bet)
                {
                    // A bet below the lowest level, including 0 from a null TotalJackPotWin, is
                    // raised to that level, so SetBet below receives the lowest level's value.
                    newBet.Bet = _slotSession.MachinesInfo.Bets[0].Bet;
                }

                _slotSession.SetBet(newBet);
                SetCurrentBet(newBet.Bet * _slotSession.CurrentLine);
                _slotSession.ChangeBetIndex(0);
            }
        }

        /// <summary>
        /// Runs on Stopping; only responses with BlowReplaceSymbolsFeature groups clear the
        /// remembered bets and star states.
        /// </summary>
        private void RemoveMovingScenes()
        {
            List<SpecialSymbolGroup> removableSymbolsGroup = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "BlowReplaceSymbolsFeature").ToList();

            if (removableSymbolsGroup == null || removableSymbolsGroup.Count == 0)
                return;

            SetCurrentBet(-1);

            ResetProgressStates();
        }

        public double GetCurrentBet()
        {
            return _currentBet;
        }

        /// <summary>
        /// Stores a total bet and derives the per-line bet; for example 50 with 25 lines gives 2.
        /// The -1 sentinel is copied unchanged to both fields.
        /// </summary>
        public void SetCurrentBet(double currBet)
        {
            _currentBet = currBet;

            if (currBet != -1)
                _currentNoLinesBet = currBet / _slotSession.CurrentLine;
            else
                _currentNoLinesBet = currBet;
        }

        /// <summary>
        /// Callers pass a per-line value, which SetBets later turns into an InternalBet.
        /// </summary>
        public void SetLastBet(double currBet)
        {
            _lastBet = currBet;
        }

        public bool IsSymbolExists()
        {
            return _isWildEnabled;
        }

        /// <summary>
        /// A response whose marker groups target a wild icon is skipped here, because
        /// BuildCollectAction's last step updates the wild counter once its stars have landed.
        /// </summary>
        private void OnStopEntered()
        {
            var removableSymbolsGroup =
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(s => s.Type == _marker).ToList();

            if (removableSymbolsGroup == null || !removableSymbolsGroup.Any(s => _upgradableWildIcons.Contains(s.SymbolId.GetValueOrDefault())))
            {
                UpdateWildCounter();
            }
        }

        /// <summary>
        /// Sends default only to non-wild indicators; the flag and bet resets sit inside the loop,
        /// so they happen only when at least one non-wild indicator exists.
        /// </summary>
        private void ResetProgressStates()
        {
            foreach (var stateKeyValue in _iconProgressIndicators)
            {
                if (!_upgradableWildIcons.Contains(stateKeyValue.Key))
                {
                    stateKeyValue.Value.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    _isWildEnabled = false;
                    SetCurrentBet(-1);
                    SetLastBet(-1);
                }
            }
        }

        /// <summary>
        /// TotalJackPotWin of the first LastBet group is a per-line bet; for example 2 with 20
        /// lines stores 40. A zero value or no group clears it to -1, while a null value passes the
        /// check and stores 0.
        /// </summary>
        private void GetLastBet()
        {
            var valueProgressXtremeBet =
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(s => s.Type == "LastBet")
                    .ToList();

            if (valueProgressXtremeBet != null && valueProgressXtremeBet.FirstOrDefault() != null && valueProgressXtremeBet.FirstOrDefault().TotalJackPotWin != 0)
            {
                SetCurrentBet(valueProgressXtremeBet.FirstOrDefault().TotalJackPotWin.GetValueOrDefault() * _slotSession.CurrentLine);
            }
            else
            {
                SetCurrentBet(-1);
            }
        }

        /// <summary>
        /// No count group, or a first count of 0, hides the wild indicator; otherwise the count is
        /// shown, the wild state is sent and the session's current bet is remembered before the bet
        /// list is reconciled.
        /// </summary>
        private void UpdateWildCounter()
        {
            var collectCounts =
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(s => s.Type == _wildCountMarker)
                    .ToList();

            if (collectCounts == null || !collectCounts.Any() || collectCounts.FirstOrDefault().CollectCount == 0)
            {
                foreach (var stateKeyValue in _iconProgressIndicators)
                {
                    if (_upgradableWildIcons.Contains(stateKeyValue.Key))
                    {
                        stateKeyValue.Value.StateMachine.SendEvent(new ParamEvent<string>("default"));

                        _isWildEnabled = false;
                    }
                }
            }
            else
            {
                foreach (var stateKeyValue in _iconProgressIndicators)
                {
                    if (_upgradableWildIcons.Contains(stateKeyValue.Key))
                    {
                        var bitmapTextNode = stateKeyValue.Value.FindById<BitmapTextNode>(_wildCounterNodeId);
                        bitmapTextNode.Text = collectCounts.FirstOrDefault().CollectCount.ToString();

                        stateKeyValue.Value.StateMachine.SendEvent(new ParamEvent<string>(_wildProgressState));
                        _isWildEnabled = true;
                        SetCurrentBet(_slotSession.TotalBet);
                        // Stores the per-line value of the session's total bet, which SetBets will
                        // insert and select.
                        SetLastBet(_slotSession.TotalBet / _slotSession.CurrentLine);
                    }
                }

                Log.Warn("Set empty list of bet");
                // Called with null because SetBets ignores its argument and reads only the fields
                // set above.
                SetBets(null);
            }
        }

        /// <summary>
        /// Both systems act on entities carrying the marker component; their update orders differ
        /// by one, with the cache update given the lower value.
        /// </summary>
        private void CreateSystems()
        {
            var removalSystem = new EntityRemovalSystem(_reelsEngine.EntityEngine, _reelsEngine.InternalConfig, _marker)
            { UpdateOrder = 601 };
            removalSystem.Register();

            var updateEntityCacheSystem = new UpdateEntityCacheSystem(_reelsEngine.EntityEngine,
                    _reelsEngine.EntityCacheHolder,
                    new[] { _reelsEngine.EntityEngine.GetComponentIndex(_marker) },
                    _updateAnimEntityCacheMode,
                    _updateSoundEntityCacheMode)
            { UpdateOrder = 600 };
            updateEntityCacheSystem.Register();
        }

        /// <summary>
        /// Groups marker entries by the icon they upgrade, sums each group's stars, and chains per
        /// group a collect flight followed by parallel star spawns. Groups run one after another,
        /// wrapped so sound time tracking stops for the whole sequence. An empty response yields a
        /// zero-length action.
        /// </summary>
        private AbstractAction BuildUpgradeIconsAction()
        {
            var removableSymbolsGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(x => x.Type == _marker).ToList();

            if (removableSymbolsGroup == null || !removableSymbolsGroup.Any())
            {
                return new EmptyIntervalAction(0);
            }

            var upgradeActions = new Dictionary<int, AbstractAction>();
            var addStarsActions = new Dictionary<int, List<AbstractAction>>();
            var groups = removableSymbolsGroup.GroupBy(s => s.SymbolId);

            foreach (IGrouping<int?, SpecialSymbolGroup> group in groups)
            {
                // A null SymbolId becomes key 0, which finds no indicator and yields an empty
                // collect action.
                var groupKey = group.Key.GetValueOrDefault();

                addStarsActions.Add(groupKey, new List<AbstractAction>());
                var starPositions = new List<int>();
                var iconPositions = new List<int>();
                var collectSymbols = new List<SpecialSymbolGroup>();
                var addStarsSymbols = new List<SpecialSymbolGroup>();
                var collectCount = 0;

                foreach (var s in group)
                {
                    // Entries are deduplicated by position: an entry counts for collection only if
                    // it brings a previous position not yet seen, and for star spawning only if it
                    // brings a new current position.
                    if (s.PreviousPositions.Any(p => !starPositions.Contains(p.GetValueOrDefault())))
                    {
                        collectSymbols.Add(s);
                        // For example two entries with previous symbols 4 and 6 give 2 + 4 = 6,
                        // which is clamped to 5 when the add-stars actions are built below.
                        collectCount += _starIconCollectCountMap[s.PreviousSymbolId.GetValueOrDefault()];
                        starPositions.AddRange(s.PreviousPositions.Select(p => p.GetValueOrDefault()));
                    }

                    if (s.Positions.Any(p => !iconPositions.Contains(p.GetValueOrDefault())))
                    {
                        addStarsSymbols.Add(s);
                        iconPositions.AddRange(s.Positions.Select(p => p.GetValueOrDefault()));
                    }
                }

                upgradeActions.Add(groupKey, BuildCollectAction(collectSymbols));
                addStarsActions[groupKey].AddRange(addStarsSymbols.Select(s => BuildAddStarsAction(s, collectCount > _maxCollectCount ? _maxCollectCount : collectCount)));
            }

            var upgradeActionList = new List<AbstractAction>();

            foreach (var upgradeAction in upgradeActions)
            {
                // Each group's stars fly and land before its spawn animations start, and the
                // spawns of one group play together.
                upgradeActionList.Add(new SequenceAction(upgradeAction.Value, new ParallelAction(addStarsActions[upgradeAction.Key])));
            }

            var dropDownAction = new SequenceAction
            (
                new FuncIntervalAction(() =>
                {
                    if (_slotSoundController != null)
                    {
                        _slotSoundController.StopTimeTracking();
                    }
                }),
                new SequenceAction(upgradeActionList),
                new FuncIntervalAction(() =>
                {
                    if (_slotSoundController != null)
                    {
                        _slotSoundController.StartTimeTracking();
                    }
                })
            );

            return dropDownAction;
        }

        /// <summary>
        /// Builds one star flight per unit of each symbol's CollectCount; each flight waits a delay
        /// that grows by 300 ms per star across the whole group, takes 1290 ms, then switches the
        /// indicator to the next star state. With CollectCounts 2 and 1, flights start at 0, 300
        /// and 600 ms and the second symbol's icon animation starts at 600 ms.
        /// </summary>
        private AbstractAction BuildCollectAction(List<SpecialSymbolGroup> symbols)
        {
            var animInfoList = new List<AbstractAction>();

            var starsCounter = 0;
            var delayStarAction = 0;

            // Every entry in the list comes from one SymbolId group, so the first entry's id names
            // the indicator for all of them.
            var upgradeIconId = symbols.FirstOrDefault().SymbolId.GetValueOrDefault();

            foreach (SpecialSymbolGroup symbol in symbols)
            {
                var starStateActions = new List<AbstractAction>();
                var symbolDelay = delayStarAction;

                for (var i = 0; i < symbol.CollectCount; i++)
                {
                    // One missing indicator turns the whole collect action into a zero-length
                    // action.
                    if (!_iconProgressIndicators.TryGetValue(upgradeIconId, out Node progressIndicatorNode))
                    {
                        return new EmptyIntervalAction(0);
                    }

                    // All stars of one symbol start from its first previous position.
                    int starPosition = symbol.PreviousPositions.FirstOrDefault().GetValueOrDefault();
                    var flyingScene = GetFeatureScene();
                    // The maximum draw order puts the flying star above the overlay and reels.
                    flyingScene.DrawOrder = int.MaxValue;

                    var interpolateStarTajectoryAction =
                        new InterpolateIntervalAction<Vector2D>().WithParameters(_moveDuration,
                            GetStartMovingScenePosition(starPosition),
                            GetDestinationMovingScenePosition(upgradeIconId, starsCounter),
                            Vector2D.LinearInterpolation,
                            position => flyingScene.TransformModel.Position = position
                        );

                    // Declared inside the loop so each closure keeps its own star number;
                    // starsCounter itself keeps changing.
                    var collectCount = starsCounter + 1;
                    starStateActions.Add(new ParallelAction(new SequenceAction(
                            new EmptyIntervalAction(symbolDelay),
                            new FuncIntervalAction(() => _reelsEngine.IconAnimationHelper.StartAnimOnIcon(starPosition, _showStarsAnimName, false)),
                            new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetMaxAnimDuration(starPosition, _showStarsAnimName)),
                            new FuncIntervalAction(() => _reelsEngine.IconAnimationHelper.StopAnimOnIcon(starPosition, _showStarsAnimName, false))
                        ),
                        new SequenceAction(
                            new EmptyIntervalAction(delayStarAction),
                            new FuncIntervalAction(() =>
                            {
                                _root.AddChild(flyingScene);
                                flyingScene.StateMachine.SendEvent(new ParamEvent<string>(_featureAnimState));
                            }),
                            interpolateStarTajectoryAction,
                            new FuncIntervalAction(() =>
                            {
                                var destState = string.Format(_staticStarStateFormat, collectCount > _maxCollectCount ? _maxCollectCount : collectCount);

                                // Stopping before playing restarts the sound for each landing
                                // star.
                                _addStarSound.Stop();
                                _addStarSound.Play();

                                _iconProgressIndicators[upgradeIconId].StateMachine.SendEvent(new ParamEvent<string>(destState));
                                flyingScene.StateMachine.SendEvent(new ParamEvent<string>("default"));

                                // The scene is held for 1000 ms so its default-state particles can
                                // play, then removal and pooling are marshalled back to the game's
                                // context before the scene graph is touched.
                                Task.Run(async () =>
                                {
                                    await Task.Delay(_particlesLifeTime);

                                    ContextMarshaller.Marshal(flyingScene.Game, () =>
                                    {
                                        flyingScene.Parent.RemoveChild(flyingScene);
                                        PutFeatureScene(flyingScene);
                                    });
                                });
                            })
                        )
                    ));

                    starsCounter++;
                    // Later stars of the group, including those of following symbols, start 300 ms
                    // after the previous one.
                    delayStarAction += _moveTimeDistance;
                }

                animInfoList.Add(new ParallelAction(starStateActions));
            }

            return
                new SequenceAction(
                    new FuncIntervalAction(() =>
                    {
                        _collectSound.Stop();
                        _collectSound.Play();
                    }),
                    new ParallelAction(animInfoList),
                    new FuncIntervalAction(() =>
                    {
                        if (_upgradableWildIcons.Contains(upgradeIconId))
                        {
                            // The closure reads starsCounter after the loop has finished, so it
                            // shows the group's total stars, clamped to 5.
                            var collStar = starsCounter > _maxCollectCount ? _maxCollectCount : starsCounter;

                            var bitmapTextNode = _iconProgressIndicators[upgradeIconId].FindById<BitmapTextNode>(_wildCounterNodeId);
                            bitmapTextNode.Text = collStar.ToString();

                            _iconProgressIndicators[upgradeIconId].StateMachine.SendEvent(new ParamEvent<string>(_wildProgressState));
                            _isWildEnabled = true;
                            SetCurrentBet(_slotSession.TotalBet);
                        }
                    })
                );
        }

        /// <summary>
        /// Spawns one star entity over each current position with an icon id derived from the
        /// clamped count; a count without a map entry gives an empty action.
        /// </summary>
        private AbstractAction BuildAddStarsAction(SpecialSymbolGroup symbol, int collectCount)
        {
            if (!_upgradableIconStarsMap.TryGetValue(collectCount, out int starIconId))
            {
                return new EmptyIntervalAction(0);
            }

            var starsAnimActions = new List<AbstractAction>();

            for (var index = 0; index < symbol.Positions.Count; index++)
            {
                var iconId = symbol.Positions[index];
                // Positions are numbered row by row; with 5 reels, position 12 is column 2, row 2.
                var column = (int)(iconId % _reelsEngine.ReelConfig.ReelCount);
                var row = (int)(iconId / _reelsEngine.ReelConfig.ReelCount);

                // The existing icon's Position component is copied so the star overlays it
                // exactly.
                Entity entity = _reelsEngine.IconAnimationHelper.GetEntities(iconId.GetValueOrDefault()).FirstOrDefault();
                var overlayPosition = entity.Get<Vector2D>(_reelsEngine.EntityEngine.GetComponentIndex(@"Position"));

                var newStarId = starIconId + index;

                //generate entity
                Entity newEntity = _reelsEngine.CreateEntity(column, row,
                    newStarId, symbol.Type);
                newEntity.AddComponent("Position", overlayPosition);
                newEntity.AddComponent("Visible", true);

                starsAnimActions.Add(new SequenceAction(
                    new FuncIntervalAction(() => newEntity.Register()),
                    new FuncIntervalAction(() => _reelsEngine.IconAnimationHelper.StartAnimOnEntity(newEntity, _showStarsAnimName)),
                    new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetAnimDurationByIconId(newStarId, _showStarsAnimName)),
                    new FuncIntervalAction(() => _reelsEngine.IconAnimationHelper.StopAnimOnEntity(newEntity, _showStarsAnimName))
                ));
            }

            return new ParallelAction(starsAnimActions);
        }

        /// <summary>
        /// Converts an icon's reel-space position to overlay space by scaling it with the slot
        /// node's first child and offsetting by the anim icons holder's world position.
        /// </summary>
        private Vector2D GetStartMovingScenePosition(int starPosition)
        {
            var entity = _reelsEngine.IconAnimationHelper.GetEntities(starPosition).FirstOrDefault();
            var iconPosition = entity.Get<Vector2D>(_reelsEngine.EntityEngine.GetComponentIndex("Position"));
            var animIconsHolderPosition = _gameResourceProvider.AnimIconsHolder.TransformModel.WorldPosition;

            return iconPosition * _gameResourceProvider.SlotNode.Children[0].TransformModel.Scale + animIconsHolderPosition;
        }

        /// <summary>
        /// Star number 0 targets star_holder_1 and any number of 4 or more targets star_holder_5;
        /// world parameters are recalculated first so the positions read are current, and the
        /// result is taken relative to the root's world position.
        /// </summary>
        private Vector2D GetDestinationMovingScenePosition(int upgradedIconId, int starNumber)
        {
            var holderName = string.Format(_starHolderIdFormat, (starNumber + 1) > _maxCollectCount ? _maxCollectCount : starNumber + 1);
            var targetNode = _iconProgressIndicators[upgradedIconId].FindById(holderName);

            targetNode.TransformModel.CalculateWorldParams(targetNode.Parent.TransformModel);
            _root.TransformModel.CalculateWorldParams(_root.Parent.TransformModel);

            return targetNode.TransformModel.WorldPosition - _root.TransformModel.WorldPosition;
        }

        /// <summary>
        /// Reuses a pooled scene when one exists, otherwise loads a new one outside the lock;
        /// pooled scenes keep the state left by their last flight.
        /// </summary>
        private Node GetFeatureScene()
        {
            lock (_featureSceneCache)
            {
                if (_featureSceneCache.Any())
                {
                    var scene = _featureSceneCache.First();
                    _featureSceneCache.Remove(scene);

                    return scene;
                }
            }

            return BuildFeatureScene();
        }

        private void PutFeatureScene(Node scene)
        {
            lock (_featureSceneCache)
            {
                _featureSceneCache.Add(scene);
            }
        }

        /// <summary>
        /// Returns null when loading fails; a loaded scene is initialized and made visible and
        /// active before use.
        /// </summary>
        private Node BuildFeatureScene()
        {
            var scene = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetSlotContentManager(), _flyingFeatureSceneName);
            scene?.Initialize();
            if (scene != null)
                scene.Visible = scene.Active = true;

            return scene;
        }

        /// <summary>
        /// Builds an InternalBet for a per-line value and marks it as an extreme bet when it is at
        /// least the smallest extreme level; for example with extreme levels 10 and 20, a bet of 15
        /// is flagged. All callers pass -1 as the effective bet.
        /// </summary>
        private InternalBet CreateCurrentBetBasedOnResponse(double bet, double effectiveBet)
        {
            var currentBet = new InternalBet
            {
                Bet = bet,
                EffectiveBet = effectiveBet,
            };

            var machinesInfo = _container.GetService<SlotSession>()
                .MachinesInfo;
            var xtremeBetInfo = machinesInfo?.XtremeBetInfo;

            if (xtremeBetInfo?.Bets != null)
            {
                double minXtremeBet = xtremeBetInfo.Bets.Min(arg => arg.Bet);
                // A bet counts as an extreme bet when it is at least the smallest extreme bet.
                if (currentBet.Bet >= minXtremeBet)
                {
                    currentBet.IsXtremeBet = true;
                }
            }

            return currentBet;
        }
    }
}

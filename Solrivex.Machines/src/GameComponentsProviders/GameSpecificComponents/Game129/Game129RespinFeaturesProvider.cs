/*
 * Adds game-specific respin behaviour to the slot by wrapping the enter actions of several game
 * state machine states (Init, Stop, Accelerate, WaitAccelerationComplete, the free-spin popups and
 * recovery) with extra actions built by the methods below. Those methods read the state machine's
 * CurrentResponse, mostly during "freeRespin" free-spin groups. They rewrite its ViewReels or the
 * DrawableIndex components of stopped reel entities, and build sequences of icon animations:
 * merging vertical stacks into tall icons, upgrades, expands and extra rows. They also keep a
 * respin counter panel and background nodes in sync. Merged stacks are encoded as base*1000 +
 * length*100 + offset, and later steps recover the base by dividing the top-left icon's index by
 * 1000. Two pieces of state are shared across calls: _remainSpins, the spin total last shown on
 * the panel, and _firstUpgrade, which picks the ExtraPay group used by the next upgrade.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;
using Pulse.Fsm;
using Vector2 = Pulse.Vector2D;
using Pulse.Entities;
using Solrivex.Machines.Slots.Common;
using System.Timers;
using System.Runtime.CompilerServices;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game129
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    partial class Game129RespinFeaturesProvider
    {
        /// <summary>
        /// Reel engine taken from the engine provider and cast to the concrete ReelsEngine; almost
        /// every method uses it to read stopped entities by reel and row, map cells to positions
        /// and start or stop icon animations.
        /// </summary>
        protected readonly ReelsEngine _reelEngine;
        protected readonly ServiceContainer _container;
        /// <summary>
        /// Assigned through an "as GameResourcesProvider" cast, so it is null when the registered
        /// provider is some other type; the constructor later dereferences its SlotNode to attach
        /// the feature scene.
        /// </summary>
        IGameResourcesProvider _gameResourceProvider;
        protected readonly IIconsNodeProvider _iconNodeProvider;
        protected readonly IReelSoundModel _reelsSoundModel;

        Node _gameNode;
        Node _root;

        Node _icon_holder_0_0;
        Node _scene;
        SlotSession _slotSession;
        /// <summary>
        /// Set once in the constructor through an "as" cast; ExtraRowAction reads this field, while
        /// several other methods fetch their own local copy of the same service under the same
        /// name.
        /// </summary>
        IMultiSceneIconResourceProvider _iconResourceProvider;
        /// <summary>
        /// State machine whose state enter actions the constructor wraps; its CurrentResponse is
        /// the input every builder below decides on.
        /// </summary>
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        /// <summary>
        /// Chooses which ExtraPay group UpgradeIconsAction uses: the first group while true, the
        /// last group after that. UpgradeIconsAction sets it to false; StackFirstReelPoseidon and
        /// RemoveRows set it back to true.
        /// </summary>
        bool _firstUpgrade = true;



        /// <summary>
        /// Backing field for TotalWinController; stays null until the property is first read.
        /// </summary>
        protected ITotalWinController _totalWinController;
        /// <summary>
        /// Resolves the controller from the container on first access and caches it, so later reads
        /// reuse the same instance.
        /// </summary>
        protected ITotalWinController TotalWinController
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
                }
                return _totalWinController;
            }
        }

        /// <summary>
        /// Total respins (UsedCount + Count) last written to the panel's "number_1" texts.
        /// RespinPanelUpdateOnStop compares the new total against it to decide whether to play the
        /// "addfs" effect, and RemoveRows resets it to 0.
        /// </summary>
        int _remainSpins = 0;
        protected IOrientationConfiguration _orientationConfiguration;

        /// <summary>
        /// Collects services, wraps state enter actions, fills paytable prices and attaches the
        /// feature scene. The services are fetched from the container right away, so they must be
        /// registered before this provider is built.
        /// </summary>
        public Game129RespinFeaturesProvider(ServiceContainer container)
        {
            _container = container;
            Node gameNode = container.GetService<ISlotGame>().GameNode;
            _iconNodeProvider = container.GetService<IIconsNodeProvider>();
            _gameResourceProvider = container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _gameNode = container.GetService<ISlotGame>().GameNode;
            var iconNodeProvider = container.GetService<IIconsNodeProvider>();
            _root = (container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // Stop runs CollectAction first, then the existing stop action, then the win collect,
            // the free-spin merge (LongIconsAction), the base-game merge (LongIconsActionBaseGame)
            // and finally the panel update. The merges therefore run after the collect animations
            // have switched Poseidon icons to "default1".
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                new LazyAction(CollectAction),
                              _gameStateMachine.Stop.EnterAction,
                              new LazyAction(WinCollectAction),
                              new LazyAction(LongIconsAction),
                              new LazyAction(LongIconsActionBaseGame),
                              new LazyAction(RespinPanelUpdateOnStop));

            // The current-spin number ("number_0") is updated before the original accelerate
            // action starts.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                new LazyAction(
                RespinPanelUpdateOnAccelerate
                ),
                _gameStateMachine.Accelerate.EnterAction);

            // After the original recovery, the orientation configuration is fetched again and the
            // static icons node's rasterizer descriptions are cleared and rebuilt. The node is
            // assumed to be a VerticalScissorIconsNode.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                _gameStateMachine.FreeSpinsRecovery.EnterAction,
                new LazyAction(() =>
                new FuncIntervalAction(() =>
                {
                    _orientationConfiguration = container.GetService<IOrientationConfiguration>();
                    (_iconNodeProvider.StaticIconsNode as VerticalScissorIconsNode).ClearDescriptions();
                    (_iconNodeProvider.StaticIconsNode as VerticalScissorIconsNode).GenerateRasterizerDescriptions();
                }, true)
            ));

            // Once the end popup's own action finishes, RemoveRows resets the background, reel
            // frame and panel.
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(
                _gameStateMachine.EndFreeSpinsPopup.EnterAction,
                new LazyAction(RemoveRows));

            // The balance update runs in parallel with the original EndFreeSpins action, not
            // before or after it.
            _gameStateMachine.EndFreeSpins.EnterAction = new SequenceAction(new ParallelAction(
                new LazyAction(UpdateBalanceOnRespinEnd),
                _gameStateMachine.EndFreeSpins.EnterAction));

            // PrepareReelsInBaseGame runs only after the begin popup's own action has finished.
            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(
                _gameStateMachine.BeginFreeSpinsPopup.EnterAction,
                new LazyAction(PrepareReelsInBaseGame));
            // The respin panel is shown when the popup state is left, not when it is entered.
            _gameStateMachine.BeginFreeSpinsPopup.Exited += () => ShowRespinPanel();
            // On Init, recovery (which builds StackFirstReelPoseidon itself), then a second stack
            // pass, then the original init action run in that order.
            _gameStateMachine.Init.EnterAction = new SequenceAction(
                
                new LazyAction(FeaturesRecoveryAction),
                new LazyAction(() => StackFirstReelPoseidon(true)),
                _gameStateMachine.Init.EnterAction);

            // PreprocessResponse runs from the Entering event, so ExtraPay symbols are written
            // into ViewReels and entities by this handler rather than by the Init enter action
            // sequence.
            _gameStateMachine.Init.Entering += () =>
            {
                PreprocessResponse();
            };
            // Both response rewrites come before the original wait action; the "??" supplies an
            // empty action when the state had no enter action, so the sequence is never built with
            // a null step.
            _gameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(
                new LazyAction(()=>PreprocessResponseOnInternetLost()),
                new LazyAction(()=>ProccessBlankRespinIconsReplacment()),
                _gameStateMachine.WaitAccelerationComplete.EnterAction ?? new EmptyIntervalAction()
                );

            _iconResourceProvider = _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _slotSession = container.GetService<SlotSession>();
            _icon_holder_0_0 = _gameNode.FindById<Node>("slot_start_0");
            _remainSpins = 0;
            // Fills paytable price texts. For each symbol with Gains, the i-th gain goes to every
            // text node with id "price_{Id}_{i+1}", formatted with two decimals; for example, a
            // symbol with Id 3 and two gains fills "price_3_1" and "price_3_2". Symbols whose
            // Gains is null are skipped.
            Node panel = _root.FindById("panel");
            var symbolInfos = _slotSession.MachinesInfo.Symbols;
            var infoService = container.GetService<ISlotContentManagerProvider>();
            foreach (var symbol in symbolInfos)
            {
                if (symbol.Gains != null)
                {
                    for (int i = 0; i < symbol.Gains.Count; i++)
                    {
                        var nodes = panel.FindAllById<BitmapTextNode>(string.Format("price_{0}_{1}", symbol.Id, i + 1));
                        foreach (var node in nodes)
                        {
                            node.Text = Solrivex.Common.Util.NumberFormatter.Format(symbol.Gains[i], 2);
                        }
                    }
                }
            }
            var contentManager = infoService.GetSlotContentManager();
            // The feature scene gets the maximum draw order so it sorts above other children, has
            // its mask removed and is added under the first child of the slot node.
            _scene = contentManager.Load<Node>("feature.scene");
            _scene.DrawOrder = int.MaxValue;
            _scene.RemoveMask();
            _gameResourceProvider.SlotNode.Children[0].AddChild(_scene);

            // The static icons node's vertical orientation follows IsPortrait from the orientation
            // configuration.
            _orientationConfiguration = container.GetService<IOrientationConfiguration>();
            iconNodeProvider.StaticIconsNode.IsVerticalOrientation = (_orientationConfiguration.IsPortrait);
        }

        /// <summary>
        /// Needs both a current and a previous response. When the current one is flagged
        /// IsFakeResponse and has ViewReels, and the previous one was in a "freeRespin" group that
        /// had not "finished", every cell in ReelCount × LineCount is overwritten with Wild. The
        /// work is done while the action is built; the returned action is always empty.
        /// </summary>
        private AbstractAction PreprocessResponseOnInternetLost()
        {
            if (_gameStateMachine.CurrentResponse != null && _gameStateMachine.PreviousResponse != null)
            {
                if (_gameStateMachine.CurrentResponse.IsFakeResponse && _gameStateMachine.CurrentResponse?.ViewReels is not null)
                {
                    if (_gameStateMachine.PreviousResponse.FreeSpinsInfo?.Name == "freeRespin" && _gameStateMachine.PreviousResponse.FreeSpinsInfo?.Event != "finished")
                    {
                        for (uint reelIndex = 0; reelIndex < _reelEngine.ReelConfig.ReelCount; reelIndex++)
                        {
                            for (int viewLineIndex = 0; viewLineIndex < _reelEngine.ReelConfig.LineCount; viewLineIndex++)
                            {
                                _gameStateMachine.CurrentResponse.ViewReels[(int)reelIndex][(int)viewLineIndex] = (int)DrawableType.Wild;
                            }
                        }
                    }
                }
            }
            return new EmptyIntervalAction();
        }

        /// <summary>
        /// During a "freeRespin" free-spin response, replaces some Wild cells in ViewReels with
        /// bonus icons picked at random. The candidate list always holds QueenAtlanta plus at most
        /// one Poseidon variant. A reel never receives the same candidate twice, so each reel gets
        /// at most as many replacements as there are candidates. The result is always an empty
        /// action; only the response data changes.
        /// </summary>
        AbstractAction ProccessBlankRespinIconsReplacment()
        {
            if (_gameStateMachine.CurrentResponse is not null && _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Name == "freeRespin")
            {
                // Flattens all reels into one list so the candidate checks below can look for a
                // special symbol anywhere on the board.
                var iconsOnReels = _gameStateMachine.CurrentResponse.ViewReels.SelectMany(arg => arg as IEnumerable<int>)?.ToList();
                // Tracks, per reel, which candidate ids have already been placed on it.
                Dictionary<int, IList<int>> alreadyAddedIconsPerReel = new();
                List<int> icons = new List<int>() { (int)DrawableType.QueenAtlanta };
                // The checks are ordered: ProteusSpecial wins over CrazyProteusSpecial, which wins
                // over ZeusSpecial, and only one extra candidate is added. With none of them
                // present the list stays at QueenAtlanta alone.
                if (iconsOnReels?.Any(arg => arg == (int)DrawableType.ProteusSpecial) ?? false)
                    icons.Add((int)DrawableType.PoseidonWisdom);
                else if (iconsOnReels?.Any(arg => arg == (int)DrawableType.CrazyProteusSpecial) ?? false)
                    icons.Add((int)DrawableType.PoseidonStrengh);
                else if (iconsOnReels?.Any(arg => arg == (int)DrawableType.ZeusSpecial) ?? false)
                    icons.Add((int)DrawableType.PoseidonArmy);
                // A freeRespin response without a group of type "RespinPositions" changes no cell.
                var specialSymbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "RespinPositions");
                // No RespinPositions group, or one with no positions, leaves the response
                // untouched.
                if (specialSymbolGroups?.Positions == null || specialSymbolGroups.Positions.Count == 0)
                    return new EmptyIntervalAction();
                // The number of respin positions scales the roll range below, so more positions
                // make each replacement less likely.
                int totalExpandableIcons = specialSymbolGroups.Positions.Count;
                // More than 20 positions turns the replacement off completely.
                if (totalExpandableIcons > 20)
                    return new EmptyIntervalAction();
                // Seeded from a fresh Guid's hash, so the picks differ on every call and cannot be
                // reproduced.
                System.Random rnd = new(Guid.NewGuid().GetHashCode());
                // Only cells still holding Wild are candidates; every other cell keeps its value.
                for (uint reelIndex = 0; reelIndex < _reelEngine.ReelConfig.ReelCount; reelIndex++)
                {
                    // Creates the per-reel list the first time a reel is visited.
                    if (!alreadyAddedIconsPerReel.ContainsKey((int)reelIndex))
                    {
                        alreadyAddedIconsPerReel.Add((int)reelIndex, new List<int>());
                    }
                    for (int viewLineIndex = 0; viewLineIndex < _reelEngine.ReelConfig.LineCount; viewLineIndex++)
                    {
                        if (_gameStateMachine.CurrentResponse.ViewReels[(int)reelIndex][(int)viewLineIndex] == (int)DrawableType.Wild)
                        {
                            // The roll is rnd.Next(positions + 15) minus the reel index, and a
                            // value below 2 means replace. With 5 positions the roll is 0..19:
                            // reel 0 replaces on 0 or 1 (2 in 20), while reel 3 replaces on 0..4
                            // (5 in 20). Later reels therefore get replacements more often.
                            int value = rnd.Next(totalExpandableIcons + 15) - (int)reelIndex;
                            if (value < 2)
                            {
                                // Picks any candidate uniformly; if that id was already placed on
                                // this reel the cell stays Wild rather than trying another
                                // candidate.
                                int index = icons[rnd.Next(0, icons.Count)];
                                if (!alreadyAddedIconsPerReel[(int)reelIndex].Contains(index))
                                {
                                    alreadyAddedIconsPerReel[(int)reelIndex].Add(index);
                                    _gameStateMachine.CurrentResponse.ViewReels[(int)reelIndex][(int)viewLineIndex] = index;
                                }
                            }
                        }
                    }
                }
            }
            return new EmptyIntervalAction();
        }

        /// <summary>
        /// Active only in free spins: checks whether all eight rows 0–7 of reel 0 hold special or
        /// Poseidon icons and, if so, builds one action that turns them into a single tall icon.
        /// Any non-matching row does not reset the count, so a count of 8 within 8 rows is reached
        /// only when every row matches. With isNeedAnim the top entity also gets the tall icon's
        /// node and index; otherwise only the lower seven rows are renumbered. Resets _firstUpgrade
        /// to true each time it is called, even when the result is discarded.
        /// </summary>
        AbstractAction StackFirstReelPoseidon(bool isNeedAnim)
        {
            _firstUpgrade = true;
            int iconLength = 0;
            int startLine = 0;
            int drawIndex = 0;
            List<AbstractAction> result_animation = new();
            result_animation.Add(new EmptyIntervalAction());
            // Row count grows by the CollectCount of every ExtraRow group (null counts as 0),
            // starting from 8.
            int totalLines = 8;
            List<SpecialSymbolGroup> extralines;
            if (!_gameStateMachine.CurrentResponse.IsFreeSpins)
            {
                return new EmptyIntervalAction();
            }
            extralines = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "ExtraRow").ToList();
            if (extralines is null || !extralines.Any())
                totalLines = 8;
            else 
            {
                foreach (SpecialSymbolGroup line in extralines)
                {
                    int rowCounter = line.CollectCount.GetValueOrDefault();
                    totalLines += rowCounter;
                }
            }
            #region Исключение Пивой Бездонной Иконки
            // The scan is fixed to rows 0–7 of reel 0.
            for (int i = 0; i < 8; i++)
            {
                if (!(i >= 0 && i < 10) || _gameStateMachine.CurrentResponse is null)
                    return new EmptyIntervalAction();
                // Takes the first stopped entity at the cell; its DrawableIndex component is the
                // icon id that the switch below tests.
                var entities0 = _reelEngine.GetReelStopedEntities(0, i);
                var entity0 = entities0.FirstOrDefault();
                int drawIndex1 = entity0.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                switch (drawIndex1)
                {
                    case (int)DrawableType.ZeusSpecial:
                    case (int)DrawableType.CrazyProteusSpecial:
                    case (int)DrawableType.ProteusSpecial:
                    case (int)DrawableType.PoseidonArchitect:
                    case (int)DrawableType.PoseidonMogul:
                    case (int)DrawableType.PoseidonFortune:
                    case (int)DrawableType.ProteusSpecialNonWin:
                        {
                            // The first matching row becomes the stack start; with all eight rows
                            // matching, the start is row 0.
                            if (iconLength == 0)
                                startLine = i;
                            iconLength++;
                            // Only the three special symbols set the stack base; Poseidon icons
                            // and ProteusSpecialNonWin count toward the length but leave drawIndex
                            // as it was.
                            switch (drawIndex1)
                            {
                                case (int)DrawableType.ZeusSpecial:
                                case (int)DrawableType.CrazyProteusSpecial:
                                case (int)DrawableType.ProteusSpecial:
                                    {
                                        drawIndex = drawIndex1;
                                        break;
                                    }
                            }
                            // Fires only at length 8 and when the base is not one of the Poseidon
                            // or non-win ids.
                            if (iconLength == 8 && drawIndex != (int)DrawableType.PoseidonArchitect && drawIndex != (int)DrawableType.PoseidonMogul && drawIndex != (int)DrawableType.PoseidonFortune && drawIndex != (int)DrawableType.ProteusSpecialNonWin)
                            {
                                //Стоит ли проигрывать анимацию
                                if (isNeedAnim)
                                {
                                    // Local lookup of the icon resource provider, used by the
                                    // closure below; it shadows the field of the same name.
                                    IMultiSceneIconResourceProvider _iconResourceProvider = _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
                                    // The start-row entity is captured now and changed later, when
                                    // the queued action runs.
                                    Entity entityToChange = _reelEngine.GetReelStopedEntities(0, startLine).FirstOrDefault();
                                    int duration = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entityToChange, "show");
                                    int curDraw = drawIndex;
                                    int curIconLength = iconLength;
                                    int curstartLine = startLine;
                                    // For base D and length 8, the top entity gets index D*1000 +
                                    // 800 and node "icon_{D*1000+800}" (when such nodes exist);
                                    // the rows below become D*1000 + 800 + offset, so row 3 gets
                                    // D*1000 + 803.
                                    result_animation.Add(new SequenceAction(
                                        new FuncIntervalAction(() => { var nodes = _iconResourceProvider.GetIconNodes(string.Format("icon_{0}", curDraw * 1000 + curIconLength * 100)); if (nodes != null && nodes.Any()) entityToChange.Set(_reelEngine.EntityEngine.GetComponentIndex("IconNode"), nodes.FirstOrDefault()); entityToChange.Set<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), curDraw * 1000 + curIconLength * 100); for (int i = curstartLine + 1; i < curstartLine + curIconLength; i++) { Entity entityToDel = _reelEngine.GetReelStopedEntities(0, i).FirstOrDefault(); entityToDel.RemoveComponent("DrawableIndex"); if (iconLength == 10) entityToDel.AddComponent<int>("DrawableIndex", curDraw * 1000 + curIconLength * 10 + i - curstartLine); else entityToDel.AddComponent<int>("DrawableIndex", curDraw * 1000 + curIconLength * 100 + i - curstartLine); } }, true)
                                        )
                                    );
                                }
                                else
                                {
                                    // Without animation, only the lower rows are renumbered; the
                                    // top entity keeps its current index and node.
                                    IMultiSceneIconResourceProvider _iconResourceProvider = _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
                                    Entity entityToChange = _reelEngine.GetReelStopedEntities(0, startLine).FirstOrDefault();
                                    int duration = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entityToChange, "show");
                                    int curDraw = drawIndex;
                                    int curIconLength = iconLength;
                                    int curstartLine = startLine;
                                    // The rows below the start are renumbered with the same D*1000
                                    // + 800 + offset scheme as the animated branch.
                                    result_animation.Add(new SequenceAction(
                                    new FuncIntervalAction(() => { for (int i = curstartLine + 1; i < curstartLine + curIconLength; i++) { Entity entityToDel = _reelEngine.GetReelStopedEntities(0, i).FirstOrDefault(); entityToDel.RemoveComponent("DrawableIndex"); if (iconLength == 10) entityToDel.AddComponent<int>("DrawableIndex", curDraw * 1000 + curIconLength * 10 + i - curstartLine); else entityToDel.AddComponent<int>("DrawableIndex", curDraw * 1000 + curIconLength * 100 + i - curstartLine); } }, true)
                                    )
                                    );
                                }
                                //Почистка массива для следующих иконок
                                iconLength = 0;
                                // Resetting the counters lets a new stack be detected; within
                                // eight rows this happens at most once.
                                startLine = 0;
                                drawIndex = 0;
                            }
                            break;
                        }
                }
            }
            // Starts with an empty action, so the sequence is valid even when no stack was found.
            return new SequenceAction(result_animation);
            #endregion
        }

        /// <summary>
        /// Runs on EndFreeSpins. It returns an empty action when there are no special symbol
        /// groups, outside free spins, for a "free" group whose event is not "groupSwitched", and
        /// for a "freeRespin" group whose event is not "finished". Otherwise it pushes a total win
        /// to the footer and plays the glow animation.
        /// </summary>
        AbstractAction UpdateBalanceOnRespinEnd()
        {
            var response = _gameStateMachine.CurrentResponse;
            if (response.SpecialSymbolGroups is null || response.SpecialSymbolGroups.Count == 0)
            {
                return new EmptyIntervalAction();
            }
            if (!response.IsFreeSpins || (response.FreeSpinsInfo.Name == "free" && response.FreeSpinsInfo.Event != "groupSwitched" || response.FreeSpinsInfo.Event != "finished" && response.FreeSpinsInfo.Name == "freeRespin"))
            {
                return new EmptyIntervalAction();
            }
            // The footer comes from the resource provider cast to SolrivexGameResourcesProvider.
            Node footer = (_container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
            double totalQuaveZa;
            Node animNode = footer.FindById("glowAnimation");

            var winAnims = new List<AbstractAction>();
            winAnims.Add(new EmptyIntervalAction());

            // Jackpot wins of SymbolPrice groups are summed, with null counting as 0, and
            // subtracted from the spin's TotalWin for the controller's second argument. For
            // example, TotalWin 120 with groups of 20 and 30 passes 70.
            var symbolWins = response.SpecialSymbolGroups.Where(x => x.Type == "SymbolPrice").ToList();
            double symbolsWin = symbolWins.Sum(x => x.TotalJackPotWin ?? 0);

            // The spin's TotalWin is the default total; the two cases below use the free-spin
            // session total instead (0 when it is null).
            totalQuaveZa = response.TotalWin;
            if (response.IsFreeSpins && response.FreeSpinsInfo.Name == "free" && response.FreeSpinsInfo.Event == "groupSwitched")
            {
                totalQuaveZa = response.FreeSpinsInfo.TotalWin ?? 0;
            }
            // A finished respin group uses the session total only when the free-spin info also
            // contains a group named "free".
            if (response.IsFreeSpins && response.FreeSpinsInfo.Name == "freeRespin" && response.FreeSpinsInfo.Event == "finished" && response.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name == "free"))
            {
                totalQuaveZa = response.FreeSpinsInfo.TotalWin ?? 0;
            }

            // The total is added with a value of 600 for the controller's third argument, and the
            // glow node gets "anim". A following pause of 500 holds the sequence before
            // EndFreeSpins continues.
            winAnims.Add(new SequenceAction(
                new FuncIntervalAction(() => { TotalWinController.AddTotalWin(totalQuaveZa, response.TotalWin - symbolsWin,600); animNode.StateMachine.SendEvent(new ParamEvent<string>("anim")); }),

                new EmptyIntervalAction(500)));
            return new SequenceAction(winAnims);
        }

        /// <summary>
        /// Runs after the begin popup, only when the response is in free spins with a "started" or
        /// "groupSwitched" event and the group is "freeRespin". For every entity at row -1 and row
        /// 8 of each reel, it queues an action that sets DrawableIndex to 10. It also sets some
        /// neighbouring icons to 10 depending on which symbol they hold. All queued actions run in
        /// parallel.
        /// </summary>
        AbstractAction PrepareReelsInBaseGame()
        {
            var answer = new List<AbstractAction>();

            if (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event != "started" && _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event != "groupSwitched")
                return new EmptyIntervalAction();
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo?.Name != "freeRespin") return new EmptyIntervalAction();
            if (_gameStateMachine.CurrentResponse?.ViewReels is not null)
            {
                for (int reelIndex = 0; reelIndex < _reelEngine.ReelConfig.ReelCount; reelIndex++)
                {
                    // Rows -1 through LineCount are walked, but only -1 and 8 are acted on; when
                    // LineCount is below 8, row 8 is never reached.
                    for (int drawIndex = -1; drawIndex < _reelEngine.ReelConfig.LineCount + 1; drawIndex++)
                    {
                        if (drawIndex == -1 || drawIndex == 8)
                        {
                            var entities = _reelEngine.GetReelStopedEntities(reelIndex, drawIndex);
                            foreach (var entity in entities)
                            {
                                if (entity is not null)
                                {
                                    // The row and reel are copied into locals so each closure
                                    // keeps its own values.
                                    int curLine = drawIndex;
                                    int curReel = reelIndex;
                                    answer.Add(new SequenceAction(new FuncIntervalAction(() => 
                                    { 
                                        entity.RemoveComponent("DrawableIndex"); 
                                        entity.AddComponent<int>("DrawableIndex", 10); 
                                        if (curLine == -1)
                                        { 
                                            // For row -1 the check reads row 0 through
                                            // GetStopedEntities. A CrazyProteus there also changes
                                            // row -2, and a Zeus also changes row 1; both the
                                            // checked icon and the extra row get index 10.
                                            Entity iconOnNonRespinedReel = _reelEngine.GetStopedEntities(curReel, 0).FirstOrDefault();
                                            if (iconOnNonRespinedReel != null && iconOnNonRespinedReel.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == (int)DrawableType.CrazyProteus) 
                                            {
                                                iconOnNonRespinedReel.AddComponent<int>("DrawableIndex", 10);
                                                Entity iconToRemove = _reelEngine.GetStopedEntities(curReel, -2).FirstOrDefault();
                                                iconToRemove.AddComponent<int>("DrawableIndex", 10);
                                            }
                                            if (iconOnNonRespinedReel != null && iconOnNonRespinedReel.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == (int)DrawableType.Zeus)
                                            {
                                                iconOnNonRespinedReel.AddComponent<int>("DrawableIndex", 10);
                                                Entity iconToRemove = _reelEngine.GetStopedEntities(curReel, 1).FirstOrDefault();
                                                iconToRemove.AddComponent<int>("DrawableIndex", 10);
                                            }
                                        }
                                        if (curLine == 8)//Почистка поля, для них такое поведение
                                        {
                                            // For row 8 the check reads row 7: a Proteus there is
                                            // set to 10, and a Zeus also changes row 6.
                                            Entity iconOnNonRespinedReel = _reelEngine.GetStopedEntities(curReel, 7).FirstOrDefault();
                                            if (iconOnNonRespinedReel != null && iconOnNonRespinedReel.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == (int)DrawableType.Proteus)
                                            {
                                                iconOnNonRespinedReel.AddComponent<int>("DrawableIndex", 10);
                                            }
                                            if (iconOnNonRespinedReel != null && iconOnNonRespinedReel.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == (int)DrawableType.Zeus)
                                            {
                                                iconOnNonRespinedReel.AddComponent<int>("DrawableIndex", 10);
                                                Entity iconToRemove = _reelEngine.GetStopedEntities(curReel, 6).FirstOrDefault();
                                                iconToRemove.AddComponent<int>("DrawableIndex", 10);
                                            }
                                        }
                                    }, true)));
                                }
                            }
                        }
                    }
                }
            }
            // Appending an empty action means the parallel group is never empty.
            answer.Add(new EmptyIntervalAction());

            return new ParallelAction(answer);
        }
        /// <summary>
        /// Shows the respin panel for a "freeRespin" response. It stores UsedCount + Count (nulls
        /// as 0) in _remainSpins and writes that total to every "number_1" text; used 0 and count 3
        /// show "3". A total above 9 switches "panel_size" to "scaled". The static icons'
        /// rasterizer descriptions are then rebuilt.
        /// </summary>
        void ShowRespinPanel()
        {
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo is null || _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Name != "freeRespin") return;
            Node panel = _root.FindById("panel");
            panel.StateMachine.SendEvent(new ParamEvent<string>("show"));
            var nodes = panel.FindAllById<BitmapTextNode>("number_1").ToList();
            _remainSpins = _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault() + _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault();
            Node panelSize = panel.FindById("panel_size");
            if (_remainSpins > 9)
                panelSize.StateMachine.SendEvent(new ParamEvent<string>("scaled"));
            if (nodes is not null && nodes.Any())
            {
                foreach (var node in nodes)
                {
                    node.Text = _remainSpins.ToString();
                }
            }
            (_iconNodeProvider.StaticIconsNode as VerticalScissorIconsNode).ClearDescriptions();
            (_iconNodeProvider.StaticIconsNode as VerticalScissorIconsNode).GenerateRasterizerDescriptions();
        }

        /// <summary>
        /// After each stop within an active respin group (not "groupSwitched" or "finished"),
        /// recomputes the total. If it is larger than the one shown before, the "addfs" effect
        /// plays. For example, 3 shown before and used 1 + count 3 = 4 now triggers it. The new
        /// total is stored and written to the "number_1" texts.
        /// </summary>
        AbstractAction RespinPanelUpdateOnStop()
        {
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo is null || _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Name != "freeRespin" || _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event == "groupSwitched" || _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event == "finished") return new EmptyIntervalAction();
            Node panel = _root.FindById("panel");
            var nodes = panel.FindAllById<BitmapTextNode>("number_1").ToList();
            if (_remainSpins < _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault() + _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault())
            {
                Node addfs = _root.FindById("addfs");
                addfs.StateMachine.SendEvent(new ParamEvent<string>("play"));
            }
            _remainSpins = _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault() + _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault();
            Node panelSize = panel.FindById("panel_size");
            // Only switches to "scaled"; nothing here sends the panel back to its default size,
            // which is left to RemoveRows.
            if (_remainSpins > 9)
                panelSize.StateMachine.SendEvent(new ParamEvent<string>("scaled"));
            if (nodes is not null && nodes.Any())
            {
                foreach (var node in nodes)
                {
                    node.Text = _remainSpins.ToString();
                }
            }
            return new EmptyIntervalAction();
        }

        /// <summary>
        /// During a respin, writes UsedCount + 1 to every "number_0" text as the spin about to run.
        /// UsedCount is nullable, so a null count gives null + 1 = null, which prints as an empty
        /// string. The scale check uses _remainSpins from the last update.
        /// </summary>
        AbstractAction RespinPanelUpdateOnAccelerate()
        {
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo is null || _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Name != "freeRespin") return new EmptyIntervalAction();
            Node panel = _root.FindById("panel");
            var nodes = panel.FindAllById<BitmapTextNode>("number_0").ToList();
            Node panelSize = panel.FindById("panel_size");
            if (_remainSpins > 9)
                panelSize.StateMachine.SendEvent(new ParamEvent<string>("scaled"));
            if (nodes is not null && nodes.Any())
            {
                foreach (var node in nodes)
                {
                    node.Text = (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount + 1).ToString();
                }
            }
            return new EmptyIntervalAction();
        }

        /// <summary>
        /// True when any win line's IconsIndexes contains the position; false when the response has
        /// no win lines.
        /// </summary>
        private bool IsPosInWinLines(int pos)
        {
            return _gameStateMachine.CurrentResponse.WinLines != null && _gameStateMachine.CurrentResponse.WinLines.Any(arg => arg.IconsIndexes.Contains(pos));
        }

        /// <summary>
        /// Merges vertical runs of special or Poseidon icons on every reel, rows 0–7, outside the
        /// respin flow. It is skipped inside a running "freeRespin" group (event not "started" or
        /// "groupSwitched") and for "free" with "groupSwitched". A run is merged only when it is
        /// longer than one cell and at least one of its cells is on a win line. The "merge" sound
        /// plays once if any run was merged.
        /// </summary>
        private AbstractAction LongIconsActionBaseGame()
        {
            bool soundExist;
            var response = _gameStateMachine.CurrentResponse;
            if (response.IsFreeSpins && (_gameStateMachine.CurrentResponse.FreeSpinsInfo?.Name == "freeRespin" && (_gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event != "started" && _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Name == "freeRespin" && _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event != "groupSwitched") || _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Name == "free" && _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event == "groupSwitched"))
            {
                return new EmptyIntervalAction();
            }
            soundExist = false;

            // Fixed at 8 rows here; extra rows are not scanned.
            int totalLines = 8;
            List<AbstractAction> mergeAnim = new List<AbstractAction>();
            mergeAnim.Add(new EmptyIntervalAction());

            // Reel count comes from the response's ViewReels, not from the reel configuration.
            for (int reelIndex = 0; reelIndex < _gameStateMachine.CurrentResponse.ViewReels.Count(); reelIndex++)
            {
                // Run state is reset for each reel, so a run never continues onto the next reel.
                int iconLength = 0;
                int startLine = 0;
                int drawIndex = 0;
                bool winOnReel = false;
                for (int i = 0; i < totalLines; i++)
                {
                    var entities = _reelEngine.GetReelStopedEntities(reelIndex, i);
                    var entity = entities.FirstOrDefault();
                    int drawIndex1 = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                    IMultiSceneIconResourceProvider _iconResourceProvider = _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;


                    // Any special or Poseidon icon sets the base to the fixed value 5 and extends
                    // the run; a cell on a win line marks the run as winning.
                    switch (drawIndex1)
                    {
                        case (int)DrawableType.ZeusSpecial:
                        case (int)DrawableType.CrazyProteusSpecial:
                        case (int)DrawableType.ProteusSpecial:
                        case (int)DrawableType.PoseidonArchitect:
                        case (int)DrawableType.PoseidonMogul:
                        case (int)DrawableType.PoseidonFortune:
                        case (int)DrawableType.ProteusSpecialNonWin:
                            {
                                drawIndex = 5;
                                if (iconLength == 0)
                                    startLine = i;
                                iconLength++;
                                if (IsPosInWinLines(_reelEngine.GetPosition(reelIndex, i)))
                                    winOnReel = true;
                                break;
                            }
                    }
                    bool isStackEnd;
                    // A run ends at the first non-matching row, or at the last row when that row
                    // still matches. Example: matches on rows 3–5 and no match on row 6 end the
                    // run at i = 6 with start 3 and length 3.
                    switch (drawIndex1)
                    {
                        case (int)DrawableType.ZeusSpecial:
                        case (int)DrawableType.CrazyProteusSpecial:
                        case (int)DrawableType.ProteusSpecial:
                        case (int)DrawableType.PoseidonArchitect:
                        case (int)DrawableType.PoseidonMogul:
                        case (int)DrawableType.PoseidonFortune:
                        case (int)DrawableType.ProteusSpecialNonWin:
                            isStackEnd = i == totalLines - 1;
                            break;
                        default:
                            isStackEnd = true;
                            break;
                    }
                    if (isStackEnd)
                    {
                        // Besides length above 1 and a winning cell, the base must be nonzero and
                        // not a Poseidon or non-win id.
                        if (iconLength > 1 && drawIndex != (int)DrawableType.PoseidonArchitect && drawIndex != (int)DrawableType.PoseidonMogul && drawIndex != (int)DrawableType.PoseidonFortune && drawIndex != (int)DrawableType.ProteusSpecialNonWin && drawIndex != 0 && winOnReel)
                        {
                            // An 8-high run on reel 0 is skipped here; StackFirstReelPoseidon
                            // builds that stack.
                            if (reelIndex != 0 || iconLength != 8) 
                            {
                                soundExist = true;
                                Entity entityToChange = _reelEngine.GetReelStopedEntities(reelIndex, startLine).FirstOrDefault();
                                List<AbstractAction> show = new List<AbstractAction>
                                {
                                new EmptyIntervalAction()
                                };
                                List<AbstractAction> merge = new List<AbstractAction>
                                {
                                new EmptyIntervalAction()
                                };
                                // Every merge waits for the duration of PoseidonMerge's "show"
                                // animation, whatever the stacked symbol is.
                                int duration = _reelEngine.IconAnimationHelper.GetAnimDurationByIconId((int)DrawableType.PoseidonMerge, "show");
                                int curDrawIndex = drawIndex;
                                int curiconLength = iconLength;
                                // With base 5 and length 3 the top entity gets index 5300 and node
                                // "icon_5300" and starts "show"; the wait follows.
                                show.Add(new SequenceAction(new FuncIntervalAction(() => { var nodes = _iconResourceProvider.GetIconNodes(string.Format("icon_{0}", curDrawIndex * 1000 + curiconLength * 100)); if (nodes != null && nodes.Any()) entityToChange.Set(_reelEngine.EntityEngine.GetComponentIndex("IconNode"), nodes.FirstOrDefault()); entityToChange.Set<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), curDrawIndex * 1000 + curiconLength * 100); _reelEngine.StartAnimation(entityToChange, "show"); }, true), new EmptyIntervalAction(duration)));
                                merge.Add(new SequenceAction(new FuncIntervalAction(() => { _reelEngine.StopAnimation(entityToChange, "show"); }, true)));
                                List<AbstractAction> changeID = new List<AbstractAction>
                                {
                                new EmptyIntervalAction()
                                };
                                for (int line = startLine + 1; line < startLine + iconLength; line++)
                                {
                                    int curReel = reelIndex;
                                    int curline = line;
                                    int curstartLine = startLine;
                                    // Lower rows get base*1000 + length*100 + offset, so rows 4
                                    // and 5 of the example become 5301 and 5302.
                                    changeID.Add(new FuncIntervalAction(() => { Entity entityToDel = _reelEngine.GetReelStopedEntities(curReel, curline).FirstOrDefault(); entityToDel.RemoveComponent("DrawableIndex"); entityToDel.AddComponent<int>("DrawableIndex", curDrawIndex * 1000 + curiconLength * 100 + curline - curstartLine); }, true));
                                }

                                // Per run: show and wait, then renumber the lower rows in
                                // parallel, then stop "show". Runs on different reels play in
                                // parallel.
                                mergeAnim.Add(new SequenceAction(new SequenceAction(show), new ParallelAction(changeID), new SequenceAction(merge)));
                            }
                        }
                        // Reset on every run end, including rows that end nothing, so a run never
                        // continues past a gap.
                        iconLength = 0;
                        startLine = 0;
                        drawIndex = 0;
                        winOnReel = false;
                    }
                }
            }
            // The sound is restarted (stop, then play) before the merges, and only when at least
            // one run was merged.
            return new ParallelAction(new SequenceAction(new FuncIntervalAction(()=>
            {
                if (soundExist){ 
                    _reelsSoundModel.GetSoundInstance("merge").Stop("");
                    _reelsSoundModel.GetSoundInstance("merge").Play("");
                }
            },true), new ParallelAction(mergeAnim)));
        }

        /// <summary>
        /// Runs on Stop. It returns an empty action outside free spins, for "free" without
        /// "groupSwitched" and for "freeRespin" before "finished". Otherwise it reshapes reel 0's
        /// tall icon to the row count after extra rows, and merges runs on reels 1 and up using
        /// reel 0's base symbol. The upgrade sequence runs in parallel with the sound and merge
        /// animations.
        /// </summary>
        private AbstractAction LongIconsAction()
        {
            var response = _gameStateMachine.CurrentResponse;

            if (!response.IsFreeSpins || (response.FreeSpinsInfo.Name == "free" && response.FreeSpinsInfo.Event != "groupSwitched" || response.FreeSpinsInfo.Event != "finished" && response.FreeSpinsInfo.Name == "freeRespin"))
            {
                return new EmptyIntervalAction();
            }
            // Row count is 8 plus the CollectCount of the last ExtraRow group only, unlike
            // StackFirstReelPoseidon, which adds up all groups.
            int totalLines = 8;
            var specialSymbolGroups = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "ExtraRow").ToList();
            if (specialSymbolGroups is null || !specialSymbolGroups.Any())
                totalLines = 8;
            else
                totalLines += specialSymbolGroups.Last().CollectCount.GetValueOrDefault();

            List<AbstractAction> mergeAnimAction = new List<AbstractAction>();
            mergeAnimAction.Add(new EmptyIntervalAction());
            List<AbstractAction> upgradesAction = new List<AbstractAction>();
            upgradesAction.Add(new EmptyIntervalAction());

            #region Анимация иконки на 7 и 8 строке
            // With 10 rows, the reel 0 stack uses length*10: 10*100 would add 1000 and change the
            // base recovered by dividing by 1000.
            if (totalLines == 10)
            {
                // The entities are captured now; their indices are read and changed when the
                // action runs.
                Entity icon = _reelEngine.GetReelStopedEntities(0, 0).FirstOrDefault();
                Entity lastIcon = _reelEngine.GetReelStopedEntities(0, 9).FirstOrDefault();
                Entity preLastIcon = _reelEngine.GetReelStopedEntities(0, 8).FirstOrDefault();
                // The wait uses the duration of PoseidonArchitectExtraRow's "show" animation.
                int duration = _reelEngine.IconAnimationHelper.GetAnimDurationByIconId((int)DrawableType.PoseidonArchitectExtraRow, "show");

                mergeAnimAction.Add(new SequenceAction(
                        new FuncIntervalAction(() =>
                        {
                            IMultiSceneIconResourceProvider _iconResourceProvider = _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
                            // Integer division drops the length and offset, so a top index of
                            // D*1000 + 800 gives back D.
                            int drawIndex = icon.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) / 1000;
                            icon.RemoveComponent("DrawableIndex");
                            // The top becomes D*1000 + 100, row 9 D*1000 + 109 and row 8 D*1000 +
                            // 108; rows 1–7 keep their offsets from the 8-high stack.
                            icon.AddComponent<int>("DrawableIndex", drawIndex * 1000 + 100);
                            lastIcon.RemoveComponent("DrawableIndex");
                            lastIcon.AddComponent<int>("DrawableIndex", drawIndex * 1000 + 109);
                            preLastIcon.RemoveComponent("DrawableIndex");
                            preLastIcon.AddComponent<int>("DrawableIndex", drawIndex * 1000 + 108);
                            var nodes = _iconResourceProvider.GetIconNodes(string.Format("icon_{0}", drawIndex * 1000 + 100));
                            if (nodes != null && nodes.Any()) icon.Set(_reelEngine.EntityEngine.GetComponentIndex("IconNode"), nodes.FirstOrDefault());
                            _reelEngine.StartAnimation(icon, "show");
                        }),
                        new EmptyIntervalAction(duration),
                        new FuncIntervalAction(() =>
                        {
                            _reelEngine.StopAnimation(icon, "show");
                        })));
            }
            // With 9 rows the length*100 form still fits: the top gets D*1000 + 900 and row 8 gets
            // D*1000 + 909.
            if (totalLines == 9)
            {
                Entity icon = _reelEngine.GetReelStopedEntities(0, 0).FirstOrDefault();
                Entity lastIcon = _reelEngine.GetReelStopedEntities(0, 8).FirstOrDefault();
                int duration = _reelEngine.IconAnimationHelper.GetAnimDurationByIconId((int)DrawableType.PoseidonMerge, "show");

                mergeAnimAction.Add(new SequenceAction(
                        new FuncIntervalAction(() =>
                        {
                            IMultiSceneIconResourceProvider _iconResourceProvider = _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
                            int drawIndex = icon.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) / 1000;
                            icon.RemoveComponent("DrawableIndex");
                            // Rows 1–7 already hold D*1000 + 801..807 and are not renumbered here;
                            // only the top and the new last row change.
                            icon.AddComponent<int>("DrawableIndex", drawIndex * 1000 + 900);
                            lastIcon.RemoveComponent("DrawableIndex");
                            lastIcon.AddComponent<int>("DrawableIndex", drawIndex * 1000 + 909);
                            var nodes = _iconResourceProvider.GetIconNodes(string.Format("icon_{0}", drawIndex * 1000 + 900));
                            if (nodes != null && nodes.Any()) icon.Set(_reelEngine.EntityEngine.GetComponentIndex("IconNode"), nodes.FirstOrDefault());
                            _reelEngine.StartAnimation(icon, "show");
                            _reelEngine.StartAnimation(icon, "show");
                        }),
                        new EmptyIntervalAction(duration),
                        new FuncIntervalAction(() =>
                        {
                            _reelEngine.StopAnimation(icon, "show");
                        })));
            }
            #endregion
            #region анимации сведения иконки и их смены id
            // Starts at reel 1; reel 0 is handled by the stack code above.
            for (int reelIndex = 1; reelIndex < _gameStateMachine.CurrentResponse.ViewReels.Count(); reelIndex++)
            {
                int iconLength = 0;
                int startLine = 0;
                int drawIndex = 0;
                // Scans up to the extended row count, so runs can reach into the extra rows.
                for (int i = 0; i < totalLines; i++)
                {
                    var entities = _reelEngine.GetReelStopedEntities(reelIndex, i);
                    var entity = entities.FirstOrDefault();
                    // Icon id of the first stopped entity at this cell; the three switches below
                    // test it.
                    int drawIndex1 = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                    // Poseidon and non-win icons on these reels are queued for an upgrade into the
                    // reel 0 base symbol.
                    switch (drawIndex1)
                    {
                        case (int)DrawableType.PoseidonArchitect:
                        case (int)DrawableType.PoseidonMogul:
                        case (int)DrawableType.PoseidonFortune:
                        case (int)DrawableType.ProteusSpecialNonWin:
                            {
                                // This fetches the same entity as the line above; the closure
                                // captures it for the upgrade.
                                Entity curentity = _reelEngine.GetReelStopedEntities(reelIndex, i).FirstOrDefault();
                                upgradesAction.Add(new SequenceAction(
                               new FuncIntervalAction(() =>
                               {
                                   // The id is checked again when the action runs, so an icon that
                                   // was changed in the meantime is left alone.
                                   int drIndex1 = curentity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                                   switch (drIndex1)
                                   {
                                       case (int)DrawableType.PoseidonArchitect:
                                       case (int)DrawableType.PoseidonMogul:
                                       case (int)DrawableType.PoseidonFortune:
                                       case (int)DrawableType.ProteusSpecialNonWin:
                                           {
                                               Node iconNode = curentity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                                               if (iconNode.StateMachine.GetActiveStates().FirstOrDefault().Id != "default")
                                               {
                                                   iconNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                                               }
                                               curentity.RemoveComponent("DrawableIndex");
                                               // The new id is reel 0's top index divided by 1000,
                                               // read when the action runs, so it follows any
                                               // reshaping done just before.
                                               int drawIndex = _reelEngine.GetReelStopedEntities(0, 0).FirstOrDefault().Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) / 1000;
                                               curentity.AddComponent<int>("DrawableIndex", drawIndex);
                                               break;
                                           }
                                   }
                               }, true)));

                                break;
                            }
                    }
                    // Every special or Poseidon cell extends the run, and its base is reel 0's
                    // current base read while the action is built.
                    switch (drawIndex1)
                    {
                        case (int)DrawableType.ZeusSpecial:
                        case (int)DrawableType.CrazyProteusSpecial:
                        case (int)DrawableType.ProteusSpecial:
                        case (int)DrawableType.PoseidonArchitect:
                        case (int)DrawableType.PoseidonMogul:
                        case (int)DrawableType.PoseidonFortune:
                        case (int)DrawableType.ProteusSpecialNonWin:
                            {
                                drawIndex = _reelEngine.GetReelStopedEntities(0, 0).FirstOrDefault().Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) / 1000;
                                if (iconLength == 0)
                                    startLine = i;
                                iconLength++;

                                break;
                            }
                    }
                    // A run ends at the first non-matching row, or at the last row when that row
                    // still matches.
                    bool isStackEnd;
                    switch (drawIndex1)
                    {
                        case (int)DrawableType.ZeusSpecial:
                        case (int)DrawableType.CrazyProteusSpecial:
                        case (int)DrawableType.ProteusSpecial:
                        case (int)DrawableType.PoseidonArchitect:
                        case (int)DrawableType.PoseidonMogul:
                        case (int)DrawableType.PoseidonFortune:
                        case (int)DrawableType.ProteusSpecialNonWin:
                            isStackEnd = i == totalLines - 1;
                            break;
                        default:
                            isStackEnd = true;
                            break;
                    }
                    if (isStackEnd)
                    {
                        // No win-line check here, unlike the base-game merge; any run longer than
                        // one cell with an allowed nonzero base is merged.
                        if (iconLength > 1 && drawIndex != (int)DrawableType.PoseidonArchitect && drawIndex != (int)DrawableType.PoseidonMogul && drawIndex != (int)DrawableType.PoseidonFortune && drawIndex != (int)DrawableType.ProteusSpecialNonWin && drawIndex != 0)
                        {
                            IMultiSceneIconResourceProvider _iconResourceProvider = _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
                            Entity entityToChange = _reelEngine.GetReelStopedEntities(reelIndex, startLine).FirstOrDefault();
                            List<AbstractAction> show = new List<AbstractAction>
                            {
                                new EmptyIntervalAction()
                            };
                            List<AbstractAction> merge = new List<AbstractAction>
                            {
                                new EmptyIntervalAction()
                            };
                            int duration = _reelEngine.IconAnimationHelper.GetAnimDurationByIconId((int)DrawableType.PoseidonMerge, "show");
                            // A 10-high run uses length*10, the same as reel 0 in the 10-row case,
                            // so the length never carries into the base digits.
                            if (iconLength == 10)
                            {
                                int curDrawIndex = drawIndex;
                                int curiconLength = iconLength;
                                // For base D the top gets index D*1000 + 100 and node
                                // "icon_{D*1000+100}", then starts "show".
                                show.Add(new SequenceAction(new FuncIntervalAction(() => { var nodes = _iconResourceProvider.GetIconNodes(string.Format("icon_{0}", curDrawIndex * 1000 + curiconLength * 10)); if (nodes != null && nodes.Any()) entityToChange.Set(_reelEngine.EntityEngine.GetComponentIndex("IconNode"), nodes.FirstOrDefault()); entityToChange.Set<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), curDrawIndex * 1000 + curiconLength * 10); _reelEngine.StartAnimation(entityToChange, "show"); }, true), new EmptyIntervalAction(duration)));
                                merge.Add(new SequenceAction(new FuncIntervalAction(() => { _reelEngine.StopAnimation(entityToChange, "show"); }, true)));
                            }
                            else
                            {
                                int curDrawIndex = drawIndex;
                                int curiconLength = iconLength;
                                // For shorter runs the top gets D*1000 + length*100; for example,
                                // a run on rows 2–4 gets D*1000 + 300.
                                show.Add(new SequenceAction(new FuncIntervalAction(() => { var nodes = _iconResourceProvider.GetIconNodes(string.Format("icon_{0}", curDrawIndex * 1000 + curiconLength * 100)); if (nodes != null && nodes.Any()) entityToChange.Set(_reelEngine.EntityEngine.GetComponentIndex("IconNode"), nodes.FirstOrDefault()); entityToChange.Set<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), curDrawIndex * 1000 + curiconLength * 100); _reelEngine.StartAnimation(entityToChange, "show"); }, true), new EmptyIntervalAction(duration)));
                                merge.Add(new SequenceAction(new FuncIntervalAction(() => { _reelEngine.StopAnimation(entityToChange, "show"); }, true)));
                            }


                            List<AbstractAction> changeID = new List<AbstractAction>
                            {
                                new EmptyIntervalAction()
                            };
                            // Lower rows get the top value plus their offset; the example's rows 3
                            // and 4 become D*1000 + 301 and D*1000 + 302.
                            for (int line = startLine + 1; line < startLine + iconLength; line++)
                            {
                                int curReel = reelIndex;
                                int curline = line;
                                int curDrawIndex = drawIndex;
                                int curiconLength = iconLength;
                                int curstartLine = startLine;
                                // The length test is repeated inside the closure so a 10-high
                                // run's lower rows get D*1000 + 101..109.
                                changeID.Add(new FuncIntervalAction(() => { Entity entityToDel = _reelEngine.GetReelStopedEntities(curReel, curline).FirstOrDefault(); entityToDel.RemoveComponent("DrawableIndex"); if (curiconLength == 10) entityToDel.AddComponent<int>("DrawableIndex", curDrawIndex * 1000 + curiconLength * 10 + curline - curstartLine); else entityToDel.AddComponent<int>("DrawableIndex", curDrawIndex * 1000 + curiconLength * 100 + curline - curstartLine); }, true));
                            }

                            // Per run: show and wait, then lower rows renumbered in parallel, then
                            // stop. Runs on different reels play in parallel.
                            mergeAnimAction.Add(new SequenceAction(new SequenceAction(show), new ParallelAction(changeID), new SequenceAction(merge)));
                        }
                        iconLength = 0;
                        startLine = 0;
                        drawIndex = 0;
                    }
                }
            }
            #endregion
            // The "merge" sound is restarted every time this path runs, even when no run was
            // merged.
            return new ParallelAction(new SequenceAction(upgradesAction), new SequenceAction(new FuncIntervalAction(() =>
            {
                _reelsSoundModel.GetSoundInstance("merge").Stop("");
                _reelsSoundModel.GetSoundInstance("merge").Play("");
            }, true), new ParallelAction(mergeAnimAction)));
        }
        /// <summary>
        /// Called from Init.Entering for a "freeRespin" response. The last ExtraPay group's
        /// SymbolId (0 when null) is written into both ViewReels and the entity DrawableIndex at
        /// each of its positions. A position maps to reel position % ReelCount and row position /
        /// ReelCount; with 5 reels, position 13 is reel 3, row 2.
        /// </summary>
        private void PreprocessResponse()
        {
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo?.Name != "freeRespin") return;

            var extraPaySpecialSymbolGroups = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "ExtraPay").ToList();
            if (extraPaySpecialSymbolGroups is not null && extraPaySpecialSymbolGroups.Any())
            {
                var iconPositions = extraPaySpecialSymbolGroups.Last().Positions;
                foreach (var position in iconPositions)
                {
                    // A null position becomes 0 and lands on reel 0, row 0.
                    int reelIndex = (int)(position.GetValueOrDefault() % _reelEngine.ReelConfig.ReelCount);
                    int viewLineIndex = (int)(position.GetValueOrDefault() / _reelEngine.ReelConfig.ReelCount);
                    if (_gameStateMachine.CurrentResponse is not null && _gameStateMachine.CurrentResponse.ViewReels is not null)
                    {
                        Entity iconToReplace = _reelEngine.GetReelStopedEntities(reelIndex, viewLineIndex).FirstOrDefault();
                        _gameStateMachine.CurrentResponse.ViewReels[reelIndex][viewLineIndex] = extraPaySpecialSymbolGroups.Last().SymbolId.GetValueOrDefault();
                        iconToReplace.RemoveComponent("DrawableIndex");
                        iconToReplace.AddComponent<int>("DrawableIndex", extraPaySpecialSymbolGroups.Last().SymbolId.GetValueOrDefault());
                    }
                }
            }
        }

        /// <summary>
        /// Restores the respin view when the game starts inside a "freeRespin" group: hidden rows,
        /// panel numbers, background colour, Poseidon icon states and extra rows. Work outside
        /// FuncIntervalAction closures happens at once while the action is built; the rest runs in
        /// order in the returned sequence. For other groups it returns an empty action, but only
        /// after the stack action has been built and _firstUpgrade reset.
        /// </summary>
        private AbstractAction FeaturesRecoveryAction()
        {
            var reelAnims = new List<AbstractAction>();
            reelAnims.Add(new EmptyIntervalAction());
            // The stack action is built before the group check, so its side effect on
            // _firstUpgrade happens in every case.
            reelAnims.Add(StackFirstReelPoseidon(true));
            if (_gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name != "freeRespin") return new EmptyIntervalAction();
            // Rows -1, -2 and -3 of each reel get index 10 right away, not through a queued
            // action.
            for (uint reelindex = 0; reelindex < _reelEngine.ReelConfig.ReelCount; reelindex++)
            {
                Entity extrathird = _reelEngine.GetReelStopedEntities((int)reelindex, (int)(-1)).FirstOrDefault();
                if (extrathird is not null) { extrathird.RemoveComponent("DrawableIndex"); extrathird.AddComponent<int>("DrawableIndex", 10); }
                Entity extrasecond = _reelEngine.GetReelStopedEntities((int)reelindex, (int)(-2)).FirstOrDefault();
                if (extrasecond is not null) { extrasecond.RemoveComponent("DrawableIndex"); extrasecond.AddComponent<int>("DrawableIndex", 10); }
                Entity extrafirst = _reelEngine.GetReelStopedEntities((int)reelindex, (int)(-3)).FirstOrDefault();
                if (extrafirst is not null) { extrafirst.RemoveComponent("DrawableIndex"); extrafirst.AddComponent<int>("DrawableIndex", 10); }
            }

            Node panel = _root.FindById("panel");
            panel.StateMachine.SendEvent(new ParamEvent<string>("show"));
            var nodes = panel.FindAllById<BitmapTextNode>("number_1").ToList();
            // Total respins are UsedCount + Count (nulls as 0) and are stored in _remainSpins so
            // the next stop compares against it.
            _remainSpins = _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault() + _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault();
            Node panelSize = panel.FindById("panel_size");
            if (_remainSpins > 9)
                panelSize.StateMachine.SendEvent(new ParamEvent<string>("scaled"));
            if (nodes is not null && nodes.Any())
            {
                foreach (var node in nodes)
                {
                    node.Text = _remainSpins.ToString();
                }
            }
            // The current-spin texts show UsedCount as is, without the +1 used while accelerating.
            var nodesNow = panel.FindAllById<BitmapTextNode>("number_0").ToList();
            if (nodesNow is not null && nodesNow.Any())
            {
                foreach (var node in nodesNow)
                {
                    node.Text = _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount.ToString();
                }
            }
            // The background colour is chosen from the top-left cell: blue for ProteusSpecial,
            // purple for CrazyProteusSpecial, orange for ZeusSpecial. Any other value leaves it
            // unchanged.
            Node bg = _root.FindById("bg");
            if (_gameStateMachine.CurrentResponse.ViewReels is not null)
            {
                if (_gameStateMachine.CurrentResponse.ViewReels[0][0] == (int)DrawableType.ProteusSpecial)
                    bg.StateMachine.SendEvent(new ParamEvent<string>("blue"));
                if (_gameStateMachine.CurrentResponse.ViewReels[0][0] == (int)DrawableType.CrazyProteusSpecial)
                    bg.StateMachine.SendEvent(new ParamEvent<string>("purple"));
                if (_gameStateMachine.CurrentResponse.ViewReels[0][0] == (int)DrawableType.ZeusSpecial)
                    bg.StateMachine.SendEvent(new ParamEvent<string>("orange"));
            }
            for (int i = 0; i < _gameStateMachine.CurrentResponse.ViewReels.Count(); i++)
            {
                for (int j = 0; j < _gameStateMachine.CurrentResponse.ViewReels[i].Count(); j++)
                {
                    // Only reels 0–4 and rows 0–10 are considered.
                    if (i >= 0 && i <= 4 && j >= 0 && j <= 10 && _gameStateMachine.CurrentResponse is not null)
                    {
                        int position = _reelEngine.GetPosition(i, j);
                        int drIndex = _gameStateMachine.CurrentResponse.ViewReels[i][j];
                        switch (drIndex)
                        {
                            case (int)DrawableType.PoseidonArchitect:
                            case (int)DrawableType.PoseidonMogul:
                            case (int)DrawableType.PoseidonFortune:
                            case (int)DrawableType.ProteusSpecialNonWin:
                                {

                                    List<AbstractAction> reelAnim = new List<AbstractAction>();
                                    reelAnim.Add(new EmptyIntervalAction());

                                    // The entity is found by its final position; when none is
                                    // found the cell still adds an empty sequence.
                                    Entity entityToChange = _reelEngine.IconAnimationHelper.GetEntitiesByFinalPosition(position).FirstOrDefault();
                                    int curView = _reelEngine.GetPosition(i, j);
                                    if (entityToChange is not null)
                                    {
                                        // Puts the icon into its "default1" state unless it is
                                        // already there; CollectAction treats "default1" as
                                        // already played and skips animating it again.
                                        reelAnim.Add(new SequenceAction(new FuncIntervalAction(() => { Node iconNode = entityToChange.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")); if (iconNode.StateMachine.GetActiveStates().FirstOrDefault().Id != "default1") { iconNode.StateMachine.SendEvent(new ParamEvent<string>("default1")); } }, true)));
                                    }
                                    reelAnims.Add(new SequenceAction(reelAnim));
                                    break;
                                }
                        }
                    }
                }
            }
            var extraRowSpecialSymbolGroups = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "ExtraRow").ToList();
            List<AbstractAction> removeAnims = new List<AbstractAction>();
            removeAnims.Add(new EmptyIntervalAction());
            // Without ExtraRow groups, row 8 of every reel gets index 10 immediately.
            if (extraRowSpecialSymbolGroups is null || !extraRowSpecialSymbolGroups.Any())
            {
                for (uint reelIndex = 0; reelIndex < _reelEngine.ReelConfig.ReelCount; reelIndex++)
                {
                    Entity iconToDelete = _reelEngine.GetReelStopedEntities((int)reelIndex, 8).FirstOrDefault();
                    if (iconToDelete is not null)
                    {
                        iconToDelete.RemoveComponent("DrawableIndex");
                        iconToDelete.AddComponent<int>("DrawableIndex", 10);
                    }
                }
            }
            if (extraRowSpecialSymbolGroups is not null && extraRowSpecialSymbolGroups.Any())
            {
                Node reelBg = _root.FindById("game_states");
                // ProteusSpecial is used if no special symbol is found. The inner break stops at
                // the first special on a reel, but the outer loop goes on, so the value comes from
                // the last reel that holds one.
                int currentdrawIndex = (int)DrawableType.ProteusSpecial;
                for (uint reelIndex = 0; reelIndex < _reelEngine.ReelConfig.ReelCount; reelIndex++)
                {
                    for (int lineIndex = 0; lineIndex < _reelEngine.ReelConfig.LineCount; lineIndex++)
                    {
                        if (_gameStateMachine.CurrentResponse.ViewReels[(int)reelIndex][(int)lineIndex] == (int)DrawableType.ZeusSpecial ||
                            _gameStateMachine.CurrentResponse.ViewReels[(int)reelIndex][(int)lineIndex] == (int)DrawableType.CrazyProteusSpecial ||
                            _gameStateMachine.CurrentResponse.ViewReels[(int)reelIndex][(int)lineIndex] == (int)DrawableType.ProteusSpecial)
                        {
                            Entity iconToReplace = _reelEngine.GetReelStopedEntities((int)reelIndex, (int)lineIndex).FirstOrDefault();
                            currentdrawIndex = iconToReplace.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                            break;
                        }
                    }
                }
                foreach (var reelgroup in extraRowSpecialSymbolGroups)
                {
                    // Each group's positions are filled with that symbol, and row 8 + CollectCount
                    // of every reel gets index 10 at once. A CollectCount of 2 clears row 10 and
                    // sends "recovery2" to the reel frame.
                    int extraRows = (int)reelgroup.CollectCount.GetValueOrDefault();
                    foreach (var position in reelgroup.Positions)
                    {
                        int reelIndex = (int)(position.GetValueOrDefault() % _reelEngine.ReelConfig.ReelCount);
                        int viewLineIndex = (int)(position.GetValueOrDefault() / _reelEngine.ReelConfig.ReelCount);
                        Entity iconToReplace = _reelEngine.GetReelStopedEntities(reelIndex, viewLineIndex).FirstOrDefault();
                        int drawIndex = iconToReplace.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                        // The fill is queued, while the row clearing below happens during
                        // building; it is repeated for every position, with the same result.
                        removeAnims.Add(new SequenceAction(new FuncIntervalAction(() =>
                        {
                            iconToReplace.RemoveComponent("DrawableIndex");
                            iconToReplace.AddComponent<int>("DrawableIndex", currentdrawIndex);
                        }, true)));
                        for (uint reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
                        {
                            Entity iconToDelete = _reelEngine.GetReelStopedEntities((int)reel, 8 + extraRows).FirstOrDefault();
                            if (iconToDelete is not null)
                            {
                                iconToDelete.RemoveComponent("DrawableIndex");
                                iconToDelete.AddComponent<int>("DrawableIndex", 10);
                            }

                        }
                    }
                    // One frame event per group, queued after that group's fills.
                    removeAnims.Add(new SequenceAction(new FuncIntervalAction(() => { reelBg.StateMachine.SendEvent(new ParamEvent<string>("recovery" + extraRows)); }, true)));
                }
            }
            // The removal and fill steps run after the stack action and the per-cell icon state
            // actions.
            reelAnims.Add(new SequenceAction(removeAnims));
            return new SequenceAction(reelAnims);
        }


        /// <summary>
        /// Runs first on Stop. It walks 50 cells, mapping i to reel i % ReelCount and row i /
        /// ReelCount, and for each Poseidon or non-win icon it builds an "anim" animation followed
        /// by the icon's feature action. All cells play one after another.
        /// </summary>
        AbstractAction CollectAction()
        {

            var answer = new List<AbstractAction>
            {
                new EmptyIntervalAction()
            };

            // With 5 reels, i = 49 maps to reel 4, row 9, so the 50 steps cover 5 × 10 cells.
            for (int i = 0; i < 50; i++)
            {
                int reelIndex = (int)(i % _reelEngine.ReelConfig.ReelCount);
                int lineIndex = (int)(i / _reelEngine.ReelConfig.ReelCount);
                int curreel = reelIndex;
                // Any cell outside reels 0–4 and rows 0–9, or a missing response, returns an empty
                // action for the whole method. With more than 5 reels this already happens at i =
                // 5.
                if (!(reelIndex >= 0 && reelIndex <= 4 && lineIndex >= 0 && lineIndex < 10) || _gameStateMachine.CurrentResponse is null)
                    return new EmptyIntervalAction();
                int position = _reelEngine.GetPosition(reelIndex, lineIndex);
                int drawIndex = _gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex];

                switch (drawIndex)
                {
                    case (int)DrawableType.PoseidonArchitect:
                    case (int)DrawableType.PoseidonMogul:
                    case (int)DrawableType.PoseidonFortune:
                    case (int)DrawableType.ProteusSpecialNonWin:
                        {
                            var anims = new List<AbstractAction>();
                            anims.Add(new EmptyIntervalAction());
                            // An entity missing at a matching cell likewise abandons everything
                            // collected so far.
                            Entity entityToChange = _reelEngine.IconAnimationHelper.GetEntitiesByFinalPosition(position).FirstOrDefault();
                            int duration = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entityToChange, "anim");
                            int curView = _reelEngine.GetPosition(reelIndex, lineIndex);
                            if (entityToChange == null)
                                return new EmptyIntervalAction();
                            switch (drawIndex)
                            {
                                case (int)DrawableType.PoseidonArchitect:
                                    {
                                        Node iconNode = entityToChange.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                                        // An icon already in "default1" gets a zero-length wait;
                                        // the start and stop closures check the state again when
                                        // they run.
                                        if (iconNode.StateMachine.GetActiveStates().FirstOrDefault().Id == "default1") duration = 0;//Отключение анимки если продвинута
                                        // Starts "anim" unless the icon is in "default1", waits,
                                        // then stops it and sets "default1", so each icon plays
                                        // once per feature.
                                        anims.Add(new SequenceAction(
                                            new FuncIntervalAction(() => { Node iconNode = entityToChange.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")); if (iconNode.StateMachine.GetActiveStates().FirstOrDefault().Id != "default1") _reelEngine.StartAnimation(entityToChange, "anim"); }, true),
                                            new EmptyIntervalAction(duration),
                                            new FuncIntervalAction(() =>
                                            {
                                                Node iconNode = entityToChange.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                                                if (iconNode.StateMachine.GetActiveStates().FirstOrDefault().Id != "default1")
                                                {
                                                    _reelEngine.StopAnimation(entityToChange, "anim");
                                                    iconNode.StateMachine.SendEvent(new ParamEvent<string>("default1"));
                                                }
                                            }, true)));
                                        // The upgrade is built now, only for icons not yet in
                                        // "default1". Building it switches _firstUpgrade to false
                                        // right away.
                                        Node w = entityToChange.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                                        if (w.StateMachine.GetActiveStates().FirstOrDefault().Id != "default1")
                                            anims.Add(new SequenceAction(UpgradeIconsAction()));
                                        break;
                                    }
                                // Mogul icons play the same animation and then expand from this
                                // cell's position.
                                case (int)DrawableType.PoseidonMogul:
                                    {
                                        int positionOfExpand = position;
                                        Node iconNode = entityToChange.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                                        if (iconNode.StateMachine.GetActiveStates().FirstOrDefault().Id == "default1") duration = 0;//Отключение анимки если продвинута
                                        anims.Add(new SequenceAction(
                                            new FuncIntervalAction(() => { Node iconNode = entityToChange.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")); if (iconNode.StateMachine.GetActiveStates().FirstOrDefault().Id != "default1") _reelEngine.StartAnimation(entityToChange, "anim"); }, true),
                                            new EmptyIntervalAction(duration),
                                            new FuncIntervalAction(() =>
                                            {
                                                Node iconNode = entityToChange.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                                                if (iconNode.StateMachine.GetActiveStates().FirstOrDefault().Id != "default1")
                                                {
                                                    _reelEngine.StopAnimation(entityToChange, "anim");
                                                    iconNode.StateMachine.SendEvent(new ParamEvent<string>("default1"));
                                                }
                                            }, true)));
                                        Node w = entityToChange.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                                        // The expand is built only when the icon is not yet in
                                        // "default1", so expands that have already played are not
                                        // repeated.
                                        if (w.StateMachine.GetActiveStates().FirstOrDefault().Id != "default1")
                                            anims.Add(new SequenceAction(BaseExpandAction(positionOfExpand)));
                                        break;
                                    }
                                // Fortune icons play the same animation and then add extra rows.
                                // The cell position is passed in and matched against each ExtraRow
                                // group's SymbolId.
                                case (int)DrawableType.PoseidonFortune:
                                    {
                                        int extraRowIndex = position;
                                        Node iconNode = entityToChange.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                                        if (iconNode.StateMachine.GetActiveStates().FirstOrDefault().Id == "default1") duration = 0;
                                        anims.Add(new SequenceAction(
                                            new FuncIntervalAction(() => { Node iconNode = entityToChange.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")); if (iconNode.StateMachine.GetActiveStates().FirstOrDefault().Id != "default1") _reelEngine.StartAnimation(entityToChange, "anim"); }, true),
                                            new EmptyIntervalAction(duration),
                                            new FuncIntervalAction(() =>
                                            {
                                                Node iconNode = entityToChange.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                                                if (iconNode.StateMachine.GetActiveStates().FirstOrDefault().Id != "default1")
                                                {
                                                    _reelEngine.StopAnimation(entityToChange, "anim");
                                                    iconNode.StateMachine.SendEvent(new ParamEvent<string>("default1"));
                                                }
                                            }, true)));
                                        Node w = entityToChange.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                                        if (w.StateMachine.GetActiveStates().FirstOrDefault().Id != "default1")
                                            anims.Add(new SequenceAction(ExtraRowAction(extraRowIndex)));
                                        break;
                                    }
                                // Non-win icons only play the animation and switch to "default1";
                                // no follow-up feature is attached.
                                case (int)DrawableType.ProteusSpecialNonWin:
                                    {
                                        Node iconNode = entityToChange.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                                        if (iconNode.StateMachine.GetActiveStates().FirstOrDefault().Id == "default1") duration = 0;
                                        anims.Add(new SequenceAction(
                                            new FuncIntervalAction(() => { Node iconNode = entityToChange.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")); if (iconNode.StateMachine.GetActiveStates().FirstOrDefault().Id != "default1") _reelEngine.StartAnimation(entityToChange, "anim"); }, true),
                                            new EmptyIntervalAction(duration),
                                            new FuncIntervalAction(() =>
                                            {
                                                Node iconNode = entityToChange.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                                                if (iconNode.StateMachine.GetActiveStates().FirstOrDefault().Id != "default1")
                                                {
                                                    _reelEngine.StopAnimation(entityToChange, "anim");
                                                    iconNode.StateMachine.SendEvent(new ParamEvent<string>("default1"));
                                                }
                                            }, true)));
                                        break;
                                    }
                            }

                            // Each cell's animation and follow-up form one sequence, appended
                            // after the earlier cells.
                            answer.Add(new SequenceAction(anims));
                            break;
                        }

                }

            }
            return new SequenceAction(answer);
        }



        /// <summary>
        /// Runs after the end popup. It sets _firstUpgrade back to true and _remainSpins to 0 at
        /// once. The queued part sets the background to blue, the reel frame to "default" and hides
        /// the panel, then after a wait of 20 returns "panel_size" to "default".
        /// </summary>
        AbstractAction RemoveRows()
        {
            _firstUpgrade = true;
            Node bg = _root.FindById("bg");
            Node panel = _root.FindById("panel");
            _remainSpins = 0;
            Node reelBg = _root.FindById("game_states");
            List<AbstractAction> reelAnims = new List<AbstractAction>();
            reelAnims.Add(new EmptyIntervalAction());
            reelAnims.Add(new SequenceAction(
                new FuncIntervalAction(() => { 
                    bg.StateMachine.SendEvent(new ParamEvent<string>("blue"));
                    reelBg.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    panel.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                }, true),
                new EmptyIntervalAction(20),
                new FuncIntervalAction(() =>
                {
                    var nodes = panel.FindAllById<BitmapTextNode>("number_1").ToList();
                    Node panelSize = panel.FindById("panel_size");
                    panelSize.StateMachine.SendEvent(new ParamEvent<string>("default"));
                }, true)));
            return new SequenceAction(reelAnims);
        }
        /// <summary>
        /// Upgrades the icons of one ExtraPay group: the first group on the first call after a
        /// reset, the last group on later calls. It shows the "pays_increased" text for the
        /// duration of its show state, restarts the "upgrade" sound, then animates every position
        /// in parallel. Returns an empty action when the response has no ExtraPay group.
        /// </summary>
        protected AbstractAction UpgradeIconsAction()
        {

            var specialSymbolGroups = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "ExtraPay").ToList();
            if (specialSymbolGroups is  null || !specialSymbolGroups.Any())
                return new EmptyIntervalAction();

            List<AbstractAction> anim_parallel_list = new List<AbstractAction>
            {
                new EmptyIntervalAction()
            };
            List<AbstractAction> show_order_list = new List<AbstractAction>
            {
                new EmptyIntervalAction()
            };
            SpecialSymbolGroup positionOfTransformation;
            if (_firstUpgrade)
                positionOfTransformation = specialSymbolGroups.First();
            else
                positionOfTransformation = specialSymbolGroups.Last();
            Node floatingText = _root.FindById("pays_increased");
            // The wait equals the duration of the floating text's "show" enter action; that action
            // must be an AbstractIntervalAction.
            int showFloatingTime = (int)((floatingText.StateMachine.FindStateById("show").EnterAction as AbstractIntervalAction).Duration);
            int curextrarow = positionOfTransformation.CollectCount.GetValueOrDefault();
            show_order_list.Add(new SequenceAction(new FuncIntervalAction(() => { floatingText.StateMachine.SendEvent(new ParamEvent<string>("show")); }, true), new EmptyIntervalAction(showFloatingTime)));
            foreach (var position in positionOfTransformation.Positions)
            {
                int reel = (int)(position.GetValueOrDefault() % _reelEngine.ReelConfig.ReelCount);
                int viewLineIndex = (int)(position.GetValueOrDefault() / _reelEngine.ReelConfig.ReelCount);
                // The entity at the final position is captured, and its "anim" duration sets the
                // wait before the swap.
                Entity entityToChange = _reelEngine.IconAnimationHelper.GetEntitiesByFinalPosition(position.GetValueOrDefault()).FirstOrDefault();
                int animDuration = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entityToChange, "anim");
                // Sets the entity's SingleSpinningIndex component to false.
                entityToChange.Set<bool>(_reelEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), false);
                int symbolId = positionOfTransformation.SymbolId.GetValueOrDefault();
                int currentDrawIndex = entityToChange.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")); Node bg = _root.FindById("bg");
                // After "upgrade", the background colour follows the new symbol. An index equal to
                // symbolId + 1 becomes symbolId. On reel 0, an index above 10 keeps its last three
                // digits and takes symbolId as its base; for example, 5300 with symbol S becomes
                // S*1000 + 300.
                anim_parallel_list.Add(new SequenceAction(new FuncIntervalAction(() => { _reelEngine.StartAnimation(entityToChange, "upgrade"); }, true), new EmptyIntervalAction(animDuration), new FuncIntervalAction(() => {if (symbolId == (int)DrawableType.ProteusSpecial) bg.StateMachine.SendEvent(new ParamEvent<string>("blue")); if (symbolId == (int)DrawableType.CrazyProteusSpecial) bg.StateMachine.SendEvent(new ParamEvent<string>("purple")); if (symbolId == (int)DrawableType.ZeusSpecial) bg.StateMachine.SendEvent(new ParamEvent<string>("orange")); if (entityToChange.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == symbolId + 1) { entityToChange.RemoveComponent("DrawableIndex"); entityToChange.AddComponent<int>("DrawableIndex", symbolId);} if (reel == 0 && entityToChange.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) > 10) { int remainder = entityToChange.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) % 1000; entityToChange.RemoveComponent("DrawableIndex"); entityToChange.AddComponent<int>("DrawableIndex", symbolId * 1000 + remainder); } _reelEngine.StopAnimation(entityToChange, "upgrade"); }, true)));
            }
            // Flipped while the action is built, so a second upgrade built in the same pass uses
            // the last group.
            _firstUpgrade = false;
            return new SequenceAction(new SequenceAction(show_order_list), new FuncIntervalAction(() =>
            {
                _reelsSoundModel.GetSoundInstance("upgrade").Stop("");
                _reelsSoundModel.GetSoundInstance("upgrade").Play("");
            }, true), new ParallelAction(anim_parallel_list));
        }

        /// <summary>
        /// Finds the Expand group whose first position equals the given one. It plays "expand" on
        /// that cell, and on each previous position it switches the icon to reel 0's base symbol
        /// and plays "expand" too, all in parallel. Returns an empty action without Expand groups,
        /// or as soon as a matching group has no previous positions, dropping anything already
        /// built.
        /// </summary>
        protected AbstractAction BaseExpandAction(int positionOfExpand)
        {

            var specialSymbolGroups = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "Expand").ToList();
            if (specialSymbolGroups is null || !specialSymbolGroups.Any())
                return new EmptyIntervalAction();

            List<AbstractAction> anim_parallel_list = new List<AbstractAction>();
            anim_parallel_list.Add(new EmptyIntervalAction());
            foreach (var expand in specialSymbolGroups)
            {
                if (expand.Positions.FirstOrDefault() == positionOfExpand)
                {
                    int position = positionOfExpand;
                    // The position splits into reel = position % ReelCount and row = position /
                    // ReelCount.
                    int reel = (int)(position % _reelEngine.ReelConfig.ReelCount);
                    int viewLineIndex = (int)(position / _reelEngine.ReelConfig.ReelCount);
                    if (expand.PreviousPositions == null || !expand.PreviousPositions.Any())
                        return new EmptyIntervalAction();
                    Entity expandEntity = _reelEngine.GetReelStopedEntities(reel, viewLineIndex).FirstOrDefault();
                    int durationexpand = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(expandEntity, "expand");
                    // The expanding cell plays "expand" for its own duration and then goes to
                    // "default1", which later collect passes treat as already played.
                    anim_parallel_list.Add(new SequenceAction(new FuncIntervalAction(() => { _reelEngine.StartAnimation(expandEntity, "expand"); }, true), new EmptyIntervalAction(durationexpand), new FuncIntervalAction(() => 
                    { 
                        _reelEngine.StopAnimation(expandEntity, "expand"); 
                        Node iconNode = expandEntity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                        if (iconNode.StateMachine.GetActiveStates().FirstOrDefault().Id != "default1")
                        {
                            iconNode.StateMachine.SendEvent(new ParamEvent<string>("default1"));
                        }
                    }, true)));
                    foreach (var previouspos in expand.PreviousPositions)
                    {
                        int reelIndex = (int)(previouspos.GetValueOrDefault() % _reelEngine.ReelConfig.ReelCount);
                        int viewLineIndex2 = (int)(previouspos.GetValueOrDefault() / _reelEngine.ReelConfig.ReelCount);
                        Entity entityThatNeedExpand = _reelEngine.GetReelStopedEntities(reelIndex, viewLineIndex2).FirstOrDefault();
                        // Previous positions wait for the expanding cell's "expand" duration, not
                        // their own.
                        int duration = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(expandEntity, "expand");
                        entityThatNeedExpand.Set<bool>(_reelEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), false);
                        int currentDrawIndex = entityThatNeedExpand.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                        // The new index is reel 0's top index divided by 1000, read when the
                        // action runs, so it matches the current stack base.
                        anim_parallel_list.Add(new SequenceAction(new FuncIntervalAction(() => { entityThatNeedExpand.RemoveComponent("DrawableIndex"); int drawIndex = _reelEngine.GetReelStopedEntities(0, 0).FirstOrDefault().Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) / 1000; entityThatNeedExpand.AddComponent<int>("DrawableIndex", drawIndex); _reelEngine.StartAnimation(entityThatNeedExpand, "expand"); }, true), new EmptyIntervalAction(duration), new FuncIntervalAction(() => { _reelEngine.StopAnimation(entityThatNeedExpand, "expand"); }, true)));
                    }
                }
            }
            return new ParallelAction(anim_parallel_list);
        }

        /// <summary>
        /// Opens extra rows for ExtraRow groups whose SymbolId equals the given value, unless the
        /// reel frame is already in the state named after the row count or in "recovery" plus that
        /// count. The first sequence fills the group positions with Wild, clears row 8 + count on
        /// every reel, plays the frame change and rebuilds rasterizer descriptions. The second
        /// sequence then turns those positions into the base symbol with a "show" animation.
        /// </summary>
        protected AbstractAction ExtraRowAction(int iconPosition)
        {
            var specialSymbolGroups = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "ExtraRow").ToList();
            if (specialSymbolGroups is  null || !specialSymbolGroups.Any())
                return new EmptyIntervalAction();
            List<AbstractAction> anim_parallel = new List<AbstractAction>();
            List<AbstractAction> anim_for_del = new List<AbstractAction>();
            anim_parallel.Add(new EmptyIntervalAction());
            anim_for_del.Add(new EmptyIntervalAction());
            Node reelBg = _root.FindById("game_states");
            foreach (SpecialSymbolGroup extrarow in specialSymbolGroups)
            {
                if (extrarow.SymbolId == iconPosition)
                {
                    int extraRows = extrarow.CollectCount.GetValueOrDefault();

                    // The frame state check keeps the extra-row animation from playing again after
                    // it ran or was restored.
                    if (reelBg.StateMachine.GetActiveStates().FirstOrDefault().Id != extraRows.ToString() && reelBg.StateMachine.GetActiveStates().FirstOrDefault().Id != "recovery" + extraRows)
                    {
                        foreach (var position in extrarow.Positions)
                        {
                            int reelIndex = (int)(position.GetValueOrDefault() % _reelEngine.ReelConfig.ReelCount);
                            int viewLineIndex = (int)(position.GetValueOrDefault() / _reelEngine.ReelConfig.ReelCount);
                            Entity entityThatNeedfill = _reelEngine.GetReelStopedEntities(reelIndex, viewLineIndex).FirstOrDefault();
                            // Sets the SingleSpinningIndex component to false on each cell being
                            // filled.
                            entityThatNeedfill.Set<bool>(_reelEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), false);
                            // Every fill waits for ProteusSpecial's "show" duration, whatever the
                            // base symbol is.
                            int durationshow = _reelEngine.IconAnimationHelper.GetAnimDurationByIconId((int)DrawableType.ProteusSpecial, "show");
                            // The first step of each position puts Wild there; the later step
                            // replaces it with the base symbol.
                            anim_parallel.Add(new SequenceAction(new FuncIntervalAction(() => { entityThatNeedfill.RemoveComponent("DrawableIndex"); entityThatNeedfill.AddComponent<int>("DrawableIndex", (int)DrawableType.Wild); }, true)));
                            anim_for_del.Add(new SequenceAction(new FuncIntervalAction(() =>
                            {
                                entityThatNeedfill.RemoveComponent("DrawableIndex");
                                // The base is reel 0's top index divided by 1000, read when the
                                // step runs, and is used for both the index and the "icon_{base}"
                                // node.
                                int drawIndex = _reelEngine.GetReelStopedEntities(0, 0).FirstOrDefault().Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) / 1000;
                                entityThatNeedfill.AddComponent<int>("DrawableIndex", drawIndex);
                                var nodes = _iconResourceProvider.GetIconNodes(string.Format("icon_{0}", drawIndex));
                                var node = nodes.FirstOrDefault();
                                entityThatNeedfill.Set(_reelEngine.EntityEngine.GetComponentIndex("IconNode"), node);
                                _reelEngine.StartAnimation(entityThatNeedfill, "show");
                            }, true), new EmptyIntervalAction(durationshow), new FuncIntervalAction(() => { _reelEngine.StopAnimation(entityThatNeedfill, "show"); }, true)));
                        }
                        anim_parallel.Add(new SequenceAction(new FuncIntervalAction(() =>
                        {
                            for (uint reelIndex = 0; reelIndex < _reelEngine.ReelConfig.ReelCount; reelIndex++)
                            {
                                // Rows below the new bottom are cleared to index 10: with a count
                                // of 2, row 10 on every reel.
                                Entity iconToDelete = _reelEngine.GetReelStopedEntities((int)reelIndex, 8 + extraRows).FirstOrDefault();
                                if (iconToDelete is not null)
                                {
                                    iconToDelete.RemoveComponent("DrawableIndex");
                                    iconToDelete.AddComponent<int>("DrawableIndex", 10);
                                }
                            }
                        }, true)));
                        // The wait equals the duration of the frame state's enter action named
                        // after the row count, which must be an AbstractIntervalAction.
                        int changeIterable = (int)(reelBg.StateMachine.FindStateById(extraRows.ToString()).EnterAction as AbstractIntervalAction).Duration;
                        anim_parallel.Add(new SequenceAction(new FuncIntervalAction(() => { reelBg.StateMachine.SendEvent(new ParamEvent<string>(extraRows.ToString())); }, true), new EmptyIntervalAction(changeIterable), new FuncIntervalAction(() => { (_iconNodeProvider.StaticIconsNode as VerticalScissorIconsNode).ClearDescriptions(); ; (_iconNodeProvider.StaticIconsNode as VerticalScissorIconsNode).GenerateRasterizerDescriptions(); }, true)));
                    }
                }
            }
            // Despite its name, anim_parallel runs as a sequence, and the base-symbol fills start
            // only after the frame change and rebuild.
            return new SequenceAction(new SequenceAction(anim_parallel), new SequenceAction(anim_for_del));
        }
    }
}

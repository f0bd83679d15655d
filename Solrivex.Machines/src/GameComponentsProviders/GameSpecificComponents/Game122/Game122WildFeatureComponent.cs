/*
 * Runs the wild-prize presentation of a slot game by adding its own actions to the stages of the
 * shared game state machine. The constructor resolves services and scene nodes, wraps the enter
 * actions of Stopping, Stop and ShortWinLines, and hooks Accelerate exit and Stopping entry. When
 * the reels stop, AddIconsOnReels places extra symbol entities on them. When short win lines
 * begin, CreateWinActions plays the credit, jackpot and multiplier presentations in order, with
 * the HUD disabled; each one adds its prize to the response totals and reports the result to the
 * total-win controller. StartWildSpin rewrites the response totals and builds the reveal of one
 * wild, and jackpot popups wait on a completion source that the close buttons release.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Footer;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.Actions;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using GameResourcesProvider = ReelEngine.DefaultGame.GameComponentsProviders.GameResourcesProvider;
using reelengine.pcl.EntitySystems;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game122
{
    /// <summary>
    /// All behaviour is attached in the constructor, so creating an instance is enough to change
    /// how the state machine's stages run.
    /// </summary>
    public class Game122WildFeatureComponent
    {
        protected readonly MultiSceneReelsEngine _reelsEngine;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        private Node _gameNode;
        private IMultiSceneIconResourceProvider _iconResourceProvider;
        protected SlotSession _slotSession;
        protected readonly IReelSoundModel _reelsSoundModel;
        /// <summary>
        /// Read by the condition appended to the Stopping stage, whose enter sequence does not
        /// finish until this counter is zero.
        /// </summary>
        private int _animations = 0;
        private ISlotContentManagerProvider _slotContentManagerProvider;
        private IGameResourcesProvider _gameResourceProvider;

        private ITotalWinController _totalWinController;

        /// <summary>
        /// Resolved from the container on first use and cached, so later calls return the same
        /// controller.
        /// </summary>
        private ITotalWinController TotalWinController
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

        private PersonalJackpotCounterProvider _jackpotCounterProvider;
        protected readonly BaseSlotSoundController _slotSoundController;
        private readonly IHudCoordinator _hudCoordinator;

        private Node _prize;
        private List<BitmapTextNode> _prize_txts;
        private Node _instructions;
        private Node _anim_icons_holder_over_mask;
        protected readonly IIconsSoundModel _iconSoundModel;

        private Random _random = new Random();

        /// <summary>
        /// Maps a feature state key, as built in StartWildSpin, to the ids from which the
        /// random-state suffix is drawn. Every key that StartWildSpin can build must be present, or
        /// the indexer throws KeyNotFoundException. For example, a jackPot group with SymbolId 4
        /// looks up "jackPot_4". The lookup happens before the rename to "grandSpins", so no key is
        /// needed for that name.
        /// </summary>
        private Dictionary<string, List<int>> _randomIds = new Dictionary<string, List<int>>
        {
            {"wheel", new List<int> {0, 1, 3, 5, 6, 7, 8, 9}},
            {"jackPot_4", new List<int> {1, 2, 3, 5, 7, 8, 9, 10}},
            {"jackPot_3", new List<int> {0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10}},
            {"jackPot_2", new List<int> {0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10}},
            {"jackPot_1", new List<int> {0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10}},
            {"jackPot_0", new List<int> {0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10}},
            {"freeSpin", new List<int> {0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10}},
            {"credits", new List<int> {0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10}},
            {"extraSymbols", new List<int> {0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10}},
            {"multiplier", new List<int> {0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10}},
        };

        /// <summary>
        /// Awaited by the jackpot popup sequence; OnPopupClosing completes it to let the sequence
        /// continue.
        /// </summary>
        private TaskCompletionSource<object> _task;

        /// <summary>
        /// Resolves services and finds the named scene nodes first, because the actions attached
        /// afterwards read these fields when the stages run.
        /// </summary>
        public Game122WildFeatureComponent(ServiceContainer container)
        {
            _container = container;
            _jackpotCounterProvider = container.GetService<PersonalJackpotCounterProvider>();
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            // The "as" cast gives null when the registered provider is not a
            // GameResourcesProvider; the field is later used for AnimIconsHolder and SlotNode.
            _gameResourceProvider = container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _slotSession = container.GetService<SlotSession>();
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _iconResourceProvider = _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _slotSoundController = container.GetService<BaseSlotSoundController>();
            _hudCoordinator = container.GetService<IHudCoordinator>();

            var slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _gameNode = container.GetService<ISlotGame>().GameNode;
            // These nodes are found once by id. The single prize popup and its texts are reused
            // for every jackpot shown.
            _anim_icons_holder_over_mask = _gameNode.FindById<Node>("anim_icons_holder_over_mask");
            _prize = _gameNode.FindById<Node>("prize");
            _prize_txts = _gameNode.FindAllById<BitmapTextNode>("prize_txt");
            _instructions = _gameNode.FindById<Node>("instructions");

            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine;

            // The existing Stopping behaviour runs first; after it, the stage waits until
            // _animations is zero.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction,
                new ConditionAction(() => _animations == 0));
            // The LazyAction defers building until the Stop stage is entered, so AddIconsOnReels
            // reads the response of the current spin, not one from construction time.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction,
                new LazyAction(AddIconsOnReels));
            // Built lazily for the same reason, so the win presentations match the response active
            // when ShortWinLines is entered.
            _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(_gameStateMachine.ShortWinLines.EnterAction,
                new LazyAction(CreateWinActions));

            // Entities tagged "ExtraPic" by AddIconsOnReels are removed when Accelerate is left,
            // before the next stop places new ones.
            _gameStateMachine.Accelerate.Exited += () =>
            {
                _reelsEngine.RemoveEntitiesByFilter(_iconResourceProvider, "ExtraPic");
            };
            // Fills the -1 cells of the view reels before the symbols are shown. For example,
            // column [-1, 201, 7] gets 200 in its first cell, and column [3, -1, 4] gets a value
            // from 5 to 9 in its middle cell, since the upper bound of Random.Next is exclusive.
            // The j == 0 check reads index 1, so a column with a -1 on top needs at least two
            // rows.
            _gameStateMachine.Stopping.Entered += () =>
            {
                for (int i = 0; i < _gameStateMachine.CurrentResponse.ViewReels.Count; i++)
                {
                    for (int j = 0; j < _gameStateMachine.CurrentResponse.ViewReels[i].Count; j++)
                    {
                        if (_gameStateMachine.CurrentResponse.ViewReels[i][j] == -1)
                        {
                            if (j == 0 && _gameStateMachine.CurrentResponse.ViewReels[i][1] == 201)
                            {
                                _gameStateMachine.CurrentResponse.ViewReels[i][j] = 200;
                            }
                            else
                            {
                                _gameStateMachine.CurrentResponse.ViewReels[i][j] = _random.Next(5, 10);
                            }
                        }
                    }
                }
            };
        }

        

        /// <summary>
        /// Orders the presentations as credits, then jackpots, then multiplier, between disabling
        /// and re-enabling the HUD. The multiplier comes last, so it multiplies a TotalWin that
        /// already includes the credit and jackpot prizes.
        /// </summary>
        private AbstractAction CreateWinActions()
        {
            var actions = new List<AbstractAction>();

            //множество способов победить в этом автомате
            actions.Add(new FuncIntervalAction(() => {_hudCoordinator.DisableHud();}));
            // The null check comes before each filter. All groups of one subtype are collected and
            // handled by a single presentation.
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g =>
                    g.Type == "wildPrize" && g.SubType == "credits"))
            {
                var credits = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "wildPrize" && g.SubType == "credits").ToList();
                actions.Add(ShowCredits(credits));
            }
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g =>
                    g.Type == "wildPrize" && g.SubType == "jackPot"))
            {
                var jackpots = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "wildPrize" && g.SubType == "jackPot").ToList();
                actions.Add(ShowJackpots(jackpots));
            }
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g =>
                    g.Type == "wildPrize" && g.SubType == "multiplier"))
            {
                var multiplier = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "wildPrize" && g.SubType == "multiplier").ToList();
                actions.Add(ShowMultiplier(multiplier));
            }
            
            actions.Add(new FuncIntervalAction(() => {_hudCoordinator.EnableHud();}));

            return actions.Count > 0 ? new SequenceAction(actions) : new EmptyIntervalAction(0);
        }

        /// <summary>
        /// The totals are changed as soon as this method is called, not when the returned action
        /// runs. The current TotalWin is stored as a "fullTotalWin" group, and in free spins the
        /// full free-spin total is stored as "fullFsTotalWin". Then TotalWin is replaced by the
        /// "originalTotalWin" value, so later presentations add their prizes on top of it. A
        /// response without an "originalTotalWin" group makes FirstOrDefault return null, and
        /// reading it throws.
        /// </summary>
        public AbstractAction StartWildSpin(SpecialSymbolGroup group)
        {
            var actions = new List<AbstractAction>();
            var currentResponse = _gameStateMachine.CurrentResponse;
            var credits = currentResponse.SpecialSymbolGroups.Where(g => g.Type == "originalTotalWin").FirstOrDefault().TotalJackPotWin.GetValueOrDefault();
            currentResponse.SpecialSymbolGroups.Add(new SpecialSymbolGroup{Type = "fullTotalWin", TotalJackPotWin = currentResponse.TotalWin});
            // Worked example: TotalWin 150, original 100, free-spin total 400. The free-spin total
            // becomes 400 - 150 + 100 = 350, and TotalWin becomes 100.
            if (currentResponse.IsFreeSpins) {
                currentResponse.SpecialSymbolGroups.Add(new SpecialSymbolGroup{Type = "fullFsTotalWin", TotalJackPotWin = currentResponse.FreeSpinsInfo.TotalWin});
                currentResponse.FreeSpinsInfo.TotalWin -= currentResponse.TotalWin;
                currentResponse.FreeSpinsInfo.TotalWin += credits;
            }
            currentResponse.TotalWin = credits;
            var random = new Random();
            var actionList = new List<AbstractAction>();
            var position = group.PreviousPositions.FirstOrDefault().GetValueOrDefault();
            // The scene is drawn above everything and attached hidden; it becomes visible only
            // when the first action runs.
            Node scene = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetSlotContentManager(), "wild_feature.scene");
            scene.DrawOrder = int.MaxValue;
            scene.Visible = false;
            _anim_icons_holder_over_mask.AddChild(scene);

            // Each of these text nodes shows the current bet times a fixed factor. With a bet of
            // 20 they show 60, 100, 140 and 160, as formatted by FormatLongCoins1K.
            var c300 = scene.FindAllById<BitmapTextNode>("c300");
            var c500 = scene.FindAllById<BitmapTextNode>("c500");
            var c700 = scene.FindAllById<BitmapTextNode>("c700");
            var c800 = scene.FindAllById<BitmapTextNode>("c800");
            foreach (var jackpot_txt in c300)
            {
                jackpot_txt.Text = NumberFormatter.FormatLongCoins1K(_slotSession.CurrentBet.Bet * 3);
            }
            foreach (var jackpot_txt in c500)
            {
                jackpot_txt.Text = NumberFormatter.FormatLongCoins1K(_slotSession.CurrentBet.Bet * 5);
            }
            foreach (var jackpot_txt in c700)
            {
                jackpot_txt.Text = NumberFormatter.FormatLongCoins1K(_slotSession.CurrentBet.Bet * 7);
            }
            foreach (var jackpot_txt in c800)
            {
                jackpot_txt.Text = NumberFormatter.FormatLongCoins1K(_slotSession.CurrentBet.Bet * 8);
            }
            var reel = _reelsEngine.GetReelByPosition(position);
            var line = _reelsEngine.GetLineByPosition(position);
            // The stopped symbol at the wild's position; it is hidden during the reveal and then
            // switched to the revealed state.
            var stopEntity = _reelsEngine.GetReelStopedEntities(reel, line, true).FirstOrDefault();
            var topEntity = _reelsEngine.GetReelStopedEntities(reel, line + 1, true).FirstOrDefault();
            var scenePos = new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X * reel, _reelsEngine.ReelConfig.SymbolSize.Y * line);
            scene.TransformModel.Position = scenePos;
            var feature_random = scene.FindById("feature_random");

            // Jackpot groups add their SymbolId to the name, for example "jackPot_3"; other
            // subtypes are used as they are.
            var featureState = group.SubType == "jackPot" ? $"{group.SubType}_{group.SymbolId}": group.SubType;
            // The prefix is "random_gs" for free spins whose name contains "Grand", "random_fs"
            // for other free spins, and "random" in the base game.
            var attempts = currentResponse.IsFreeSpins ? currentResponse.FreeSpinsInfo.Name.Contains("Grand") ? "random_gs" : "random_fs" : "random";
            // Picks one id from the list for featureState and appends it to the prefix, for
            // example "random_fs_5".
            var randomState = $"{attempts}_{_randomIds[featureState][random.Next(_randomIds[featureState].Count - 1)]}";

            // The rename happens after the list lookup, so it changes only the state sent to the
            // "feature" node and the icon state.
            if (featureState == "freeSpin" && currentResponse.FreeSpinsInfo.Name.Contains("Grand"))
            {
                featureState = "grandSpins";
            }

            // Shows the scene, starts the random animation, fills every win text with the group's
            // prize, and sends the feature state.
            actionList.Add(new FuncIntervalAction(() =>
            {
                scene.Visible = true;
                feature_random.StateMachine.SendEvent(new ParamEvent<string>(randomState));
                var arrays = scene.FindAllById<BitmapTextNode>("win_txt");
                foreach (var jackpot_txt in arrays)
                {
                    jackpot_txt.Text = NumberFormatter.FormatLongCoins1K(group.TotalJackPotWin.GetValueOrDefault());
                }

                scene.FindById("feature").StateMachine.SendEvent(new ParamEvent<string>(featureState));
            }));
            // After 500 ms the stopped symbol is hidden, so only the scene shows the reveal.
            actionList.Add(new EmptyIntervalAction(500));
            actionList.Add(new FuncIntervalAction(() =>
            {
                stopEntity.AddComponent("Visible", false);
            }));
            // Waits for the random state's enter action, plus 500 ms. The duration is read while
            // the sequence is built, and that enter action must be an AbstractIntervalAction, or
            // the null result of the cast throws.
            actionList.Add(new EmptyIntervalAction(((feature_random.StateMachine.FindStateById(randomState).EnterAction as AbstractIntervalAction).Duration)+500));
            // Switches the reel symbol to the revealed state and fills its own win texts before
            // showing it again, so the prize stays visible on the reel once the scene is removed.
            actionList.Add(new FuncIntervalAction(() => {
                _reelsEngine.SwitchIconToState(stopEntity, featureState);
                var win_txts = stopEntity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).FindAllById<BitmapTextNode>("win_txt");
                foreach (var jackpot_txt in win_txts)
                {
                    jackpot_txt.Text = NumberFormatter.FormatLongCoins1K(group.TotalJackPotWin.GetValueOrDefault());
                }
                stopEntity.AddComponent("Visible", true);
            }));
            // A short pause, so the updated symbol is shown before the scene is detached and
            // disposed.
            actionList.Add(new EmptyIntervalAction(50));
            actionList.Add(new FuncIntervalAction(() => {
                if (scene.Parent != null)
                {
                    scene.Parent.RemoveChild(scene, ComponentRemoveMode.Dispose);
                }

                scene.Dispose();
                scene = null;
            }));

            actions.Add(new SequenceAction(actionList));
            AbstractAction action = new ParallelAction(actions);
            return action;
        }

        /// <summary>
        /// For each extraSymbols group, adds its prize to the totals, plays the wild's animation,
        /// and then reveals one new entity at each target position. The entities are created while
        /// the actions are built, but each one is registered only when its own action runs.
        /// </summary>
        private AbstractAction AddIconsOnReels()
        {
            var actionList = new List<AbstractAction>();
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
                !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g =>
                    g.Type == "wildPrize" && g.SubType == "extraSymbols"))
            {
                return new EmptyIntervalAction(0);
            }
            var groups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g =>
                g.Type == "wildPrize" && g.SubType == "extraSymbols");
            foreach (var group in groups)
            {
                // The totals are updated in the first action of the group, before any animation.
                // In free spins the free-spin total grows by the same amount.
                actionList.Add(new FuncIntervalAction(() => { _gameStateMachine.CurrentResponse.TotalWin += group.TotalJackPotWin.GetValueOrDefault();
                    if (_gameStateMachine.CurrentResponse.IsFreeSpins)
                    {
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin += group.TotalJackPotWin.GetValueOrDefault();
                    }
                }));
                // The wild is found once, at build time, from the first previous position of the
                // group.
                var wildEntity = _reelsEngine.GetReelStopedEntities(_reelsEngine.GetReelByPosition(group.PreviousPositions.FirstOrDefault().GetValueOrDefault()), 
                                                                    _reelsEngine.GetLineByPosition(group.PreviousPositions.FirstOrDefault().GetValueOrDefault()), true).FirstOrDefault();
                actionList.Add(new FuncIntervalAction(() =>
                {
                    // Sound 3 is stopped before it is played, so it starts again from the
                    // beginning.
                    _iconSoundModel.GetIconSound(3).Stop("");
                    _iconSoundModel.GetIconSound(3).Play("");
                    _reelsEngine.StartAnimation(wildEntity, "anim");
                }));
                actionList.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(wildEntity, "anim")));
                actionList.Add(new FuncIntervalAction(() =>
                {
                    _iconSoundModel.GetIconSound(3).Stop("");
                    _reelsEngine.StopAnimation(wildEntity, "anim");
                }));

                foreach (var position in group.Positions)
                {
                    var positionv = position.GetValueOrDefault();
                    var reel = _reelsEngine.GetReelByPosition(positionv);
                    var line = _reelsEngine.GetLineByPosition(positionv);
                    // The new entity uses the group's SymbolId and the "ExtraPic" tag, which lets
                    // the Accelerate exit handler remove it on the next spin.
                    var newEntity = _reelsEngine.CreateEntity(reel, line, group.SymbolId.GetValueOrDefault(), _iconResourceProvider, "ExtraPic");
                    var stopEntity = _reelsEngine.GetReelStopedEntities(reel, line, true).FirstOrDefault();
                    var internalOffset = _reelsEngine.InternalConfig.ReelsOffset[reel];
                    newEntity.AddComponent("Position", new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X * reel + internalOffset.X,
                        _reelsEngine.ReelConfig.SymbolSize.Y * line + internalOffset.Y));
                    // Created hidden; it is shown in the same action that registers it and starts
                    // its "show" animation.
                    newEntity.AddComponent("Visible", false);
                    actionList.Add(new FuncIntervalAction(() =>
                    {
                        newEntity.Register();
                        _reelsEngine.StartAnimation(newEntity, "show");
                        _iconSoundModel.GetIconSound(3).Stop("");
                        _iconSoundModel.GetIconSound(3).Play("");
                        newEntity.AddComponent("Visible", true);
                    }));
                    // Updates the entity cache once the new entity is registered.
                    actionList.Add(new UpdateEntityCacheAction(_container, newEntity, UpdateEntityCacheMode.AddAsEquitable, UpdateEntityCacheMode.AddAsEquitable));
                    // After 1000 ms the stopped symbol underneath gets DrawableIndex -1. The
                    // remaining wait is the show duration minus 1000, so the whole wait equals the
                    // show duration; for example, 1800 ms is split into 1000 and 800.
                    actionList.Add(new EmptyIntervalAction(1000));
                    actionList.Add(new FuncIntervalAction(() => { stopEntity.AddComponent("DrawableIndex", -1); }));
                    actionList.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(newEntity, "show") - 1000));
                    actionList.Add(new FuncIntervalAction(() =>
                    {
                        _reelsEngine.StopAnimation(newEntity, "show");
                        _iconSoundModel.GetIconSound(3).Stop("");
                    }));
                }
            }

            return new SequenceAction(actionList);
        }

        /// <summary>
        /// Each credit group's scene flies from its symbol to the footer's total-win holder, and
        /// all groups run in parallel. After that, one update adds the sum of the prizes. For
        /// example, prizes of 50 and 30 give 80; a base-game TotalWin of 100 becomes 180, and
        /// AddTotalWin(180, 80) is called. In free spins, the free-spin total is passed instead.
        /// </summary>
        private AbstractAction ShowCredits(List<SpecialSymbolGroup> groups)
        {
            var actionList = new List<AbstractAction>();
            var betWin = 0d;
            var animNode = _container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider;
            var footer = animNode.Footer;
            var slotNode = (_container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;
            var gameNode = _container.GetService<ISlotGame>().GameNode;
            
            var totalWin = footer.FindById("TotalWinHolder");

            foreach (var symbol in groups)
            {
                var animList = new List<AbstractAction>();
                var pos = symbol.PreviousPositions.FirstOrDefault().GetValueOrDefault();
                var reel = _reelsEngine.GetReelByPosition(pos);
                var line = _reelsEngine.GetLineByPosition(pos);
                var state = "anim";
                var entity = _reelsEngine.GetReelStopedEntities(reel, line, true).FirstOrDefault();
                // A new scene is loaded for each group and added to the game node, so its position
                // must be converted from reel space into game-node space.
                Node scene = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetSlotContentManager(), "feature.scene");
                scene.DrawOrder = int.MaxValue;
                var prize_txts = scene.FindAllById<BitmapTextNode>("win_txt");
                foreach (var prize_txt in prize_txts)
                {
                    prize_txt.Text = NumberFormatter.FormatLongCoins1K(symbol.TotalJackPotWin.GetValueOrDefault());
                }

                gameNode.AddChild(scene);
                animList.Add(new FuncIntervalAction(() =>
                {
                    _reelsSoundModel.GetSoundInstance("jackpot_win").Stop("");
                    _reelsSoundModel.GetSoundInstance("jackpot_win").Play("");
                    _reelsEngine.StartAnimation(entity, state);
                    scene.StateMachine.SendEvent(new ParamEvent<string>("credit"));
                }));

                var internalOffset = _reelsEngine.InternalConfig.ReelsOffset[reel];
                // Reel-local position plus the AnimIconsHolder position, scaled by the slot node's
                // first child and shifted by that child's position. For example, (400, 150) plus
                // (10, 20) gives (410, 170); with scale 0.5 and child position (100, 50) the
                // result is (305, 135).
                var scenePos = new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X * reel + internalOffset.X,
                    _reelsEngine.ReelConfig.SymbolSize.Y * line + internalOffset.Y) + _gameResourceProvider.AnimIconsHolder.TransformModel.Position;
                scenePos = new Vector2D(scenePos.X * slotNode.Children[0].TransformModel.Scale.X, scenePos.Y * slotNode.Children[0].TransformModel.Scale.Y) +
                           _gameResourceProvider.SlotNode.Children[0].TransformModel.Position;
                scene.TransformModel.Position = scenePos;

                // The target is the world position of TotalWinHolder, moved back by half a symbol
                // width and a full symbol height, scaled the same way.
                var totalWinPos = totalWin.GetWorldPosition() - new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X / 2.0f,  _reelsEngine.ReelConfig.SymbolSize.Y) * slotNode.Children[0].TransformModel.Scale;
                // A 350 ms linear move; ValueChange writes each interpolated value to the scene.
                var moveAction = new InterpolateIntervalAction<Vector2D>
                {
                    Duration = 350,
                    StartValue = scenePos,
                    EndValue = new Vector2D(totalWinPos.X,  totalWinPos.Y),
                    InterpolateFunction = Vector2D.LinearInterpolation
                };
                moveAction.ValueChange += value =>
                {
                    scene.TransformModel.Position = value;
                };
                animList.Add(moveAction);

                animList.Add(new FuncIntervalAction(() =>
                {
                    _reelsSoundModel.GetSoundInstance("jackpot_win").Stop("");
                    _reelsEngine.StopAnimation(entity, state);
                    scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                }));
                // The scene was added to the game node while the actions were built, so Parent is
                // set when this runs.
                animList.Add(new FuncIntervalAction(() =>
                {
                    scene.Parent.RemoveChild(scene, ComponentRemoveMode.Dispose);
                    scene.Dispose();
                    scene = null;
                }));

                // The sum is collected while the actions are built; the later closure reads the
                // final total of all groups.
                betWin += symbol.TotalJackPotWin.GetValueOrDefault();
                actionList.Add(new SequenceAction(animList));
            }
            var winAnimationList = new List<AbstractAction>();
            var animNode2 = footer.FindById("glowAnimation");
            // The totals are changed inside the action, so TotalWin grows only when the
            // presentation reaches this step.
            winAnimationList.Add(new FuncIntervalAction(() =>
            {
                _gameStateMachine.CurrentResponse.TotalWin += betWin;
                if (_gameStateMachine.CurrentResponse.IsFreeSpins)
                {
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin += betWin;
                }
                var sum = _gameStateMachine.CurrentResponse.IsFreeSpins ? _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault() : _gameStateMachine.CurrentResponse.TotalWin;
                animNode2.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                TotalWinController.AddTotalWin(sum, betWin);
            }, true));
            winAnimationList.Add(new EmptyIntervalAction(1000));

            // All flights run together, then the total update and glow run once, followed by 1 s.
            var mainAction = new SequenceAction(new ParallelAction(actionList), new SequenceAction(winAnimationList));
            return mainAction;
        }

        /// <summary>
        /// Jackpots are shown one after another. Each one plays the symbol animation, opens a popup
        /// that waits for a close click, then resumes the background sound, resets that symbol's
        /// personal jackpot counter, resets the popup and waits 500 ms. The prizes are added to the
        /// totals once, after all groups.
        /// </summary>
        private AbstractAction ShowJackpots(List<SpecialSymbolGroup> groups)
        {
            var actionList = new List<AbstractAction>();
            var currentResponse = _gameStateMachine.CurrentResponse;
            var betWin = 0d;
            foreach (var group in groups)
            {
                var position = group.PreviousPositions.FirstOrDefault().GetValueOrDefault();
                var reel = _reelsEngine.GetReelByPosition(position);
                var line = _reelsEngine.GetLineByPosition(position);
                betWin += group.TotalJackPotWin.GetValueOrDefault();
                line = (currentResponse.IsFreeSpins && currentResponse.FreeSpinsInfo.Name == "Free4" && reel == 0 && line == 1) ? 0 : line;
                var entity = _reelsEngine.GetReelStopedEntities(reel, line, true).FirstOrDefault();
                actionList.Add(new FuncIntervalAction(() =>
                {
                    _reelsSoundModel.GetSoundInstance("jackpot_win").Stop("");
                    _reelsSoundModel.GetSoundInstance("jackpot_win").Play("");
                    _reelsEngine.StartAnimation(entity, "anim");
                }));

                actionList.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "anim")));
                actionList.Add(new FuncIntervalAction(() =>
                {
                    _reelsSoundModel.GetSoundInstance("jackpot_win").Stop("");
                    _reelsEngine.StopAnimation(entity, "anim");
                }));
                // The sequence stays on this step until the popup's completion source is
                // completed.
                actionList.Add(BuildPopupAction(group));
                actionList.Add(new FuncIntervalAction(() =>
                {
                    _slotSoundController.PlayBackgroundSound();
                    // Resets the counter identified by the group's SymbolId, after the popup has
                    // been closed.
                    _jackpotCounterProvider.ResetJackpotValue(group.SymbolId.GetValueOrDefault());
                    _prize.StateMachine.SendEvent(new ParamEvent<string>("default"));
                }));
                actionList.Add(new EmptyIntervalAction(500));
            }

            actionList.Add(new FuncIntervalAction(() =>
            {
                _gameStateMachine.CurrentResponse.TotalWin += betWin;
                if (_gameStateMachine.CurrentResponse.IsFreeSpins)
                {
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin += betWin;
                }
                var sum = _gameStateMachine.CurrentResponse.IsFreeSpins ? _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault() : _gameStateMachine.CurrentResponse.TotalWin;
                TotalWinController.AddTotalWin(sum, betWin);
            }, true));
            actionList.Add(new EmptyIntervalAction(1000));
            AbstractAction mainAction = new SequenceAction(actionList);
            return mainAction;
        }

        #region popup

        /// <summary>
        /// Completes the pending source so the waiting popup step can go on, then puts a fresh,
        /// incomplete source in its place. A click that finds the source already completed does
        /// nothing.
        /// </summary>
        protected virtual void OnPopupClosing()
        {
            if (_task != null && _task.Task != null && !_task.Task.IsCompleted)
            {
                _task.SetResult(null);
                _task = new TaskCompletionSource<object>();
            }
        }

        /// <summary>
        /// A null symbol gives a zero-duration action. Otherwise the returned sequence fills the
        /// prize texts, pauses the background sound, sends "jackpot_" plus the SymbolId to the
        /// popup (for example "jackpot_2"), and then waits on _task.
        /// </summary>
        protected virtual AbstractAction BuildPopupAction(SpecialSymbolGroup symbol)
        {
            var buttons = _prize.FindAllById<AbstractButtonNode>("closeBtn");
            foreach (var button in buttons)
            {
                button.Clicked += OnPopupClosing;
            }

            if (symbol != null)
            {
                // ShowJackpots builds all its popups in advance, so each build replaces _task. The
                // LazyAction below reads _task only when it is reached, so it waits on whichever
                // source is current at that moment.
                _task = new TaskCompletionSource<object>();

                var totalJackpotWin = symbol.TotalJackPotWin.GetValueOrDefault();

                var actions = new List<AbstractAction>
                {
                    new SequenceAction(
                        new FuncIntervalAction(() =>
                        {
                            foreach (var txt in _prize_txts)
                            {
                                // Formatted with Format here, while the flying scenes use
                                // FormatLongCoins1K.
                                txt.Text = NumberFormatter.Format(totalJackpotWin);
                            }
                        }),
                        new FuncIntervalAction(()=>
                        {
                            _slotSoundController.PauseBackgroundSound();
                            _prize.StateMachine.SendEvent(new ParamEvent<string>($"jackpot_{symbol.SymbolId}"));
                        }),
                        new LazyAction(() => new AwaitableAction(_task.Task))
                    )
                };

                return new ParallelAction(actions);
            }
            else
            {
                return new EmptyIntervalAction(0);
            }
        }

        #endregion

        /// <summary>
        /// Works like ShowCredits, with the "anim" event on each flying scene, but the prize values
        /// are multiplied together and applied to TotalWin. For example, factors 2 and 3 give 6; a
        /// TotalWin of 50 becomes 300, and the increase of 250 is reported.
        /// </summary>
        private AbstractAction ShowMultiplier(List<SpecialSymbolGroup> groups)
        {
            var actionList = new List<AbstractAction>();
            // Starts at 1 so the first factor is taken as it is. A group with no value gives 0,
            // which makes the product 0.
            var betWin = 1d;
            var animNode = _container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider;
            var footer = animNode.Footer;
            var slotNode = (_container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;
            var gameNode = _container.GetService<ISlotGame>().GameNode;
            
            var totalWin = footer.FindById("TotalWinHolder");

            foreach (var symbol in groups)
            {
                var animList = new List<AbstractAction>();
                var pos = symbol.PreviousPositions.FirstOrDefault().GetValueOrDefault();
                var reel = _reelsEngine.GetReelByPosition(pos);
                var line = _reelsEngine.GetLineByPosition(pos);
                var state = "anim";
                var entity = _reelsEngine.GetReelStopedEntities(reel, line, true).FirstOrDefault();
                Node scene = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetSlotContentManager(), "feature.scene");
                scene.DrawOrder = int.MaxValue;
                var prize_txts = scene.FindAllById<BitmapTextNode>("win_txt");
                foreach (var prize_txt in prize_txts)
                {
                    prize_txt.Text = NumberFormatter.FormatLongCoins1K(symbol.TotalJackPotWin.GetValueOrDefault());
                }

                gameNode.AddChild(scene);
                animList.Add(new FuncIntervalAction(() =>
                {
                    _reelsSoundModel.GetSoundInstance("jackpot_win").Stop("");
                    _reelsSoundModel.GetSoundInstance("jackpot_win").Play("");
                    _reelsEngine.StartAnimation(entity, state);
                    scene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                }));

                var internalOffset = _reelsEngine.InternalConfig.ReelsOffset[reel];
                var scenePos = new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X * reel + internalOffset.X,
                    _reelsEngine.ReelConfig.SymbolSize.Y * line + internalOffset.Y) + _gameResourceProvider.AnimIconsHolder.TransformModel.Position;
                scenePos = new Vector2D(scenePos.X * slotNode.Children[0].TransformModel.Scale.X, scenePos.Y * slotNode.Children[0].TransformModel.Scale.Y) +
                           _gameResourceProvider.SlotNode.Children[0].TransformModel.Position;
                scene.TransformModel.Position = scenePos;

                var totalWinPos = totalWin.GetWorldPosition() - new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X / 2.0f,  _reelsEngine.ReelConfig.SymbolSize.Y) * slotNode.Children[0].TransformModel.Scale;
                var moveAction = new InterpolateIntervalAction<Vector2D>
                {
                    Duration = 350,
                    StartValue = scenePos,
                    EndValue = new Vector2D(totalWinPos.X,  totalWinPos.Y),
                    InterpolateFunction = Vector2D.LinearInterpolation
                };
                moveAction.ValueChange += value =>
                {
                    scene.TransformModel.Position = value;
                };
                animList.Add(moveAction);

                animList.Add(new FuncIntervalAction(() =>
                {
                    _reelsSoundModel.GetSoundInstance("jackpot_win").Stop("");
                    _reelsEngine.StopAnimation(entity, state);
                    scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                }));
                animList.Add(new FuncIntervalAction(() =>
                {
                    scene.Parent.RemoveChild(scene, ComponentRemoveMode.Dispose);
                    scene.Dispose();
                    scene = null;
                }));

                // Multiplied while the actions are built; the update action reads the final
                // product.
                betWin *= symbol.TotalJackPotWin.GetValueOrDefault();
                actionList.Add(new SequenceAction(animList));
            }
            var winAnimationList = new List<AbstractAction>();
            var animNode2 = footer.FindById("glowAnimation");
            winAnimationList.Add(new FuncIntervalAction(() =>
            {
                // The old TotalWin is kept so the increase can be reported and added to the
                // free-spin total.
                var oldResponse = _gameStateMachine.CurrentResponse.TotalWin;
                _gameStateMachine.CurrentResponse.TotalWin *= betWin;
                var addedWin = _gameStateMachine.CurrentResponse.TotalWin - oldResponse;
                if (_gameStateMachine.CurrentResponse.IsFreeSpins)
                {
                    // If StartWildSpin stored the full free-spin total, the free-spin total is set
                    // to that stored value instead of being increased.
                    var slot = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "fullFsTotalWin");
                    if (slot.Any())
                    {
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin = slot.FirstOrDefault().TotalJackPotWin;
                    }
                    else
                    {
                        // With no stored full total, the increase of the spin total is added to
                        // the free-spin total.
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin += addedWin;
                    }
                }
                // The free-spin total is shown during free spins, and TotalWin in the base game.
                var sum = _gameStateMachine.CurrentResponse.IsFreeSpins ? _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault() : _gameStateMachine.CurrentResponse.TotalWin;
                animNode2.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                TotalWinController.AddTotalWin(sum, addedWin);
            }, true));
            winAnimationList.Add(new EmptyIntervalAction(1000));

            var mainAction = new SequenceAction(new ParallelAction(actionList), new SequenceAction(winAnimationList));
            return mainAction;
        }
    }
}

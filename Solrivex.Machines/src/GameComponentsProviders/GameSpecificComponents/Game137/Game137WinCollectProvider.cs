/*
 * Drives the prize-collect presentation for game 137 by adding actions to the shared game state
 * machine and by changing the totals on each spin response. When a request finishes, the
 * WaitRequest handler takes the collectable prize sum out of the response totals on spins that
 * carry rewarded prizes or that end a respin round; for the respin case, CollectAfterRespins runs
 * after Stop, adds the same sum back and counts it up icon by icon on the total win display.
 * CollectInBaseGame is appended to ShortWinLines and does the same for framed prizes in the base
 * game, but adds its sum straight onto the response. Each collect is built as one SequenceAction
 * whose closures share running win counters. JackPot groups with CollectCount 4 open a popup built
 * by BuildPopupAction instead of the flying feature scene.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.ReelsEngine;
using MetroLog;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using Event = Pulse.Events.Event;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game137
{
    /// <summary>
    /// Builds no state of its own per spin: every collect sequence is rebuilt from the current
    /// response when its state is entered, using nodes and providers resolved once in the
    /// constructor.
    /// </summary>
    public class Game137WinCollectProvider : ResponseDependentGameComponentProvider
    {
        protected readonly IIconModel _iconModel;

        /// <summary>
        /// Resolved from the container as the base popup provider type and downcast, so the
        /// registered service must be the Game94 subclass.
        /// </summary>
        private Game94StartFreeSpinsPopupProvider _freeSpinsPopupProvider;
        private BaseSlotPopupView<Game94StartFreeSpinsPopupController> _view;
        /// <summary>
        /// Prize popup node; its state machine takes the jackpot level ids from _jpIds to show a
        /// level, and "default" to hide it again.
        /// </summary>
        private Node _prize;

        protected readonly BaseSlotSoundController _slotSoundController;
        /// <summary>
        /// Every "prize_txt" text node under the game node; BuildPopupAction writes the counting
        /// win into all of them at once.
        /// </summary>
        private List<BitmapTextNode> _prize_txts;

        protected readonly global::ReelEngine.GameComponents.ReelsEngine _reelEngine;
        protected readonly IconAnimationHelper IconAnimationHelper;

        protected readonly IIconsSoundModel _iconSoundModel;
        protected readonly IReelSoundModel _reelsSoundModel;

        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        protected ITotalWinController _totalWinController;

        /// <summary>
        /// Resolved on first use rather than in the constructor, and then cached in
        /// _totalWinController for later calls.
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

        private SlotSession _slotSession;
        protected readonly SceneCache _sceneCache;
        private IGameResourcesProvider _gameResourceProvider;
        private PersonalJackpotCounterProvider _jackpotCounterProvider;

        private Node _root;

        /// <summary>
        /// Feature scene loaded from "feature.scene"; the non-popup collect path moves it from an
        /// icon to the total win bar and switches it between "anim" and "default".
        /// </summary>
        private Node _scene;

        protected readonly IIconsNodeProvider _iconNodeProvider;
        private IIconEnumerator _iconEnumerator;
        /// <summary>
        /// Downcast from the registered MultiSceneIconWithValuesProvider; the collect methods call
        /// its game-specific update methods, so it must be the Game137 subclass.
        /// </summary>
        private Game137MultiSceneIconWithValuesProvider _iconValuesProvider;
        private IMultiSceneIconResourceProvider _iconResourceProvider;
        private IFadeReelsProvider _fadeReelsProvider;

        /// <summary>
        /// Popup action currently playing, stored only when its first step runs; BuildPopupAction
        /// and OnPopupClosing end it early if it is not done.
        /// </summary>
        private AbstractAction _jpAction;
        /// <summary>
        /// Counter tween inside the current popup, kept so the close button can end the count
        /// before it finishes.
        /// </summary>
        private InterpolateIntervalAction<double> _incAction;
        private TaskCompletionSource<object> _task;
        /// <summary>
        /// Maps a jackpot CollectCount to the popup state id that shows that level: 0 is "mini" and
        /// 4 is "grand". Any other count throws when it is looked up.
        /// </summary>
        private Dictionary<int, string> _jpIds;
       
        /// <summary>
        /// Resolves every collaborator from the container and then wires the collect steps into the
        /// state machine. These hooks change shared states, so each instance of this provider adds
        /// another copy of them.
        /// </summary>
        public Game137WinCollectProvider(ServiceContainer container) : base(container)
        {
            _jpIds = new Dictionary<int, string>()
            {
                { 0, "mini" },
                { 1, "minor"}, 
                { 2, "major"}, 
                { 3, "mega"},
                { 4, "grand"}
            };
            
            _container = container;

            // The 'as' cast gives null for any other provider type, and then reading View on the
            // next line throws.
            _freeSpinsPopupProvider = container.GetService<StartFreeSpinsPopupProvider>() as Game94StartFreeSpinsPopupProvider;
            _view = _freeSpinsPopupProvider.View;
            
            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();

            _iconResourceProvider = _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;

            _iconValuesProvider = container.GetService<MultiSceneIconWithValuesProvider>() as Game137MultiSceneIconWithValuesProvider;

            _slotSoundController = container.GetService<BaseSlotSoundController>();
            _jackpotCounterProvider = _container.GetService<PersonalJackpotCounterProvider>();

            // Root game node; the collect methods search it by id for moving HUD nodes.
            _root = Container.GetService<ISlotGame>().GameNode;
            
            //feature prize stuff start
            var sGameNode =  container.GetService<ISlotGame>().GameNode;
            // The prize popup and its text nodes are found by id once here, so they must already
            // be in the game node when this provider is built.
            _prize = sGameNode.FindById("prize");
            _prize_txts = sGameNode.FindAllById<BitmapTextNode>("prize_txt");
            //feature prize stuff end
            
            
            _gameResourceProvider = Container.GetService<IGameResourcesProvider>() as global::ReelEngine.DefaultGame.GameComponentsProviders.GameResourcesProvider;
            _slotSession = container.GetService<SlotSession>();

            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _iconNodeProvider = container.GetService<IIconsNodeProvider>();
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
            // Hard cast: the slot engine must be the concrete ReelsEngine, because the collect
            // steps read its reel config, offsets and stopped entities.
            _reelEngine = ((global::ReelEngine.GameComponents.ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine);

            _iconModel = container.GetService<IIconModelProvider>().IconModel;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            // Keeps the existing Stop action and runs the respin collect after it. The method is
            // passed as a delegate rather than called, so it reads the response that is current
            // when Stop is entered.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction, new LazyAction(CollectAfterRespins));
            // In the base game the framed-prize collect runs after the existing short win line
            // display.
            _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(_gameStateMachine.ShortWinLines.EnterAction, new LazyAction(CollectInBaseGame));

            // Unlike the other hooks this one runs first: icon values are refreshed before the
            // normal FreeSpins entry action.
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(new LazyAction(UpdateValuesOnRespins), _gameStateMachine.FreeSpins.EnterAction);
            
            // Once acceleration ends, entities tagged "TransformedIcon" are removed from the reels
            // through the icon resource provider.
            _gameStateMachine.Accelerate.Exited += delegate
            {
                _reelEngine.RemoveEntitiesByFilter(_iconResourceProvider, "TransformedIcon");
            };

            // Runs as soon as a response arrives, before any collect is shown. It takes the prize
            // sum out of the response totals so that a later collect can add it back while it
            // counts up on screen.
            _gameStateMachine.WaitRequest.Exited += delegate
            {
                ISpinResponse response = _gameStateMachine.CurrentResponse;

                // True for the spin that ends a "freeRespin" round and for a "free" spin that
                // switches group; these are the spins CollectAfterRespins animates.
                var showWinCollect = (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                                      _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" &&
                                      _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")

                                      || _gameStateMachine.CurrentResponse.IsFreeSpins &&
                                      _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "free" &&
                                      _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched";

                // By operator precedence this returns when there are no groups at all, or when no
                // "rewardedPrizes" group exists and the spin is not a collect spin. A null group
                // list returns even on a collect spin.
                if (response.SpecialSymbolGroups == null || (response.SpecialSymbolGroups.Count == 0
                    || !response.SpecialSymbolGroups.Any(g => g.Type == "rewardedPrizes"))
                    && !showWinCollect)
                    
                {
                    return;
                }

                var rewardSpecialGroups = response.SpecialSymbolGroups.Where(g => g.Type == "Frame");
                var wildGroup = response.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "wildFeatureTriggered");
                var rewardGroup = response.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "rewardedPrizes");
                
                // On a collect spin every non-free SymbolPrice counts, matching the sum
                // CollectAfterRespins adds back. Otherwise only prices whose first position is
                // listed in the rewardedPrizes group count.
                var payGroups = showWinCollect
                    ? response.SpecialSymbolGroups.Where(x => x.Type == "SymbolPrice" && x.SubType != "free").ToList() 
                    : response.SpecialSymbolGroups.Where(x =>
                        x.Type == "SymbolPrice" && x.SubType != "free" &&
                        rewardGroup.Positions.Contains(x.Positions.FirstOrDefault())).ToList() ;

                var collectSum = 0.0;
                foreach (var payGroup in payGroups)
                {
                    // Looks for a FrameMultipliers group covering this price's position. The
                    // factor is read from PreviousPositions at the same index, for example
                    // Positions [4, 9] and PreviousPositions [2, 3] give 3 for a price at 9; with
                    // no group the factor stays 1.
                    var multiplier = response.SpecialSymbolGroups.FirstOrDefault(g =>
                        g.Type == "FrameMultipliers" && g.Positions.Contains(payGroup.Positions.FirstOrDefault()));
                    var winMult = 1;
                    if (multiplier != null)
                    {
                        winMult = multiplier.PreviousPositions[
                                multiplier.Positions.IndexOf(payGroup.Positions.FirstOrDefault().GetValueOrDefault())]
                            .GetValueOrDefault();
                    }

                    // On collect spins the raw prize is used. Otherwise a Frame group at the same
                    // first position with CollectCount above 1 multiplies it, for example a prize
                    // of 20 with CollectCount 3 gives 60.
                    var iconWin = showWinCollect
                        ? payGroup.TotalJackPotWin.Value
                        : rewardSpecialGroups != null && rewardSpecialGroups.Any(g =>
                              g.Positions.FirstOrDefault() == payGroup.Positions.FirstOrDefault() &&
                              g.CollectCount > 1)
                            ? payGroup.TotalJackPotWin.Value *
                              rewardSpecialGroups.FirstOrDefault(g =>
                                  g.Positions.FirstOrDefault() == payGroup.Positions.FirstOrDefault()).CollectCount.Value
                            : payGroup.TotalJackPotWin.Value;

                    collectSum += iconWin;
                }

                // Free-spin totals are reduced as well, except on the "started" spin, mirroring
                // the add-back in the collect methods.
                response.TotalWin -= collectSum;
                if (response.IsFreeSpins && response.FreeSpinsInfo.Event != "started")
                {
                    response.FreeSpinsInfo.TotalWin -= collectSum;
                }
            };

            IconAnimationHelper = _reelEngine.IconAnimationHelper;
            _sceneCache = container.GetService<SceneCache>();

            var guiProvider = container.GetService<ISlotContentManagerProvider>();
            // Loads the feature scene through the content manager for the current aspect and
            // attaches it to the game node with the highest draw order, so its flying animation
            // renders over the reels and HUD.
            _scene = guiProvider.LoadNodeFromContentManagerByAspect(guiProvider.GetSlotContentManager(),
                "feature.scene");
            _scene.DrawOrder = Int32.MaxValue;

            container.GetService<ISlotGame>().GameNode.AddChild(_scene);
        }

        /// <summary>
        /// Runs before the FreeSpins entry action. It refreshes icon values only when a
        /// "freeRespin" round starts or switches group, and turns reel fading off first; any other
        /// spin gets a zero-length action.
        /// </summary>
        private AbstractAction UpdateValuesOnRespins()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
            (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event ==  "started" ||
             _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event ==  "groupSwitched") &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
            {
                _fadeReelsProvider.EnableFade(false);
                return _iconValuesProvider.UpdateValuesOnIcons();
            }
            
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Builds the base-game collect for framed prizes as one sequence. For each prize, in
        /// column-then-row order, it updates the icon value, plays the "collect" animation, flies
        /// the feature scene to the win bar or opens the jackpot popup, and counts the win up. It
        /// ends with the final total.
        /// </summary>
        protected virtual AbstractAction CollectInBaseGame()
        {
            ISpinResponse response = _gameStateMachine.CurrentResponse;
            // Requires SymbolPrice and Frame groups and no rewardedPrizes group; spins with
            // rewarded prizes are handled by the WaitRequest handler instead.
            var showWinCollect = response.SpecialSymbolGroups != null
                                 && response.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrice")
                                 && response.SpecialSymbolGroups.Any(g => g.Type == "Frame")
                                 && !response.SpecialSymbolGroups.Any(g => g.Type == "rewardedPrizes");

            if (!showWinCollect)
            {
                return new EmptyIntervalAction(0);
            }

             var jpScene = ((_container.GetService<IGameResourcesProvider>() as global::ReelEngine.DefaultGame.GameComponentsProviders.GameResourcesProvider)?.SlotNode);
             // The footer is read through an 'as' cast with '?.', so on a provider of another type
             // it is null and the FindById calls below throw.
             var footer = (Container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider)?.Footer;
             var hudMoving = _root.FindById("hudMovingNode");
             var moving = _root.FindById("contestMovingNode");
             var animNode = footer.FindById("glowAnimation");
             var totalHolder = footer.FindById("TotalWinHolder");
             
             // Flight time of the feature scene from the icon to the total win bar, in the same
             // units as the other interval durations.
             const int moveSpeed = 350;
             
                var total = new List<AbstractAction>();
                total.Add(new EmptyIntervalAction(0));

                var rewardGroup = response.SpecialSymbolGroups.Where(x => x.Type == "Frame");

                // Only prices that share their first position with a Frame group are collected; if
                // none match, nothing is shown.
                var payGroups = response.SpecialSymbolGroups.Where(x => x.Type == "SymbolPrice" &&
                    rewardGroup.Any(g => g.Positions.FirstOrDefault() == x.Positions.FirstOrDefault())).ToList();
                
                if (payGroups.Count == 0)
                {
                    return new EmptyIntervalAction(0);
                }
                // Orders prices by column, then row, where the position index runs row by row
                // across ReelCount reels. With 5 reels, positions 7 (column 2, row 1), 3 (column
                // 3, row 0) and 2 (column 2, row 0) sort as 2, 7, 3.
                payGroups.Sort((x, y) =>
                {
                    var x_column = (int) (x.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                    var x_row = (int) (x.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);
                    var y_column = (int) (y.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                    var y_row = (int) (y.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);
                    if (x_column > y_column)
                    {
                        return 1;
                    }

                    if (x_column < y_column)
                    {
                        return -1;
                    }

                    if (x_column == y_column)
                    {
                        if (x_row > y_row)
                        {
                            return 1;
                        }

                        if (x_row < y_row)
                        {
                            return -1;
                        }

                        return 0;
                    }

                    return 0;
                });

                double totalWinSum = 0;


                var rewardSpecialGroups = response.SpecialSymbolGroups.Where(g => g.Type == "Frame");
                var wildGroup = response.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "wildFeatureTriggered");

                foreach (var payGroup in payGroups)
                {
                    // A Frame group at the same position with CollectCount above 1 multiplies the
                    // prize, for example 20 × 3 = 60; otherwise the prize counts once.
                    var collectSum = (rewardSpecialGroups != null && rewardSpecialGroups.Any(g =>
                          g.Positions.FirstOrDefault() == payGroup.Positions.FirstOrDefault() &&
                          g.CollectCount > 1)
                        ? payGroup.TotalJackPotWin.Value *
                          rewardSpecialGroups.FirstOrDefault(g =>
                              g.Positions.FirstOrDefault() == payGroup.Positions.FirstOrDefault()).CollectCount.Value
                        : payGroup.TotalJackPotWin.Value);

                    totalWinSum += collectSum;
                }

                // The sum is added to the response here, since this path is not reduced on
                // arrival. totalWin then holds the amount before the collect, for example 50 + 60
                // = 110 and totalWin 50.
                response.TotalWin += totalWinSum;
                var totalWin = response.TotalWin - totalWinSum;
                var oldWin = totalWin;
                // The count-up starts from the earlier win during running free spins, and from
                // zero in the base game or on the "started" spin.
                var curWin = response.IsFreeSpins && response.FreeSpinsInfo.Event != "started"
                    ? totalWin
                    : 0.0;
                
                // During running free spins the displayed total follows the free-spin total: for
                // example 200 becomes 260 and counting starts from 200.
                if (response.IsFreeSpins && response.FreeSpinsInfo.Event != "started")
                {
                    response.FreeSpinsInfo.TotalWin = response.FreeSpinsInfo.TotalWin + totalWinSum;
                    totalWin =  response.FreeSpinsInfo.TotalWin.GetValueOrDefault() - totalWinSum;
                }
                // Values computed while building are captured by the closures below; curWin and
                // totalWin are shared across all iterations and only change when the sequence
                // plays.
                foreach (var payGroup in payGroups)
                {
                    var iconIndex = payGroup.Positions.FirstOrDefault().Value;
                    total.Add(_iconValuesProvider.UpdateValuesOnIconInBaseGame(iconIndex));
                    var iconWin = payGroup.TotalJackPotWin.GetValueOrDefault();
                    // Splits the position index into reel and row; with 5 reels, index 12 is
                    // column 2, row 2.
                    var column = (int) (iconIndex % _reelEngine.ReelConfig.ReelCount);
                    var row = (int) (iconIndex / _reelEngine.ReelConfig.ReelCount);

                    // Entities fetched now, while the list is built, are the ones the later start
                    // and stop steps animate.
                    var entities = _reelEngine.GetStopedEntities(column, row);

                    total.Add(new FuncIntervalAction(delegate
                    {
                        foreach (var entity in entities)
                        {
                            _reelEngine.StartAnimation(entity, "collect");
                        }
                    }));

                    // Every prize except a JackPot with CollectCount 4 (the "grand" level) uses
                    // the flying feature scene; that one opens the popup instead.
                    if (payGroup.SubType != "JackPot" || payGroup.CollectCount != 4)
                    {
                        total.Add(new FuncIntervalAction(delegate { _scene.StateMachine.SendEvent(new ParamEvent<string>("anim")); }));
                        var offset = _reelEngine.InternalConfig.ReelsOffset[column];
                        var entityCollectAnimDuration =  _reelEngine.IconAnimationHelper
                                                           .GetEntityAnimDuration(
                                                               entities.FirstOrDefault(),
                                                               "collect") / 4;

                        var entity = _reelEngine.GetStopedEntities(column, row).FirstOrDefault();
                        // Centre of the icon in reel space: column × symbol width plus the reel
                        // offset plus half a symbol, plus the icon holder position. For example,
                        // 200×180 symbols at column 2, row 1 with offset (10, 0) give (510, 270).
                        var pos = new Vector2D(_reelEngine.ReelConfig.SymbolSize.X * column + offset.X,
                                      _reelEngine.ReelConfig.SymbolSize.Y * row + offset.Y) +
                                  new Vector2D(_reelEngine.ReelConfig.SymbolSize.X / 2.0f,
                                      _reelEngine.ReelConfig.SymbolSize.Y / 2.0f) +
                                  _gameResourceProvider.AnimIconsHolder.TransformModel.Position;

                        // Scaled by the slot node's first child and shifted by its position to
                        // reach the scene's space: scale 0.5 and position (40, 20) turn (510, 270)
                        // into (295, 155).
                        pos = new Vector2D(pos.X * jpScene.Children[0].TransformModel.Scale.X,
                                  pos.Y * jpScene.Children[0].TransformModel.Scale.Y) +
                              _gameResourceProvider.SlotNode.Children[0]
                                  .TransformModel.Position;

                        // Set while the list is built; during playback the tween below moves the
                        // scene from StartValue on each value change.
                        _scene.TransformModel.Position = pos;
                        // The win bar position is sampled now, so a bar that moves before this
                        // step plays is not followed.
                        var winBarPos = totalHolder.GetWorldPosition();

                        var interpolate = new InterpolateIntervalAction<Vector2D>()
                        {
                            Duration = moveSpeed,
                            StartValue = pos,
                            EndValue = new Vector2D(winBarPos.X, winBarPos.Y),
                            InterpolateFunction = Vector2D.LinearInterpolation
                        };
                        
                        interpolate.ValueChange += delegate(Vector2D position)
                        {
                            _scene.TransformModel.Position = position;
                        };




                        total.Add(interpolate);
                    }
                    else
                    {
                        // The popup waits for one full "collect" animation before it opens, and
                        // the background sound resumes and the prize node resets after it ends.
                        total.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper
                            .GetEntityAnimDuration(
                                entities.FirstOrDefault(),
                                "collect")));
                        total.Add(BuildPopupAction(payGroup));
                        total.Add(new FuncIntervalAction(delegate
                        {
                            _slotSoundController.PlayBackgroundSound();
                            _prize.StateMachine.SendEvent(new ParamEvent<string>("default"));
                        }));
                    }
                    
                     // Adds this prize to the running counters when the step plays. With no win
                     // lines outside running free spins, the total is shown outright; otherwise
                     // the current win is counted on from oldWin. For example, prizes 20 and 30
                     // show 20 and then 50.
                     total.Add(new FuncIntervalAction(delegate
                    {
                        curWin += iconWin;
                        totalWin += iconWin;
                        var currWin = curWin;
                        if ((response.WinLines == null || response.WinLines.Count == 0) &&
                            (!response.IsFreeSpins || response.FreeSpinsInfo.Event == "started"))
                        {
                            TotalWinController.ShowTotalWin(currWin, 600);
                        }
                        else
                        {
                            TotalWinController.AddCurrentWin(oldWin, currWin, 600);
                        }

                        animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    }));

                    // Holds for half the "collect" animation before it is stopped.
                    total.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper
                        .GetEntityAnimDuration(
                            entities.FirstOrDefault(),
                            "collect")/2));

                    // Copied per iteration so that each closure resets the jackpot level of its
                    // own prize.
                    var winType = payGroup.CollectCount.GetValueOrDefault();
                    var prType = payGroup.SubType;
                    total.Add(new FuncIntervalAction(delegate
                    {
                        foreach (var entity in entities)
                        {
                            _reelEngine.StopAnimation(entity, "collect");
                        }
                        if (prType == "JackPot" && _jackpotCounterProvider != null )
                        {
                            // JackPot prizes reset their personal jackpot counter for the level
                            // given by CollectCount.
                            _jackpotCounterProvider.ResetJackpotValue(winType);
                        }
                    }));

                    // Only the flying path sent "anim" to the feature scene, so only it returns
                    // the scene to "default".
                    if (payGroup.SubType != "JackPot" || payGroup.CollectCount != 4)
                    {
                        total.Add(new FuncIntervalAction(delegate
                        {
                            _scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                        }));
                    }

                    // Short gap between consecutive prizes.
                    total.Add(new EmptyIntervalAction(50));
                }

                // After all prizes, a pause, then the final totalWin shown with a glow, then
                // another pause before the sequence ends.
                total.Add(new EmptyIntervalAction(600));
                total.Add(new FuncIntervalAction(delegate
                {
                    var showTotalWin = totalWin;
                    TotalWinController.ShowTotalWin(showTotalWin, 600);
                    animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                }));

                total.Add(new EmptyIntervalAction(600));

                return new SequenceAction(total);
        }



        /// <summary>
        /// Builds the collect shown after Stop on the spin that ends a respin round, or on a "free"
        /// group switch. It adds back the sum the WaitRequest handler removed, shows the starting
        /// total, and then collects each prize, in column-then-row order, onto that total.
        /// </summary>
        protected virtual AbstractAction CollectAfterRespins()
        {
            ISpinResponse response = _gameStateMachine.CurrentResponse;

            // By precedence this returns unless groups exist, the spin is a free spin, and it is
            // either a "freeRespin" "finished" spin or a "free" "groupSwitched" spin, the same
            // test as the WaitRequest handler.
            if (response.SpecialSymbolGroups == null || !response.IsFreeSpins
                || (response.FreeSpinsInfo.Name != "freeRespin" || response.FreeSpinsInfo.Event != "finished")
                && (response.FreeSpinsInfo.Name != "free" || response.FreeSpinsInfo.Event != "groupSwitched"))
            {
                return new EmptyIntervalAction(0);
            }

            var jpScene = ((_container.GetService<IGameResourcesProvider>() as global::ReelEngine.DefaultGame.GameComponentsProviders.GameResourcesProvider)?.SlotNode);
            var footer = (Container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider)?.Footer;
            var hudMoving = _root.FindById("hudMovingNode");
            var moving = _root.FindById("contestMovingNode");
            var animNode = footer.FindById("glowAnimation");
            var totalHolder = footer.FindById("TotalWinHolder");

            const int moveSpeed = 350;
            
            var total = new List<AbstractAction>();
            total.Add(new EmptyIntervalAction(0));

            // Same filter as the WaitRequest handler uses on collect spins, so the sum re-added
            // here equals the one removed there.
            var payGroups = response.SpecialSymbolGroups.Where(x => x.Type == "SymbolPrice" && x.SubType != "free").ToList();

            if (payGroups.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }

            // Same column-then-row order as the base-game collect.
            payGroups.Sort((x, y) =>
            {
                var x_column = (int) (x.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                var x_row = (int) (x.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);
                var y_column = (int) (y.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                var y_row = (int) (y.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);
                if (x_column > y_column)
                {
                    return 1;
                }

                if (x_column < y_column)
                {
                    return -1;
                }

                if (x_column == y_column)
                {
                    if (x_row > y_row)
                    {
                        return 1;
                    }

                    if (x_row < y_row)
                    {
                        return -1;
                    }

                    return 0;
                }

                return 0;
            });

            // During a collect the raw value is used, as in the WaitRequest handler.
            double totalWinSum = payGroups.Sum(g => g.TotalJackPotWin.Value);

            // Restores the response total and keeps the pre-collect amount for display: with 100
            // after the arrival reduction and a sum of 45, TotalWin becomes 145 and totalWin 100.
            response.TotalWin += totalWinSum;
            var totalWin = response.TotalWin - totalWinSum;
            var oldWin = totalWin;
            var curWin = response.IsFreeSpins && response.FreeSpinsInfo.Event != "started"
                ? totalWin
                : 0.0;

            // On running free spins the display follows the free-spin total instead, for example
            // 300 becoming 345 with counting from 300.
            if (response.IsFreeSpins && response.FreeSpinsInfo.Event != "started")
            {
                response.FreeSpinsInfo.TotalWin = response.FreeSpinsInfo.TotalWin + totalWinSum;
                totalWin = response.FreeSpinsInfo.TotalWin.GetValueOrDefault() - totalWinSum;
            }

            // Shows the pre-collect total first, then pauses before the first prize is collected.
            total.Add(new FuncIntervalAction(delegate { TotalWinController.ShowTotalWin(totalWin, 600); }));

            total.Add(new EmptyIntervalAction(800));

            foreach (var payGroup in payGroups)
            {
                var iconIndex = payGroup.Positions.FirstOrDefault().GetValueOrDefault();
                // Only JackPot prizes refresh their icon value at the start of a respin collect.
                if (payGroup.SubType == "JackPot")
                {
                    total.Add(_iconValuesProvider.UpdateValuesOnIconInRespin(iconIndex));
                }
                var iconWin = payGroup.TotalJackPotWin.GetValueOrDefault();
                var column = (int)(iconIndex % _reelEngine.ReelConfig.ReelCount);
                var row = (int)(iconIndex / _reelEngine.ReelConfig.ReelCount);

                var entities = _reelEngine.GetStopedEntities(column, row);
                total.Add(new FuncIntervalAction(delegate { foreach (var entity in entities){ _reelEngine.StartAnimation(entity, "collect");} }));

                if (payGroup.SubType != "JackPot" || payGroup.CollectCount != 4)
                {
                    total.Add(new FuncIntervalAction(delegate { _scene.StateMachine.SendEvent(new ParamEvent<string>("anim")); }));
                    var offset = _reelEngine.InternalConfig.ReelsOffset[column];
                    // Unlike the base-game path, the icon centre and scaling below use the same
                    // formula as CollectInBaseGame.
                    var entityCollectAnimDuration = 
                        _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(),"collect")/2;

                    var entity = _reelEngine.GetStopedEntities(column, row).FirstOrDefault();
                    var pos = new Vector2D(_reelEngine.ReelConfig.SymbolSize.X * column + offset.X,
                                  _reelEngine.ReelConfig.SymbolSize.Y * row + offset.Y) +
                              new Vector2D(_reelEngine.ReelConfig.SymbolSize.X / 2.0f,
                                  _reelEngine.ReelConfig.SymbolSize.Y / 2.0f) +
                              _gameResourceProvider.AnimIconsHolder.TransformModel.Position;

                    pos = new Vector2D(pos.X * jpScene.Children[0].TransformModel.Scale.X,
                              pos.Y * jpScene.Children[0].TransformModel.Scale.Y) +
                          _gameResourceProvider.SlotNode.Children[0]
                              .TransformModel.Position;

                    _scene.TransformModel.Position = pos;
                    var winBarPos = totalHolder.GetWorldPosition();

                    var interpolate = new InterpolateIntervalAction<Vector2D>()
                    {
                        Duration = moveSpeed,
                        StartValue = pos,
                        EndValue = new Vector2D(winBarPos.X, winBarPos.Y),
                        InterpolateFunction = Vector2D.LinearInterpolation
                    };
                        
                    interpolate.ValueChange += delegate(Vector2D position)
                    {
                        _scene.TransformModel.Position = position;
                    };
          // The feature scene flies from the icon centre to the total win bar.
          total.Add(interpolate);
                }
                else
                {
                    // A grand jackpot (JackPot with CollectCount 4) plays its full collect
                    // animation, then shows the popup, then resumes background sound and resets
                    // the prize node.
                    total.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper
                        .GetEntityAnimDuration(
                            entities.FirstOrDefault(),
                            "collect")));
                    total.Add(BuildPopupAction(payGroup));
                    total.Add(new FuncIntervalAction(delegate
                    {
                        _slotSoundController.PlayBackgroundSound();
                        _prize.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    }));
                }

                // Adds the prize to the shared total and shows it together with the icon's own
                // amount. For example, from 300 with prizes 20 and 25 the display reaches 320 and
                // then 345.
                total.Add(new FuncIntervalAction(delegate
                {
                    curWin += iconWin;
                    totalWin += iconWin;
                    var showIconWin = iconWin;
                    TotalWinController.AddTotalWin(totalWin, showIconWin, 600);
                    animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                }));

                total.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper
                    .GetEntityAnimDuration(
                        entities.FirstOrDefault(),
                        "collect")/2));

                var winType = payGroup.CollectCount.GetValueOrDefault();
                var prType = payGroup.SubType;
                total.Add(new FuncIntervalAction(delegate
                {
                    foreach (var entity in entities)
                    {
                        _reelEngine.StopAnimation(entity, "collect");
                    }

                    // JackPot prizes reset the personal jackpot counter of their level after their
                    // animation stops.
                    if (prType == "JackPot" && _jackpotCounterProvider != null)
                    {
                        _jackpotCounterProvider.ResetJackpotValue(winType);
                    }
                }));

                if (payGroup.SubType != "JackPot" || payGroup.CollectCount != 4)
                {
                    total.Add(new FuncIntervalAction(delegate
                    {
                        _scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    }));
                }

                total.Add(new EmptyIntervalAction(50));
            }

            // Ends like the base-game collect: a pause, the final total with a glow, and another
            // pause.
            total.Add(new EmptyIntervalAction(600));
            total.Add(new FuncIntervalAction(delegate
            {
                var showTotalWin = totalWin;
                TotalWinController.ShowTotalWin(showTotalWin, 600);
                animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }));

            total.Add(new EmptyIntervalAction(600));

            return new SequenceAction(total);
        }

        /// <summary>
        /// Builds an animation of free prizes listed in the rewardedPrizes group: after a 1000
        /// wait, each plays "collect" for half its length and then stops, in column-then-row order.
        /// It changes no totals.
        /// </summary>
        protected virtual AbstractAction BeginFsEntered()
        {
            ISpinResponse response = _gameStateMachine.CurrentResponse;

            if (response.SpecialSymbolGroups == null || response.SpecialSymbolGroups.Count == 0
                || !response.SpecialSymbolGroups.Any(g => g.Type == "rewardedPrizes"))
            {
                return new EmptyIntervalAction(0);
            }

            var total = new List<AbstractAction>();
            total.Add(new EmptyIntervalAction(0));

            var rewardGroup = response.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "rewardedPrizes");

            // Only "prize" groups of subtype "free" whose first position appears in the
            // rewardedPrizes group are animated.
            var payGroups = response.SpecialSymbolGroups.Where(x =>
                x.Type == "prize" && x.SubType == "free" && rewardGroup.Positions.Contains(x.Positions.FirstOrDefault())).ToList() ;
            payGroups.Sort((x, y) =>
            {
                var x_column = (int) (x.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                var x_row = (int) (x.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);
                var y_column = (int) (y.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                var y_row = (int) (y.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);
                if (x_column > y_column)
                {
                    return 1;
                }

                if (x_column < y_column)
                {
                    return -1;
                }

                if (x_column == y_column)
                {
                    if (x_row > y_row)
                    {
                        return 1;
                    }

                    if (x_row < y_row)
                    {
                        return -1;
                    }

                    return 0;
                }

                return 0;
            });
            total.Add(new EmptyIntervalAction(1000));          

           foreach (var payGroup in payGroups)
            {
                var iconWin = payGroup.TotalJackPotWin.GetValueOrDefault();
                var column = (int)(payGroup.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                var row = (int)(payGroup.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);

                // Entities are captured while the list is built, so the start and stop steps act
                // on the same icons.
                var entities = _reelEngine.GetStopedEntities(column,row);

                total.Add(new FuncIntervalAction(delegate { foreach (var entity in entities){_reelEngine.StartAnimation(entity, "collect");} }));
                total.Add(new EmptyIntervalAction( _reelEngine.IconAnimationHelper
                      .GetEntityAnimDuration(
                          entities.FirstOrDefault(),
                          "collect") / 2));

                int winType = payGroup.CollectCount.GetValueOrDefault();

                string prType = payGroup.SubType;
                total.Add(new FuncIntervalAction(delegate
                {
                    foreach (var entity in entities)
                    {
                        _reelEngine.StopAnimation(entity, "collect");
                    }
                }));
            }

            return new SequenceAction(total);
        }
        
          #region GeneratePopups
        
        /// <summary>
        /// Handler for the prize popup close buttons; it ends the counter and the whole popup
        /// action if they are still running, so closing cuts the wait short.
        /// </summary>
        protected virtual void OnPopupClosing()
        {
            if (_incAction != null && !_incAction.IsDone)
            {
                _incAction.End();
            }

            if (_jpAction != null && !_jpAction.IsDone)
            {
                _jpAction.End();
            }
        }
        /// <summary>
        /// Builds the jackpot popup for one prize group. One step opens the prize state for the
        /// level, the win counts up over half of that state's enter duration, and the rest of the
        /// time is waited. A null group gives a zero-length action.
        /// </summary>
        protected virtual AbstractAction BuildPopupAction(SpecialSymbolGroup symbol)
        {
            // A popup still playing from an earlier prize is ended before a new one is built.
            if (_jpAction != null && !_jpAction.IsDone)
            {
                _jpAction.End();
            }

            var closeBtns = _prize.FindAllById<AbstractButtonNode>("closeBtn");
            foreach (var btn in closeBtns)
            {
                // The handler is subscribed on every call, and each subscription stays attached.
                btn.Clicked += OnPopupClosing;
            }
            
            if (symbol != null)
            {
                _task = new TaskCompletionSource<object>();
                var win = symbol.TotalJackPotWin.GetValueOrDefault();
                // The pause is the duration of the enter action of the level's prize state.
                // CollectCount must be 0 to 4, and that enter action must be an interval action,
                // or this line throws.
                var delay = (_prize.StateMachine.FindStateById(_jpIds[symbol.CollectCount.Value]).EnterAction as AbstractIntervalAction).Duration;
                // Counts from 1 up to the win over half the delay; with a delay of 4000 and a win
                // of 500, the text reaches 500 after 2000 and the popup stays for another 2000.
                var incAction = new InterpolateIntervalAction<double>()
                {
                    Duration = delay/2,
                    StartValue = 1,
                    EndValue = win,
                    InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
                };

                incAction.ValueChange += value =>
                {
                    foreach (var text in _prize_txts)
                    {
                        // Each frame writes the rounded value, formatted to two places, into every
                        // prize text node.
                        text.Text = NumberFormatter.Format(Math.Round(value), 2);
                    }
                };

                AbstractAction jpAction = null;
                var actions = new List<AbstractAction>
                {
                    new SequenceAction(
                        new FuncIntervalAction(() =>
                        {
                            // The fields are set only when the popup actually starts playing, so
                            // OnPopupClosing can reach the running actions.
                            _incAction = incAction;
                            _jpAction = jpAction;
                            // Background sound is paused while the popup shows; the caller's next
                            // step resumes it.
                            _slotSoundController.PauseBackgroundSound();
                            _prize.StateMachine.SendEvent(new ParamEvent<string>(_jpIds[symbol.CollectCount.Value]));
                        }),
                        incAction,
                        new EmptyIntervalAction(delay/2)
                    )
                };

                // A parallel wrapper around the single sequence; this is the object stored in
                // _jpAction and ended on close.
                jpAction = new ParallelAction(actions);
                return jpAction;
            }

            return new EmptyIntervalAction(0);
        }

        #endregion
    }
}

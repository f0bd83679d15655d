/*
 * Builds the win-collection animation that plays when the slot state machine enters its Stop,
 * ShortWinLines or EndFreeSpins states. The constructor resolves services from the container,
 * places a prize scene above the game node and chains a factory method after each of those states'
 * existing enter actions. Each factory reads the current spin response, picks and sorts the
 * special symbol groups, then returns one SequenceAction. That action shows the starting total
 * win, then for each group plays the icon's win animation, flies the shared prize scene to the
 * footer's total-win holder and steps the counter up by the group's prize. StopEntered may first
 * run a parallel transform of the reel symbols, and it also plays collect animations for PlusSpin
 * groups. RecoveryEntered raises the response totals by the recovered prizes and records the
 * response in _recoveredResponse so a later entry does not add them twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac.Core;
using Solrivex.Features.Common;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game75;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game94;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game137;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game131
{
    public class Game139WinCollectProvider 
    {
        #region Fields

        protected readonly IIconModel _iconModel;
        private Game94StartFreeSpinsPopupProvider _freeSpinsPopupProvider;
        private BaseSlotPopupView<Game94StartFreeSpinsPopupController> _view;
        private Node _prize;
        protected readonly BaseSlotSoundController _slotSoundController;
        private List<BitmapTextNode> _prize_txts;
        protected readonly MultiSceneReelsEngine _reelEngine;
        protected readonly IconAnimationHelper IconAnimationHelper;
        protected readonly IIconsSoundModel _iconSoundModel;
        protected readonly IReelSoundModel _reelsSoundModel;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        /// <summary>
        /// Backing field for TotalWinController; it stays null until the property is first read.
        /// </summary>
        protected ITotalWinController _totalWinController;
        private SlotSession _slotSession;
        protected readonly SceneCache _sceneCache;
        private IGameResourcesProvider _gameResourceProvider;
        private PersonalJackpotCounterProvider _jackpotCounterProvider;
        /// <summary>
        /// Holds the same GameNode instance that _gameNode gets in the constructor.
        /// </summary>
        private Node _root;
        private Node _scene;
        protected readonly IIconsNodeProvider _iconNodeProvider;
        private IIconEnumerator _iconEnumerator;
        private Game137MultiSceneIconWithValuesProvider _iconValuesProvider;
        private IMultiSceneIconResourceProvider _iconResourceProvider;
        private IFadeReelsProvider _fadeReelsProvider;
        private Node _gameNode;
        /// <summary>
        /// Node with id "anim_icons_holder", looked up once in the game node when the provider is
        /// built.
        /// </summary>
        private Node _anim_icons_holder_over_mask;
        /// <summary>
        /// The last response whose recovered prizes were added to its totals, compared by reference
        /// and never cleared, so only a new response object can be raised again.
        /// </summary>
        private ISpinResponse _recoveredResponse;

        /// <summary>
        /// Resolves the controller from the container on first access and caches it, so every later
        /// read returns that first instance.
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

        #endregion

        /// <summary>
        /// Gets every dependency once from the container and hooks the state machine. Results cast
        /// with "as" are used later without null checks, so the registered services must be of
        /// these concrete types.
        /// </summary>
        public Game139WinCollectProvider(ServiceContainer container)
        {
            _container = container;
            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _iconValuesProvider = container.GetService<MultiSceneIconWithValuesProvider>() as Game137MultiSceneIconWithValuesProvider;
            _slotSoundController = container.GetService<BaseSlotSoundController>();
            _jackpotCounterProvider = _container.GetService<PersonalJackpotCounterProvider>();
            _root = container.GetService<ISlotGame>().GameNode;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _slotSession = container.GetService<SlotSession>();

            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _iconNodeProvider = container.GetService<IIconsNodeProvider>();
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
            // IconAnimationHelper, ReelConfig and InternalConfig are all read from this engine, so
            // the registered engine must be a MultiSceneReelsEngine.
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine;
            _iconModel = container.GetService<IIconModelProvider>().IconModel;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _anim_icons_holder_over_mask = _gameNode.FindById<Node>("anim_icons_holder");
            IconAnimationHelper = _reelEngine.IconAnimationHelper;
            _sceneCache = container.GetService<SceneCache>();

            // Loads the "feature.scene" node from the slot content manager and adds it to the game
            // node with the largest possible DrawOrder. Every collected prize reuses this one
            // scene by moving it and sending it state events.
            var manager = container.GetService<ISlotContentManagerProvider>();
            _scene = manager.LoadNodeFromContentManagerByAspect(manager.GetSlotContentManager(), "feature.scene");
            _scene.DrawOrder = int.MaxValue;
            container.GetService<ISlotGame>().GameNode.AddChild(_scene);
            // The existing enter action runs first and StopEntered comes after it. The method is
            // passed, not called, so its sequence is built from the response that is current when
            // the state is entered.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                _gameStateMachine.Stop.EnterAction,
                new LazyAction(StopEntered)
            );

            // The same recovery factory is chained to both ShortWinLines and EndFreeSpins, so it
            // can run more than once for one response; the _recoveredResponse check keeps the
            // totals from being raised twice.
            _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(
                _gameStateMachine.ShortWinLines.EnterAction,
                new LazyAction(RecoveryEntered)
            );

            _gameStateMachine.EndFreeSpins.EnterAction = new SequenceAction(
                _gameStateMachine.EndFreeSpins.EnterAction,
                new LazyAction(RecoveryEntered)
            );
        }

        /// <summary>
        /// Plays the collection of "SymbolPriceRecovery" prizes. It keeps the recovery groups whose
        /// first position appears in the PayOrder group, orders them by reel and row, and adds
        /// their summed prize to both response totals once. The counter then steps from the old
        /// total up to the raised one.
        /// </summary>
        protected virtual AbstractAction RecoveryEntered()
        {
            var response = _gameStateMachine.CurrentResponse;
            // Continues only when a recovery group exists and the spin is a free spin in group
            // Free3 or SuperFree3, or has the event "groupSwitched" or "finished". In every other
            // case it returns a zero-length action, and the state runs only its original enter
            // action.
            if (response.SpecialSymbolGroups != null &&
                response.SpecialSymbolGroups.Any(x =>
                    (x.Type == "SymbolPriceRecovery")))
            {
                if(response.IsFreeSpins && (response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free3" || response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "SuperFree3" || response.FreeSpinsInfo.Event == "groupSwitched" || response.FreeSpinsInfo.Event == "finished"))
                {

                }
                else
                {
                    return new EmptyIntervalAction(0); 
                }
            }
            else
            {
                return new EmptyIntervalAction(0);
            }

            // Footer nodes: "glowAnimation" gets an "anim" event on each counter step, and
            // "TotalWinHolder" is where each prize flight ends.
            var footer = (_container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
            var hudMoving = _gameNode.FindById("hudMovingNode");
            var contentMoving = _gameNode.FindById("contestMovingNode");
            var animNode = footer.FindById("glowAnimation");
            var TotalWinHolder = footer.FindById("TotalWinHolder");
            var _slotNode = (_container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;

            // The leading zero-length action keeps the sequence from being empty even if every
            // group is filtered out.
            var seq = new List<AbstractAction>
            {
                new EmptyIntervalAction(0),
            };

            var payOrderGroup = response.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "PayOrder");
            if (payOrderGroup == null || payOrderGroup.Positions == null)
                return new EmptyIntervalAction(0);

            var specialSymbolGroups = response.SpecialSymbolGroups.Where(x => x.Type == "SymbolPriceRecovery").ToList();

            // Matching groups are gathered first and removed in a second loop, because removing
            // items from a List while a foreach walks it throws an InvalidOperationException.
            var groupsToRemove = new List<SpecialSymbolGroup>();
            foreach (var group in specialSymbolGroups)
            {
                if (!payOrderGroup.Positions.Contains(
                        group.Positions.FirstOrDefault()))
                {
                    groupsToRemove.Add(group);
                }
            }

            foreach (var w in groupsToRemove)
            {
                specialSymbolGroups.Remove(w);
            }

            // A flat position is row times ReelCount plus reel. The sort orders by reel index,
            // then by row. With ReelCount 5, position 7 is reel 2 row 1 and position 3 is reel 3
            // row 0, so 7 is collected before 3.
            specialSymbolGroups.Sort((x, y) =>
            {
                int angleX = (int) (x.Positions.FirstOrDefault() %
                                 _reelEngine.ReelConfig.ReelCount);
                int linesX = (int) (x.Positions.FirstOrDefault() /
                                 _reelEngine.ReelConfig.ReelCount);

                int angleY = (int) (y.Positions.FirstOrDefault() %
                                _reelEngine.ReelConfig.ReelCount);
                int linesY = (int) (y.Positions.FirstOrDefault() /
                                _reelEngine.ReelConfig.ReelCount);

                if (angleX > angleY)
                {
                    return 1;
                }

                if (angleX < angleY)
                {
                    return -1;
                }

                if (angleX == angleY)
                {
                    if (linesX > linesY)
                    {
                        return 1;
                    }

                    if (linesX < linesY)
                    {
                        return -1;
                    }

                    return 0;
                }

                return 0;
            });

            // Groups with no TotalJackPotWin count as 0 in this sum.
            var totalWinRecovery =
                specialSymbolGroups.Sum(x => x.TotalJackPotWin.GetValueOrDefault());
            // The recovered sum is added to the response once; entering this state again for the
            // same response leaves the totals as they are.
            if (!ReferenceEquals(_recoveredResponse, response))
            {
                _recoveredResponse = response;
                response.FreeSpinsInfo.TotalWin += totalWinRecovery;
                response.TotalWin += totalWinRecovery;
            }
            // The response totals were raised by the recovered prizes, so subtracting them
            // again gives the starting figure for the count-up. For example, a free-spins total of
            // 500 with groups worth 100 and 50 becomes 650, the counter starts at 500, and the
            // collection steps it to 600 and then 650.
            var totalWin = response.FreeSpinsInfo.TotalWin.GetValueOrDefault() - totalWinRecovery;
            seq.Add(new FuncIntervalAction(() =>
            {
                TotalWinController.ShowTotalWin(totalWin, 600);
            }));

            // Pause between showing the starting total and the first group's animation.
            seq.Add(new EmptyIntervalAction(1000));


            // The actions for each group are built now, while the method runs. The position, prize
            // and reel entities are all captured at build time, not when the sequence plays.
            foreach (var group in specialSymbolGroups)
            {
                var position = group.Positions.FirstOrDefault();
                var iconWin = group.TotalJackPotWin.GetValueOrDefault();

                var angle = (int) (position % _reelEngine.ReelConfig.ReelCount);
                var lines = (int) (position / _reelEngine.ReelConfig.ReelCount);
                var entities = _reelEngine.GetStopedEntities(angle, lines);
                // Starts the "win" animation on every stopped entity at the group's first cell.
                seq.Add(new FuncIntervalAction(() =>
                {
                    foreach (var entity in entities)
                    {
                        _reelEngine.StartAnimation(entity, "win");
                        var index = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                    }
                }));

                // Bonus groups get no prize flight and no counter step. They only wait half the
                // win animation, so the counter does not include their TotalJackPotWin even though
                // the sum above does.
                if (group.SubType != "Bonus")
                {
                    // The flight is skipped only for JackPot groups whose CollectCount is 4. Those
                    // groups still get the counter step below.
                    if (group.SubType != "JackPot" || group.CollectCount != 4)
                    {
                        seq.Add(new FuncIntervalAction(() =>
                        {
                            _scene.StateMachine.SendEvent(new ParamEvent<string>("anim_prize"));
                            _reelsSoundModel.GetSoundInstance("collect").Stop();
                            _reelsSoundModel.GetSoundInstance("collect").Play();
                        }));
                        // Half the "win" animation of the first entity at the cell; the flight is
                        // followed by this wait.
                        var sceneTime = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(), "win") / 2;
                        var offset = _reelEngine.InternalConfig.ReelsOffset[angle];
                        // The bounding rect of "icon_holder_0_0" serves as the cell size for every
                        // reel. Half its width and height are added to the entity position, which
                        // puts the start point at the middle of a cell of that size.
                        var placeHolder = _gameNode.FindById("icon_holder_0_0");
                        var boundingRect = placeHolder.BoundingRect;
                        var firstEntity = _reelEngine.GetStopedEntities(angle, lines).FirstOrDefault();
                        var position1 = firstEntity.Get<Vector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position"));

                        // The entity position, offset by half a cell and the anim-icons holder
                        // position, is scaled by the slot node's first child and shifted by its
                        // position. Example: entity (100,200) with a 150x150 cell gives (175,275);
                        // with holder (0,0), scale 0.5 and child position (40,60) it becomes
                        // (127.5,197.5).
                        var startPos =
                            position1 +
                            new Vector2D(boundingRect.Width / 2, boundingRect.Height / 2) + _gameResourceProvider.AnimIconsHolder.TransformModel.Position;
                        startPos = new Vector2D(startPos.X * _slotNode.Children[0].TransformModel.Scale.X,
                                       startPos.Y * _slotNode.Children[0].TransformModel.Scale.Y) +
                                   _gameResourceProvider.SlotNode.Children[0].TransformModel.Position;
                        // This assignment runs while the sequence is being built, not when it
                        // plays. During play the scene position comes from the interpolation's
                        // ValueChange handler.
                        _scene.TransformModel.Position = startPos;
                        // The target world position is also read at build time, so the flight ends
                        // where the holder was when the state was entered.
                        var startWorldPosition = TotalWinHolder.GetWorldPosition();
                        // Moves the prize scene in a straight line from the icon to the total-win
                        // holder over 350.
                        var interpolate =
                            new InterpolateIntervalAction<Vector2D>
                            {
                                Duration = 350,
                                StartValue = startPos,
                                EndValue = new Vector2D(startWorldPosition.X,
                                    startWorldPosition.Y),
                                InterpolateFunction = Vector2D.LinearInterpolation
                            };
                        interpolate.ValueChange += pos =>
                        {
                            _scene.TransformModel.Position = pos;
                        };
                        seq.Add(interpolate);
                        
                        seq.Add(new EmptyIntervalAction(sceneTime));
                    }

                    // totalWin is captured by the closure, so each group's step raises the running
                    // value. Example: starting at 500, a 100 prize calls AddTotalWin(600, 100) and
                    // a later 50 prize calls AddTotalWin(650, 50).
                    seq.Add(new FuncIntervalAction(() =>
                    {
                        totalWin += iconWin;
                        var val = totalWin;
                        TotalWinController.AddTotalWin(val, iconWin, 600);
                        animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    }));
                }
                else
                {
                    seq.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(), "win") / 2));
                }
                
                // Second half of the win animation, so each group waits at least one full
                // win-animation length before its icons are stopped.
                seq.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(), "win") / 2));
                
                // Stops the win animation on the same entities it was started on.
                seq.Add(new FuncIntervalAction(()=>
                {
                    foreach (var entity in entities)
                    {
                        _reelEngine.StopAnimation(entity, "win");
                        var index = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                    }
                }));
                
                // Returns the prize scene to its "default" state and stops the collect sound, then
                // waits 50 before the next group.
                seq.Add(new FuncIntervalAction(() =>
                {
                    _scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    _reelsSoundModel.GetSoundInstance("collect").Stop();
                }));
                
                seq.Add(new EmptyIntervalAction(50));
            }

            return new SequenceAction(seq);
        }

        /// <summary>
        /// Plays the collection of SymbolPrice prizes and PlusSpin groups when the reels stop in
        /// qualifying free spins. It may first swap the visible symbols for their shifted variants,
        /// then counts the prizes up from a start value. Unlike recovery, this method does not
        /// change the response totals; it takes them as already including the prizes.
        /// </summary>
        protected virtual AbstractAction StopEntered()
        {
            var response = _gameStateMachine.CurrentResponse;
            var previousResponse = _gameStateMachine.PreviousResponse;

            // Needs a SymbolPrice group with a subtype other than null or "Multiplier", or any
            // PlusSpin group. The spin must also be in Free3 or SuperFree3, or have the event
            // "groupSwitched" or "finished", and its event must not be "started". Otherwise it
            // returns a zero-length action.
            if (response.SpecialSymbolGroups != null && response.SpecialSymbolGroups.Any(x =>
                    (x.Type == "SymbolPrice" && x.SubType != null && x.SubType != "Multiplier") ||
                    x.Type == "PlusSpin"))
            {
                if(response.IsFreeSpins && (response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free3" || response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "SuperFree3" || response.FreeSpinsInfo.Event == "groupSwitched" || response.FreeSpinsInfo.Event == "finished") && response.FreeSpinsInfo.Event != "started")
                {
                }
                else
                {
                    return new EmptyIntervalAction(0); 
                }
            }
            else
            {
                return new EmptyIntervalAction(0);
            }

            var footer = (_container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
            var hudMoving = _gameNode.FindById("hudMovingNode");
            var contentMoving = _gameNode.FindById("contestMovingNode");
            var animNode = footer.FindById("glowAnimation");
            var TotalWinHolder = footer.FindById("TotalWinHolder");
            var _slotNode = (_container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;

            var seq = new List<AbstractAction>
            {
                new EmptyIntervalAction(0),
            };
            // The transform runs only when no ViewReels cell holds 12 or 19. It covers every cell
            // except those holding 11.
            if (!response.ViewReels.Any(l => l.Any(i => (i == 12 || i == 19) )))
            {
                var seqride = new List<AbstractAction>
                {
                    new EmptyIntervalAction(0),
                };
                // ViewReels is indexed by reel first and row second, and the same indices go to
                // the engine as angle and line.
                for (var i = 0; i < response.ViewReels.Count; i++)
                {
                    for (var j = 0; j < response.ViewReels[i].Count; j++)
                    {
                        if (response.ViewReels[i][j] == 11)
                        {
                            continue;
                        }

                        var angle = i;
                        var line = j;
                        var anim = new List<AbstractAction>();
                        // The entity already shown at this cell; it is hidden during the transform
                        // and then given the new icon.
                        var entity = _reelEngine.GetReelStopedEntities(angle, line).FirstOrDefault();
                        
                        // Creates a temporary entity at the same cell with the symbol id shifted
                        // by 20 (symbol 3 becomes 23). It is tagged "GoldenStar" so it can be
                        // removed by filter afterwards.
                        var entityTran = _reelEngine.CreateEntity (
                            angle,
                            line,
                            response.ViewReels[angle][line] + 20,
                            _iconResourceProvider,
                            new [] {"GoldenStar"});
                        
                        // Copies the original's position and starts hidden, so the overlay is not
                        // drawn before its action runs.
                        entityTran.AddComponent<Vector2D>("Position",entity.Get<Vector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position")));
                        entityTran.AddComponent<bool>("Visible",false);
                        
                        // Registration and the visibility swap happen when this action plays, so
                        // each overlay appears only when its transform starts.
                        anim.Add(new FuncIntervalAction(() =>
                        {
                            entityTran.Register();
                            _reelEngine.StartAnimation(entityTran, "transform");
                            entity.AddComponent("Visible",false);
                            entityTran.AddComponent("Visible",true);
                            _reelsSoundModel.GetSoundInstance("gold_transform").Stop();
                            _reelsSoundModel.GetSoundInstance("gold_transform").Play();
                        }));
                        // Holds for the full "transform" animation of the overlay before the
                        // original icon is replaced.
                        anim.Add(new EmptyIntervalAction(
                            _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entityTran, "transform")));
                        
                        // If the original entity lacks LoadSingleScene, both scene flags are set
                        // on it. Otherwise its current icon node goes back to the provider first.
                        // Either way it then receives the "icon_{id+20}" node, for example
                        // "icon_23", along with the matching DrawableIndex and NeedUpdate.
                        anim.Add(new FuncIntervalAction(() =>
                        {
                            if (!entity.HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex(
                                "LoadSingleScene")))
                            {
                                entity.AddComponent<bool>("UnloadSingleScene", true);
                                entity.AddComponent<bool>("LoadSingleScene", true);
                            }
                            else
                            {
                                _iconResourceProvider.ReturnIcon(new List<Node>(){entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"))});
                            }
                            var iconNode =
                                _iconResourceProvider.GetIconNodes(string.Format("icon_{0}", response.ViewReels[angle][line] + 20)).FirstOrDefault();
                            entity.AddComponent("IconNode", iconNode);
                            entity.AddComponent("DrawableIndex", response.ViewReels[angle][line] + 20);
                            entity.AddComponent("NeedUpdate", true);
                            _reelEngine.StopAnimation(entityTran, "transform");
                            _reelsSoundModel.GetSoundInstance("gold_transform").Stop();
                            entity.AddComponent("Visible",true);
                        }));
                        // Short gap between revealing the updated original and removing the
                        // overlay.
                        anim.Add(new EmptyIntervalAction(10));

                        // Removes every entity tagged "GoldenStar", not only this cell's overlay.
                        anim.Add(new FuncIntervalAction(() =>
                        {
                            _reelEngine.RemoveEntitiesByFilter (
                                _iconResourceProvider,
                                new[] {"GoldenStar"});
                        }));
                        
                        // One sequence per cell; the cells' sequences are collected so they can
                        // run side by side.
                        seqride.Add(new SequenceAction(anim));
                    }
                }
                // All cell transforms run in parallel as a single step of seq, so the prize
                // collection starts only after that step completes.
                seq.Add(new ParallelAction(seqride));
            }
            
            
            var payOrderGroup = response.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "PayOrder");
            // This skips the collection when the previous free spin is not in Free3 or SuperFree3
            // and there is no PayOrder positions list.
            if (previousResponse.IsFreeSpins &&
                 previousResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name != "Free3" && 
                 previousResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name != "SuperFree3" && (payOrderGroup == null || payOrderGroup.Positions == null))
            {
                return new EmptyIntervalAction(0);
            }
            
            // SymbolPrice groups with a real subtype other than "Multiplier" are the prizes
            // counted and flown to the total.
            var specialSymbolGroups = response.SpecialSymbolGroups.Where(x =>
                (x.Type == "SymbolPrice" && x.SubType != null && x.SubType != "Multiplier")).ToList();

            // PlusSpin groups are appended after the PayOrder filtering, so they are never removed
            // by it. They are then sorted together with the prize groups.
            var plusSpinsGroups = !response.SpecialSymbolGroups.Any(x => x.Type == "PlusSpin") ? new List<SpecialSymbolGroup>() : response.SpecialSymbolGroups.Where(x => x.Type == "PlusSpin").ToList();
            
            List<SpecialSymbolGroup> groupsToRemove = new List<SpecialSymbolGroup>();

            // When the previous spin was outside Free3 and SuperFree3, only prize groups whose
            // first position is in PayOrder are kept. Inside those groups, every prize group is
            // collected.
            if (previousResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name != "Free3" && 
                 previousResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name != "SuperFree3")
            {
                foreach (var group in specialSymbolGroups)
                {
                    if (!payOrderGroup.Positions.Contains(
                            group.Positions.FirstOrDefault()))
                    {
                        groupsToRemove.Add(group);
                    }
                }

                foreach (var w in groupsToRemove)
                {
                    specialSymbolGroups.Remove(w);
                }
            }

            specialSymbolGroups.AddRange(plusSpinsGroups);
            
            specialSymbolGroups.Sort((x, y) =>
            {
                int angleX = (int) (x.Positions.FirstOrDefault() %
                                 _reelEngine.ReelConfig.ReelCount);
                int linesX = (int) (x.Positions.FirstOrDefault() /
                                 _reelEngine.ReelConfig.ReelCount);

                int angleY = (int) (y.Positions.FirstOrDefault() %
                                _reelEngine.ReelConfig.ReelCount);
                int linesY = (int) (y.Positions.FirstOrDefault() /
                                _reelEngine.ReelConfig.ReelCount);

                if (angleX > angleY)
                {
                    return 1;
                }

                if (angleX < angleY)
                {
                    return -1;
                }

                if (angleX == angleY)
                {
                    if (linesX > linesY)
                    {
                        return 1;
                    }

                    if (linesX < linesY)
                    {
                        return -1;
                    }

                    return 0;
                }

                return 0;
            });

            // Any TotalJackPotWin on PlusSpin groups is included in this sum, and missing values
            // count as 0.
            var totalWinRecovery =
                specialSymbolGroups.Sum(x => x.TotalJackPotWin.GetValueOrDefault());
            // The response total is taken to already include the prizes, so the counter starts
            // below it. Example: a total of 800 with prizes 100 and 50 starts at 650 and ends at
            // 800.
            var totalWin = response.FreeSpinsInfo.TotalWin.GetValueOrDefault() - totalWinRecovery;

            if (response.IsFreeSpins && (response.FreeSpinsInfo.Name == "free" && response.FreeSpinsInfo.Event == "groupSwitched"))
            {
                totalWin = response.FreeSpinsInfo.TotalWin.GetValueOrDefault() - totalWinRecovery;
            }
            if (response.IsFreeSpins && (response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin" && response.FreeSpinsInfo.Event == "finished" && response.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name == "free")))
            {
                totalWin = response.FreeSpinsInfo.TotalWin.GetValueOrDefault() - totalWinRecovery;
            }
            seq.Add(new FuncIntervalAction(() =>
            {
                TotalWinController.ShowTotalWin(totalWin, 600);
            }));

            seq.Add(new EmptyIntervalAction(1000));
            
            
            // SymbolPrice groups follow the same flight-and-count steps as the recovery path. Any
            // other group, which here is PlusSpin, plays a collect animation at each of its
            // positions.
            foreach (var group in specialSymbolGroups)
            {
                if (group.Type == "SymbolPrice" && group.SubType != null && group.SubType != "Multiplier")
                {
                    var position = group.Positions.FirstOrDefault();
                    var iconWin = group.TotalJackPotWin.GetValueOrDefault();
                    
                    var angle = (int) (position % _reelEngine.ReelConfig.ReelCount);
                    var lines = (int) (position / _reelEngine.ReelConfig.ReelCount);
                    var entities = _reelEngine.GetStopedEntities(angle, lines);
                    seq.Add(new FuncIntervalAction(() =>
                    {
                        foreach (var entity in entities)
                        {
                            _reelEngine.StartAnimation(entity, "win");
                            var index = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                        }
                    }));

                    if (group.SubType != "Bonus")
                    {
                        if (group.SubType != "JackPot" || group.CollectCount != 4)
                        {
                            seq.Add(new FuncIntervalAction(() =>
                            {
                                _scene.StateMachine.SendEvent(new ParamEvent<string>("anim_prize"));
                                _reelsSoundModel.GetSoundInstance("collect").Stop();
                                _reelsSoundModel.GetSoundInstance("collect").Play();
                            }));
                            var sceneTime = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(), "win") / 2;
                            var offset = _reelEngine.InternalConfig.ReelsOffset[angle];
                            var placeHolder = _gameNode.FindById("icon_holder_0_0");
                            var boundingRect = placeHolder.BoundingRect;
                            var firstEntity = _reelEngine.GetStopedEntities(angle, lines).FirstOrDefault();
                            var position1 = firstEntity.Get<Vector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position"));

                            var startPos =
                                position1 +
                                new Vector2D(boundingRect.Width / 2, boundingRect.Height / 2) + _gameResourceProvider.AnimIconsHolder.TransformModel.Position;
                            startPos = new Vector2D(startPos.X * _slotNode.Children[0].TransformModel.Scale.X,
                                           startPos.Y * _slotNode.Children[0].TransformModel.Scale.Y) +
                                       _gameResourceProvider.SlotNode.Children[0].TransformModel.Position;
                            _scene.TransformModel.Position = startPos;
                            var startWorldPosition = TotalWinHolder.GetWorldPosition();
                            var interpolate =
                                new InterpolateIntervalAction<Vector2D>
                                {
                                    Duration = 350,
                                    StartValue = startPos,
                                    EndValue = new Vector2D(startWorldPosition.X,
                                        startWorldPosition.Y),
                                    InterpolateFunction = Vector2D.LinearInterpolation
                                };
                            interpolate.ValueChange += pos =>
                            {
                                _scene.TransformModel.Position = pos;
                            };
                            seq.Add(interpolate);
                            
                            seq.Add(new EmptyIntervalAction(sceneTime));
                        }

                        // Besides stepping the counter, each prize step also starts the slot's
                        // background sound.
                        seq.Add(new FuncIntervalAction(() =>
                        {
                            _slotSoundController.PlayBackgroundSound();
                            totalWin += iconWin;
                            var val = totalWin;
                            TotalWinController.AddTotalWin(val, iconWin, 600);
                            animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                        }));
                    }
                    else
                    {
                        seq.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(), "win") / 2));
                    }
                    
                    
                    seq.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(), "win") / 2));
                    // The CollectCount (0 when missing) and subtype are copied now for the jackpot
                    // reset that runs after the win animation stops.
                    var winType = group.CollectCount.GetValueOrDefault();
                    var prType = group.SubType;
                    seq.Add(new FuncIntervalAction(()=>
                    {
                        foreach (var entity in entities)
                        {
                            _reelEngine.StopAnimation(entity, "win");
                            var index = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                        }

                        // Only JackPot prizes reset a personal jackpot counter, and only when that
                        // provider was registered; the reset uses the group's CollectCount.
                        if (prType == "JackPot" && _jackpotCounterProvider != null)
                        {
                            _jackpotCounterProvider.ResetJackpotValue(winType);
                        }
                    }));

                    seq.Add(new FuncIntervalAction(() =>
                    {
                        _scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                        _reelsSoundModel.GetSoundInstance("collect").Stop();
                    }));
                    seq.Add(new EmptyIntervalAction(50));
                }
                else
                {
                    // PlusSpin groups animate every position they list, not only the first, in the
                    // order the group stores them.
                    foreach (var pos in group.Positions)
                    {
                        var position = pos.GetValueOrDefault();
                        var angle = (int) (position % _reelEngine.ReelConfig.ReelCount);
                        var lines = (int) (position / _reelEngine.ReelConfig.ReelCount);
                        var entities = _reelEngine.GetStopedEntities(angle, lines);

                        seq.Add(new FuncIntervalAction(() =>
                        {
                            foreach (var entity in entities)
                            {
                                _reelEngine.StartAnimation(entity, "collect");
                                _reelsSoundModel.GetSoundInstance("collect").Stop();
                                _reelsSoundModel.GetSoundInstance("collect").Play();
                            }
                        }));
                        // Waits for the full "collect" animation of the first entity at the cell,
                        // then 1000 more, before stopping it.
                        seq.Add(new EmptyIntervalAction(
                            _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(),
                                "collect")));
                        
                        seq.Add(new EmptyIntervalAction(1000));

                        // Stops the collect animation and sound for this position before the next
                        // position or group starts.
                        seq.Add(new FuncIntervalAction(()=>
                        {
                            foreach (var entity in entities)
                            {
                                _reelEngine.StopAnimation(entity, "collect");
                                _reelsSoundModel.GetSoundInstance("collect").Stop();
                            }
                        }));
                    }
                }
            }

            // The returned sequence plays after the state's original Stop enter action.
            return new SequenceAction(seq);
        }
    }
}

/*
 * Builds the timed action sequences that play a respin prize feature on the reels. These cover
 * swapping icons when a respin starts, upgrading prize values, transforming cells into prize
 * icons, and flying each prize win from its reel cell to the footer's total-win holder. The
 * constructor loads one overlay scene, gives it the highest draw order, and hooks two
 * state-machine exit events that record the free-spins total as feature win. The public methods
 * return actions without running them, and their closures read entities, counters and the shared
 * overlay scene only when they execute. Across calls the class keeps the lazily resolved total-win
 * controller and the feature-win holder, which CollectRespinPrizes resets and refills.
 */
using Solrivex.Common.Util;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.NetAPI;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.ReelsEngine;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game167
{
    /// <summary>
    /// Builds on FlyActionHelper, whose CollectFromIconToMachineHolder, scene-position helpers and
    /// _resourcesProvider are used below.
    /// </summary>
    public class Game167RespinPrizeComponent : FlyActionHelper
    {
        private readonly ServiceContainer _container;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        private readonly IReelSoundModel _reelsSoundModel;
        private readonly Node _gameNode;
        private readonly Node _slotNode;
        private readonly MultiSceneReelsEngineV2 _reelEngine;
        /// <summary>
        /// Supplies CurrentResponse, which every method and handler reads at the moment it runs
        /// rather than when it is subscribed or built.
        /// </summary>
        protected readonly ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        /// <summary>
        /// Receives the feature win from the exit handlers and from CollectRespinPrizes, which also
        /// resets it twice.
        /// </summary>
        private IFeatureWinHolder _featureWinHolder;
        /// <summary>
        /// The single overlay node reused for every flying prize in CollectRespinPrizes. Those
        /// flights sit in one SequenceAction, so only one flight moves it at a time.
        /// </summary>
        private Node _scene;
        
        protected ITotalWinController _totalWinController;
        protected ITotalWinController TotalWinController
        {
            get
            {
                // Resolved on first use rather than in the constructor; every later read returns
                // the cached controller.
                if (_totalWinController == null)
                {
                    _totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
                }

                return _totalWinController;
            }
        }

        public Game167RespinPrizeComponent(ServiceContainer container)
            : base(container)
        {
            _container = container;
            // With "as", a provider of another type gives null and the SlotNode read would throw,
            // so construction needs a GameResourcesProvider here.
            _slotNode =
                (container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _featureWinHolder = container.GetService<IFeatureWinHolder>();
            _gameNode = container.GetService<ISlotGame>().GameNode;
            // The loaded scene gets int.MaxValue as its DrawOrder before it is attached to the
            // game node, so it draws over sibling nodes that have lower orders.
            _scene = LoadSceneToSlot("feature.scene", true, 100000);
            _scene.DrawOrder = int.MaxValue;
            _gameNode.AddChild(_scene);
            _reelEngine =
                container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;

            // Curves fly actions through a quadratic Bezier whose control point is at half the
            // slot width and y 0. For a slot 1000 wide, a flight from (100,400) to (900,400) bends
            // toward (500,0).
            InterpolationFunction = (start, end, value) =>
                Vector2D.SquaredBezieInterpolation(start, new Vector2D(_reelEngine.InternalConfig.SlotSize.X / 2.0f, 0.0f), end, value);
            
            // When the scatter state exits, this records the free-spins total win as feature win
            // for the current spin, but only for a response that carries SymbolPrize groups.
            _gameStateMachine.Scatter.Exiting += () =>
            {
                var response = _gameStateMachine.CurrentResponse;
                if (
                    (_gameStateMachine.CurrentResponse.FreeSpinsInfo == null ||
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished") &&
                    (response.SpecialSymbolGroups != null) &&
                    (response.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrize")))
                {
                    // Because && binds before ||, this returns when FreeSpinsInfo is null, or when
                    // Name is "free" and Event is not "groupSwitched". Past the outer test Event
                    // is "finished", so a "free" round always returns here and any other name
                    // proceeds.
                    if (_gameStateMachine.CurrentResponse.FreeSpinsInfo == null || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "free" && (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event !="groupSwitched"))
                        return;
                    var specialSymbolGroups =
                        _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrize")
                            .ToList();
                    var totalRespinWin = specialSymbolGroups.Sum(g => g.TotalJackPotWin.Value);
                    // Uses the free-spins TotalWin as a whole. Value throws if TotalWin is null.
                    _featureWinHolder.AddFeatureWinForCurrentSpin(_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value); 
                }
            };
            
            // Repeats the scatter handler's conditions and recording when the short win-lines
            // state exits.
            _gameStateMachine.ShortWinLines.Exiting += () =>
            {
                var response = _gameStateMachine.CurrentResponse;
                if ((_gameStateMachine.CurrentResponse.FreeSpinsInfo == null ||
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished") &&
                    (response.SpecialSymbolGroups != null) &&
                    (response.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrize")))
                {
                    if (_gameStateMachine.CurrentResponse.FreeSpinsInfo == null || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "free" && (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "groupSwitched"))
                        return;
                    var specialSymbolGroups =
                        _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrize")
                            .ToList();
                    var totalRespinWin = specialSymbolGroups.Sum(g => g.TotalJackPotWin.Value);
                    _featureWinHolder.AddFeatureWinForCurrentSpin(_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value); 
                }
            };
        }

        /// <summary>
        /// Acts only in a free-spins response whose round is named "freeRespin". Each entity with a
        /// LineIndex component gets DrawableIndex 12 unless it already holds 11, 13 or 14.
        /// </summary>
        public void ReplaceIconsOnStartRespin()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
            {
                // Copied to a list before the loop so the entity set being walked is fixed before
                // AddComponent changes entities.
                var entities = _reelEngine.EntityEngine.GetAllEntities().Array.ToList();
                foreach (var entity in entities)
                {
                    // Component indices are looked up by name on every check. Entities without
                    // LineIndex are skipped.
                    if (entity.HasComponent<int>(_reelEngine.EntityEngine.GetComponentIndex("LineIndex")))
                    {
                        if (!((entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 11) ||
                              (entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 13) ||
                              (entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 14)))
                        {
                            entity.AddComponent("DrawableIndex", 12);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each upgrade, in list order, this animates the prize at NewPrizePosition and flies
        /// it to the icon holder of Position. It then plays "update" on the upgraded cell and
        /// writes NewValue one third of the way into that animation.
        /// </summary>
        public AbstractAction UpdatePrizes(List<Game167UpgradeInfo> upgradeInfos)
        {
            // Null or empty input yields a zero-length action, so callers can always chain the
            // result.
            if (upgradeInfos == null || !upgradeInfos.Any())
            {
                return new EmptyIntervalAction(0);
            }

            var actions = new List<AbstractAction>();

            foreach (var upgradeInfo in upgradeInfos)
            {
                // Both entities are fetched now, while the action is being built, and the closures
                // use these captured references later. An empty cell gives null, which the later
                // closures dereference, so both positions need a stopped entity.
                var newPrizeEntity = _reelEngine.GetReelStopedEntities(upgradeInfo.NewPrizePosition).FirstOrDefault();
                var upgradedPrizeEntity = _reelEngine.GetReelStopedEntities(upgradeInfo.Position).FirstOrDefault();
                actions.Add(new FuncIntervalAction(
                    () =>
                    {
                        // Stop before Play restarts the sound if a previous upgrade left it
                        // playing.
                        _reelsSoundModel.GetSoundInstance("collect").Stop();
                        _reelsSoundModel.GetSoundInstance("collect").Play();
                        _reelEngine.StartAnimation(newPrizeEntity, "win");
                    }));
                
                //collect on machineholder
                var reelNum = _reelEngine.GetReelByPosition(upgradeInfo.Position);
                var lineNum = _reelEngine.GetLineByPosition(upgradeInfo.Position);
                var reelNum2 = _reelEngine.GetReelByPosition(upgradeInfo.NewPrizePosition);
                var lineNum2 = _reelEngine.GetLineByPosition(upgradeInfo.NewPrizePosition);
                var iconHolder = _gameNode.FindById($"icon_holder_{reelNum}_{lineNum}");

                // The start position and the destination both get the icon-centre offset, so the
                // flight runs centre to centre.
                var startPos = GetStartMovingScenePosition(upgradeInfo.NewPrizePosition, GetIconCenterPossitionOffset());
                var dest = GetDestinationMovingScenePosition(iconHolder) + GetIconCenterPossitionOffset();

                var helperAngle =
                    getQuad(startPos, new Vector2D(_reelEngine.InternalConfig.SlotSize.X / 2.0f, 0.0f),dest);
                // The helper returns a pair of actions, and both are appended in order so the
                // flight completes before the update step.
                var collectActions = CollectFromIconToMachineHolder(upgradeInfo.NewPrizePosition, 
                dest, 
                0, 
                true, 
                false,
                "feature.scene",
                "icon_txt",
                "anim"
                );
                        
                actions.Add(collectActions.Item1);
                actions.Add(collectActions.Item2);
                
                
                actions.Add(new FuncIntervalAction(
                    () =>
                    {
                        _reelsSoundModel.GetSoundInstance("collect").Stop();
                        _reelEngine.StopAnimation(newPrizeEntity, "win");
                        _reelEngine.StartAnimation(upgradedPrizeEntity, "update");
                    }));
                
                // Splits the update animation: with an "update" duration of 900, this waits 300,
                // sets the value, then waits (900/3)*2 = 600 and stops the animation.
                actions.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(upgradedPrizeEntity, "update") / 3));
                actions.Add(new FuncIntervalAction(
                    () =>
                    {
                        // NeedUpdate flags the entity so the new IconValue is drawn.
                        upgradedPrizeEntity.AddComponent("IconValue", upgradeInfo.NewValue);
                        upgradedPrizeEntity.AddComponent("NeedUpdate", true);
                    }));
                actions.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(upgradedPrizeEntity, "update") / 3*2));
                actions.Add(new FuncIntervalAction(
                    () =>
                    {
                        _reelEngine.StopAnimation(upgradedPrizeEntity, "update");
                    }));
            }
            
            // All upgrades run one after another in a single sequence.
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Each tuple pairs a reel position with the value to show. Every cell is transformed into
        /// a drawable-14 icon, and all cells animate in parallel.
        /// </summary>
        public AbstractAction ActivatePrizes(
            List<Tuple<int, MultiSceneIconValueDescription>> infos
            )
        {
            // Null or empty input yields a zero-length action.
            if (infos == null || !infos.Any())
            {
                return new EmptyIntervalAction(0);
            }

            var mainActions = new List<AbstractAction>();
            
            foreach (var info in infos)
            {
                var seqActions = new List<AbstractAction>();
                var reelNum = _reelEngine.GetReelByPosition(info.Item1);
                var lineNum = _reelEngine.GetLineByPosition(info.Item1);
                var oldEntity = _reelEngine.GetReelStopedEntities(info.Item1).FirstOrDefault();
                // A temporary "TransformedIcon" entity plays the transform animation over the
                // existing cell entity.
                var newEntity = _reelEngine.CreateEntity(reelNum, lineNum, 14, _iconResourceProvider, "TransformedIcon");

                var offset = _reelEngine.InternalConfig.ReelsOffset[reelNum];
                // Places the entity at the cell's pixel origin. With symbol width 200, reel 2 and
                // an X offset of 30, X is 200*2+30 = 430.
                newEntity.AddComponent("Position",
                    new Vector2D(_reelEngine.ReelConfig.SymbolSize.X * reelNum + offset.X,
                        _reelEngine.ReelConfig.SymbolSize.Y * lineNum + offset.Y));
                newEntity.AddComponent("IconValue", info.Item2);
                newEntity.AddComponent("NeedUpdate", true);
                // Hidden and registered in advance, so the action only has to toggle visibility
                // when it starts.
                newEntity.AddComponent("Visible", false);
                newEntity.Register();
                
                seqActions.Add(new FuncIntervalAction(
                    () =>
                    {
                        _reelsSoundModel.GetSoundInstance("prize_transform").Stop();
                        _reelsSoundModel.GetSoundInstance("prize_transform").Play();
                        _reelEngine.StartAnimation(newEntity, "transform");
                        // The new icon is shown and the old one hidden in the same step, so the
                        // cell is never drawn with both.
                        newEntity.AddComponent("Visible", true);
                        oldEntity.AddComponent("Visible", false);
                    }));
                seqActions.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(newEntity, "transform")));
                seqActions.Add(new FuncIntervalAction(
                    () =>
                    {
                        // After the transform, the original entity is given drawable 14 and shown
                        // again, and the temporary entity is unregistered. The original entity
                        // then carries the result.
                        oldEntity.AddComponent("DrawableIndex", 14);
                        oldEntity.AddComponent("Visible", true);
                        _reelsSoundModel.GetSoundInstance("prize_transform").Stop();
                        _reelEngine.StopAnimation(newEntity, "transform");
                        newEntity.Unregister();
                    }));
                mainActions.Add(new SequenceAction(seqActions));
            }
            // Runs every cell's sequence at once, so the whole action lasts as long as the longest
            // transform.
            return new ParallelAction(mainActions);
        }

        /// <summary>
        /// Flies each SymbolPrize win from its cell to the total-win holder, adding it to a running
        /// total shown in the footer, then shows the final free-spins total.
        /// </summary>
        public AbstractAction CollectRespinPrizes()
        {
            var response = _gameStateMachine.CurrentResponse;
            // Proceeds only for a finished "freeRespin" round, or a group switch in any other
            // round. FreeSpinsInfo must be non-null here.
            if (!(response.FreeSpinsInfo.Event == "finished" && response.FreeSpinsInfo.Name == "freeRespin" ||
                response.FreeSpinsInfo.Event == "groupSwitched" && response.FreeSpinsInfo.Name != "freeRespin"))
            {
                return new EmptyIntervalAction(0);
            }

            if (response.SpecialSymbolGroups == null ||  !response.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrize"))
            {
                return new EmptyIntervalAction(0);
            }
        
            // Cleared before the prize sum is added again below.
            _featureWinHolder.ResetSavedWin();
            // Needs a SolrivexGameResourcesProvider; with "as", another provider type gives null
            // and the Footer read would throw.
            var footer = (_container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
            var animNode = footer.FindById("glowAnimation");
            var titalWinNode = footer.FindById("TotalWinHolder");
            var collectCoinActions = new List<AbstractAction>();
            // A zero-length first action keeps the sequence non-empty.
            collectCoinActions.Add(new EmptyIntervalAction(0));
            
            var specialSymbolGroups =
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrize").ToList();
        
            specialSymbolGroups.Sort((x, y) =>
            {
                var xReel = (int)(x.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                var xLine = (int)(x.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);
                var yReel = (int)(y.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                var yLine = (int)(y.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);

                if (xReel > yReel)
                {
                    return 1;
                }
                else if (xReel < yReel)
                {
                    return -1;
                }
                else
                {
                    if (xLine > yLine)
                    {
                        return 1;
                    }
                    else if (xLine < yLine)
                    {
                        return -1;
                    }
        
                    return 0;
                }
            });
            // The counter starts at the round total minus all prizes and climbs back to it. With a
            // total of 500 and prizes of 120 and 80, it shows 420 and then 500.
            var totalWin = _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value - specialSymbolGroups.Sum(g => g.TotalJackPotWin.Value);
            _featureWinHolder.AddFeatureWinForCurrentSpin(specialSymbolGroups.Sum(g => g.TotalJackPotWin.Value));
            double curWin = 0;
            foreach (var group in specialSymbolGroups)
            {
                
                var position = group.Positions.FirstOrDefault();
                // Here a null win counts as 0.
                var iconWin = group.TotalJackPotWin.GetValueOrDefault();
                
                var reel = (int)(position % _reelEngine.ReelConfig.ReelCount);
                var line = (int)(position / _reelEngine.ReelConfig.ReelCount);
                
                // Captured at build time and reused by the closures that start and stop this
                // cell's win animation.
                var entities = _reelEngine.GetStopedEntities(reel, line);
            
                collectCoinActions.Add(new FuncIntervalAction(
                    () =>
                    {
                        _reelsSoundModel.GetSoundInstance("collect").Stop();
                        _reelsSoundModel.GetSoundInstance("collect").Play();
                        foreach (var e in entities)
                        {
                            _reelEngine.StartAnimation(e, "win");
                        }
                    }));
        
        
                collectCoinActions.Add(new FuncIntervalAction(
                    () =>
                    {
                        _scene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    }));
            
                var offset = _reelEngine.InternalConfig.ReelsOffset[reel];
                // Each flight lasts as long as the "win" animation of icon id 11.
                var winHolderDelta = _reelEngine.IconAnimationHelper.GetAnimDurationByIconId(11, "win");
                var entity = _reelEngine.GetStopedEntities(reel, line).FirstOrDefault();
                // The position is the entity origin, plus half a symbol to reach the centre, plus
                // the holder offset. It is then scaled by the slot child and shifted by its
                // position. For (400,200) with a 200x200 symbol and a zero holder offset, this
                // gives (500,300); scale 0.5 and shift (100,50) then give (350,200).
                var startIconPosition = entity.Get<Vector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position")) +
                                        new Vector2D(_reelEngine.ReelConfig.SymbolSize.X / 2,
                                            _reelEngine.ReelConfig.SymbolSize.Y / 2) +
                                        _resourcesProvider.AnimIconsHolder.TransformModel.Position;
                startIconPosition = new Vector2D(startIconPosition.X * _slotNode.Children[0].TransformModel.Scale.X, 
                    startIconPosition.Y * _slotNode.Children[0].TransformModel.Scale.Y) + _resourcesProvider.SlotNode.Children[0].TransformModel.Position;
                
                // Set at build time; the flight itself uses a straight line, not the constructor's
                // Bezier.
                _scene.TransformModel.Position = startIconPosition;
                var endIconPosition = titalWinNode.GetWorldPosition();
                var iconMoveAction = new InterpolateIntervalAction<Vector2D>
                {
                    Duration = winHolderDelta,
                    StartValue = startIconPosition,
                    EndValue = endIconPosition,
                    InterpolateFunction = Vector2D.LinearInterpolation
                };
                // The overlay becomes visible only once the flight reports a position.
                iconMoveAction.ValueChange += (pos) =>
                {
                    _scene.Visible = true;
                    _scene.TransformModel.Position = pos;
                };
                collectCoinActions.Add(iconMoveAction);
            
                collectCoinActions.Add(new FuncIntervalAction(
                    () =>
                    {
                        _scene.Visible = false;
                        curWin = curWin + iconWin;
                        totalWin = totalWin + iconWin;
                        // Passes the running total and this prize's win, so the footer advances
                        // one prize at a time.
                        TotalWinController.AddTotalWin(totalWin, iconWin,  600);
                        animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    }));
                
                // Waits half of the cell's win animation minus 100; for 1000 that is 400.
                collectCoinActions.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(), "win")/2-100));
                collectCoinActions.Add(new FuncIntervalAction(
                    () =>
                    {
                        _reelsSoundModel.GetSoundInstance("collect").Stop();
                        foreach (var e in entities)
                        {
                            _reelEngine.StopAnimation(e, "win");
                        }
                    }));
                collectCoinActions.Add(new FuncIntervalAction(
                    () =>
                    {
                        // Returns the overlay scene to its "default" state before the next prize,
                        // after a 50-step gap.
                        _scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    }));
                collectCoinActions.Add(new EmptyIntervalAction(50));
                
            }
        
            // After the last prize, the saved win is cleared and the full FreeSpinsInfo total is
            // shown with a glow, with pauses of 600 on both sides.
            collectCoinActions.Add(new EmptyIntervalAction(600));
            collectCoinActions.Add(new FuncIntervalAction(
                () =>
                {
                    _featureWinHolder.ResetSavedWin();
                    TotalWinController.ShowTotalWin(_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value, 600);
                    animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                }));
            collectCoinActions.Add(new EmptyIntervalAction(600));
            return new SequenceAction(collectCoinActions);
        }

        /// <summary>
        /// Returns the closed-form arc length of the quadratic Bezier p0, p1, p2. The two points
        /// hold p0-2p1+p2 and 2(p1-p0), with coordinates truncated to int. A, B and C are the
        /// coefficients of the squared speed, At²+Bt+C, whose square root is integrated from 0 to
        /// 1.
        /// </summary>
        private double getQuad(Vector2D p0, Vector2D p1, Vector2D p2)
        {
            var _p0 = new Point((int)(p0.X - 2 * p1.X + p2.X), (int)(p0.Y - 2 * p1.Y + p2.Y));
            var _p1 = new Point((int)(2 * p1.X - 2 * p0.X), (int)(2 * p1.Y - 2 * p0.Y));

            var A = 4 * (_p0.X * _p0.X + _p0.Y * _p0.Y);
            var B = 4 * (_p0.X * _p1.X + _p0.Y * _p1.Y);
            var C = _p1.X * _p1.X + _p1.Y * _p1.Y;

            var d = 2 * Math.Sqrt(A + B + C);
            var a = Math.Sqrt(A);
            var twoAa = 2 * A * a;
            var twoSqrtC = 2 * Math.Sqrt(C);
            var ba = B / a;
            // The logarithm is taken only when its denominator is positive; otherwise that term
            // counts as 0.
            var logTerm = ba + twoSqrtC > 0 ? Math.Log((2 * a + ba + d) / (ba + twoSqrtC)) : 0;

            return (twoAa * d + a * B * (d - twoSqrtC) + (4 * C * A - B * B) * logTerm) / (4 * twoAa);
        }
    }
}

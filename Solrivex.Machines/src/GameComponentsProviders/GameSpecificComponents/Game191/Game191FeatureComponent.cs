/*
 * Builds the timed action trees that animate a slot game's feature steps: random wilds dropped
 * from an activator icon, respin counter reduction, prize collection with jackpot popups, extra
 * credits, prize combining, a sticky icon during free spins, and a retrigger popup. Each public
 * builder reads the stopped reel entities and the info it is given when it is called. It returns a
 * SequenceAction or ParallelAction whose FuncIntervalAction lambdas change entities, sounds and
 * scene nodes only later, when the action plays. The builders share the inherited
 * InterpolationFunction used by the fly helpers, the HasProgress flag, the close-button flag and
 * the scene nodes found in the constructor. A null argument, or an empty info list, yields a
 * zero-length EmptyIntervalAction, so the result can be chained without extra checks.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
// ReSharper disable PossibleInvalidOperationException

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game191
{
    /// <summary>
    /// The inherited fly helpers (CollectFromIconToIcon, CollectFromIconToMachineHolder,
    /// CollectSceneOnIconToHud) each return a pair. The builders here add Item1 first and Item2
    /// later, usually after a configured delay, and read the curve for the flight from
    /// InterpolationFunction.
    /// </summary>
    public class Game191FeatureComponent : FlyActionHelper
    {
        /// <summary>
        /// Used only by the jackpot popup steps in CollectPrizes, to pause background sound while a
        /// popup is open and resume it after the close click.
        /// </summary>
        protected readonly BaseSlotSoundController _slotSoundController;

        /// <summary>
        /// Root scene node searched by id for the popups, the respin counter, the collect holder
        /// and the per-cell highlight holders used by CombinePrizes.
        /// </summary>
        private Node _gameNode;

        /// <summary>
        /// Popup whose state machine ShowRetriggerPopup drives into freespins_add_{name} and back
        /// to default; its freespin_text child shows the added count.
        /// </summary>
        private Node _retriger_popups;
        /// <summary>
        /// Jackpot popup: its state jackpot0 to jackpot3 is picked through _jpIds, and it holds the
        /// total_win_text label and the close button.
        /// </summary>
        private Node _jp_popups;
        /// <summary>
        /// Switched to its low_respins state by ReduceRespin once the respin flight has landed.
        /// </summary>
        private Node _respin;
        /// <summary>
        /// Scene position of this node is the flight destination in ReduceRespin.
        /// </summary>
        private Node _collect_holder;
        private ButtonNode _closeBtn;
        /// <summary>
        /// Shows the respin count; ReduceRespin writes the server count into it and ResetProgress
        /// writes "6" back.
        /// </summary>
        private BitmapTextNode _respin_text;

        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        private readonly IReelSoundModel _reelsSoundModel;
        protected readonly IIconsSoundModel _iconSoundModel;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        private readonly ReelEngine.GameStateMachine.GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _gameStateMachine;
        private readonly IFadeReelsProvider _fadeReelsProvider;
        private ITotalWinController _totalWinController;
        private RemoveComponentsSystem _frozenWildSystem;
        /// <summary>
        /// Names the marker component that CreateSystems keys its two systems on and that
        /// RemoveStickyIcon filters by. CreateStickyIcon passes the same text as a literal, so the
        /// two must stay equal for the sticky entity to match.
        /// </summary>
        private string StickyMarker = "StickyMarker";
        private UpdateEntityCacheSystem _updateEntityCacheSystem;
        private Game191Constants _customConfig;
        private PersonalJackpotCounterProvider _jackpotCounterProvider;

        /// <summary>
        /// Written by ReduceRespin from the last prize count it processes and cleared by
        /// ResetProgress; both writes happen when the method is called, not when its action plays,
        /// except in ResetProgress.
        /// </summary>
        public bool HasProgress { get; set; } = false;

        /// <summary>
        /// Resolved from the container on first use instead of in the constructor, then cached in
        /// _totalWinController for later calls.
        /// </summary>
        private ITotalWinController TotalWinController {
            get {
                if (_totalWinController == null) {
                    _totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
                }
                return _totalWinController;
            }
        }


        /// <summary>
        /// Maps a jackpot prize type to an index 0 to 3 that serves both as the popup state suffix
        /// (jackpot{index}) and as the argument to ResetJackpotValue. Any prize type other than
        /// "credits" is looked up here when its popup step plays, so a type missing from this table
        /// throws KeyNotFoundException at that moment.
        /// </summary>
        private Dictionary<string, int> _jpIds = new Dictionary<string, int> {
            {"jp_mini", 0},
            {"jp_minor", 1},
            {"jp_major", 2},
            {"jp_grand", 3}
        };

        /// <summary>
        /// Maps drawable ids 14 to 17 to the same jackpot indexes 0 to 3 used by _jpIds;
        /// CombinePrizes only looks an id up after checking it lies strictly between 13 and 18, so
        /// the lookup always finds a key.
        /// </summary>
        private Dictionary<int, int> _jpIconIds = new Dictionary<int, int> {
            {14, 0},
            {15, 1},
            {16, 2},
            {17, 3}
        };

        /// <summary>
        /// Set by the close button handler and awaited by a ConditionAction in CollectPrizes; reset
        /// right after the wait, so each following jackpot popup needs a fresh click.
        /// </summary>
        private bool _closeClicked = false;

        /// <summary>
        /// Resolves every service and scene node once, up front; the named nodes and services have
        /// to exist when the component is built, because all later builders use these fields
        /// without looking them up again.
        /// </summary>
        public Game191FeatureComponent(ServiceContainer container) : base(container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _customConfig =container.GetService<Game191Constants>();
            _jackpotCounterProvider = container.GetService<PersonalJackpotCounterProvider>();
            _slotSoundController = container.GetService<BaseSlotSoundController>();
            
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _respin_text = _gameNode.FindById<BitmapTextNode>("respin_text");
            
            _iconResourceProvider = container.GetService<reelengine.pcl.src.DefaultGame.GameComponentsProviders.IIconResourceProvider>() as IMultiSceneIconResourceProvider;

            _retriger_popups = _gameNode.FindById("retriger_popups");
            _jp_popups = _gameNode.FindById("jp_popups");
            _collect_holder = _gameNode.FindById("collect_holder");
            _respin = _gameNode.FindById("respin");

            // Looked up under the jackpot popup node rather than the game root, so the id only has
            // to be unique inside that popup.
            _closeBtn = _jp_popups.FindById<ButtonNode>("closeBtn");
            _closeBtn.Clicked += ()=> {
                _closeClicked = true;
            };

            // Default flight curve, a Hermite spline whose tangents are vertical when start and
            // end share a Y and horizontal otherwise, which bends a flight away from the row or
            // column it travels along. Tangents are built from absolute coordinates plus or minus
            // four symbol sizes. Example with symbol size 200x200, start (100,300), end (700,300):
            // the Ys match, so the tangents are (0, 300+800=1100) and (0, 300-800=-500).
            InterpolationFunction = (start, end, value) => {
                var x1 = start.X + _reelsEngine.InternalConfig.SymbolSize.X * 4;
                var x2 = end.X -  _reelsEngine.InternalConfig.SymbolSize.X * 4;
                var y1 = start.Y + _reelsEngine.InternalConfig.SymbolSize.Y * 4;
                var y2 = end.Y - _reelsEngine.InternalConfig.SymbolSize.Y * 4;
                return start.Y == end.Y ? 
                    Vector2D.HermiteInterpolation(new Vector2D(0, y1), start, end, new Vector2D(0, y2), value) :
                    Vector2D.HermiteInterpolation(new Vector2D(x1, 0), start, end, new Vector2D(x2, 0), value);
            };

            CreateSystems();
        }

        /// <summary>
        /// Registers two entity systems on the reel entity engine, both keyed on the sticky marker
        /// component. UpdateOrder 101 places the component-removal system ahead of the cache system
        /// at 502 within an update. Virtual, so a derived class can replace both systems.
        /// </summary>
        protected virtual void CreateSystems()
        {
            // Built with the sticky marker name and the AccelerationInterpolate and
            // BrakingCalculationInfo component names.
            _frozenWildSystem = new RemoveComponentsSystem(_reelsEngine.EntityEngine, StickyMarker, new[] { "AccelerationInterpolate", "BrakingCalculationInfo" })
            {
                UpdateOrder = 101
            };
            _frozenWildSystem.Register();

            // Watches the component index of the sticky marker and updates the reel engine's
            // entity cache with AddAsEquitable as both of its modes.
            _updateEntityCacheSystem = new UpdateEntityCacheSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, new[] { _reelsEngine.EntityEngine.GetComponentIndex(StickyMarker) }, UpdateEntityCacheMode.AddAsEquitable, UpdateEntityCacheMode.AddAsEquitable)
            {
                UpdateOrder = 502
            };
            _updateEntityCacheSystem.Register();
        }
        

        /// <summary>
        /// Processes infos one after another: for each, the activator plays hand_up, then every
        /// wild position runs its own sequence in parallel with the others but staggered by one
        /// drop duration per position, and finally hand_down plays. Each position creates a hidden
        /// temporary entity, flies from the activator to the cell, reveals the temporary wild, then
        /// repaints the stopped entity with the wild id and discards the temporary one.
        /// </summary>
        public AbstractAction AddRandomWilds(List<Game191RandomWildInfo> infos) {
            if (infos == null || !infos.Any()) {
                return new EmptyIntervalAction(0);
            }
            // Same curve as the constructor default, set again here because CollectPrizes and
            // CombinePrizes replace this shared property with other curves.
            InterpolationFunction = (start, end, value) => {
                var x1 = start.X + _reelsEngine.InternalConfig.SymbolSize.X * 4;
                var x2 = end.X -  _reelsEngine.InternalConfig.SymbolSize.X * 4;
                var y1 = start.Y + _reelsEngine.InternalConfig.SymbolSize.Y * 4;
                var y2 = end.Y - _reelsEngine.InternalConfig.SymbolSize.Y * 4;
                return start.Y == end.Y ? 
                    Vector2D.HermiteInterpolation(new Vector2D(0, y1), start, end, new Vector2D(0, y2), value) :
                    Vector2D.HermiteInterpolation(new Vector2D(x1, 0), start, end, new Vector2D(x2, 0), value);
            };
            var main = new List<AbstractAction>();
            foreach (var g in infos) {
                var actions = new List<AbstractAction>();
                var activator = g.ActivatorPosition;
                var positions = g.WildPositions;
                var ids = g.IconIds;
                // First() throws when no stopped entity sits at the activator position; the lookup
                // runs at build time, so the reels must already be stopped when this method is
                // called.
                var activatorEntity = _reelsEngine.GetReelStopedEntities(activator, true).First();

                main.Add(new FuncIntervalAction(() => {
                    // Stopping the cue before playing it restarts it even when an earlier step
                    // left it running; the same pattern is used for every cue in this class.
                    _reelsSoundModel.GetSoundInstance("hand_up").Stop();
                    _reelsSoundModel.GetSoundInstance("hand_up").Play();
                    _reelsEngine.StartAnimation(activatorEntity, "hand_up");
                }));
                main.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(activatorEntity, "hand_up")));
                main.Add(new FuncIntervalAction(() => {
                    _reelsSoundModel.GetSoundInstance("hand_up").Stop();
                }));
                
                // Stagger counter: the n-th position (counting from 0) waits n drop durations.
                // With a drop animation of length 400 and three positions, their flights start 0,
                // 400 and 800 after the hand_up steps.
                var i = 0;
                foreach (var pos in positions) {
                    
                    var flyActions = new List<AbstractAction>();
                    flyActions.Add(new EmptyIntervalAction(i * _reelsEngine.IconAnimationHelper.GetEntityAnimDuration(activatorEntity, "drop")));
                    i++;
                    // Stopped entity at the target cell, captured now and repainted with the wild
                    // drawable once the reveal is over.
                    var oldEntity = _reelsEngine.GetReelStopedEntities(pos, true).FirstOrDefault();
                    var reel = _reelsEngine.GetReelByPosition(pos);
                    var line = _reelsEngine.GetLineByPosition(pos);
                    // IconIds is parallel to WildPositions; IndexOf returns the first match, so a
                    // repeated position takes the id of its first occurrence.
                    var symbolId = ids[positions.IndexOf(pos)];
                    // Created now but registered only when the flight lands, inside the parallel
                    // step below, and unregistered again after the show animation.
                    var entity = _reelsEngine.CreateEntity(reel, line, symbolId, _iconResourceProvider, new [] { "RandomWild" });
                    var reelOffset = _reelsEngine.InternalConfig.ReelsOffset[reel];
                    entity.AddComponent("Visible", false);
                    entity.AddComponent("Position", new Vector2D(_reelsEngine.ReelConfig.SymbolSizeByReel[reel].X * reel + reelOffset.X, _reelsEngine.ReelConfig.SymbolSizeByReel[reel].Y * line + reelOffset.Y));

                    var offsetPos = GetIconCenterPossitionOffset() * -1f;

                    // Flight from the activator to this wild cell; Item1 runs after the drop
                    // delay, Item2 runs alongside the reveal after ParticlesDelay.
                    var collectAction = CollectFromIconToIcon(activator, pos, 1, true, false, "feature.scene", "icon_txt", "anim_wild");

                    flyActions.Add(new FuncIntervalAction(() => {
                        _reelsSoundModel.GetSoundInstance("collect").Stop();
                        _reelsSoundModel.GetSoundInstance("collect").Play();
                        _reelsEngine.StartAnimation(activatorEntity, "drop");
                    }));
                    flyActions.Add(new EmptyIntervalAction(_customConfig.DropFlyDelay));
                    flyActions.Add(collectAction.Item1);
                    flyActions.Add(new ParallelAction(
                        new FuncIntervalAction(() => {
                            // Registration happens at the landing moment; the old cell's
                            // IconValue, when present, is copied so any value text stays shown on
                            // the wild.
                            entity.Register();
                            _reelsSoundModel.GetSoundInstance("random_wild_show").Stop();
                            _reelsSoundModel.GetSoundInstance("random_wild_show").Play();
                            _reelsEngine.StartAnimation(entity, "show");
                            entity.AddComponent("Visible", true);
                            if (oldEntity.HasComponent<MultiSceneIconValueDescription>(_reelsEngine.EntityEngine.GetComponentIndex("IconValue"))) {
                                entity.AddComponent("IconValue", oldEntity.Get<MultiSceneIconValueDescription>(_reelsEngine.EntityEngine.GetComponentIndex("IconValue")));
                            }
                            entity.AddComponent("NeedUpdate", true);
                        }),
                        new SequenceAction(
                            new EmptyIntervalAction(_customConfig.ParticlesDelay),
                            collectAction.Item2
                        ))
                    );
                    // Holds the temporary wild for its full show animation before the swap below.
                    flyActions.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "show")));
                    flyActions.Add(
                        new SequenceAction(
                            new FuncIntervalAction(() => {
                                // The stopped entity itself takes the wild drawable, so the
                                // temporary entity can be hidden and unregistered without the cell
                                // falling back to its old symbol.
                                oldEntity.AddComponent("DrawableIndex", symbolId);
                                oldEntity.AddComponent("NeedUpdate", true);
                                _reelsSoundModel.GetSoundInstance("random_wild_show").Stop();
                                _reelsEngine.StopAnimation(entity, "show");
                                entity.AddComponent("Visible", false);
                                entity.Unregister();
                            })
                        )
                    );
                    actions.Add(new SequenceAction(flyActions));
                }

                // All positions of one activator animate together; separate infos run one after
                // another because main is a sequence.
                main.Add(new ParallelAction(actions));

                main.Add(new FuncIntervalAction(() => {
                    _reelsSoundModel.GetSoundInstance("hand_down").Stop();
                    _reelsSoundModel.GetSoundInstance("hand_down").Play();
                    _reelsEngine.StartAnimation(activatorEntity, "hand_down");
                }));
                
                main.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(activatorEntity, "hand_down")));
                main.Add(new FuncIntervalAction(() => {
                    _reelsSoundModel.GetSoundInstance("hand_down").Stop();
                    _reelsEngine.StopAnimation(activatorEntity, "hand_down");
                }));
            }
            return new SequenceAction(main);
        }

        /// <summary>
        /// For each info: hand_up on the activator, a drop, a flight to the collect holder, the
        /// respin node switched to low_respins, Item2 after ReduceParticlesDelay, and finally
        /// respin_text set to the info's prize count with hand_down started. The result is a
        /// ParallelAction, so the infos all run at the same time.
        /// </summary>
        public AbstractAction ReduceRespin(List<Game191RespinReduceInfo> infos) {
            if (infos == null || !infos.Any()) {
                return new EmptyIntervalAction(0);
            }

            InterpolationFunction = (start, end, value) => {
                var x1 = start.X + _reelsEngine.InternalConfig.SymbolSize.X * 4;
                var x2 = end.X - _reelsEngine.InternalConfig.SymbolSize.X * 4;
                var y1 = start.Y + _reelsEngine.InternalConfig.SymbolSize.Y * 4;
                var y2 = end.Y - _reelsEngine.InternalConfig.SymbolSize.Y * 4;
                return start.Y == end.Y
                    ? Vector2D.HermiteInterpolation(new Vector2D(0, y1), start, end, new Vector2D(0, y2), value)
                    : Vector2D.HermiteInterpolation(new Vector2D(x1, 0), start, end, new Vector2D(x2, 0), value);
            };

            var main = new List<AbstractAction>();
            var i = 0;
            foreach (var g in infos) {
                var actions = new List<AbstractAction>();
                var activator = g.ActivatorPosition;
                var count = g.PrizeCount;

                // Overwritten for every info, so the last info decides: a count of 4 gives true, a
                // count of 6 gives false.
                HasProgress = count < 6;

                // First() throws when the activator cell has no stopped entity.
                var activatorEntity = _reelsEngine.GetReelStopedEntities(activator, true).First();

                actions.Add(new EmptyIntervalAction(i * _reelsEngine.IconAnimationHelper.GetEntityAnimDuration(activatorEntity, "drop")));
                actions.Add(new FuncIntervalAction(() => {
                    _reelsSoundModel.GetSoundInstance("hand_up").Stop();
                    _reelsSoundModel.GetSoundInstance("hand_up").Play();
                    _reelsEngine.StartAnimation(activatorEntity, "hand_up");
                }));
                
                
                actions.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(activatorEntity, "hand_up")));

                actions.Add(new FuncIntervalAction(() => {
                    _reelsSoundModel.GetSoundInstance("collect").Stop();
                    _reelsSoundModel.GetSoundInstance("collect").Play();
                    _reelsEngine.StartAnimation(activatorEntity, "drop");
                }));
                actions.Add(new EmptyIntervalAction(_customConfig.DropFlyDelay));
                
                var offsetPos = GetIconCenterPossitionOffset() * -1f;

                // Destination is the scene position of the collect holder rather than a reel cell.
                var collectAction = CollectFromIconToMachineHolder(activator,
                    GetDestinationMovingScenePosition(_collect_holder), 1, true, false, "feature.scene", "icon_txt", "anim_respin");

                    actions.Add(collectAction.Item1);
                    actions.Add(new FuncIntervalAction(() => {
                        _respin.StateMachine.SwitchToState("low_respins");                    
                    }));
                    actions.Add(new EmptyIntervalAction(_customConfig.ReduceParticlesDelay));
                    actions.Add(collectAction.Item2);

                // The count was captured when the method was called and is shown only once the
                // flight has ended; hand_up is stopped here because this path does not stop it
                // earlier.
                actions.Add(new FuncIntervalAction(() => {
                    _respin_text.Text = count.ToString();
                    _reelsSoundModel.GetSoundInstance("hand_up").Stop();
                    _reelsSoundModel.GetSoundInstance("hand_down").Stop();
                    _reelsSoundModel.GetSoundInstance("hand_down").Play();
                    _reelsEngine.StartAnimation(activatorEntity, "hand_down");
                }));
                // These two entries go straight into main, which becomes a ParallelAction, so they
                // start together with this info's sequence rather than after it.
                main.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(activatorEntity, "hand_down")));
                main.Add(new FuncIntervalAction(() => {
                    _reelsSoundModel.GetSoundInstance("hand_down").Stop();
                    _reelsEngine.StopAnimation(activatorEntity, "hand_down");
                }));

                main.Add(new SequenceAction(actions));
            }
            return new ParallelAction(main);
        }

        /// <summary>
        /// For each info in turn: wand_collect on the activator, CollectCreditsDelay, a vortex on
        /// every prize cell in parallel, then every prize resolved in parallel, where credits fly
        /// to the HUD and jackpots wait JackpotAnimDelay. Jackpot popups queue in endActions and
        /// play one by one after all collections of that info, then hand_down plays. After every
        /// info, a final step pushes the accumulated total to the total win controller.
        /// </summary>
        public AbstractAction CollectPrizes(List<Game191PrizeCollectionInfo> infos) {
            if (infos == null || !infos.Any()) {
                return new EmptyIntervalAction(0);
            }

            // Quadratic Bezier with its control point halfway across in X and at half the start Y:
            // start (0,400) and end (800,100) give control (400,200).
            InterpolationFunction = (start, end, value) => Vector2D.SquaredBezieInterpolation(
                start,
                new Vector2D((start.X + end.X) / 2, start.Y / 2),
                end,
                value);

            var main = new List<AbstractAction>();
            // Running sum of every prize across all infos, advanced at build time and read by the
            // per-prize lambdas and by the final total step.
            double win = 0;
            foreach (var g in infos) {
                var endActions = new List<AbstractAction>();
                // Keeps the popup sequence non-empty when every prize of the info is credits.
                endActions.Add(new EmptyIntervalAction(0));
                var actions = new List<AbstractAction>();
                var activator = g.ActivatorPosition;
                var positions = g.PrizePositions;
                var prizeWins = g.PrizeWin;
                var activatorEntity = _reelsEngine.GetReelStopedEntities(activator, true).FirstOrDefault();
                
                main.Add(new FuncIntervalAction(() => {
                    _reelsSoundModel.GetSoundInstance("wand_collect").Stop();
                    _reelsSoundModel.GetSoundInstance("wand_collect").Play();
                    _reelsEngine.StartAnimation(activatorEntity, "wand_collect");
                }));
                main.Add(new EmptyIntervalAction(_customConfig.CollectCreditsDelay));
                var w1 = 0;
                
                
                var whirtAction = new List<AbstractAction>();
                foreach(var pos in positions) {
                    var pos1 = pos;
                    var windActions = new List<AbstractAction>();
                    var entity = _reelsEngine.GetReelStopedEntities(pos1, true).FirstOrDefault();

                    windActions.Add(new FuncIntervalAction(() => {
                        _reelsSoundModel.GetSoundInstance("vortex").Stop();
                        _reelsSoundModel.GetSoundInstance("vortex").Play();
                        _reelsEngine.StartAnimation(entity, "vortex");                        
                    }));
                    // Waits only half of the vortex animation before moving on; the vortex itself
                    // is stopped later, per prize, once that prize is collected.
                    windActions.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "vortex") / 2));
                    windActions.Add(new FuncIntervalAction(() => {
                        _reelsSoundModel.GetSoundInstance("vortex").Stop();
                    }));
                    whirtAction.Add(new SequenceAction(windActions));
                }
                main.Add(new ParallelAction(whirtAction));
                

                foreach(var pos in positions) {
                    var pos1 = pos;
                    var actions1 = new List<AbstractAction>();
                    var entity = _reelsEngine.GetReelStopedEntities(pos1, true).FirstOrDefault();

                    w1++;
                    // PrizeType, PrizePositions and PrizeWin are parallel lists indexed by the
                    // first occurrence of the position.
                    var type = g.PrizeType[g.PrizePositions.IndexOf(pos)];
                    var pWin = prizeWins[positions.IndexOf(pos1)];
                    // Every type other than "credits" takes the jackpot path and must be a key of
                    // _jpIds.
                    if (type != "credits") {
                        actions1.Add(new EmptyIntervalAction(_customConfig.JackpotAnimDelay));
                        endActions.Add(new FuncIntervalAction(() => {
                            _slotSoundController.PauseBackgroundSound();
                            _jp_popups.FindById<BitmapTextNode>("total_win_text").Text = NumberFormatter.Format(pWin);
                            // The state name is built from the jackpot index, for example jackpot2
                            // for jp_major.
                            _jp_popups.StateMachine.SwitchToState($"jackpot{_jpIds[type]}");
                        }));
                        // Blocks the sequence until the close button sets the flag, which is how
                        // several jackpots of one info are shown one after another.
                        endActions.Add(new ConditionAction(() => _closeClicked));
                        endActions.Add(new FuncIntervalAction(() => _jackpotCounterProvider.ResetJackpotValue(_jpIds[type])));
                        
                        endActions.Add(new FuncIntervalAction(() => {
                            _closeClicked = false;
                            _jp_popups.StateMachine.SwitchToState("default");
                            _slotSoundController.PlayBackgroundSound();
                        }));
                        // Short pause after a popup closes before the next popup or the hand_down
                        // step.
                        endActions.Add(new EmptyIntervalAction(300));
                    } else {
                        actions1.Add(new FuncIntervalAction(() => {
                            _reelsSoundModel.GetSoundInstance("collect").Stop();
                            _reelsSoundModel.GetSoundInstance("collect").Play();
                        }));

                        // Credits fly from the prize cell to the HUD carrying the prize value.
                        var collectAction = CollectSceneOnIconToHud(pos1, prizeWins[positions.IndexOf(pos1)], true);
                        actions1.Add(collectAction.Item1);
                        actions1.Add(new EmptyIntervalAction(_customConfig.ParticlesDelay));
                        actions1.Add(collectAction.Item2);
                    }
                    // The sum advances at build time; cWin snapshots it so each prize reports the
                    // total up to and including itself. Prizes 50 then 20 report AddCurrentWin(50,
                    // ...) and then AddCurrentWin(70, ...).
                    win += prizeWins[positions.IndexOf(pos1)];
                    var cWin = win;
                    actions1.Add(new FuncIntervalAction(() => {
                        _reelsSoundModel.GetSoundInstance("collect").Stop();
                        _reelsEngine.StopAnimation(entity, "vortex");                        
                        TotalWinController.AddCurrentWin(cWin, cWin, 600);
                    }));
                    actions.Add(new SequenceAction(actions1));
                }
                main.Add(new ParallelAction(actions));

                main.Add(new SequenceAction(endActions));

                main.Add(new FuncIntervalAction(() => {
                    _reelsSoundModel.GetSoundInstance("wand_collect").Stop();
                    _reelsSoundModel.GetSoundInstance("hand_down").Stop();
                    _reelsSoundModel.GetSoundInstance("hand_down").Play();
                    _reelsEngine.StartAnimation(activatorEntity, "hand_down");
                }));
                main.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(activatorEntity, "hand_down")));
                main.Add(new FuncIntervalAction(() => {
                    _reelsSoundModel.GetSoundInstance("hand_down").Stop();
                    _reelsEngine.StopAnimation(activatorEntity, "hand_down");
                }));
            }
            
            main.Add(new EmptyIntervalAction(600));
            main.Add(new FuncIntervalAction(() => {
                var total = _gameStateMachine.CurrentResponse.IsFreeSpins &&
                            _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started"
                    ? _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin -
                      (_gameStateMachine.CurrentResponse.TotalWin - win)
                    : _gameStateMachine.CurrentResponse.TotalWin - (_gameStateMachine.CurrentResponse.TotalWin - win);
                TotalWinController.AddTotalWin(total.Value, win, 600);
            }));

            return new SequenceAction(main);
        }

        /// <summary>
        /// Puts the respin text back to 6, the same threshold ReduceRespin compares against, and
        /// clears HasProgress; both happen only when the returned action plays.
        /// </summary>
        public AbstractAction ResetProgress() {
            return new FuncIntervalAction(() => {
                HasProgress = false;
                _respin_text.Text = "6";
            });
        }


        /// <summary>
        /// Runs only in free spins whose event is neither "added" nor "finished" and whose name is
        /// not "freeRespin". The marked entity is created and registered at once but hidden; the
        /// returned action makes it visible and repaints the stopped entity underneath with
        /// drawable 9.
        /// </summary>
        public AbstractAction CreateStickyIcon() {

            if (!(_gameStateMachine.CurrentResponse.IsFreeSpins
                  && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "added"
                  && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished") ||
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin") {
                return new EmptyIntervalAction(0);
            }

            var lr = new List<AbstractAction>();
            var posReel = 2;
            var posLine = 1;
            var oldEntity = _reelsEngine.GetReelStopedEntities(posReel, posLine, true).FirstOrDefault();
            var newEntity = _reelsEngine.CreateEntity(posReel, posLine, 33, _iconResourceProvider, new[] { "StickyMarker" });
            var reelOffset = _reelsEngine.InternalConfig.ReelsOffset[posReel];
            // Uses the common symbol size, unlike AddRandomWilds, which uses the per-reel size.
            newEntity.AddComponent("Position", new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X * posReel + reelOffset.X, _reelsEngine.ReelConfig.SymbolSize.Y * posLine + reelOffset.Y));
            newEntity.AddComponent("Visible", false);
            newEntity.Register();
            lr.Add(new FuncIntervalAction(() => {
                newEntity.AddComponent("Visible", true);
                oldEntity.AddComponent("DrawableIndex", 9);
            }));
            return new SequenceAction(lr);
        }

        /// <summary>
        /// Proceeds only when free spins finish under the name "free", or when the event is
        /// "groupSwitched" under the name "freeRespin"; any other response gets an empty action.
        /// </summary>
        public AbstractAction RemoveStickyIcon() {
            
            if ((!_gameStateMachine.CurrentResponse.IsFreeSpins 
                 || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished"
                 || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "free")
                && (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "groupSwitched"
                    || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "freeRespin")) {
                return new EmptyIntervalAction(0);
            }
            var lr = new List<AbstractAction>();
            
            // Snapshot taken at build time; entities given the marker after this call are not
            // removed by the returned action.
            var stickyEntities = _reelsEngine.EntityEngine
                .GetEntities(_reelsEngine.EntityEngine.GetFilterByName(StickyMarker)).Array.ToList();
            return new FuncIntervalAction(() => {
                // Each sticky entity is unregistered and also removed from the reel cache at the
                // reel and line read from its own components.
                foreach (var entity in stickyEntities) {
                    entity.Unregister();
                    var reel = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("ReelIndex"));
                    var line = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("LineIndex"));
                    _reelsEngine.EntityCacheHolder.RemoveEntity(reel, line, entity);
                }
            });
        }
        

        /// <summary>
        /// Processes infos one after another: hand_up on the activator, then one staggered flight
        /// per prize position, run in parallel, each landing with the add_credits state and the new
        /// value text, then hand_down.
        /// </summary>
        public AbstractAction AddExtraCredits(List<Game191ExtraCreditsInfo> infos) {
            if (infos == null || !infos.Any()) {
                return new EmptyIntervalAction(0);
            }

            InterpolationFunction = (start, end, value) => {
                var x1 = start.X + _reelsEngine.InternalConfig.SymbolSize.X * 4;
                var x2 = end.X - _reelsEngine.InternalConfig.SymbolSize.X * 4;
                var y1 = start.Y + _reelsEngine.InternalConfig.SymbolSize.Y * 4;
                var y2 = end.Y - _reelsEngine.InternalConfig.SymbolSize.Y * 4;
                return start.Y == end.Y ? 
                    Vector2D.HermiteInterpolation(new Vector2D(0, y1), start, end, new Vector2D(0, y2), value) :
                    Vector2D.HermiteInterpolation(new Vector2D(x1, 0), start, end, new Vector2D(x2, 0), value);
            };
            var main = new List<AbstractAction>();
            foreach (var info in infos) {
                var actions = new List<AbstractAction>();
                // FirstOrDefault here, so an empty activator cell yields a null entity that is
                // only touched when the actions play.
                var activatorEntity = _reelsEngine.GetReelStopedEntities(info.ActivatorPosition, true).FirstOrDefault();

                main.Add(new FuncIntervalAction(() => {
                    _reelsSoundModel.GetSoundInstance("hand_up").Stop();
                    _reelsSoundModel.GetSoundInstance("hand_up").Play();
                    _reelsEngine.StartAnimation(activatorEntity, "hand_up");
                }));
                main.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(activatorEntity, "hand_up")));
                main.Add(new FuncIntervalAction(() => {
                    _reelsSoundModel.GetSoundInstance("hand_up").Stop();
                }));
                
                
                // j and i advance together, so j always equals i and sets the stagger of the i-th
                // flight to i drop durations.
                for (int j = 0, i = 0; i < info.PrizePositions.Count; i++) {
                    // A for loop shares one variable across iterations, so without this copy every
                    // lambda would read i after the loop, equal to PrizePositions.Count.
                    var ii = i;
                    var flyActions = new List<AbstractAction>();
                    flyActions.Add(new EmptyIntervalAction(j * _reelsEngine.IconAnimationHelper.GetEntityAnimDuration(activatorEntity, "drop")));
                    j++;
                    var entity = _reelsEngine.GetReelStopedEntities(info.PrizePositions[ii], true).FirstOrDefault();
                    // Value description built from PrizeWin and PrizePositions at the same index
                    // and attached only once the flight lands.
                    var desc = new MultiSceneIconValueDescription("icon_txt",
                        info.PrizeWin[ii], info.PrizePositions[ii]);

                    var collectAction = CollectFromIconToIcon(info.ActivatorPosition, info.PrizePositions[ii], 0,
                        true, false, "feature.scene", "icon_txt", "anim_credits");
                    
                    flyActions.Add(new FuncIntervalAction(() => {
                        _reelsSoundModel.GetSoundInstance("collect").Stop();
                        _reelsSoundModel.GetSoundInstance("collect").Play();
                        _reelsEngine.StartAnimation(activatorEntity, "drop");
                    }));
                                            
                    flyActions.Add(new EmptyIntervalAction(_customConfig.DropFlyDelay));
                    flyActions.Add(collectAction.Item1);
                    flyActions.Add(new EmptyIntervalAction(_customConfig.ParticlesDelay));
                    flyActions.Add(collectAction.Item2);                    
                    flyActions.Add(new FuncIntervalAction(() => {
                        _reelsSoundModel.GetSoundInstance("add_credits").Stop();
                        _reelsSoundModel.GetSoundInstance("add_credits").Play();
                        // After the flight, the prize cell switches to its add_credits state,
                        // receives the value component and gets its label text set.
                        _reelsEngine.SwitchIconToState(entity, "add_credits");
                        entity.AddComponent("IconValue", desc);
                        Game141HelperComponent.SetTextOnEntity(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"), entity, info.PrizeWin[ii], info.PrizePositions[ii]);
                    }));
                    flyActions.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "add_credits")));
                    flyActions.Add(new FuncIntervalAction(() => {
                        _reelsSoundModel.GetSoundInstance("add_credits").Stop();
                    }));
                    actions.Add(new SequenceAction(flyActions));
                }
                main.Add(new ParallelAction(actions));

                main.Add(new FuncIntervalAction(() => {
                    _reelsSoundModel.GetSoundInstance("hand_up").Stop();
                    _reelsSoundModel.GetSoundInstance("hand_down").Stop();
                    _reelsSoundModel.GetSoundInstance("hand_down").Play();
                    _reelsEngine.StartAnimation(activatorEntity, "hand_down");
                }));
                main.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(activatorEntity, "hand_down")));
                main.Add(new FuncIntervalAction(() => {
                    _reelsEngine.StopAnimation(activatorEntity, "hand_down");
                    _reelsSoundModel.GetSoundInstance("hand_down").Stop();
                }));
            }
            return new SequenceAction(main);
        }

        /// <summary>
        /// For each info in turn: a hidden overlay entity with drawable 13 is set over the
        /// activator, then the activator transforms, every prize cell vortexes, hides and flies its
        /// value to the activator in parallel, and after CombineAnimationStopDelay the real
        /// activator is shown again and the overlay discarded.
        /// </summary>
        public AbstractAction CombinePrizes(List<Game191CombineInfo> infos) {
            if (infos == null || !infos.Any()) {
                return new EmptyIntervalAction(0);
            }
            // Vertical tangents only, two symbol heights in size, so each combine flight bows up
            // or down along its path.
            InterpolationFunction = (start, end, value) => {
                var y1 = start.Y + _reelsEngine.InternalConfig.SymbolSize.Y * 2;
                var y2 = end.Y - _reelsEngine.InternalConfig.SymbolSize.Y * 2;
                return
                    Vector2D.HermiteInterpolation(new Vector2D(0, y1), start, end, new Vector2D(0, y2), value);
            };
            var main = new List<AbstractAction>();
            double i = 0;
            foreach (var g in infos) {
                var flyActions = new List<AbstractAction>();
                var activatorPosition = g.ActivatorPosition;
                var prizePositions = g.PrizePositions;
                var prizeWins = g.PrizeWins;
                var totalWin = g.TotalWin;
                var desc = new MultiSceneIconValueDescription("icon_txt", totalWin, activatorPosition);
                var activatorEntity = _reelsEngine.GetReelStopedEntities(activatorPosition, true).FirstOrDefault();
                var reel = _reelsEngine.GetReelByPosition(activatorPosition);
                var line = _reelsEngine.GetLineByPosition(activatorPosition);
                
                var holder = _gameNode.FindById($"icon_highlight_{reel}_{line}");
                // Temporary overlay entity that plays the transform while the real activator is
                // hidden and converted.
                var newEntity = _reelsEngine.CreateEntity(reel, line, 13, _iconResourceProvider, new[] { "TransformFakeEntity" });
                var reelOffset = _reelsEngine.InternalConfig.ReelsOffset[reel];
                newEntity.AddComponent("Position", new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X * reel + reelOffset.X, _reelsEngine.ReelConfig.SymbolSize.Y * line + reelOffset.Y));
                newEntity.AddComponent("Visible", false);
                newEntity.Register();
                // Registered first, then stripped of its value components before its id and icon
                // are replaced.
                newEntity.RemoveComponent("IconValue");
                newEntity.RemoveComponent("NeedUpdate");

                Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, newEntity, 13);
                Game141HelperComponent.AddIconToEntity(_reelsEngine, _iconResourceProvider, newEntity);

                // When played: the overlay appears with empty text and starts the transform; the
                // real activator is hidden, converted to drawable 13 and given the combined value,
                // and both entities show totalWin.
                main.Add(new FuncIntervalAction(() => {
                    newEntity.AddComponent("Visible", true);
                    Game141HelperComponent.SetTextOnEntity(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"), newEntity, "");
                    holder.StateMachine.SwitchToState("anim");
                    _reelsSoundModel.GetSoundInstance("activatorTransform").Stop();
                    _reelsSoundModel.GetSoundInstance("activatorTransform").Play();
                    _reelsEngine.StartAnimation(newEntity, "activatorTransform");
                    activatorEntity.AddComponent("Visible", false);
                    activatorEntity.AddComponent("DrawableIndex", 13);
                    Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, activatorEntity, 13);
                    Game141HelperComponent.AddIconToEntity(_reelsEngine, _iconResourceProvider, activatorEntity);
                    activatorEntity.RemoveComponent("IconValue");
                    Game141HelperComponent.SetTextOnEntity(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"), activatorEntity, "");
                    activatorEntity.AddComponent("IconValue", desc);
                    Game141HelperComponent.SetTextOnEntity(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"), activatorEntity, totalWin, activatorPosition);
                    newEntity.AddComponent("IconValue", desc);
                    Game141HelperComponent.SetTextOnEntity(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"), newEntity, totalWin, activatorPosition);
                    
                }));
                main.Add(new EmptyIntervalAction(_customConfig.CombineFlyDelay));
                var w1 = 0;
                foreach (var pos in prizePositions) {
                    var pos1 = pos;
                    var actions = new List<AbstractAction>();
                    var entity = _reelsEngine.GetReelStopedEntities(pos1, true).FirstOrDefault();
                    // Drawable read at build time, before the vortex step changes the cell; this
                    // value decides whether a jackpot counter is reset.
                    var drawId = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                    w1++;
                    actions.Add(new FuncIntervalAction(() => {
                        _reelsSoundModel.GetSoundInstance("collect").Stop();
                        _reelsSoundModel.GetSoundInstance("collect").Play();
                        _reelsEngine.StartAnimation(entity, "vortex_txt");
                        entity.RemoveComponent("IconValue");
                        entity.RemoveComponent("NeedUpdate");
                        // Range matches the _jpIconIds keys 14 to 17, so the lookup always finds a
                        // key.
                        if (drawId > 13 && drawId < 18) {
                            _jackpotCounterProvider.ResetJackpotValue(_jpIconIds[drawId]);
                        }
                    }));

                    
                    // Two parallel tracks per prize: miniActions plays vortex_txt and hide, then
                    // blanks the cell to drawable 19 and rewrites the activator text; miniActions1
                    // waits HideDelay, then flies the prize value to the activator.
                    var miniActions = new List<AbstractAction>();
                    var miniActions1 = new List<AbstractAction>();
                    miniActions.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "vortex_txt")));

                    miniActions.Add(new FuncIntervalAction(() => {

                        _reelsEngine.StartAnimation(entity, "hide");                        
                    }));
                    // Carries this prize's own win, indexed by the first occurrence of the
                    // position.
                    var collectAction = CollectFromIconToIcon(pos1, activatorPosition, prizeWins[prizePositions.IndexOf(pos)],
                        true, false, "feature.scene", "icon_txt", "anim_combine");
                    miniActions1.Add(new EmptyIntervalAction(_customConfig.HideDelay));
                    miniActions1.Add(collectAction.Item1);
                    miniActions1.Add(collectAction.Item2);
                    
                    miniActions.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "hide")));

                    miniActions.Add(new FuncIntervalAction(() => {
                        _reelsSoundModel.GetSoundInstance("collect").Stop();
                        entity.AddComponent("DrawableIndex", 19);                        
                        _reelsEngine.StopAnimation(entity, "hide");
                        // Reapplied after each prize lands; the value is the info's final totalWin
                        // every time.
                        activatorEntity.AddComponent("IconValue", desc);
                        Game141HelperComponent.SetTextOnEntity(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"), activatorEntity, totalWin, activatorPosition);
                        
                    }));
                    
                    actions.Add(
                        new ParallelAction(
                            new AbstractAction[] {
                                new SequenceAction(miniActions),
                                new SequenceAction(miniActions1)
                                }));

                    flyActions.Add(new SequenceAction(actions));                        

                }
                // All prizes of one info fly at once; infos still run one after another since main
                // is a sequence.
                main.Add(new ParallelAction(flyActions));
                main.Add(new EmptyIntervalAction(_customConfig.CombineAnimationStopDelay));
                main.Add(new FuncIntervalAction(() => {
                    _reelsSoundModel.GetSoundInstance("activatorTransform").Stop();
                    _reelsEngine.StopAnimation(newEntity, "activatorTransform");                        
                    activatorEntity.AddComponent("Visible", true);
                    newEntity.AddComponent("Visible", false);
                    newEntity.Unregister();
                }));

            }

            return new SequenceAction(main);
        }


        /// <summary>
        /// For each activator position in order: wand_magic sound and animation, a wait for its
        /// duration, then the retrigger popup shows the added count in the freespins_add_{Name}
        /// state for that state's duration and returns to default. The popup is shown once per
        /// activator position.
        /// </summary>
        public AbstractAction ShowRetriggerPopup(Game191RetriggerInfo info) {
            if (info == null) {
                return new EmptyIntervalAction(0);
            }
            var main = new List<AbstractAction>();
            foreach (var pos in info.ActivatorPositions) {
                // FirstOrDefault at build time; the entity is only used when the actions play.
                var entity = _reelsEngine.GetReelStopedEntities(pos, true).FirstOrDefault();
                main.Add(new FuncIntervalAction(() => {
                    _reelsSoundModel.GetSoundInstance("wand_magic").Stop();
                    _reelsSoundModel.GetSoundInstance("wand_magic").Play();
                }));
                main.Add(
                    new FuncIntervalAction(() => {
                        _reelsEngine.StartAnimation(entity, "wand_magic");
                    }));
                main.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "wand_magic")));
                main.Add(
                    new FuncIntervalAction(() => {
                        _reelsEngine.StopAnimation(entity, "wand_magic");
                        _reelsSoundModel.GetSoundInstance("wand_magic").Stop();
                        _retriger_popups.FindById<BitmapTextNode>("freespin_text").Text = info.Count.ToString();
                        _retriger_popups.StateMachine.SwitchToState($"freespins_add_{info.Name}");
                    }));
                // Wait length comes from the popup's own state duration, so the popup is reset to
                // default only after its state has fully played.
                main.Add(new EmptyIntervalAction(_retriger_popups.StateMachine.GetStateDuration($"freespins_add_{info.Name}")));
                main.Add(
                    new FuncIntervalAction(() => {
                        _retriger_popups.StateMachine.SwitchToState("default");
                    }));
            }

            return new SequenceAction(main);
        }
    }




}

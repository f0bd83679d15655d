/*
 * Builds frozen wild overlays on the reels from the special symbol groups of the current spin
 * response and ties them into the game state machine. Initialize registers two entity systems
 * keyed on the marker, then puts deferred actions in front of the existing enter actions of the
 * free-spins recovery, stop and accelerate states, so each reads the response only when it runs.
 * Each of these ends in WildAction, which turns group positions into new entities on reel cells,
 * with a transition animation and sound or as a plain registration. The _fsPopup flag is set in
 * OnWaitRequestEntered and read and cleared in WildAction, and leaving the end-of-free-spins popup
 * clears all marked entities.
 */
using System.Linq;
using System.Collections.Generic;
using Autofac;
using Pulse;
using Pulse.Entities;
using Pulse.Actions.Interval;
using Pulse.Actions;
using AbstractAction = Pulse.Actions.AbstractAction;
using Pulse.Scene;
using reelengine.pcl.EntitySystems;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using Solrivex.Machines.Slots.ReelsEngine;
using System;
using reelengine.pcl;
using Index = Pulse.Entities.Index;
using ReelEngine.Actions;
using System.Collections.Concurrent;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse.Fsm;
using Pulse.Events;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game109
{
    /// <summary>
    /// Adds frozen wild overlays as a game component; the constructor only gathers services, and
    /// Initialize must run before any of the state hooks exist.
    /// </summary>
    public class Game109FrozenWildProvider : GameComponentProvider
    {
        /// <summary>
        /// Second tag put on every created overlay entity next to _marker; the duplicate check in
        /// WildAction looks for an entity carrying both tags.
        /// </summary>
        protected const string FrozenWildClientMarker = "FrozenWildClientMarker";

        /// <summary>
        /// For each index listed here, one overlay entity is created per frozen cell, so two
        /// indexes give two entities on the same cell.
        /// </summary>
        protected readonly List<int> _drawableAnimationIndexes;
        protected readonly ReelEngine.GameComponents.ReelsEngine _reelEngine;
        /// <summary>
        /// Used both as the special symbol group type to select and as the entity tag that the
        /// removal and cache systems filter on.
        /// </summary>
        protected readonly string _marker;
        /// <summary>
        /// True only between a group-switch response and the WildAction call that consumes it;
        /// while set, WildAction selects next-frozen-wild groups and registers entities without
        /// animation.
        /// </summary>
        protected bool _fsPopup;
        /// <summary>
        /// Scene root node, searched by id for the popup, counter and fade nodes.
        /// </summary>
        private Node _root;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private ServiceContainer _container;

        /// <summary>
        /// Only container, drawableAnimationIndexes and marker are stored; the other parameters are
        /// accepted but not read in this class.
        /// </summary>
        public Game109FrozenWildProvider(ServiceContainer container, List<int> drawableAnimationIndexes,
            string marker = "FrozenPositions", bool animateIcon = false,
            int preFrozenActionDuration = 0, string iconShowState = "anim", bool pauseBgSound = false)
            : base(container)
        {
            _container = container;
            _root = container.GetService<ISlotGame>().GameNode;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _drawableAnimationIndexes = drawableAnimationIndexes;
            // The cast requires the engine provider to return the concrete ReelsEngine type, since
            // the code below uses its config, offsets and animation helper.
            _reelEngine = (ReelEngine.GameComponents.ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _marker = marker;
        }

        /// <summary>
        /// Systems are created before the hooks so the marker-based entity filtering is in place
        /// before any overlay entity can be created.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
            CreateSystems(_marker);
            AttachActionsToGameStateMachine();
        }

        protected virtual void AttachActionsToGameStateMachine()
        {
            // Frozen wilds from the free-spins round are dropped once the end-of-free-spins popup
            // is left.
            _gameStateMachine.EndFreeSpinsPopup.Exited += () => _reelEngine.RemoveEntitiesByFilter(_marker);

            // WildAction is passed in a lambda rather than called here, so the response it reads
            // is the one current when the state is entered; the earlier enter action still runs
            // after it, or an empty zero-length action if there was none.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                new LazyAction(() => WildAction(_gameStateMachine.CurrentResponse, false, true)),
                _gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction(0));

            // Same chaining as above, with OnStopEntered supplying the overlay action before the
            // state's previous enter action.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                new LazyAction(() => new ParallelAction(OnStopEntered())),
                _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0));

            _gameStateMachine.Accelerate.EnterAction = new SequenceIntervalAction(
                new LazyAction(OnWaitRequestEntered),
                _gameStateMachine.Accelerate.EnterAction as AbstractIntervalAction);
        }

        /// <summary>
        /// The removal system strips acceleration and braking components from marked entities at
        /// update order 101, and the cache system replaces cache entries for entities with the
        /// marker component at order 501.
        /// </summary>
        private void CreateSystems(string marker)
        {
            var removeComponentsSystem = new RemoveComponentsSystem(_reelEngine.EntityEngine, _marker,
                "AccelerationInterpolate",
                "BrakingCalculationInfo") { UpdateOrder = 101 };
            removeComponentsSystem.Register();

            var updateEntityCacheSystem = new UpdateEntityCacheSystem(
                _reelEngine.EntityEngine, _reelEngine.EntityCacheHolder, new[] { _reelEngine.EntityEngine.GetComponentIndex(marker) },
                UpdateEntityCacheMode.Replace, UpdateEntityCacheMode.Replace) { UpdateOrder = 501 };
            updateEntityCacheSystem.Register();
        }

        /// <summary>
        /// A response that starts free spins is left for the accelerate hook, which places its
        /// wilds there; any other event, including a null response or missing free-spins info,
        /// animates the marked groups on stop.
        /// </summary>
        private AbstractAction OnStopEntered()
        {
            if (_gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event != "started")
                return WildAction(_gameStateMachine.CurrentResponse, false, false);

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Every branch asks WildAction for popup mode, which also takes "ChangeToScatterWild"
        /// groups; an unknown or missing event gives an empty action.
        /// </summary>
        private AbstractAction OnWaitRequestEntered()
        {
            if (_gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event == "started")
                return WildAction(_gameStateMachine.CurrentResponse, true, false);

            if (_gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event == "added")
            {
                return WildAction(_gameStateMachine.CurrentResponse, true, false);
            }
            
            // The flag must be set before the arguments below are evaluated, because WildAction is
            // called right away while building the sequence and reads _fsPopup then.
            if (_gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event == "groupSwitched")
            {
                _fsPopup = true;
                // The popup, with its fixed 4000 ms hold, plays before the new wild entities are
                // registered.
                return new SequenceAction(CompensationPopup(),
                    WildAction(_gameStateMachine.CurrentResponse, true, false));
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Builds the group-switch popup; texts are written while the action is built, while the
        /// popup and wheel counter events are only sent when the returned sequence runs.
        /// </summary>
        private AbstractAction CompensationPopup()
        {
            // Each result is null when the response or its group list is null, and the checks
            // below treat null the same as empty.
            var groups = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups
                ?.Where(x => x.Type == "NextFrozenWild").ToList();
            var bonusGroups = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups
                ?.Where(x => x.Type == "NextBonusWheel").ToList();
            
            string param;
            
            // Reads FreeSpinsInfo without a null check, so this method relies on the group-switch
            // branch having already seen a non-null response.
            _root.FindById<BitmapTextNode>("freespin_text").Text = _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalFreeSpins.ToString();
            // The popup state name follows which lists are non-empty, for example wild groups only
            // gives "freespin_sticky" and both kinds give "freespin_full"; counters show the
            // CollectCount of the first group of each kind.
            if (groups != null && groups.Count != 0 && bonusGroups != null && bonusGroups.Count != 0)
            {
                param = "freespin_full";
                _root.FindById<BitmapTextNode>("bonus_count_txt").Text = bonusGroups.FirstOrDefault().CollectCount.ToString();
                _root.FindById<BitmapTextNode>("wild_count_txt").Text = groups.FirstOrDefault().CollectCount.ToString();
            }
            else if(groups != null && groups.Count != 0)
            {
                param = "freespin_sticky";
                _root.FindById<BitmapTextNode>("wild_count_txt").Text = groups.FirstOrDefault().CollectCount.ToString();
            }
            else if (bonusGroups != null && bonusGroups.Count != 0)
            {
                param = "freespin_bonus";
                _root.FindById<BitmapTextNode>("bonus_count_txt").Text = bonusGroups.FirstOrDefault().CollectCount.ToString();
            }
            else
            {
                param = "freespin";
            }
            
            return new SequenceAction(
                new FuncIntervalAction(
                    () => { _root.FindById("freespins_popup").StateMachine.SendEvent(new ParamEvent<string>(param)); }),
                new FuncIntervalAction(() =>
                {
                    // The wheel counter is switched on only when the first bonus group has a
                    // non-zero CollectCount, so a bonus group with count 0 shows "off".
                    if (bonusGroups != null && bonusGroups.Count != 0 && bonusGroups.FirstOrDefault().CollectCount != 0)
                    {
                        _root.FindById<Node>("wheel_counts").FindById<BitmapTextNode>("wheel_counts_txt").Text =
                            bonusGroups.FirstOrDefault().CollectCount.ToString();
                        _root.FindById<Node>("wheel_counts").StateMachine.SendEvent(new ParamEvent<string>("on"));
                    }
                    else
                    {
                        _root.FindById<Node>("wheel_counts").StateMachine.SendEvent(new ParamEvent<string>("off"));
                    }
                }),
                new EmptyIntervalAction(4000)
            );
        }

        /// <summary>
        /// Returns one action covering all selected groups; the response parameter is not read,
        /// since the groups come from the current response of the state machine.
        /// </summary>
        protected virtual AbstractAction WildAction(ISpinResponse response, bool isFsPopup, bool isFsRecovery)
        {
            List<SpecialSymbolGroup> groups;
            // Popup mode widens the selection to scatter-wild change groups; otherwise only groups
            // of the marker type are used.
            if (isFsPopup)
                groups = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups
                    ?.Where(x => x.Type == _marker || x.Type == "ChangeToScatterWild").ToList();
            else
                groups = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == _marker).ToList();

            // A pending group switch overrides the selection above and clears existing marked
            // entities first; if no next-frozen-wild group exists, the flag is dropped here and
            // the non-popup path follows.
            if(_fsPopup)
            {
                groups = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups
                    ?.Where(x => x.Type == "NextFrozenWild")
                    .ToList();
                _reelEngine.RemoveEntitiesByFilter(_marker);
                if (groups == null || !groups.Any()) _fsPopup = false;
            }

            if (groups != null && groups.Any())
            {
                var res = new List<AbstractAction>();

                foreach (var group in groups)
                {
                    var durationSum = 0;
                    var positions = group.Positions;
                    // Loops run by group, then drawable index, then reel, then sorted position,
                    // which sets the play order of the sequential result.
                    foreach (var idx in _drawableAnimationIndexes)
                    {
                        for (var i = 0; i < _reelEngine.ReelConfig.ReelCount; i++)
                        {
                            if (positions != null && positions.Count() != 0)
                            {
                                var pos = new List<int>();
                                foreach (var n in positions)
                                {
                                    // A null position becomes 0, so it lands on the first reel in
                                    // the first row.
                                    pos.Add(n.GetValueOrDefault());
                                }
                                
                                // Sorting puts the positions of one reel in row order, top row
                                // first.
                                pos.Sort();
                                
                                foreach (var position in pos)
                                {
                                    // The reel filter and indexX below are both taken modulo
                                    // ReelCount, so this loop emits a position only on the pass
                                    // for its own reel.
                                    if (position % _reelEngine.ReelConfig.ReelCount != i) continue;
                                    
                                    // Positions count across reels first, so with 5 reels position
                                    // 12 gives indexX 12 % 5 = 2 and indexY 12 / 5 = 2.
                                    var indexX = (int)(position % _reelEngine.ReelConfig.ReelCount);
                                    var indexY = (int)(position / _reelEngine.ReelConfig.ReelCount);

                                    var drawableIndex = idx;  
                                    
                                    // A cell that already holds an overlay with both tags for this
                                    // drawable index is skipped, so a repeated position or call
                                    // adds no second entity.
                                    if (_reelEngine.GetEntity(indexX, indexY, drawableIndex,
                                        new[] { _marker, FrozenWildClientMarker }) != null) continue;
                                    
                                    // The stopped symbol underneath is taken before the overlay is
                                    // created; its transition animation sets the timing and is
                                    // what gets animated.
                                    var curEntity = _reelEngine.GetStopedEntities(indexX, indexY, true);
                                    var entity = _reelEngine.CreateEntity(indexX, indexY, drawableIndex,
                                        new[] { _marker, FrozenWildClientMarker });

                                    var reelOffset = _reelEngine.InternalConfig.ReelsOffset[indexX];
                                    var resourceProvider = _container.GetService<IGameResourcesProvider>();
                                    var fsSound = resourceProvider.FindSound("transform");

                                    // Reassigned for every cell, so each sequence uses the
                                    // duration of its own underlying symbol, doubled during
                                    // recovery.
                                    durationSum = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(curEntity.First(), "transition");
                                    
                                    if (isFsRecovery) {
                                        durationSum *= 2;
                                    }

                                    // Screen position is cell size times cell index plus the
                                    // reel's offset, for example symbol size 100 by 80 at cell (2,
                                    // 2) with offset (10, 20) gives (210, 180).
                                    entity.AddComponent("Position",
                                        new Vector2D(_reelEngine.ReelConfig.SymbolSize.X * indexX + reelOffset.X,
                                            _reelEngine.ReelConfig.SymbolSize.Y * indexY + reelOffset.Y));

                                    if(!_fsPopup) {
                                        // The overlay appears 250 ms into the symbol's transition,
                                        // and the wait after it takes the rest of the duration
                                        // before the animation and transform sound are stopped.
                                        res.Add(new SequenceAction(
                                            new FuncIntervalAction(() =>
                                            {
                                                _root.FindById("fade_static_icons").StateMachine.SendEvent(new ParamEvent<string>("default"));
                                                _reelEngine.IconAnimationHelper.StartAnimOnEntity(curEntity.First(), "transition", false);
                                                fsSound.StateMachine.SendEvent(new ParamEvent<string>("stop"));
                                                fsSound.StateMachine.SendEvent(new ParamEvent<string>("play"));
                                            }),
                                            new EmptyIntervalAction(250),
                                            new FuncIntervalAction(() => { entity.Register(); }),
                                            new EmptyIntervalAction(durationSum - 250),
                                            new FuncIntervalAction(() =>
                                            {
                                                _reelEngine.IconAnimationHelper.StopAnimOnEntity(curEntity.First(), "transition", false);
                                                fsSound.StateMachine.SendEvent(new ParamEvent<string>("stop"));
                                            })
                                        ));
                                    } else {
                                        // Group-switch placement registers the entity at once,
                                        // with no fade, animation or sound.
                                        res.Add(new SequenceAction(
                                            new FuncIntervalAction(() => { entity.Register(); })
                                        ));
                                    }
                                }
                            }
                        }
                    }
                }

                // Every branch here returns, after all groups in the list have been turned
                // into actions.
                if (isFsRecovery) {
                    // During recovery all cells transition at the same time rather than one after
                    // another.
                    res.Add(new EmptyIntervalAction(0));
                    return new ParallelAction(res);
                } else if(!_fsPopup) {
                    // Cells play one after another, with a 500 ms pause after the last.
                    res.Add(new EmptyIntervalAction(500));
                    return new SequenceAction(res);
                } else {
                    // The flag is reset here, after a group-switch selection has been
                    // turned into actions; an empty selection resets it earlier.
                    _fsPopup = false;
                    res.Add(new EmptyIntervalAction(0));
                    return new SequenceAction(res);
                }
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Yields groups whose type equals the marker, or null when the response has no group list.
        /// </summary>
        protected IEnumerable<SpecialSymbolGroup> GetSymbols(ISpinResponse response)
        {
            return response.SpecialSymbolGroups?.Where(p => p.Type == _marker);
        }
    }
}

/*
 * Keeps marker-tagged special symbols, such as frozen wilds, fixed on the reels across a run of
 * spins. It does this by rewriting each spin response and by drawing client-side entities for
 * those symbols. Hooks on the game state machine run in order. When the reels start stopping, the
 * response is adjusted so that long icons that are cut off or that overlap earlier frozen cells
 * become single-cell short icons. When the reels stop, an entity is created, and animated if
 * enabled, for each marked cell that has none yet. Frozen cells build up in a shared list until
 * the end-of-free-spins popup clears it, and those entities are unregistered when Accelerate is
 * next exited.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Pulse;
using Pulse.Entities;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.NetAPI;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.Actions.Infra;
using ReelEngine.Utils;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameConfig;
using reelengine.pcl;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots;
using Solrivex.Machines.Slots.ReelsEngine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures
{
    internal class LongIconsFrozenWildAnimationProvider : ResponseDependentGameComponentProvider
    {
        /// <summary>
        /// Passed together with the configurable marker each time an entity is looked up or created
        /// in WildAction.
        /// </summary>
        private const string FrozenWildClientMarker = "FrozenWildClientMarker";

        protected readonly ReelEngine.GameComponents.ReelsEngine _reelEngine;
        readonly IGameConfig                       _gameConfig;
        readonly IconAnimationHelper               _iconAnimationHelper;
        readonly IReelSoundModel                   _reelsSoundModel;
        /// <summary>
        /// Maps a long icon's symbol id to the short icon id written in its place when the long
        /// icon is split; ids not in the map become -1.
        /// </summary>
        readonly Dictionary<int, int>              _longToShortIconMap;
        /// <summary>
        /// Flat cell indices (row * ReelCount + reel) already frozen in the current free-spins run.
        /// ModifyResponseIfNeeded fills this list, and the end-of-free-spins popup clears it.
        /// </summary>
        readonly List<int>                         _frozenPositions = new List<int>();
        protected readonly string                  _marker;
        readonly int                               _preFrozenActionDuration;
        readonly string                            _iconShowState;
        readonly string                            _soundName;
        protected readonly bool                    _animateIcon;
        readonly ReelsSlotGameParams               _reelsSlotGameParams;
        
        /// <summary>
        /// Entities stripped of the marker at the end-of-free-spins popup. They are held here and
        /// unregistered only when Accelerate is exited.
        /// </summary>
        private List<Entity> _entitiesToRemove = new List<Entity>();
        /// <summary>
        /// Optional. When set, every special symbol group whose id is a key gets the mapped value
        /// after the split logic runs; when null, no substitution happens.
        /// </summary>
        readonly Dictionary<int, int> _substituteIconMap;
        private readonly Random _random = new Random();
        private int turn = -1;
        
        /// <summary>
        /// The casts expect the container to hold ReelsSlotGameParams and a ReelsEngine; any other
        /// type throws InvalidCastException. Defaults are marker "FrozenWild", animation state
        /// "anim", no pre-freeze delay and an empty sound name.
        /// </summary>
        public LongIconsFrozenWildAnimationProvider(ServiceContainer           container,
                                                    Dictionary<int, int>       longToShortIconMap,
                                                    Dictionary<int, int>       substituteIconMap = null,
                                                    string                     marker = "FrozenWild",
                                                    bool                       animateIcon = true,
                                                    int                        preFrozenActionDuration = 0,
                                                    string                     iconShowState = "anim",
                                                    string                     soundName = "") : base(container)
        {
            _reelsSlotGameParams       = (ReelsSlotGameParams)container.GetService<ISlotGame>().GameParams;
            _reelEngine                = (ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconAnimationHelper       = _reelEngine.IconAnimationHelper;
            _reelsSoundModel           = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameConfig                = container.GetService<IGameConfigProvider>().GameConfig;
            _preFrozenActionDuration   = preFrozenActionDuration;
            _iconShowState             = iconShowState;
            _animateIcon               = animateIcon;
            _marker                    = marker;
            _longToShortIconMap        = longToShortIconMap;
            _substituteIconMap         = substituteIconMap;
            _soundName                 = soundName;
        }

        public override void Initialize()
        {
            CreateSystems(_marker);

            AttachActionsToGameStateMachine(_marker);
        }
        
        protected virtual void AttachActionsToGameStateMachine(string marker)
        {
            // Placed before the existing Stopping action, so the response is rewritten before the
            // original stopping logic reads it.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(
                new FuncIntervalAction(() => ModifyResponseIfNeeded(_marker)),
                _gameStateMachine.Stopping.EnterAction);
            
            // At the end of free spins, every marked entity loses its marker and is queued for
            // unregistering, and the frozen list is reset so the next run starts with no frozen
            // cells.
            _gameStateMachine.EndFreeSpinsPopup.Entered += () =>
            {
                var entitiesToProcess = _reelEngine.EntityEngine.GetEntities(_reelEngine.EntityEngine.GetFilterByIndex(_reelEngine.EntityEngine.GetComponentIndex(marker)));

                foreach (var entity in entitiesToProcess.Array)
                {
                    entity.RemoveComponent(marker);
                    _entitiesToRemove.Add(entity);
                }
                
                _frozenPositions.Clear();
            };

            _gameStateMachine.Accelerate.Exited += () =>
            {
                foreach (var entity in _entitiesToRemove)
                {
                    entity.Unregister();
                }
                
                _entitiesToRemove.Clear();
            };
            
            // On free-spins recovery, the response is rewritten and the frozen entities are
            // rebuilt without animation before the recovery action already set. The null check
            // keeps the sequence valid when no such action exists.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                new FuncIntervalAction(() => ModifyResponseIfNeeded(_marker)),
                new LazyAction(() => WildAction(_marker,false)),
                _gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction(0));

            // On Stop, the pre-freeze action and the wild entity actions run in parallel, ahead of
            // the existing Stop action. Both are built inside a lambda that reads the current
            // response when it is called.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                new LazyAction(() => new ParallelAction(PreFrozenAntion(_gameStateMachine.CurrentResponse), WildAction(_marker, _animateIcon))),
                _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0));
        }

        /// <summary>
        /// Splits marked groups that cannot stay whole. Example with ReelCount 5: a length-3 long
        /// wild at positions 12 and 17 (reel 2, rows 2 and 3) shows only two cells. The group is
        /// removed, and each cell not already frozen gets its own one-cell group with the mapped
        /// short id, which is also written to ViewReels[2][row].
        /// </summary>
        protected virtual void ModifyResponseIfNeeded(string marker)
        {
            var symbols        = GetSpecialSymbolsByMarker(CurrentResponse, marker).ToList();
            var symbolsToClear = new List<SpecialSymbolGroup>();
            
            foreach (var symbol in symbols)
            {
                var positions    = new List<int>();
                // Position / ReelCount gives the row; only the number of these rows is used, to
                // compare with the icon length.
                positions.AddRange(symbol.Positions.Where(p => p != null).Select(p => (int) (p.Value / _reelEngine.ReelConfig.ReelCount)));

                var      iconDescr = _reelsSlotGameParams.LongIcons.FirstOrDefault(p => p.IconIndex == symbol.SymbolId);
                // Symbols that are not listed as long icons count as length 1, so a non-empty
                // group of them is never split on length.
                int      length    = iconDescr != null ? iconDescr.Length : 1;

                // A deferred query, evaluated at each use against the frozen list; that list stays
                // unchanged until the AddRange at the end of this iteration.
                var positionsToCreate = symbol.Positions.Where(p => p != null).Select(p => p.Value).Except(_frozenPositions);

                // Split when the long icon shows fewer cells than its length, or when any of its
                // cells is already frozen.
                if (length > positions.Count || _frozenPositions.Intersect(symbol.Positions.Where(p => p != null).Select(p => p.Value)).Any())
                {
                    symbolsToClear.Add(symbol);
                    
                    foreach (var position in positionsToCreate)
                    {
                        // A null SymbolId reads as 0 here.
                        var newSymbolId   = _longToShortIconMap.ContainsKey(symbol.SymbolId.GetValueOrDefault())
                            ? _longToShortIconMap[symbol.SymbolId.GetValueOrDefault()]
                            : -1;

                        if (CurrentResponse.ViewReels != null)
                        {
                            int reel = (int) (position % _reelEngine.ReelConfig.ReelCount);
                            int row = (int) (position / _reelEngine.ReelConfig.ReelCount);
                            CurrentResponse.ViewReels[reel][row] = newSymbolId;
                        }

                        CurrentResponse.SpecialSymbolGroups.Add(new SpecialSymbolGroup()
                        {
                            Type        = symbol.Type,
                            SymbolId    = newSymbolId,
                            Positions   = new List<int?> {position}
                        });
                    }

                    // Cells of this group that were frozen earlier may still show a segment of the
                    // same long icon, where drawId / 100 equals the symbol id (for example 1201
                    // for id 12). Those cells get a random non-long icon from that reel's strip,
                    // so no stray piece of the long icon is left.
                    if (positionsToCreate.Any() && CurrentResponse.ViewReels != null)
                    {
                        IEnumerable<int> positionsToChange = symbol.Positions
                            .Where(p => p != null).Select(p => p.Value).Intersect(_frozenPositions);

                        foreach (int position in positionsToChange)
                        {
                            int reel = (int) (position % _reelEngine.ReelConfig.ReelCount);
                            int row = (int) (position / _reelEngine.ReelConfig.ReelCount);
                            int drawId = CurrentResponse.ViewReels[reel][row];
                            if (IsLongIcon(drawId) && drawId / 100 == symbol.SymbolId)
                            {
                                CurrentResponse.ViewReels[reel][row] = GetRandomShortIcon(reel);
                            }
                        }
                    }
                }
                
                // New cells are recorded whether or not the group was split, so later spins treat
                // them as frozen.
                _frozenPositions.AddRange(positionsToCreate);
            }

            foreach (var symbolToClear in symbolsToClear)
            {
                // Only the replaced groups leave the response; the single-cell groups added above
                // stay.
                CurrentResponse.SpecialSymbolGroups.Remove(symbolToClear);
            }
            
            // Runs over all groups, including the new single-cell ones, so a mapped short id can
            // itself be substituted.
            if (CurrentResponse.SpecialSymbolGroups != null)
            {
                foreach (SpecialSymbolGroup specialSymbolGroup in CurrentResponse.SpecialSymbolGroups)
                {
                    if (_substituteIconMap != null && 
                        specialSymbolGroup.SymbolId.HasValue && 
                        _substituteIconMap.ContainsKey(specialSymbolGroup.SymbolId.GetValueOrDefault()))
                    {
                        specialSymbolGroup.SymbolId = _substituteIconMap[specialSymbolGroup.SymbolId.GetValueOrDefault()];
                    }
                }
            }
        }
        
        private void CreateSystems(string marker)
        {
            // Registers two entity systems keyed on the marker component. The first gets the
            // marker and two motion component names; the second refreshes the entity cache for the
            // marker's component index in Replace mode. UpdateOrder 101 and 501 set where each
            // runs among the engine's systems.
            var updateGraphicSystem  = new RemoveComponentsSystem(_reelEngine.EntityEngine, marker, "AccelerationInterpolate",
                "BrakingCalculationInfo")
            { UpdateOrder = 101 };
            updateGraphicSystem.Register();

            var updateEntityCacheSystem = new UpdateEntityCacheSystem(_reelEngine.EntityEngine, _reelEngine.EntityCacheHolder,
                new[] { _reelEngine.EntityEngine.GetComponentIndex(marker) }, UpdateEntityCacheMode.Replace,
                UpdateEntityCacheMode.Replace)
            { UpdateOrder = 501 };
            updateEntityCacheSystem.Register();
        }

        /// <summary>
        /// Hook for subclasses. By default it returns a zero-length action, which runs in parallel
        /// with WildAction on Stop.
        /// </summary>
        protected virtual AbstractAction PreFrozenAntion(ISpinResponse currentResponse) {  return new EmptyIntervalAction(0); }

        /// <summary>
        /// Builds one action per marked cell that has no entity yet, so wilds frozen on earlier
        /// spins are not created again. Segment j of a long icon gets drawId SymbolId * 100 + j;
        /// for example, id 12 over three rows gives 1200, 1201 and 1202. Other symbols use their id
        /// unchanged.
        /// </summary>
        protected AbstractAction WildAction(string marker, bool animated)
        {
            var           widlSymbols    = GetSpecialSymbolsByMarker(CurrentResponse, marker).ToList();
            var           actions        = new List<AbstractAction>();
            const string  marker1        = FrozenWildClientMarker;
            foreach (SpecialSymbolGroup symbol in widlSymbols)
            {
                // The reel comes only from the first position, so every position in the group is
                // treated as a row on that reel; a null first position gives reel 0.
                int          reel             = (int) (symbol.Positions.FirstOrDefault().GetValueOrDefault() % _reelEngine.ReelConfig.ReelCount);
                var          positions        = new List<int>();

                positions.AddRange(symbol.Positions.Where(p => p != null).Select(p => (int) (p.Value / _reelEngine.ReelConfig.ReelCount)));
                
                for (int j = 0; j < positions.Count; j++)
                {
                    int        row  = positions[j];

                    var iconDescr = _reelsSlotGameParams.LongIcons.FirstOrDefault(p => p.IconIndex == symbol.SymbolId);
                    int        drawId   = iconDescr != null ? symbol.SymbolId.GetValueOrDefault() * 100 + j : symbol.SymbolId.GetValueOrDefault();

                    if (_reelEngine.GetEntity(reel, row, drawId, _marker, marker1) == null)
                    {
                        var entity          = _reelEngine.CreateEntity(reel, row, drawId, _marker, marker1);
                        var offset          = _reelEngine.InternalConfig.ReelsOffset[reel];
                        // Pixel position is symbol size times reel or row plus the reel's offset;
                        // for example, width 100, reel 2 and offset x 10 give x = 210.
                        var position        = new Vector2D(_reelEngine.ReelConfig.SymbolSize.X * reel + offset.X,
                                                           _reelEngine.ReelConfig.SymbolSize.Y * row + offset.Y);
                        entity.AddComponent("Position", position);
                        // The entity is registered when the action runs, not when it is built.
                        // Without animation the wait in the middle is zero.
                        var action = new SequenceAction(
                            new FuncIntervalAction(() =>
                            {
                                entity.Register();
                                if (animated)
                                {
                                    _reelEngine.StartAnimation(entity, _iconShowState);
                                }
                            }),
                            new EmptyIntervalAction(animated ? _iconAnimationHelper.GetEntityAnimDuration(entity, _iconShowState) : 0),
                            new FuncIntervalAction(() =>
                            {
                                if (animated)
                                {
                                    _reelEngine.StopAnimation(entity, _iconShowState);
                                }
                            }));
                        actions.Add(action);
                    }
                }
            }

            // Waits the pre-freeze duration (only when animated), restarts the sound if there is
            // one, then runs all entity actions in parallel.
            if (actions.Any())
            {
                var sound = animated ? _reelsSoundModel.GetSoundInstance(_soundName) : null;
                return new SequenceAction(new EmptyIntervalAction(animated ? _preFrozenActionDuration : 0), 
                    new FuncIntervalAction(() =>
                    {
                        if (sound != null)
                        {
                            sound.Stop();
                            sound.Play();
                        }
                    }), new ParallelAction(actions));
            }

            // No new cells, so a zero-length action keeps the Stop sequence going.
            return new EmptyIntervalAction(0);
        }

        bool IsLongIcon(int drawId)
        {
            // Treats an id as a long-icon segment when id / 100 equals a long icon's index; with
            // integer division, 1203 gives 12.
            return _reelsSlotGameParams.LongIcons.Any(p => p.IconIndex == drawId / 100);
        }

        /// <summary>
        /// Draws random entries from this reel's strip in the static config and retries until the
        /// draw is not a long-icon segment.
        /// </summary>
        int GetRandomShortIcon(int reel)
        {
            int drawId;

            do
            {
                int iconNum = _random.Next(_gameConfig.StaticConfig.SpinedReels[reel].Count());
                drawId = _gameConfig.StaticConfig.SpinedReels[reel][iconNum];
            } while (IsLongIcon(drawId));
            return drawId;
        }
    }
}

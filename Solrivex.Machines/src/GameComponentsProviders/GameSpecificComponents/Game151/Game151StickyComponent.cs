/*
 * Manages sticky icons. For a reel position it creates an extra entity tagged with a custom
 * marker, places it over the cell and tracks it in a dictionary keyed by position. Two systems
 * registered in Initialize remove the listed components from marked entities and add marked
 * entities to the entity cache. Each add or remove recomputes which reels the anticipation
 * provider skips. RemoveSticky and DisableFeature return actions that hand each sticky's icon
 * node, value text and drawable to the unmarked entity in the same cell before the sticky is
 * dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.ReelsEngine;
using Solrivex.Machines.Slots.ReelsEngine.Actions.EntityActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using reelengine.pcl;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game151
{
    public class Game151StickyComponent: GameComponentProvider
    {
        /// <summary>
        /// Holds at most one sticky entity per position, because StickyAction returns early for a
        /// position already present.
        /// </summary>
        private Dictionary<int, Entity> _activeStickyIcons;

        private readonly ServiceContainer _container;
        private readonly MultiSceneReelsEngine _reelEngine;
        private RemoveComponentsSystem _stickyIconSystem;
        private UpdateEntityCacheSystem _updateEntityCacheSystem;
        
        private NoStbAnticipationProviderWithFSSupport _anticipationProvider;
        
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        /// <summary>
        /// Drawable index given to the ordinary entity under a new sticky; defaults to 8.
        /// </summary>
        private readonly int _replaceIconTo;

        private const string StickyIconMarker = "StickyIconCustomMarker";
        /// <summary>
        /// These component indices are resolved once in the constructor and then used for the fast
        /// Get and Set calls on entities.
        /// </summary>
        private readonly Index _drawIdIndex;
        private readonly Index _positionIndex; 
        private readonly Index _iconNodeIndex;
        private readonly Index _reelIndex;
        private readonly Index _lineIndex;
        private readonly Index _iconValueIndex;
        private readonly Index _needUpdateIndex;

        public Game151StickyComponent(ServiceContainer container, int replaceIconTo = 8) : base(container)
        {
            _container = container;
            _replaceIconTo = replaceIconTo;
            _anticipationProvider = container.GetService<AnticipationAnimationProvider>() as NoStbAnticipationProviderWithFSSupport;
            _activeStickyIcons = new Dictionary<int, Entity>();
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine;
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _positionIndex = _reelEngine.EntityEngine.GetComponentIndex("Position");
            _drawIdIndex = _reelEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            _iconNodeIndex = _reelEngine.EntityEngine.GetComponentIndex("IconNode");
            _reelIndex = _reelEngine.EntityEngine.GetComponentIndex("ReelIndex");
            _lineIndex = _reelEngine.EntityEngine.GetComponentIndex("LineIndex");
            _iconValueIndex = _reelEngine.EntityEngine.GetComponentIndex("IconValue");
            _needUpdateIndex = _reelEngine.EntityEngine.GetComponentIndex("NeedUpdate");

        }
        
        public override void Initialize()
        {
            base.Initialize();
            CreateSystems();
        }

        public void CreateSystems()
        {
            // Strips the four named components from every entity carrying the marker, and runs
            // with UpdateOrder 101.
            _stickyIconSystem = new RemoveComponentsSystem(_reelEngine.EntityEngine, StickyIconMarker,
                new[]
                {
                    "AccelerationInterpolate",
                    "BrakingCalculationInfo",
                    "Speed",
                    "MaxSpeed"
                })
            {
                UpdateOrder = 101
            };
            _stickyIconSystem.Register();

            // Watches only the marker component index, so only sticky entities are put into the
            // entity cache. AddAsEquitable is passed for both modes.
            _updateEntityCacheSystem = new UpdateEntityCacheSystem(
                _reelEngine.EntityEngine,
                _reelEngine.EntityCacheHolder,
                new[]
                {
                    _reelEngine.EntityEngine.GetComponentIndex(StickyIconMarker)
                },
                UpdateEntityCacheMode.AddAsEquitable,
                UpdateEntityCacheMode.AddAsEquitable)
            {
                UpdateOrder = 502
            };
            _updateEntityCacheSystem.Register();
        }

        protected override void Deinitialize()
        {
            // The null-conditional calls allow Deinitialize to run even if Initialize never
            // created the systems.
            _updateEntityCacheSystem?.Unregister();
            _stickyIconSystem?.Unregister();
            _activeStickyIcons?.Clear();
        }

        /// <summary>
        /// Changes only a position that already has a sticky; other positions are ignored. When a
        /// previous value is given and differs from the new one by less than 0.1, nothing changes:
        /// for example, previous 5.0 and new 5.05 give a difference of 0.05, so the method returns.
        /// </summary>
        public void TryUpdateValue(int pos, int wildId, string type, double iconValue, double? previousIcons = null)
        {
            if(_activeStickyIcons.ContainsKey(pos))
            {
                var entity = _activeStickyIcons[pos];
                if(previousIcons != null && Math.Abs(previousIcons.Value - iconValue) < 0.1)
                {
                    return;
                }
                entity.AddComponent("DrawableIndex", wildId);
                new SetValueToEntityAction(_container, entity, iconValue, type);
                var desc = new MultiSceneIconValueDescription(
                    "icon_txt",
                    iconValue,
                    pos,
                    type);
                entity.AddComponent("IconValue", desc);
                // NeedUpdate is raised after the drawable and value change so the new value text
                // is picked up.
                entity.AddComponent("NeedUpdate", true);
            }
        }

        /// <summary>
        /// Because the method is async void, callers cannot await it, and it returns to them at the
        /// 50 ms delay. The entity already stopped at the position is captured before the sticky is
        /// created, so the later drawable change applies to the ordinary icon under it.
        /// </summary>
        public async void StickyAction(int pos, int wildId, string type, double iconValue, double? previousIcons = null)
        {
            var existingEntity = _reelEngine.GetReelStopedEntities(pos).FirstOrDefault();
            var reel = _reelEngine.GetReelByPosition(pos);
            var line = _reelEngine.GetLineByPosition(pos);
            if (_activeStickyIcons.ContainsKey(pos))
            {
                return;
            }

            var newEntity = _reelEngine.CreateEntity(reel, line,
                wildId, _iconResourceProvider, StickyIconMarker);
            
            var offset = _reelEngine.InternalConfig.ReelsOffset[reel];
            
            newEntity.AddComponent("Position",
                new Vector2D(
                    _reelEngine.ReelConfig.SymbolSizeByReel[reel].X * reel + offset.X,
                    _reelEngine.ReelConfig.SymbolSizeByReel[reel].Y * line + offset.Y));

            // The entity starts hidden and is shown only after the delay below.
            newEntity.AddComponent("Visible", false);
            newEntity.AddComponent("NeedUpdate", true);
            newEntity.AddComponent("IconValue", new MultiSceneIconValueDescription(
                "icon_txt",
                iconValue,
                pos,
                type));

            // The position is added before the loop so that the new sticky counts toward a full
            // reel.
            _activeStickyIcons.Add(pos, newEntity);
            
            // For i from 1 to 4, reel index i-1 is put in the skip list when positions i, i+5 and
            // i+10 are all sticky, and taken out otherwise. For example, stickies at 2, 7 and 12
            // add reel 1, and removing any of them takes it out again.
            for (var i = 1; i < 5; i++)
            {
                if(_activeStickyIcons != null && _activeStickyIcons.ContainsKey(i) && _activeStickyIcons.ContainsKey(i+5) &&
                   _activeStickyIcons.ContainsKey(i+10))
                {
                    if (!_anticipationProvider.SkipAnticipationOnReels.Contains(i - 1))
                    {
                        _anticipationProvider.SkipAnticipationOnReels.Add(i - 1);
                    }
                }
                else
                {
                    if (_anticipationProvider.SkipAnticipationOnReels.Contains(i - 1))
                    {
                        _anticipationProvider.SkipAnticipationOnReels.Remove(i - 1);
                    }
                }   
            }
            
            newEntity.Register();
            var desc = new MultiSceneIconValueDescription(
                "icon_txt",
                iconValue,
                pos,
                type);
            // IconValue and NeedUpdate are added again after Register, so the value is set on the
            // registered entity.
            newEntity.AddComponent("IconValue", desc);
            newEntity.AddComponent("NeedUpdate", true);
            await Task.Delay(50);
            newEntity.AddComponent("Visible", true);
            // The covered entity is first given drawable 10 by name, then set to _replaceIconTo
            // through the cached index.
            existingEntity?.AddComponent("DrawableIndex", 10);
            existingEntity?.Set(_drawIdIndex, _replaceIconTo);
        }

        public AbstractAction RemoveSticky(int pos)
        {
            // The entities are captured when the action is built, while the transfer and
            // unregistering happen only when the returned action runs. If the position has no
            // sticky by then, only the skip list is recomputed.
            var entities = _reelEngine.GetReelStopedEntities(pos,false);
            var actions = new List<AbstractAction>();
            actions.Add(new FuncIntervalAction(() =>
            {
                if (_activeStickyIcons.ContainsKey(pos))
                {
                    MoveScenesBetweenEntities(entities);
                    var entity = _activeStickyIcons[pos];
                    entity.Unregister();
                    _activeStickyIcons.Remove(pos);
                }
                
                // The same full-reel check as in StickyAction runs after the removal, so a reel
                // that has lost one of its three stickies leaves the skip list.
                for (var i = 1; i < 5; i++)
                {
                    if(_activeStickyIcons != null && _activeStickyIcons.ContainsKey(i) && _activeStickyIcons.ContainsKey(i+5) &&
                       _activeStickyIcons.ContainsKey(i+10))
                    {
                        if (!_anticipationProvider.SkipAnticipationOnReels.Contains(i - 1))
                        {
                            _anticipationProvider.SkipAnticipationOnReels.Add(i - 1);
                        }
                    }
                    else
                    {
                        if (_anticipationProvider.SkipAnticipationOnReels.Contains(i - 1))
                        {
                            _anticipationProvider.SkipAnticipationOnReels.Remove(i - 1);
                        }
                    }   
                }
            }, true));
            return new SequenceAction(actions);
        }
        
        public AbstractAction DisableFeature()
        {
            // With no stickies tracked, a zero-duration empty action is returned and nothing is
            // touched.
            if (_activeStickyIcons.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }
            var actions = new List<AbstractAction>
            {
                new FuncIntervalAction(() =>
                {
                    // Marked entities are looked up through the marker filter when the action
                    // runs, not when DisableFeature is called.
                    var stickyIconEntityIndex = _reelEngine.EntityEngine.GetComponentIndex(StickyIconMarker);
                    var stickyIconsFilter = _reelEngine.EntityEngine.GetFilterByIndex(stickyIconEntityIndex);
                    var entities = _reelEngine.EntityEngine.GetEntities(stickyIconsFilter)?.Array?.ToList();
                    if (entities != null)
                    {
                        MoveScenesBetweenEntities(entities);
                    }
                    
                    _reelEngine.RemoveEntitiesByFilter(_iconResourceProvider, StickyIconMarker);
                    _activeStickyIcons.Clear();
                    // Reels 0 through 4 are all taken out of the skip list, because no stickies
                    // remain.
                    for (var i = 0; i < 5; i++)
                    {
                        if(_anticipationProvider.SkipAnticipationOnReels.Contains(i))
                        {
                            _anticipationProvider.SkipAnticipationOnReels.Remove(i);
                        }
                    }
                }, true)
            };
            return new ParallelAction(actions);
        }

        /// <summary>
        /// For each entity, this finds the first stopped entity in the same reel and line that
        /// lacks the marker. The entity's icon node, value description (null when it has none) and
        /// drawable are moved onto that entity, and the cache slot is then replaced with it.
        /// Entities with no unmarked partner in their cell are skipped unchanged.
        /// </summary>
        private void MoveScenesBetweenEntities(List<Entity> entities)
        {
            if (entities == null)
                return;
            foreach (var entity in entities)
            {
                var reel = entity.Get<int>(_reelIndex);
                var line = entity.Get<int>(_lineIndex);
                var icon = entity.Get<Node>(_iconNodeIndex);
                var iconTextDesc = entity.HasComponent<MultiSceneIconValueDescription>(_iconValueIndex) ? entity.Get<MultiSceneIconValueDescription>(_iconValueIndex) : null;
                var drawableIndex = entity.Get<int>(_drawIdIndex);
                var replacedEntity = _reelEngine
                    .GetReelStopedEntities(reel, line, false)
                    .FirstOrDefault(arg => !arg.HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex(StickyIconMarker)));
                
                if (replacedEntity == null)
                    continue;
                
                entity.RemoveComponent("NeedUpdate");
                entity.RemoveComponent("IconValue");
                entity.RemoveComponent("IconNode");
                
                replacedEntity.AddComponent("IconNode", icon);
                replacedEntity.AddComponent("IconValue", iconTextDesc);
                replacedEntity.AddComponent("DrawableIndex", drawableIndex);
                replacedEntity.AddComponent("NeedUpdate", true);
                _reelEngine.EntityCacheHolder.ClearPosition(reel, line);
                _reelEngine.EntityCacheHolder.ReplaceEntity(reel, line, replacedEntity);
            }
        }
    }
}

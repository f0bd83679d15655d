/*
 * Manages sticky wilds for Game158. When a stopped cell holds wild id 12, a separate entity drawn
 * with id 32 is laid over it and the stopped entity below is switched to id 20. Sticky entities
 * carry the StickyMarker component, which three systems registered at construction act on: one
 * strips AccelerationInterpolate and BrakingCalculationInfo from them, one interpolates positions,
 * and one feeds marked entities into the entity cache. _currentStickyMovingWilds maps a reel
 * position to its sticky entity. RemoveStickyWild and DisableFeature give the sticky's
 * DrawableIndex minus 20 back to the stopped entity beneath it, then drop the sticky.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Entities;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.EntitySystems;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.Transform;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using Solrivex.Shared;
using MetroLog;
using Autofac;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Machines.Slots.ReelsEngine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game158
{
    internal class Game158StickyActivatorController : IconTransformProviderBase, IGame158StickyActivatorController
    {
         private readonly ServiceContainer _container;
        /// <summary>
        /// Keyed by the reel position passed to CreateStickyWild. This map holds at most one sticky
        /// entity per position.
        /// </summary>
        private readonly Dictionary<int, Entity> _currentStickyMovingWilds;

        /// <summary>
        /// Used both as the component name that filters sticky entities and as the marker passed to
        /// CreateEntity.
        /// </summary>
        private const string StickyIconMarker = "StickyMarker";

        private PositionInterpolateSystemWithCache _positionInterpolateSystem;
        private RemoveComponentsSystem _frozenWildSystem;
        private readonly Index _positionIndex;
        private readonly Index _drawIdIndex;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        private UpdateEntityCacheSystem _updateEntityCacheSystem;
        private readonly IReelSoundModel _reelsSoundModel;
        private readonly Index _iconNodeIndex;
        private readonly Index _reelIndex;
        private readonly Index _lineIndex;
        private readonly Index _iconValueIndex;
      
        private readonly Node _gameNode;
       
        /// <summary>
        /// RemoveStickyWild appends each position whose sticky was taken off. The field is
        /// protected, so derived classes can read the list.
        /// </summary>
        protected readonly List<int> _prizesToRemove;


        public Game158StickyActivatorController(ServiceContainer container) : base(container)
        {
            _container = container;
          
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _currentStickyMovingWilds = new Dictionary<int, Entity>();
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _prizesToRemove = new List<int>();
            // Component indices are resolved once here so that later Get calls can use them
            // directly.
            _positionIndex = reelEngine.EntityEngine.GetComponentIndex("Position");
            _drawIdIndex = reelEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            _iconNodeIndex = reelEngine.EntityEngine.GetComponentIndex("IconNode");
            _reelIndex = reelEngine.EntityEngine.GetComponentIndex("ReelIndex");
            _lineIndex = reelEngine.EntityEngine.GetComponentIndex("LineIndex");
            _iconValueIndex = reelEngine.EntityEngine.GetComponentIndex("IconValue");

            CreateSystems();
        }

        /// <summary>
        /// Returns the live dictionary, not a copy. Callers therefore see every later add, remove
        /// and clear, and any change they make affects this controller.
        /// </summary>
        public Dictionary<int, Entity> StickyMap()
        {
            return _currentStickyMovingWilds;
        }

        /// <summary>
        /// Update orders are 101 for the component remover and 501 and 502 for interpolation and
        /// the cache update, so the cache update is ordered right after interpolation.
        /// </summary>
        protected virtual void CreateSystems()
        {
            _positionInterpolateSystem = new PositionInterpolateSystemWithCache(reelEngine.EntityEngine, reelEngine.InternalConfig, reelEngine.EntityCacheHolder)
            {
                UpdateOrder = 501
            };
            _positionInterpolateSystem.Register();

            _frozenWildSystem = new RemoveComponentsSystem(reelEngine.EntityEngine, StickyIconMarker,
                    new[] { "AccelerationInterpolate", "BrakingCalculationInfo" })
                { UpdateOrder = 101 };
            _frozenWildSystem.Register();

            _updateEntityCacheSystem = new UpdateEntityCacheSystem(reelEngine.EntityEngine, reelEngine.EntityCacheHolder, new[] { reelEngine.EntityEngine.GetComponentIndex(StickyIconMarker) },
                UpdateEntityCacheMode.AddAsEquitable, UpdateEntityCacheMode.AddAsEquitable)
            { UpdateOrder = 502 };
            _updateEntityCacheSystem.Register();
        }

        public void CreateStickyWild(int pos, IList<int?> positionsFoHold, int wildId, bool useAnimation = false)
        {
            // Duplicate positions and any wild id other than 12 are ignored, so only id 12 ever
            // becomes sticky and a position holds a single sticky.
            if (_currentStickyMovingWilds.ContainsKey(pos) || wildId != 12)
                return;
            var reelIndex = reelEngine.GetReelByPosition(pos);
            var lineIndex = reelEngine.GetLineByPosition(pos);
            var oldEntity = reelEngine.GetReelStopedEntities(reelIndex, lineIndex, true)?.FirstOrDefault();
            // The stopped entity underneath is switched to draw id 20 and its icon is rebuilt, so
            // the cell beneath shows that icon while the overlay sits on top.
            Game141HelperComponent.ReplaceEntityId(reelEngine, _iconResourceProvider, oldEntity, 20);
            Game141HelperComponent.AddIconToEntity(reelEngine, _iconResourceProvider, oldEntity);
            // Draw id is wildId + 20, which is always 32 here because of the check above.
            // RemoveStickyWild subtracts this 20 again.
            var newEntity = reelEngine.CreateEntity(reelIndex, lineIndex, wildId + 20, _iconResourceProvider, StickyIconMarker);
            var reelOffset = reelEngine.InternalConfig.ReelsOffset[reelIndex];
            // Pixel position is the symbol size times the reel or line index plus that reel's
            // offset. For example, reel 2, a symbol width of 200 and an X offset of 10 give X =
            // 410.
            newEntity.AddComponent("Position", new Vector2D(reelEngine.ReelConfig.SymbolSize.X * reelIndex + reelOffset.X,
                reelEngine.ReelConfig.SymbolSize.Y * lineIndex + reelOffset.Y));
            newEntity.AddComponent("NeedUpdate", true);
            // The entity is added hidden and only set visible at the end, after it is registered
            // and its value texts are cleared.
            newEntity.AddComponent("Visible", false);
            newEntity.AddComponent("StickyIcon", true);
            _currentStickyMovingWilds.Add(pos, newEntity);

            newEntity.Register();

            // Clears every icon_txt text on the sticky, so it shows no value.
            var newSicyKis = newEntity.Get<Node>(reelEngine.EntityEngine.GetComponentIndex("IconNode")).FindAllById<BitmapTextNode>("icon_txt");
            if (newSicyKis != null && newSicyKis.Any())
            {
                foreach (var icon in newSicyKis)
                {
                    icon.Text = "";
                }
            }
            newEntity.AddComponent("Visible", true);
            if(useAnimation)
                newEntity.Get<Node>(reelEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.SendEvent(new ParamEvent<string>("freeze"));
        }

        public void RemoveStickyWild(int pos)
        {

            // No sticky at this position means nothing to do.
            if (!_currentStickyMovingWilds.ContainsKey(pos))
                return;
            var oldEntity = _currentStickyMovingWilds[pos];
            var reelIndex = oldEntity.Get<int>(_reelIndex);
            var lineIndex = oldEntity.Get<int>(_lineIndex);
            // Entities carrying the marker are excluded, so the sticky itself is never picked as
            // the entity that gets the icon back.
            var newEntity =
                reelEngine.GetReelStopedEntities(reelIndex, lineIndex, false)
                    .FirstOrDefault(arg => !arg.HasComponent<bool>(reelEngine.EntityEngine.GetComponentIndex(StickyIconMarker)));
            // If no non-sticky entity is found at the cell, the sticky stays in place and in the
            // map.
            if (newEntity != null)
            {
                // Restores the id the sticky was built from. For example, a DrawableIndex of 32
                // gives 12.
                var drawId = oldEntity.Get<int>(_drawIdIndex) - 20;
                oldEntity.RemoveComponent("NeedUpdate");
                oldEntity.RemoveComponent("IconValue");
                oldEntity.RemoveComponent("IconNode");
                Game141HelperComponent.ReplaceEntityId(reelEngine, _iconResourceProvider, newEntity, drawId);
                Game141HelperComponent.AddIconToEntity(reelEngine, _iconResourceProvider, newEntity);
                oldEntity.Unregister();
                _currentStickyMovingWilds.Remove(pos);
                // The cache slot is cleared and then pointed at the stopped entity, so this cell
                // resolves to it again instead of to the sticky.
                reelEngine.EntityCacheHolder.ClearPosition(reelIndex, lineIndex);
                reelEngine.EntityCacheHolder.ReplaceEntity(reelIndex, lineIndex, newEntity);
                _prizesToRemove.Add(pos);
            }
        }

        /// <summary>
        /// The returned action does the work only when it runs, not when DisableFeature is called.
        /// </summary>
        public AbstractAction DisableFeature()
        {
            var sequence = new List<AbstractAction>
            {
                new FuncIntervalAction(() =>
                {
                    var stickyFilter = reelEngine.EntityEngine.GetComponentIndex(StickyIconMarker);
                    var filter = reelEngine.EntityEngine.GetFilterByIndex(stickyFilter);
                    // Collects every entity still carrying the marker, whether or not it is in the
                    // map.
                    var entities = reelEngine.EntityEngine.GetEntities(filter)?.Array?.ToList();
                    if (entities != null)
                    {
                        MoveScenesBetweenEntities(entities);
                    }
                    // All marked entities are removed and the map is emptied after their icons
                    // have been handed back, so nothing is left sticky even where no replacement
                    // entity was found.
                    reelEngine.RemoveEntitiesByFilter(_iconResourceProvider, StickyIconMarker);
                    _currentStickyMovingWilds.Clear();
                })
            };

            return new SequenceAction(sequence);
        }

        /// <summary>
        /// Unlike RemoveStickyWild, this neither unregisters the stickies nor touches the map or
        /// _prizesToRemove; DisableFeature does that afterwards. It also clears the value texts on
        /// each restored entity.
        /// </summary>
        private void MoveScenesBetweenEntities(List<Entity> entities)
        {
            if (entities == null)
                return;
            foreach (var stickyEntity in entities)
            {
                var reelIndex = stickyEntity.Get<int>(_reelIndex);
                var lineIndex = stickyEntity.Get<int>(_lineIndex);
                var node = stickyEntity.Get<Node>(_iconNodeIndex);
                var drawId = stickyEntity.Get<int>(_drawIdIndex) - 20;
                var newEntity =
                    reelEngine.GetReelStopedEntities(reelIndex, lineIndex, false)
                        .FirstOrDefault(arg => !arg.HasComponent<bool>(reelEngine.EntityEngine.GetComponentIndex(StickyIconMarker)));
                // Cells with no non-sticky entity are skipped here. Their stickies are still
                // removed later by the caller.
                if (newEntity == null)
                    continue;
                stickyEntity.RemoveComponent("NeedUpdate");
                stickyEntity.RemoveComponent("IconValue");
                stickyEntity.RemoveComponent("IconNode");
                Game141HelperComponent.ReplaceEntityId(reelEngine, _iconResourceProvider, newEntity, drawId);
                Game141HelperComponent.AddIconToEntity(reelEngine, _iconResourceProvider, newEntity);
                reelEngine.EntityCacheHolder.ClearPosition(reelIndex, lineIndex);
                reelEngine.EntityCacheHolder.ReplaceEntity(reelIndex, lineIndex, newEntity);

                // The restored entity's icon_txt texts are emptied, so it shows no value after
                // taking the wild's draw id.
                var newSicyKis = newEntity.Get<Node>(_iconNodeIndex).FindAllById<BitmapTextNode>("icon_txt");
                if (newSicyKis != null && newSicyKis.Any())
                {
                    foreach (var icon in newSicyKis)
                    {
                        icon.Text = "";
                    }
                }

            }
        }
    }
}

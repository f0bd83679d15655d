/*
 * Attaches the provider's description for a cell to a reel icon entity that has none yet. An
 * entity is handled when it has no Speed component or its speed has length 7.5 or more. Each
 * attachment also sets the dirty flag and raises the provider's AnimationCounter.
 */
using MetroLog;
using Pulse;
using Pulse.Entities;
using reelengine.GameComponents;
using ReelEngine.EntitySystems;

namespace Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors.Systems
{
    internal class IconStopbehaviorPlacementSystem : BaseSystem
    {        
        
        private Index _reelIndex;
        private Index _posInReelIndex;
        private Index _drawableIdIndex;
        private Index _enumerationIndex;
       
        private Index _IconStopbehaviorDescriptionIndex;
        protected Index _speedIndex;
        private readonly AbstractIconStopbehaviorProvider _IconStopbehaviorProvider;

        public IconStopbehaviorPlacementSystem(Engine engine, EntityCacheHolder entityCacheHolder, AbstractIconStopbehaviorProvider IconStopbehaviorProvider)
            : base(engine, entityCacheHolder)
        {
            _IconStopbehaviorProvider = IconStopbehaviorProvider;
        }
        
        /// <summary>
        /// Only reel, position, drawable and enumeration components are required. Speed and
        /// description are looked up per entity, because an entity may lack them.
        /// </summary>
        protected override Index[] GetIndexesForFilter()
        {
            _reelIndex = Engine.GetComponentIndex("ReelIndex");
            _speedIndex = Engine.GetComponentIndex("Speed");

            _posInReelIndex = Engine.GetComponentIndex("PositionInReel");
            _drawableIdIndex = Engine.GetComponentIndex("DrawableIndex");
            _enumerationIndex = Engine.GetComponentIndex("EnumerationIndex");
          
            _IconStopbehaviorDescriptionIndex = Engine.GetComponentIndex(IconStopbehaviorComponentNames.IconStopbehaviorDescription);

            return new[] { _reelIndex, _posInReelIndex, _drawableIdIndex, _enumerationIndex };
        }
        
        protected override void ProcessEntity(Entity entity)
        {
            // With a speed length of 5, the entity is skipped; with 10, it is processed. An entity
            // that already carries a description is skipped, so it is not counted twice.
            if (entity.HasComponent<IconStopbehaviorDescription>(_IconStopbehaviorDescriptionIndex) || (entity.HasComponent<Vector2D>(_speedIndex) && entity.Get<Vector2D>(_speedIndex).Length() < 7.5d))
            {
                return;
            }

            int reel = entity.Get<int>(_reelIndex);
            int posInReel = entity.Get<int>(_posInReelIndex);
            
            // Apply valueDescriptions when present
            var valueDescription = _IconStopbehaviorProvider.GetValueDescription(reel, posInReel);
            if (valueDescription != null)
            {
                _IconStopbehaviorProvider.AnimationCounter ++;
                entity.AddComponent(IconStopbehaviorComponentNames.IconStopbehaviorDescription, valueDescription);
                // The dirty flag is set together with the description.
                entity.AddComponent(IconStopbehaviorComponentNames.DirtyIconStopbehavior, true);
            }
        }

    }
}

/*
 * Strips the stop-behaviour description and scene from an icon entity once it scrolls past the
 * edge of its reel window. After that, the placement system, which skips entities that already
 * carry a description, can attach one again. Only entities that have position, speed, the
 * relocated flag and both stop-behaviour components are processed.
 */
using MetroLog;
using Pulse;
using Pulse.Entities;
using reelengine.GameComponents;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors.Systems
{
    internal class IconStopbehaviorPortalSystem : BaseSystem
    {
        private readonly InternalReelsConfig _config;
       
        private Index _relocatedFlagIndex;
        private Index _positionIndex;
        private Index _speedIndex;
        private Index _reelIndex;

        private Index _IconStopbehaviorDescriptionIndex;
        private Index _IconStopbehaviorSceneIndex;

        public IconStopbehaviorPortalSystem(Engine engine, EntityCacheHolder entityCacheHolder, InternalReelsConfig config) : base(engine, entityCacheHolder)
        {
            _config = config;

            
        }
    

        protected override Index[] GetIndexesForFilter()
        {
            _relocatedFlagIndex = Engine.GetComponentIndex("RelocatedFlag");
            _positionIndex = Engine.GetComponentIndex("Position");
             _speedIndex = Engine.GetComponentIndex("Speed");
            _reelIndex = Engine.GetComponentIndex("ReelIndex");

            _IconStopbehaviorDescriptionIndex = Engine.GetComponentIndex(IconStopbehaviorComponentNames.IconStopbehaviorDescription);
            _IconStopbehaviorSceneIndex = Engine.GetComponentIndex(IconStopbehaviorComponentNames.IconStopbehaviorScene);

            // The description and scene indices are part of the filter, so only entities that
            // carry both are visited.
            return new[] { _positionIndex, _speedIndex, _relocatedFlagIndex, _IconStopbehaviorDescriptionIndex, _IconStopbehaviorSceneIndex };
        }

        protected override void ProcessEntity(Entity entity)
        {
            Vector2D velocity = entity.Get<Vector2D>(_speedIndex);
            Vector2D position = entity.Get<Vector2D>(_positionIndex);
            int reelIndex = entity.Get<int>(_reelIndex);
            // The per-reel offset plus the global offset; only its Y value is used, to bound the
            // vertical checks.
            Vector2D reelOFfset = _config.ReelsOffset[reelIndex] + _config.Offset;

            int scrollingDirection = 0;
            // Horizontal exits are moving right past SlotSize.X or moving left past -SymbolSize.X;
            // a vertical exit found below overwrites this value.
            if (velocity.X > 0 && position.X > _config.SlotSize.X)
            {
                scrollingDirection = 1;
            }
            else if (velocity.X < 0 && position.X < -_config.SymbolSize.X)
            {
                scrollingDirection = -1;
            }

            // Example: with speed Y of 20, reel offset Y of 50 and SlotSize.Y of 600, a position Y
            // of 660 is past 650 and sets the direction to 1.
            if (velocity.Y > 0 && position.Y > _config.SlotSize.Y + reelOFfset.Y)
            {
                scrollingDirection = 1;
            }
            else if (velocity.Y < 0 && position.Y < reelOFfset.Y)
            {
                scrollingDirection = -1;
            }

            // Only whether the direction is nonzero matters here; both components are removed for
            // either sign.
            if (scrollingDirection!=0)
            {
                entity.RemoveComponent(IconStopbehaviorComponentNames.IconStopbehaviorDescription);
                entity.RemoveComponent(IconStopbehaviorComponentNames.IconStopbehaviorScene);
            }
        }

        
    }
}

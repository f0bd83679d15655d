/*
 * Entity system that keeps value descriptions on reel symbol entities in step with the provider. A
 * filtered entity that already holds a description keeps it while it has an acceleration
 * interpolation; otherwise it loses the description and its scene. Entities with drawable id 14,
 * 13 or -13 then get a description from the provider, or the Game107 provider's fake one when none
 * is returned. Every attach or removal sets DirtyIconValue to true.
 */
using Pulse;
using Pulse.Entities;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;
using reelengine.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.ReelsEngine;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game107
{
    class Game107IconWithValuesPlacementSystem : BaseSystem
    {
        Index _reelIndex;
        Index _posInReelIndex;
        Index _drawableIdIndex;
        Index _enumerationIndex;
        Index _iconValueDescriptionIndex;
        Index _relocatedFlagIndex;
        Index _speedFlagIndex;
        Index _accelerationFlagIndex;

        readonly AbstractIconWithValuesProvider _iconWithValuesProvider;


        public Game107IconWithValuesPlacementSystem(Engine engine, EntityCacheHolder entityCacheHolder, AbstractIconWithValuesProvider iconWithValuesProvider) : base(engine, entityCacheHolder)
        {
            _iconWithValuesProvider = iconWithValuesProvider;
        }

        /// <summary>
        /// IconValueDescription, PositionInReel and AccelerationInterpolate are resolved here but
        /// left out of the filter, so ProcessEntity checks them per entity with HasComponent.
        /// </summary>
        protected override Index[] GetIndexesForFilter()
        {
            _relocatedFlagIndex = Engine.GetComponentIndex("RelocatedFlag");
            _speedFlagIndex = Engine.GetComponentIndex("Speed");
            _accelerationFlagIndex = Engine.GetComponentIndex("AccelerationInterpolate");
            _reelIndex = Engine.GetComponentIndex("ReelIndex");
            _posInReelIndex = Engine.GetComponentIndex("PositionInReel");
            _drawableIdIndex = Engine.GetComponentIndex("DrawableIndex");
            _enumerationIndex = Engine.GetComponentIndex("EnumerationIndex");
            _iconValueDescriptionIndex = Engine.GetComponentIndex("IconValueDescription");

            return new[]
            {
                _relocatedFlagIndex, _speedFlagIndex, _reelIndex, _drawableIdIndex, _enumerationIndex
            };
        }

        protected override void ProcessEntity(Entity entity)
        {

            // A description already on the entity is replaced, not kept, except while the entity
            // is accelerating.
            if (entity.HasComponent<IconValueDescription>(_iconValueDescriptionIndex))
            {
                // Returning here also skips the assignment below, so an accelerating entity keeps
                // its current description as it is.
                if (entity.HasComponent<ReelEngine.EntityComponents.SpeedInterpolation>(_accelerationFlagIndex))
                {
                    return;
                }
                // DirtyIconValue marks this removal even when no new description is attached
                // below.
                entity.RemoveComponent("IconValueDescription");
                entity.RemoveComponent("IconValueScene");
                entity.AddComponent("DirtyIconValue", true);
            }

            // Only drawable ids 14, 13 and -13 receive descriptions; any other id ends with none
            // after the removal above.
            if ((entity.Get<int>(_drawableIdIndex) == 14 || entity.Get<int>(_drawableIdIndex) == 13 || entity.Get<int>(_drawableIdIndex)== -13))
            {
                var reelIndex = entity.Get<int>(_reelIndex);

                // With a position in the reel, the real value at that cell is requested, and the
                // fake value is used only when the provider returns null.
                if (entity.HasComponent<int>(_posInReelIndex))
                {
                    var posInReel = entity.Get<int>(_posInReelIndex);
                    var iconValueDescription = _iconWithValuesProvider.GetValueDescription(reelIndex, posInReel);
                    if (iconValueDescription != null)
                    {
                        entity.AddComponent("IconValueDescription", iconValueDescription);
                        entity.AddComponent("DirtyIconValue", true);
                    }
                    else
                    {
                        // The fallback casts the provider with as, so it relies on a
                        // Game107IconWithValuesProvider having been passed in.
                        var fakeValueDescription = (_iconWithValuesProvider as Game107IconWithValuesProvider).GetFakeValueDescription(reelIndex, posInReel);

                        if (fakeValueDescription != null)
                        {
                            entity.AddComponent("IconValueDescription", fakeValueDescription);
                            entity.AddComponent("DirtyIconValue", true);
                        }
                    }
                }
                else
                {
                    // Without a position, only entities carrying Speed get a fake value, requested
                    // with -1 as the position.
                    if (entity.HasComponent<Pulse.Vector2D>(_speedFlagIndex))
                    {
                        var fakeValueDescription = (_iconWithValuesProvider as Game107IconWithValuesProvider).GetFakeValueDescription(reelIndex, -1);
                        if (fakeValueDescription != null)
                        {
                            entity.AddComponent("IconValueDescription", fakeValueDescription);
                            entity.AddComponent("DirtyIconValue", true);
                        }
                    }
                }
            }

        }
    }
}

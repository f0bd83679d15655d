/*
 * Entity system that attaches an "IconValue" component to each filtered reel entity it processes,
 * so icons carry the value the provider holds for their cell. An entity with a position in the
 * reel gets the provider's description for that reel and position, or a fake description for its
 * drawable id if there is none. A moving entity without a reel position gets only the fake
 * description. Any previous IconValue is removed first, so an entity never keeps a value from an
 * earlier cell.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using reelengine.GameComponents;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game162.IconWithValues
{
    internal class Game162MultiSceneIconWithValuesPlacementSystem : BaseSystem
    {
        protected IMultiSceneIconResourceProvider _iconResourceProvider;

        protected Index _reelIndex;
        protected Index _posInReelIndex;
        protected Index _drawableIdIndex;
        protected Index _enumerationIndex;
        protected Index _iconValueDescriptionIndex;

        protected Index _relocatedFlagIndex;
        protected Index _speedFlagIndex;
        protected Index _accelerationFlagIndex;
        protected Index _iconNodeIndex;
        protected Index _iconWithValuesIndex;

        /// <summary>
        /// Provider whose GetValueDescription and GetFakeValueDescription supply the components
        /// attached here.
        /// </summary>
        protected readonly MultiSceneIconWithValuesProvider _iconPriceComponent;

        public Game162MultiSceneIconWithValuesPlacementSystem(Engine engine, IMultiSceneIconResourceProvider iconResourceProvider,
           EntityCacheHolder entityCacheHolder, MultiSceneIconWithValuesProvider iconPriceComponent)
            : base(engine, entityCacheHolder)
        {
            _iconPriceComponent = iconPriceComponent;
            _iconResourceProvider = iconResourceProvider;
        }

        /// <summary>
        /// Caches the component indexes that ProcessEntity uses. Only the four returned indexes
        /// form the filter, so Speed, PositionInReel and IconNode are optional and are checked per
        /// entity.
        /// </summary>
        protected override Index[] GetIndexesForFilter()
        {
            _relocatedFlagIndex = Engine.GetComponentIndex("RelocatedFlag");
            _reelIndex = Engine.GetComponentIndex("ReelIndex");
            _drawableIdIndex = Engine.GetComponentIndex("DrawableIndex");
            _enumerationIndex = Engine.GetComponentIndex("EnumerationIndex");

            _speedFlagIndex = Engine.GetComponentIndex("Speed");
            _posInReelIndex = Engine.GetComponentIndex("PositionInReel");
            _iconNodeIndex = Engine.GetComponentIndex("IconNode");

            return new Index[] { _relocatedFlagIndex, _reelIndex, _drawableIdIndex, _enumerationIndex };
        }


        protected override void ProcessEntity(Entity entity)
        {

            // Because the old value is removed first, an entity that gets no description below
            // ends up without an IconValue.
            if (entity.HasComponent<MultiSceneIconValueDescription>(Engine.GetComponentIndex("IconValue")))
            {
                entity.RemoveComponent("IconValue");
            }


            var reel = entity.Get<int>(_reelIndex);

            if (entity.HasComponent<int>(_posInReelIndex))
            {

                var pir = entity.Get<int>(_posInReelIndex);

                // When the provider returns null for this reel and position, the fake description
                // is tried instead.
                var symbolSateGroupDescription = _iconPriceComponent.GetValueDescription(reel, pir);
                if (symbolSateGroupDescription != null)
                {
                    entity.AddComponent("IconValue", symbolSateGroupDescription);
                }
                else
                {

                    var id = entity.Get<int>(_drawableIdIndex);

                    // -1 is passed in place of a reel position, together with the entity's
                    // drawable id.
                    var fakeDescription = _iconPriceComponent.GetFakeValueDescription(reel, -1, id);


                    if (fakeDescription != null)
                    {
                        entity.AddComponent("IconValue", fakeDescription);
                    }
                }

            }

            else if (entity.HasComponent<Vector2D>(_speedFlagIndex) && entity.HasComponent<Node>(Engine.GetComponentIndex("IconNode")))
            {

                // Reached only by entities without PositionInReel that have both Speed and
                // IconNode; entities that have neither branch's components get no IconValue.
                var id = entity.Get<int>(_drawableIdIndex);

                var fakeDescription = _iconPriceComponent.GetFakeValueDescription(reel, -1, id);

                if (fakeDescription != null)
                {
                    entity.AddComponent("IconValue", fakeDescription);
                }

            }







        }


    }
}

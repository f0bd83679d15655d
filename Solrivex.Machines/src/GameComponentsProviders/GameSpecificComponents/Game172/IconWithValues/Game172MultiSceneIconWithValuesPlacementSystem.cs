/*
 * Attaches value descriptions to reel symbol entities after they are relocated.
 * GetIndexesForFilter selects entities that have relocation, reel, drawable and enumeration
 * components, and it also caches the other indexes that ProcessEntity reads. For a relocated
 * entity that is not accelerating, the old IconValue is removed. A symbol with a reel position
 * gets the provider's value for that reel and position, or else a default-state placeholder built
 * from a fake description. An overlay that has speed and an icon node gets the fake description
 * unchanged. Each attached value raises NeedUpdate, which
 * Game172IconValueUpdater.ChangeEntityValue clears when it switches the icon's state.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.EntityComponents;
using ReelEngine.EntitySystems;
using reelengine.GameComponents;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172.IconWithValues
{
    internal class Game172MultiSceneIconWithValuesPlacementSystem : BaseSystem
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
        protected readonly MultiSceneIconWithValuesProvider _iconPriceComponent;

        public Game172MultiSceneIconWithValuesPlacementSystem(Engine engine, IMultiSceneIconResourceProvider iconResourceProvider, EntityCacheHolder entityCacheHolder, MultiSceneIconWithValuesProvider iconPriceComponent) : base(engine, entityCacheHolder)
        {
            _iconPriceComponent = iconPriceComponent;
            _iconResourceProvider = iconResourceProvider;
        }

        /// <summary>
        /// Besides returning the four filter indexes, this assigns the other index fields that
        /// ProcessEntity reads; they are set nowhere else.
        /// </summary>
        protected override Index[] GetIndexesForFilter()
        {
            _relocatedFlagIndex = Engine.GetComponentIndex("RelocatedFlag");
            _reelIndex = Engine.GetComponentIndex("ReelIndex");
            _drawableIdIndex = Engine.GetComponentIndex("DrawableIndex");
            _enumerationIndex = Engine.GetComponentIndex("EnumerationIndex");
            _speedFlagIndex = Engine.GetComponentIndex("Speed");
            _accelerationFlagIndex = Engine.GetComponentIndex("AccelerationInterpolate");
            _posInReelIndex = Engine.GetComponentIndex("PositionInReel");
            _iconNodeIndex = Engine.GetComponentIndex("IconNode");
            
            return new[] {_relocatedFlagIndex, _reelIndex, _drawableIdIndex, _enumerationIndex};
        }

        protected override void ProcessEntity(Entity entity)
        {
            var relocatedFlag = entity.Get<int>(_relocatedFlagIndex);

            // Entities with a zero RelocatedFlag return before anything changes and keep any
            // IconValue they already have.
            if (relocatedFlag == 0)
                return;

            // Symbols still accelerating are skipped.
            if (entity.HasComponent<SpeedInterpolation>(_accelerationFlagIndex))
                return;

            // Removes the old value first, so an entity that lands where no description exists
            // does not keep a stale one; NeedUpdate is left as it was in that case.
            if (entity.HasComponent<MultiSceneIconValueDescription>(Engine.GetComponentIndex("IconValue")))
            {
                entity.RemoveComponent("IconValue");
            }

            var reelIndex = entity.Get<int>(_reelIndex);

            if (entity.HasComponent<int>(_posInReelIndex))
            {
                var posInReel = entity.Get<int>(_posInReelIndex);
                var valueDescription = _iconPriceComponent.GetValueDescription(reelIndex, posInReel);
                if (valueDescription != null)
                {
                    entity.AddComponent("IconValue", valueDescription);
                    entity.AddComponent("NeedUpdate", true);
                }
                else
                {
                    var drawId = entity.Get<int>(_drawableIdIndex);
                    // Fallback lookup by reel and drawable id, passing -1 as the position.
                    var fakePriceDescription = _iconPriceComponent.GetFakeValueDescription(reelIndex, -1, drawId);

                    if (fakePriceDescription != null)
                    {
                        // Only PositionOnReels is taken from the fake description; the other
                        // arguments are null, 0 and the state default, so the updater switches the
                        // icon to default.
                        var newFakeDescription = new MultiSceneIconValueDescription(null, 0d, fakePriceDescription.PositionOnReels, "default");
                        
                        entity.AddComponent("IconValue", newFakeDescription);
                        entity.AddComponent("NeedUpdate", true);
                    }
                }
            }
            else
            {
                // IconNode == null хак из-за ошибки в ReelEngine
                if (entity.HasComponent<Vector2D>(_speedFlagIndex)
                    && entity.HasComponent<Node>(Engine.GetComponentIndex("IconNode")))
                {
                    // overlay element
                    var drawId = entity.Get<int>(_drawableIdIndex);
                    // Unlike the positioned branch, the fake description is attached unchanged and
                    // keeps its own state.
                    var fakePriceDescription = _iconPriceComponent.GetFakeValueDescription(reelIndex, -1, drawId);

                    if (fakePriceDescription != null)
                    {
                        entity.AddComponent("IconValue", fakePriceDescription);
                        entity.AddComponent("NeedUpdate", true);
                    }                        
                }
            }
        }
    }
}

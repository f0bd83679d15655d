/*
 * Switches relocated reel icon entities to the "spin_tale" state when their drawable index is
 * among the icons Game145KindPrizeComponent returns for 4. GetIndexesForFilter resolves component
 * indexes by name into fields and returns the four used for filtering. ProcessEntity then reads
 * those fields for each entity, skipping entities with a zero RelocatedFlag or an
 * AccelerationInterpolate component.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse.Entities;
using Pulse.Scene;
using reelengine.GameComponents;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game145;
using ReelEngine.EntityComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems
{
    class Game145KindIconAnimationSystem : BaseSystem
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
        protected readonly Game145KindPrizeComponent _kindPrizeComponent;
        protected readonly MultiSceneReelsEngineV2 _reelEngine;

        public Game145KindIconAnimationSystem(Engine engine, 
            MultiSceneReelsEngineV2 reelEngine, EntityCacheHolder entityCacheHolder, 
            Game145KindPrizeComponent kindPrizeComponent) : base(engine, entityCacheHolder)
        {
            _kindPrizeComponent = kindPrizeComponent;
            _reelEngine = reelEngine;
        }

        /// <summary>
        /// Caches the indexes that ProcessEntity reads, so those fields hold valid indexes only
        /// after this call. Only RelocatedFlag, ReelIndex, DrawableIndex and EnumerationIndex are
        /// returned for filtering; Speed, PositionInReel and IconNode are only cached.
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
            return new Index[4] { _relocatedFlagIndex, _reelIndex, _drawableIdIndex, _enumerationIndex };
        }

        protected override void ProcessEntity(Entity entity)
        {
            var relocatedFlag = entity.Get<int>(_relocatedFlagIndex);

            // An entity that still has a SpeedInterpolation under AccelerationInterpolate is
            // skipped while it has that component.
            if (relocatedFlag == 0 || entity.HasComponent<SpeedInterpolation>(_accelerationFlagIndex))
                return;

            // The list is fetched again for each entity, and a null list switches nothing. A
            // matching relocated entity is asked for the state on every pass, e.g. drawable index
            // 12 with the list [12, 30] is switched to "spin_tale".
            List<int> par_icons = _kindPrizeComponent.GetKindIcons(4);
            int index = entity.Get<int>(_drawableIdIndex);

            if (par_icons != null && par_icons.Contains(index))
            {
                _reelEngine.SwitchIconToState(entity, "spin_tale");
            }
        }

    }
}

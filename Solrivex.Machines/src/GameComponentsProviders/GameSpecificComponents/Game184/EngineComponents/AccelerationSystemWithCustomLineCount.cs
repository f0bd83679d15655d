/*
 * Advances each reel entity's speed along its acceleration interpolation and counts finished
 * entities per reel, so it can report when a whole reel has accelerated. GetIndexesForFilter
 * resolves the three component indexes that ProcessEntity reads, so it must run before any entity
 * is processed. The per-reel counts sit in _acceleratedLineCount, sized by ReelCount. Each count
 * is compared with a per-reel override from _customLineCount, or with the config LineCount when
 * the reel has none.
 */
using Pulse;
using System.Collections.Generic;
using ReelEngine.EntityComponents;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;
using reelengine.GameComponents;
using Pulse.Entities;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.EngineComponents
{
    public class AccelerationSystemWithCustomLineCount : BaseSystem
    {
        public event System.Action<Entity> EntityAccelerated;
        public event System.Action<int> ReelAccelerated = a => { };

        private readonly InternalReelsConfig _config;
        /// <summary>
        /// Maps a reel id to how many entities must finish accelerating before ReelAccelerated
        /// fires for that reel; reels missing from the map use the config LineCount.
        /// </summary>
        private readonly Dictionary<int, uint> _customLineCount;

        private Index _speedIndex;
        private Index _speedInterpolationIndex;
        private Index _reelIndex;
        private readonly int[] _acceleratedLineCount;

        public AccelerationSystemWithCustomLineCount(Engine engine, EntityCacheHolder entityCacheHolder, InternalReelsConfig config, Dictionary<int, uint> customLineCount) : base(engine, entityCacheHolder)
        {
            _config = config;
            _customLineCount = customLineCount;
            _acceleratedLineCount = new int[config.ReelCount];
        }

        protected override Index[] GetIndexesForFilter()
        {
            _speedIndex = Engine.GetComponentIndex("Speed");
            _speedInterpolationIndex = Engine.GetComponentIndex("AccelerationInterpolate");
            _reelIndex = Engine.GetComponentIndex("ReelIndex");
            return new[] { _speedIndex, _speedInterpolationIndex, _reelIndex };
        }

        protected override void ProcessEntity(Entity entity)
        {
            var interpolate = entity.Get<SpeedInterpolation>(_speedInterpolationIndex);
            if (!interpolate.IsDone)
            {
                // Speed takes the interpolated value before the step, so each call applies the
                // value reached by the previous step.
                entity.Set(_speedIndex, interpolate.Value);
                interpolate.Step(1f);
            }
            else
            {
                entity.RemoveComponent("AccelerationInterpolate");
                EntityAccelerated?.Invoke(entity);
                var reelId = entity.Get<int>(_reelIndex);
                if (_acceleratedLineCount != null)
                {
                    ref int linesAccelerated = ref _acceleratedLineCount[reelId];
                    linesAccelerated += 1;
                    // Example: with LineCount 3 and an entry of 5 for reel 2, reel 2 fires after
                    // its fifth finished entity and every other reel after its third; the counter
                    // then returns to 0 so the next spin counts from scratch.
                    if (linesAccelerated >= (_customLineCount.TryGetValue(reelId, out uint customLineCount) ? customLineCount : _config.LineCount))
                    {
                        _acceleratedLineCount[reelId] = 0;
                        ReelAccelerated?.Invoke(reelId);
                    }
                }
            }
        }
    }
}

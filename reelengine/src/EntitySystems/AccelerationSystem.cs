/*
 * Steps each entity that has Speed, AccelerationInterpolate and ReelIndex along its acceleration
 * curve, one step per update, and copies the curve value into Speed. When an entity's curve is
 * done, its interpolation component is removed and EntityAccelerated fires. A per-reel counter
 * then raises ReelAccelerated once LineCount entities of that reel have finished, and restarts
 * from zero.
 */
using System;
using Pulse;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using ReelEngine.EntityComponents;
using ReelEngine.GameComponents;
using reelengine.GameComponents;

namespace ReelEngine.EntitySystems
{
    public class AccelerationSystem : BaseSystem
    {
        private readonly InternalReelsConfig _config;

        public AccelerationSystem(Engine engine, EntityCacheHolder entityCacheHolder, InternalReelsConfig config) : base(engine, entityCacheHolder)
        {
            _config = config;
            // One counter per reel, indexed by the ReelIndex value, so that value must lie in
            // 0..ReelCount-1.
            _acceleratedLineCount = new int[config.ReelCount];
        }

        public event Action<Entity> EntityAccelerated;
        public event Action<int> ReelAccelerated = (c) => { };

        private Index _speedIndex;

        private Index _speedInterpolationIndex;

        private Index _reelIndex;

        private readonly int[] _acceleratedLineCount;

        protected override Index[] GetIndexesForFilter()
        {
            _speedIndex = Engine.GetComponentIndex("Speed");
            _speedInterpolationIndex = Engine.GetComponentIndex("AccelerationInterpolate");
            _reelIndex = Engine.GetComponentIndex("ReelIndex");

            return new[] { _speedIndex, _speedInterpolationIndex, _reelIndex };
        }

        protected override void ProcessEntity(Entity entity)
        {
            var speedInterpolation = entity.Get<SpeedInterpolation>(_speedInterpolationIndex);

            if (!speedInterpolation.IsDone)
            {
                // The value is written before Step, so each update applies the current step's
                // value and then advances.
                entity.Set(_speedIndex, speedInterpolation.Value);
                speedInterpolation.Step(1);
                return;
            }

            entity.RemoveComponent("AccelerationInterpolate");

            EntityAccelerated?.Invoke(entity);

            var reel = entity.Get<int>(_reelIndex);

            // With LineCount 3, the third entity of reel 1 to finish lifts the count to 3, fires
            // ReelAccelerated(1) and resets the count for the next spin.
            if (_acceleratedLineCount != null && ++_acceleratedLineCount[reel] >= _config.LineCount)
            {
                _acceleratedLineCount[reel] = 0;
                ReelAccelerated?.Invoke(reel);
            }
        }
    }
}

using Pulse;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using ReelEngine.EntityComponents;
using reelengine.GameComponents;
using System;

namespace ReelEngine.EntitySystems
{
    public class BrakingSystem : BaseSystem
    {
        private Index _velocityIndex;

        private Index _reelIndex;

        private Index _lineIndex;

        private Index _interpolateActionIndex;

        private Index _singleSpinningIndex;

        /// <summary>
        /// This is null when the system is built with the first constructor, so each call checks it
        /// first.
        /// </summary>
        private readonly Action<int> _stopReelAction;
        public event Action<int, int> DirectionChange = (c, d) => { };
        public event Action<int> ReelStoped = (c) => { };

        public BrakingSystem(Engine engine, EntityCacheHolder entityCacheHolder) : base(engine, entityCacheHolder)
        {
        }

        public BrakingSystem(Engine engine, EntityCacheHolder entityCacheHolder, Action<int> stopReelAction) : base(engine, entityCacheHolder)
        {
            _stopReelAction = stopReelAction;
        }

        protected override Index[] GetIndexesForFilter()
        {
            _velocityIndex = Engine.GetComponentIndex("Speed");
            _reelIndex = Engine.GetComponentIndex("ReelIndex");
            _lineIndex = Engine.GetComponentIndex("LineIndex");
            _interpolateActionIndex = Engine.GetComponentIndex("BrakingInterpolate");
            _singleSpinningIndex = Engine.GetComponentIndex("SingleSpinningIndex");

            // ReelIndex, LineIndex and SingleSpinningIndex are read but not filtered on, so every
            // matching entity must carry them.
            return new[] { _velocityIndex, _interpolateActionIndex };
        }

        protected override void ProcessEntity(Entity entity)
        {
            var singleSpinning = entity.Get<bool>(_singleSpinningIndex);

            if (singleSpinning)
            {
                ProcessSingleSpinningEntity(entity);
            }
            else
            {
                ProcessSlotSpinningEntity(entity);
            }
        }

        protected void ProcessSlotSpinningEntity(Entity entity)
        {
            var interpolation = entity.Get<SpeedInterpolation>(_interpolateActionIndex);
            var line = entity.Get<int>(_lineIndex);

            if (!interpolation.IsDone)
            {
                var currentSpeed = interpolation.Value;
                interpolation.Step(1);
                entity.Set(_velocityIndex, interpolation.Value);

                // The product is negative only for strictly opposite signs: Y going from 3 to -1
                // gives -3 and fires, while 2 to 0 gives 0 and does not.
                if (currentSpeed.Y * interpolation.Value.Y < 0)
                {
                    DirectionChange?.Invoke(entity.Get<int>(_reelIndex), entity.Get<int>(_lineIndex));
                    // Limiting the reel events to the line-0 entity stops the reel's other lines
                    // from raising them as well.
                    if (ReelStoped != null && line == 0)
                    {
                        var reel = entity.Get<int>(_reelIndex);
                        ReelStoped(reel);

                        if (_stopReelAction != null)
                        {
                            _stopReelAction(reel);
                        }
                    }
                }

                return;
            }

            // Speed keeps the easing's last value; AfterBrakingSystem later snaps the position and
            // removes Speed and BrakingInterpolate.
            entity.AddComponent("AfterBraking", true);
        }

        protected void ProcessSingleSpinningEntity(Entity entity)
        {
            var interpolation = entity.Get<SpeedInterpolation>(_interpolateActionIndex);
            var line = entity.Get<int>(_lineIndex);

            if (!interpolation.IsDone)
            {
                var currentSpeed = interpolation.Value;
                interpolation.Step(1);
                entity.Set(_velocityIndex, interpolation.Value);

                if (currentSpeed.Y * interpolation.Value.Y < 0)
                {
                    DirectionChange?.Invoke(entity.Get<int>(_reelIndex), entity.Get<int>(_lineIndex));
                    // There is no line check here, so any single-spinning entity whose speed flips
                    // raises the reel events.
                    if (ReelStoped != null)
                    {
                        var reel = entity.Get<int>(_reelIndex);
                        ReelStoped(reel);

                        if (_stopReelAction != null)
                        {
                            _stopReelAction(reel);
                        }
                    }
                }

                return;
            }

            entity.AddComponent("AfterBraking", true);
        }
    }
}

using Pulse;
using Pulse.Entities;
using ReelEngine.EntityComponents;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;
using ReelEngine.Utils;
using System;
using reelengine.GameComponents;
using Index = Pulse.Entities.Index;

namespace Solrivex.Machines.Slots.FreeFallReelsEngine.Systems
{
    /// <summary>
    /// Braking preparation for falling symbols: each symbol eases from its braking speed down to
    /// its own line, with the reel's stop easing, instead of snapping the whole reel to a slot
    /// boundary. The entities it takes are the ones matching the filter it is given.
    /// </summary>
    public class FreeFallBeforBrakingSystem : BaseSystem
    {
        protected const float IntegrationPrecision = 0.0001f;

        protected InternalReelsConfig _reelsConfig;
        protected readonly IIconEnumerator _iconEnumerator;
        protected readonly IntegrationHelper _integrationHelper;

        /// <summary>
        /// Per reel, the integral of the stop easing from 1 to 0 over unit time.
        /// </summary>
        protected float[] _integratedDest;
        protected float[] _integratedTime;

        protected readonly Index _brakingInfoIndex;
        protected readonly Index _reelIndex;
        protected readonly Index _lineIndex;
        protected readonly Index _positionIndex;
        protected readonly Index _enumerationIndex;

        public FreeFallBeforBrakingSystem(Engine engine, EntityCacheHolder entityCacheHolder, InternalReelsConfig reelsConfig, IIconEnumerator iconEnumerator, Index[] indexesForFilter)
            : base(engine, entityCacheHolder, indexesForFilter)
        {
            _reelsConfig = reelsConfig;
            _iconEnumerator = iconEnumerator;
            _integrationHelper = new IntegrationHelper();
            _brakingInfoIndex = engine.GetComponentIndex("BrakingCalculationInfo");
            _reelIndex = engine.GetComponentIndex("ReelIndex");
            _lineIndex = engine.GetComponentIndex("LineIndex");
            _positionIndex = engine.GetComponentIndex("Position");
            _enumerationIndex = engine.GetComponentIndex("EnumerationIndex");

            _integratedTime = new float[reelsConfig.ReelCount];
            _integratedDest = new float[reelsConfig.ReelCount];
            for (int i = 0; i < reelsConfig.ReelCount; i++)
            {
                var interpolation = new SpeedInterpolation(1, Vector2D.One, Vector2D.Zero, Vector2D.LinearInterpolation, reelsConfig.GetStopEasing(i));
                _integratedDest[i] = _integrationHelper.Integrate(interpolation, IntegrationPrecision);
            }
        }

        public void UpdateConfig(InternalReelsConfig config)
        {
            _reelsConfig = config;
        }

        protected override Index[] GetIndexesForFilter()
        {
            return new[] { _brakingInfoIndex, _reelIndex };
        }

        protected override void ProcessEntity(Entity entity)
        {
            int reel = entity.Get<int>(_reelIndex);
            Vector2D position = entity.Get<Vector2D>(_positionIndex);
            BrakingCalculationInfo brakingInfo = entity.Get<BrakingCalculationInfo>(_brakingInfoIndex);
            int line = entity.Get<int>(_lineIndex);

            // Distance from where braking starts to the symbol's own line, covered at the braking
            // speed; the time is then stretched by the easing's integral so that the eased
            // deceleration covers the same distance.
            float distance = line * _reelsConfig.SymbolSizeByReel[reel].Y - brakingInfo.Position.Y;
            float time = distance / Math.Abs(brakingInfo.Speed.Y);
            _integratedTime[reel] = time / _integratedDest[reel];
            var unitInterpolation = new SpeedInterpolation(1f, Vector2D.One, Vector2D.Zero, Vector2D.LinearInterpolation, _reelsConfig.GetStopEasing(reel));
            _integratedTime[reel] = time / _integrationHelper.Integrate(unitInterpolation, 1f / _integratedTime[reel]);
            var interpolation = new SpeedInterpolation(_integratedTime[reel], new Vector2D(0f, brakingInfo.Speed.Y), Vector2D.Zero, Vector2D.LinearInterpolation, _reelsConfig.GetStopEasing(reel));

            uint enumeration = entity.Get<uint>(_enumerationIndex);
            if (line >= 0)
            {
                _iconEnumerator.SetMappedWinIndex(reel, line, enumeration + _reelsConfig.LineCount);
            }
            entity.AddComponent<int>("PositionInReel", line);
            entity.AddComponent<bool>("CalculationReady", true);
            entity.AddComponent<int>("RelocatedFlag", Math.Sign(brakingInfo.Speed.Y));
            entity.AddComponent<SpeedInterpolation>("BrakingInterpolate", interpolation);
            entity.AddComponent<Vector2D>("FinalPosition", new Vector2D(position.X, line * _reelsConfig.SymbolSizeByReel[reel].Y));
            entity.AddComponent<uint>("FinalEnumerationIndex", enumeration + _reelsConfig.LineCount);
            entity.RemoveComponent("BrakingCalculationInfo");
            entity.RemoveComponent("FreeFallingIcon");
        }
    }
}

/*
 * Turns each entity's BrakingCalculationInfo, its position and speed when braking starts, into a
 * braking plan. The plan has a stop line, an easing from the current vertical speed to zero, a
 * snapped final position and a final enumeration index. These are stored as components for
 * BrakingSystem and AfterBrakingSystem. In each update, the first entity handled on a reel
 * computes the easing duration and the others on that reel reuse it. The system also registers win
 * indexes for visible stop lines and moves each entity into its line slot in the cache.
 */
using System;
using Pulse;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using ReelEngine.EntityComponents;
using ReelEngine.GameComponents;
using ReelEngine.Utils;
using reelengine.GameComponents;

namespace ReelEngine.EntitySystems
{
    public class BeforeBrakingSystem : BaseSystem
    {
        protected Index _brakingInfoIndex;

        protected Index _reelIndex;

        protected Index _lineIndex;

        protected Index _enumerationIndex;
        protected Index _singleSpinningIndex;

        protected InternalReelsConfig _config;

        protected readonly IIconEnumerator _iconEnumerator;

        protected readonly IntegrationHelper _integrationHelper;

        /// <summary>
        /// Holds, per reel, the Integrate result for that reel's stop easing run from one to zero
        /// over unit duration. Dividing a constant-speed travel time by this value stretches it
        /// into the easing duration.
        /// </summary>
        protected float[] _integratedDest;

        protected float[] _integratedTime;

        protected const float IntegrationPrecision = 0.0001f;

        public BeforeBrakingSystem(Engine engine, EntityCacheHolder entityCacheHolder, InternalReelsConfig config, IIconEnumerator iconEnumerator)
            : base(engine, entityCacheHolder)
        {
            _config = config;
            _iconEnumerator = iconEnumerator;
            _integrationHelper = new IntegrationHelper();

            _integratedTime = new float[config.ReelCount];

            // Fills _integratedDest from the config passed in; a later UpdateConfig recomputes it.
            UpdateConfig(config);

        }

        protected override Index[] GetIndexesForFilter()
        {
            _brakingInfoIndex = Engine.GetComponentIndex("BrakingCalculationInfo");
            _reelIndex = Engine.GetComponentIndex("ReelIndex");
            _lineIndex = Engine.GetComponentIndex("LineIndex");
            _enumerationIndex = Engine.GetComponentIndex("EnumerationIndex");
            _singleSpinningIndex = Engine.GetComponentIndex("SingleSpinningIndex");

            return new[] { _brakingInfoIndex, _reelIndex, _enumerationIndex };
        }


        /// <summary>
        /// Call this after a config change; _integratedTime is resized to the new ReelCount on the
        /// next update that has entities.
        /// </summary>
        public void UpdateConfig(InternalReelsConfig config)
        {
            _config = config;
            _integratedDest = new float[config.ReelCount];
            for (var i = 0; i < config.ReelCount; i++)
                _integratedDest[i] = InterpolateSpeedFunc(i, IntegrationPrecision);
        }

        public override void Update(GameTime time)
        {
            // A fresh zeroed array makes the first entity of each reel in this update recompute
            // the duration; with no entities the old values stay.
            if (Entities.Array.Length > 0) _integratedTime = new float[_config.ReelCount];

            base.Update(time);
        }

        /// <summary>
        /// The travel is the slot height adjusted by the position's remainder within a symbol. With
        /// symbol height 100, slot height 300, Y 250 and speed +10, the remainder is 50, the travel
        /// 250 and the time 25; for speed -10 the travel is 350. With a factor of 0.5 the first
        /// estimate is 50. The factor is then recomputed at precision 1/50 and the time divided by
        /// it again.
        /// </summary>
        protected virtual void CalculateSecondPrecisionTime(BrakingCalculationInfo breakInfo, int reel)
        {
            var yPos = breakInfo.Position.Y;

            var additionalDistance = yPos - (float)Math.Floor(yPos / _config.SymbolSize.Y) * _config.SymbolSize.Y;
            var additionalVector = new Vector2D(0, _config.SlotSize.Y - Math.Sign(breakInfo.Speed.Y) * additionalDistance);

            var additionalTime = additionalVector.Y / Math.Abs(breakInfo.Speed.Y);

            _integratedTime[reel] = additionalTime / _integratedDest[reel];
            _integratedTime[reel] = additionalTime / InterpolateSpeedFunc(reel, 1 / _integratedTime[reel]);
        }

        protected virtual void CalculateSecondPrecisionTimeSingleEntity(BrakingCalculationInfo breakInfo, int reel, int line)
        {
            var fitToReelIndex = (int)Math.Floor(breakInfo.Position.Y / _config.SymbolSize.Y);

            var additionalVariance = line - fitToReelIndex + 1;

            var fitToLissIndexOffset = breakInfo.Position.Y - _config.SymbolSize.Y * line;

            var lissTimeOffset = fitToLissIndexOffset - (float)Math.Floor(fitToLissIndexOffset / _config.SymbolSize.Y) * _config.SymbolSize.Y;

            var additionalVector = new Vector2D(0, (_config.SymbolSize.Y * 3) - Math.Sign(breakInfo.Speed.Y) * lissTimeOffset + additionalVariance * _config.SymbolSize.Y);

            var additionalTime = additionalVector.Y / Math.Abs(breakInfo.Speed.Y);

            _integratedTime[reel] = additionalTime / _integratedDest[reel];
            _integratedTime[reel] = additionalTime / InterpolateSpeedFunc(reel, 1 / _integratedTime[reel]);
        }

        protected float InterpolateSpeedFunc(int reel, float precision)
        {
            var interpolate = new SpeedInterpolation(1, Vector2D.One, Vector2D.Zero, Vector2D.LinearInterpolation, _config.GetStopEasing(reel));
            return _integrationHelper.Integrate(interpolate, precision);
        }

        protected override void ProcessEntity(Entity entity)
        {

            // SingleSpinningIndex is not in the filter, so every matching entity must carry it.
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

        protected virtual void ProcessSlotSpinningEntity(Entity entity)
        {
            var breakInfo = entity.Get<BrakingCalculationInfo>(_brakingInfoIndex);
            var reel = entity.Get<int>(_reelIndex);
            var offset = _config.ReelsOffset[reel];
            // Line maths works in reel-local coordinates; the offset is added back in
            // FinalPosition.
            breakInfo.Position = breakInfo.Position - new Vector2D(0, offset.Y);

            var brakingStartLine = (int)Math.Floor(breakInfo.Position.Y / _config.SymbolSize.Y);

            // Only the first entity of the reel in this update computes the duration.
            if (Math.Abs(_integratedTime[reel]) <= 0.0000001f) CalculateSecondPrecisionTime(breakInfo, reel);
            var stopEasing = new SpeedInterpolation(_integratedTime[reel], new Vector2D(0, breakInfo.Speed.Y),
                Vector2D.Zero, Vector2D.LinearInterpolation, _config.GetStopEasing(reel));

            var enumerationIndex = entity.Get<uint>(_enumerationIndex);
            if (brakingStartLine >= 0 && brakingStartLine < _config.LineCount - _config.AdditionalLines)
            {
                var sign = Math.Sign(breakInfo.Speed.Y);
                // The index moves LineCount steps in the direction of travel. For a negative speed
                // the cast wraps, and uint addition in the default unchecked context then
                // subtracts, e.g. 10 + (uint)(-5) gives 5.
                var correctedEnumerationIndex = enumerationIndex + (uint)(_config.LineCount * sign);
                _iconEnumerator.SetMappedWinIndex(reel, brakingStartLine, correctedEnumerationIndex);
            }

            EntityCacheHolder.ReplaceEntity(reel, brakingStartLine, entity);

            entity.AddComponent("PositionInReel", brakingStartLine);
            entity.AddComponent("CalculationReady", true);
            entity.AddComponent("BrakingInterpolate", stopEasing);
            entity.AddComponent("FinalPosition", new Vector2D(breakInfo.Position.X, brakingStartLine * _config.SymbolSize.Y + offset.Y));
            entity.AddComponent("FinalEnumerationIndex", enumerationIndex + (uint)(_config.LineCount * Math.Sign(breakInfo.Speed.Y)));
            entity.AddComponent("CheckIcon", true);
            // Without BrakingCalculationInfo the entity no longer has every filtered component, so
            // it is planned once.
            entity.RemoveComponent("BrakingCalculationInfo");
        }

        protected virtual void ProcessSingleSpinningEntity(Entity entity)
        {
            var breakInfo = entity.Get<BrakingCalculationInfo>(_brakingInfoIndex);
            var reel = entity.Get<int>(_reelIndex);
            var line = entity.Get<int>(_lineIndex);
            var offset = _config.ReelsOffset[reel];
            breakInfo.Position = breakInfo.Position - new Vector2D(0, offset.Y);

            var brakingStartLine = line;

            var fitToReelIndex = (int)Math.Floor(breakInfo.Position.Y / _config.SymbolSize.Y);

            var additionalVariance = line - fitToReelIndex + 1;

            if (Math.Abs(_integratedTime[reel]) <= 0.0000001f) CalculateSecondPrecisionTimeSingleEntity(breakInfo, reel, line);
            var stopEasing = new SpeedInterpolation(_integratedTime[reel], new Vector2D(0, breakInfo.Speed.Y),
                Vector2D.Zero, Vector2D.LinearInterpolation, _config.GetStopEasing(reel));

            var enumerationIndex = entity.Get<uint>(_enumerationIndex);
            if (brakingStartLine >= 0 && brakingStartLine < _config.LineCount - _config.AdditionalLines)
            {
                var sign = Math.Sign(breakInfo.Speed.Y);
                // The offset is 3 per sign of speed plus 3 per sign of additionalVariance.
                // Positive speed gives 6 with variance 2, 3 with variance 0 and 0 with variance
                // -1; negative totals wrap as in the slot path.
                var correctedEnumerationIndex = enumerationIndex + (uint)(3 * Math.Sign(breakInfo.Speed.Y) + 3 * Math.Sign(additionalVariance));
                _iconEnumerator.SetMappedWinIndex(reel, brakingStartLine, correctedEnumerationIndex);
            }

            EntityCacheHolder.ReplaceEntity(reel, brakingStartLine, entity);

            entity.AddComponent("PositionInReel", brakingStartLine);
            entity.AddComponent("CalculationReady", true);
            entity.AddComponent("BrakingInterpolate", stopEasing);
            entity.AddComponent("FinalPosition", new Vector2D(breakInfo.Position.X, brakingStartLine * _config.SymbolSize.Y + offset.Y));
            entity.AddComponent("FinalEnumerationIndex", enumerationIndex + (uint)(3 * Math.Sign(breakInfo.Speed.Y) + 3 * Math.Sign(additionalVariance)));
            entity.AddComponent("CheckIcon", true);
            entity.RemoveComponent("BrakingCalculationInfo");
        }
    }
}

/*
 * Turns each stop request into braking data using each reel's own symbol and slot heights. Only
 * the size-dependent steps are overridden; the base class still clears the per-reel braking times
 * at the start of each Update with entities, sends each entity down the single-entity or
 * whole-reel path by SingleSpinningIndex, and fills _integratedDest from the stop easing alone.
 * The first entity of a reel in a frame computes that reel's braking time and the other entities
 * of that reel reuse it. The output components are BrakingInterpolate, FinalPosition,
 * PositionInReel and FinalEnumerationIndex, which BrakingSystem and AfterBrakingSystem consume
 * later.
 */
using System;
using ReelEngine.EntityComponents;
using ReelEngine.GameComponents;
using reelengine.GameComponents;
using Pulse;
using Pulse.Entities;
using ReelEngine.Utils;

namespace ReelEngine.EntitySystems
{
    /// <summary>
    /// Same braking flow, using per-reel symbol and slot sizes instead of one size for all reels.
    /// </summary>
    public class BeforeBrakingSystemV2 : BeforeBrakingSystem
    {
        /// <summary>
        /// The base constructor resolves the component indexes and runs UpdateConfig, so no extra
        /// setup is needed here.
        /// </summary>
        public BeforeBrakingSystemV2(Engine engine, EntityCacheHolder entityCacheHolder, InternalReelsConfig config, IIconEnumerator iconEnumerator) : base(engine, entityCacheHolder, config, iconEnumerator)
        {
        }

        protected override void CalculateSecondPrecisionTime(BrakingCalculationInfo breakInfo, int reel)
        {
            var yPos = breakInfo.Position.Y;

            // Offset into the current symbol from this reel's symbol height, e.g. Y 250 and height
            // 120 gives 10.
            var additionalDistance = yPos - (float)Math.Floor(yPos / _config.SymbolSizeByReel[reel].Y) * _config.SymbolSizeByReel[reel].Y;
            // With a slot height of 360 and an offset of 10, forward motion leaves 350 to travel
            // and backward motion leaves 370.
            var additionalVector = new Vector2D(0, _config.SlotSizeByReel[reel].Y - Math.Sign(breakInfo.Speed.Y) * additionalDistance);

            // The time is counted in frames, because BrakingSystem steps the easing by 1 per
            // frame.
            var additionalTime = additionalVector.Y / Math.Abs(breakInfo.Speed.Y);

            // Dividing by the easing's unit-time integral stretches the time so the eased motion
            // covers the same distance; for example, 35 frames over an integral of 0.5 gives 70
            // frames.
            _integratedTime[reel] = additionalTime / _integratedDest[reel];
            _integratedTime[reel] = additionalTime / InterpolateSpeedFunc(reel, 1 / _integratedTime[reel]);
        }

        protected override void CalculateSecondPrecisionTimeSingleEntity(BrakingCalculationInfo breakInfo, int reel, int line)
        {
            // This is the line the entity is over on this reel's grid; the variance below is its
            // distance to the target line plus one.
            var fitToReelIndex = (int)Math.Floor(breakInfo.Position.Y / _config.SymbolSizeByReel[reel].Y);

            var additionalVariance = line - fitToReelIndex + 1;

            var fitToLissIndexOffset = breakInfo.Position.Y - _config.SymbolSizeByReel[reel].Y * line;

            var lissTimeOffset = fitToLissIndexOffset - (float)Math.Floor(fitToLissIndexOffset / _config.SymbolSizeByReel[reel].Y) * _config.SymbolSizeByReel[reel].Y;

            // Three of this reel's symbols plus the offset within a symbol plus one symbol per
            // line of variance.
            var additionalVector = new Vector2D(0, (_config.SymbolSizeByReel[reel].Y * 3) - Math.Sign(breakInfo.Speed.Y) * lissTimeOffset + additionalVariance * _config.SymbolSizeByReel[reel].Y);

            var additionalTime = additionalVector.Y / Math.Abs(breakInfo.Speed.Y);

            _integratedTime[reel] = additionalTime / _integratedDest[reel];
            _integratedTime[reel] = additionalTime / InterpolateSpeedFunc(reel, 1 / _integratedTime[reel]);
        }

        protected override void ProcessSlotSpinningEntity(Entity entity)
        {
            var breakInfo = entity.Get<BrakingCalculationInfo>(_brakingInfoIndex);
            var reel = entity.Get<int>(_reelIndex);

            var offset = _config.ReelsOffset[reel];
            breakInfo.Position = breakInfo.Position - new Vector2D(0, offset.Y);

            // The landing line comes from this reel's symbol height, so reels with different sizes
            // land on their own grid.
            var brakingStartLine = (int)Math.Floor(breakInfo.Position.Y / _config.SymbolSizeByReel[reel].Y);

            // The time is only computed when this frame has not set it yet for the reel, so all
            // entities of a reel brake over the same time.
            if (Math.Abs(_integratedTime[reel]) <= 0.0000001f) CalculateSecondPrecisionTime(breakInfo, reel);
            var stopEasing = new SpeedInterpolation(_integratedTime[reel], new Vector2D(0, breakInfo.Speed.Y),
                Vector2D.Zero, Vector2D.LinearInterpolation, _config.GetStopEasing(reel));

            var enumerationIndex = entity.Get<uint>(_enumerationIndex);
            // Lines outside the visible range get a landing position but no win mapping.
            if (brakingStartLine >= 0 && brakingStartLine < _config.LineCount - _config.AdditionalLines)
            {
                var sign = Math.Sign(breakInfo.Speed.Y);
                var correctedEnumerationIndex = enumerationIndex + (uint)(_config.LineCount * sign);
                _iconEnumerator.SetMappedWinIndex(reel, brakingStartLine, correctedEnumerationIndex);
            }

            // The cache now lists this entity under its landing line.
            EntityCacheHolder.ReplaceEntity(reel, brakingStartLine, entity);

            entity.AddComponent("PositionInReel", brakingStartLine);
            entity.AddComponent("CalculationReady", true);
            entity.AddComponent("BrakingInterpolate", stopEasing);
            // The final position is built from this reel's symbol height so it matches the landing
            // line computed above.
            entity.AddComponent("FinalPosition", new Vector2D(breakInfo.Position.X, brakingStartLine * _config.SymbolSizeByReel[reel].Y + offset.Y));
            // AfterBrakingSystem later copies this value to EnumerationIndex and passes it to the
            // icon enumerator.
            entity.AddComponent("FinalEnumerationIndex", enumerationIndex + (uint)(_config.LineCount * Math.Sign(breakInfo.Speed.Y)));
            entity.AddComponent("CheckIcon", true);
            entity.RemoveComponent("BrakingCalculationInfo");
        }

        /// <summary>
        /// Here the landing line is the entity's own LineIndex rather than the line under its
        /// position.
        /// </summary>
        protected override void ProcessSingleSpinningEntity(Entity entity)
        {
            var breakInfo = entity.Get<BrakingCalculationInfo>(_brakingInfoIndex);
            var reel = entity.Get<int>(_reelIndex);
            var line = entity.Get<int>(_lineIndex);
            var offset = _config.ReelsOffset[reel];
            breakInfo.Position = breakInfo.Position - new Vector2D(0, offset.Y);

            var brakingStartLine = line;

            var fitToReelIndex = (int)Math.Floor(breakInfo.Position.Y / _config.SymbolSizeByReel[reel].Y);

            var additionalVariance = line - fitToReelIndex + 1;

            if (Math.Abs(_integratedTime[reel]) <= 0.0000001f) CalculateSecondPrecisionTimeSingleEntity(breakInfo, reel, line);
            var stopEasing = new SpeedInterpolation(_integratedTime[reel], new Vector2D(0, breakInfo.Speed.Y),
                Vector2D.Zero, Vector2D.LinearInterpolation, _config.GetStopEasing(reel));

            var enumerationIndex = entity.Get<uint>(_enumerationIndex);
            if (brakingStartLine >= 0 && brakingStartLine < _config.LineCount - _config.AdditionalLines)
            {
                var sign = Math.Sign(breakInfo.Speed.Y);
                // For example, forward speed with positive variance shifts the index by +6, and
                // forward speed with negative variance leaves it unchanged.
                var correctedEnumerationIndex = enumerationIndex + (uint)(3 * Math.Sign(breakInfo.Speed.Y) + 3 * Math.Sign(additionalVariance));
                _iconEnumerator.SetMappedWinIndex(reel, brakingStartLine, correctedEnumerationIndex);
            }

            EntityCacheHolder.ReplaceEntity(reel, brakingStartLine, entity);

            // BrakingSystem steps BrakingInterpolate until it is done and then adds AfterBraking,
            // after which AfterBrakingSystem removes these components.
            entity.AddComponent("PositionInReel", brakingStartLine);
            entity.AddComponent("CalculationReady", true);
            entity.AddComponent("BrakingInterpolate", stopEasing);
            entity.AddComponent("FinalPosition", new Vector2D(breakInfo.Position.X, brakingStartLine * _config.SymbolSizeByReel[reel].Y + offset.Y));
            entity.AddComponent("FinalEnumerationIndex", enumerationIndex + (uint)(3 * Math.Sign(breakInfo.Speed.Y) + 3 * Math.Sign(additionalVariance)));
            entity.AddComponent("CheckIcon", true);
            entity.RemoveComponent("BrakingCalculationInfo");
        }
    }
}

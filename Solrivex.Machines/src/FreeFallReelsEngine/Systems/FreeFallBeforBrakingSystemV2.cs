/*
 * Prepares an entity for braking on the V2 free-fall engine. It works out how far the entity still
 * has to travel to its line's Y position, and gives it an eased speed curve from its braking speed
 * down to zero. The constructor precomputes, per reel, an integral of a unit speed curve that goes
 * from One to Zero under the reel's collapse-stop easing. ProcessEntity uses that value to stretch
 * the travel time so the eased slowdown still covers the distance. It then records the final
 * position and enumeration, maps the win index, and swaps the entity's braking components for the
 * ones used after this step.
 */
using Pulse;
using Pulse.Entities;
using ReelEngine.EntityComponents;
using ReelEngine.GameComponents;
using System;
using reelengine.GameComponents;
using Index = Pulse.Entities.Index;

namespace Solrivex.Machines.Slots.FreeFallReelsEngine.Systems
{
    public class FreeFallBeforBrakingSystemV2 : FreeFallBeforBrakingSystem
    {
        public FreeFallBeforBrakingSystemV2(Pulse.Entities.Engine engine, EntityCacheHolder entityCacheHolder, InternalReelsConfig reelsConfig, IIconEnumerator iconEnumerator, Index[] indexesForFilter) : 
            base(engine, entityCacheHolder, reelsConfig, iconEnumerator, indexesForFilter)
        {
            // One precomputed integral per reel, because each reel can use its own collapse-stop
            // easing.
            _integratedDest = new float[reelsConfig.ReelCount];
            for (int i = 0; i < reelsConfig.ReelCount; i++)
            {
                var interpolation = new SpeedInterpolation(1, Vector2D.One, Vector2D.Zero, Vector2D.LinearInterpolation, reelsConfig.GetCollapseStopEasing(i));
                _integratedDest[i] = _integrationHelper.Integrate(interpolation, IntegrationPrecision);
            }
        }
        protected override void ProcessEntity(Entity entity)
        {
            int reel = entity.Get<int>(_reelIndex);
            Vector2D cpos = entity.Get<Vector2D>(_positionIndex);
            BrakingCalculationInfo brakingInfo = entity.Get<BrakingCalculationInfo>(_brakingInfoIndex);
            float stopPos = brakingInfo.Position.Y;
            int line = entity.Get<int>(_lineIndex);
            float dist = line * _reelsConfig.SymbolSizeByReel[reel].Y - stopPos;
            Vector2D dest = new Vector2D(0f, dist);
            // Float division, so a braking speed Y of 0 gives an infinite or NaN time rather than
            // an exception.
            float time = dest.Y / Math.Abs(brakingInfo.Speed.Y);  
            // The first estimate scales the linear-time guess by the reel's precomputed integral.
            _integratedTime[reel] = time / _integratedDest[reel];           
            var interpolation = new SpeedInterpolation(1f, Vector2D.One, Vector2D.Zero, Vector2D.LinearInterpolation, _reelsConfig.GetCollapseStopEasing(reel));
            float integratedSpeed = _integrationHelper.Integrate(interpolation, (1f / _integratedTime[reel]));
            // Stretches the duration by the inverse of the curve's integral. For example, a time
            // of 10 with an integrated speed of 0.5 gives 20.
            _integratedTime[reel] = time / integratedSpeed;
            interpolation = new SpeedInterpolation(_integratedTime[reel], new Vector2D(0f, brakingInfo.Speed.Y), Vector2D.Zero, Vector2D.LinearInterpolation, _reelsConfig.GetCollapseStopEasing(reel));                      

            // Reads the same Line component as line above, so newPos equals line.
            int newPos = entity.Get<int>(_lineIndex);
            uint enumeration = entity.Get<uint>(_enumerationIndex);
            if(newPos >= 0)
            {
                _iconEnumerator.SetMappedWinIndex(reel, newPos, enumeration + _reelsConfig.LineCount);
            }
            entity.AddComponent<int>("PositionInReel", newPos);
            entity.AddComponent<bool>("CalculationReady", true);
            // The sign of the braking speed, so a zero speed gives 0, which the after-acceleration
            // systems treat as not relocated.
            entity.AddComponent<int>("RelocatedFlag", Math.Sign(brakingInfo.Speed.Y));
            entity.AddComponent<SpeedInterpolation>("BrakingInterpolate", interpolation);
            entity.AddComponent<Vector2D>("FinalPosition", new Vector2D(cpos.X, newPos*_reelsConfig.SymbolSizeByReel[reel].Y));
            // The enumeration advances by LineCount, the same value that was passed to
            // SetMappedWinIndex.
            entity.AddComponent<uint>("FinalEnumerationIndex", enumeration + _reelsConfig.LineCount);
            entity.RemoveComponent("BrakingCalculationInfo");
            entity.RemoveComponent("FreeFallingIcon");
        }
    }
}

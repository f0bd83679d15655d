/*
 * Plans the stop of each singly spinning reel entity. It picks the target row, the final
 * enumeration index and a speed interpolation from the current speed down to zero. Near-miss cells
 * brake with the linear NullEasing instead of the reel's configured stop easing. The results are
 * stored as components that Game180AfterBrakingSystem later consumes, and the entity replaces
 * whatever the cache held at its cell.
 */
using System;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.NearMiss;
using Pulse;
using Pulse.Entities;
using ReelEngine.EntityComponents;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.EngineComponents
{
	public class Game180BeforeBrakingSystem : BeforeBrakingSystemV2
	{
		private readonly Game180NearMissProvider _nearMissProvider;

		/// <summary>
		/// This is plain linear interpolation. For example, r = 0.5, x0 = 10 and dx = 4 give 12.
		/// </summary>
		public static float NullEasing(float r, float x0, float dx)
		{
			return x0 + (r * dx);
		}

		public Game180BeforeBrakingSystem(Engine engine, Game180NearMissProvider nearMissProvider, reelengine.GameComponents.EntityCacheHolder entityCacheHolder, InternalReelsConfig config, IIconEnumerator iconEnumerator) : base(engine, entityCacheHolder, config, iconEnumerator)
		{
			_nearMissProvider = nearMissProvider;
		}

		#region PROTECTED

		protected override void ProcessSingleSpinningEntity(Entity entity)
		{
            var brakingInfo = entity.Get<BrakingCalculationInfo>(_brakingInfoIndex);
            var reel = entity.Get<int>(_reelIndex);
            var line = entity.Get<int>(_lineIndex);

			var offset = _config.ReelsOffset[reel];
            // The reel's Y offset is removed so the row division works in reel-local units.
            // FinalPosition adds the offset back.
            brakingInfo.Position -= new Vector2D(0, offset.Y);
			var position = line;
			
            var divPosition = new Vector2D(0,(float) Math.Floor(brakingInfo.Position.Y/_config.SymbolSizeByReel[reel].Y));
			var deltaPosition = (int)(position - divPosition.Y+1);
			// The timing is computed only while the reel's integrated time is still zero (within
			// 1e-7). The first entity of a reel therefore sets the time that the other entities of
			// that reel share.
			if (Math.Abs(_integratedTime[reel])<=0.0000001f)
				CalculateSecondPrecisionTimeSingleEntity(brakingInfo, reel, line);

			var easing = _nearMissProvider.IsNearMissPosition(reel, line) ? NullEasing : _config.GetStopEasing(reel);
			
			var speedInter = new SpeedInterpolation(_integratedTime[reel], new Vector2D(0,brakingInfo.Speed.Y),
				Vector2D.Zero, Vector2D.LinearInterpolation, easing);

			var firstEnumeration = entity.Get<uint>(_enumerationIndex);
			// Only visible rows, from 0 to LineCount - AdditionalLines - 1, get a mapped win
			// index.
			if (position >= 0 && position < _config.LineCount - _config.AdditionalLines)
			{
				// The offset is 3·sign(speed) + 3·sign(delta). With positive speed, a positive
				// delta adds 6 and a zero delta adds 3. The same formula is repeated for the
				// FinalEnumerationIndex component below.
				uint finalEnumerationIndex = firstEnumeration +
				                             (uint)(3 * Math.Sign(brakingInfo.Speed.Y) + 3 * Math.Sign(deltaPosition));
				_iconEnumerator.SetMappedWinIndex(reel, position, finalEnumerationIndex);
			}
			
			EntityCacheHolder.ReplaceEntity(reel, position, entity);
			entity.AddComponent("PositionInReel", position);
			entity.AddComponent("CalculationReady", true);
			entity.AddComponent("BrakingInterpolate", speedInter);
			// X is kept and Y is set to position × symbol height + reel offset. For example, row 2
			// with height 100 and offset 20 gives 220.
			entity.AddComponent("FinalPosition", new Vector2D(brakingInfo.Position.X, position * _config.SymbolSizeByReel[reel].Y + offset.Y));
			entity.AddComponent("FinalEnumerationIndex", firstEnumeration + (uint)(3 * Math.Sign(brakingInfo.Speed.Y) + 3 * Math.Sign(deltaPosition)));
			entity.AddComponent("CheckIcon", true);
			// The calculation input is dropped once its results are stored as the components
			// above.
			entity.RemoveComponent("BrakingCalculationInfo");
		}

		#endregion
	}
}

/*
 * Computes how long braking should last for each entity that stops while its reel spins alone, so
 * that it travels from its current position to its target line and comes to rest. A braking time
 * is cached per reel and line in _integratedTimeMap, and Update replaces the map with zeros
 * whenever there are entities. As a result, each reel-and-line slot is computed once per update.
 * When the current response shows symbol 31 at the entity's reel and line, braking uses
 * CustomEaseOut instead of the reel's configured stop easing.
 */
using Pulse;
using Pulse.Entities;
using reelengine.GameComponents;
using ReelEngine.EntityComponents;
using ReelEngine.GameComponents;
using Pulse.Scene;
using System;
using System.Linq;
using ReelEngine.GameComponentsProviders;

namespace ReelEngine.EntitySystems
{
	public class Game135BeforeBrakingSystem : BeforeBrakingSystem
	{
		private ServiceContainer _container;
		/// <summary>
		/// Indexed [reel][line] with three lines per reel. A value of 0 means not yet computed, and
		/// a line index above 2 is out of range.
		/// </summary>
		protected float[][] _integratedTimeMap;
		protected readonly float[] _integratedDestWithAnticipation;

		private Random _random = new Random();

		public Game135BeforeBrakingSystem(
			ServiceContainer container,
			Engine engine,
			EntityCacheHolder entityCacheHolder,
			InternalReelsConfig config,
			IIconEnumerator iconEnumerator
		) : base(engine, entityCacheHolder, config, iconEnumerator)
		{
			_container = container;

			_integratedTimeMap = new float[config.ReelCount][];
			for (int reel = 0; reel < config.ReelCount; reel++)
			{
				_integratedTimeMap[reel] = new float[3];
			}
			_integratedDestWithAnticipation = new float[config.ReelCount];
			// Every entry is integrated with CustomEaseOut, so the reel index does not change the
			// value; the fixed step here is 0.0001.
			for (int i = 0; i < config.ReelCount; i++)
				_integratedDestWithAnticipation[i] = InterpolateSpeedFuncWithAnticipation(i, 0.0001f, true);
		}


		public override void Update(GameTime time)
		{
			if (Entities.Array.Length > 0)
			{
				_integratedTimeMap = new float[_config.ReelCount][];
				for (int reel = 0; reel < _config.ReelCount; reel++)
				{
					_integratedTimeMap[reel] = new float[3];
				}
			}
			base.Update(time);
		}

		protected virtual void CalculateSecondPrecisionTimeSingleEntityWithAnticipation(
			BrakingCalculationInfo breakInfo, int reel, int line, bool isNeedAnticipation)
		{
			int brakeReelOffset = (int)Math.Floor(breakInfo.Position.Y / _config.SymbolSize.Y);
			int offset = line - brakeReelOffset + 1;

			float distanceToBreakReel = breakInfo.Position.Y - _config.SymbolSize.Y * line;

			float symbolDistance = distanceToBreakReel - (float)Math.Floor(distanceToBreakReel / _config.SymbolSize.Y) * _config.SymbolSize.Y;

			var finalRelativePos = new Vector2D(0,
				_config.SymbolSize.Y * 3 - Math.Sign(breakInfo.Speed.Y) * symbolDistance + offset * _config.SymbolSize.Y);
			float time = finalRelativePos.Y / Math.Abs(breakInfo.Speed.Y);

			// Braking from speed v over duration D covers v·D·integral, so the first estimate is D
			// = time / integral; e.g. time 0.25 with integral 0.5 gives D = 0.5.
			if (isNeedAnticipation)
				_integratedTimeMap[reel][line] = time / _integratedDestWithAnticipation[reel];
			else
				_integratedTimeMap[reel][line] = time / _integratedDest[reel];

			// Integrates again with step 1/D and divides once more, so the final duration follows
			// the integral taken at that step size.
			_integratedTimeMap[reel][line] = time / InterpolateSpeedFuncWithAnticipation(reel, 1 / _integratedTimeMap[reel][line], isNeedAnticipation);
		}


		protected float InterpolateSpeedFuncWithAnticipation(int reel, float precision, bool isNeedAnticipation)
		{
			var interpolator = new SpeedInterpolation(1, Vector2D.One, Vector2D.Zero,
				Vector2D.LinearInterpolation, _config.GetStopEasing(reel));
			if (isNeedAnticipation)
				interpolator = new SpeedInterpolation(1, Vector2D.One, Vector2D.Zero,
				Vector2D.LinearInterpolation, CustomEaseOut);

			return IntegrateInternal(interpolator, precision);
		}

		public float IntegrateInternal(SpeedInterpolation interpolator, float step)
		{
			float integral = 0.0f;

			// Sums the Y speed after each step and multiplies by the step, giving a rectangle-rule
			// area under the normalized speed curve. The loop runs until the interpolator reports
			// done.
			while (!interpolator.IsDone)
			{
				interpolator.Step(step);
				integral += interpolator.Value.Y;
			}

			return integral * step;
		}

		protected override void ProcessSingleSpinningEntity(Pulse.Entities.Entity entity)
		{
			var breakInfo = entity.Get<BrakingCalculationInfo>(_brakingInfoIndex);
			var reel = entity.Get<int>(_reelIndex);
			var line = entity.Get<int>(_lineIndex);

			var reelOffset = _config.ReelsOffset[reel];
			bool isNeedAnticipation = IsNeedAnticipation(reel, line);

			breakInfo.Position -= new Vector2D(0, reelOffset.Y);

			int targetLine = line;

			int brakeReelOffset = (int)Math.Floor(breakInfo.Position.Y / _config.SymbolSize.Y);
			int offset = targetLine - brakeReelOffset + 1;

			// Computes only while the cached value is still zero, so entities on the same reel and
			// line in one update share the first result.
			if (Math.Abs(_integratedTimeMap[reel][line]) <= 0.0000001f)
				CalculateSecondPrecisionTimeSingleEntityWithAnticipation(breakInfo, reel, line, isNeedAnticipation);

			SpeedInterpolation yBrakingInterpolator = new SpeedInterpolation(
				_integratedTimeMap[reel][line],
				new Vector2D(0, breakInfo.Speed.Y),
				Vector2D.Zero,
				Vector2D.LinearInterpolation,
				_config.GetStopEasing(reel)
			);

			if (isNeedAnticipation)
				yBrakingInterpolator = new SpeedInterpolation(
				_integratedTimeMap[reel][line],
				new Vector2D(0, breakInfo.Speed.Y),
				Vector2D.Zero,
				Vector2D.LinearInterpolation,
				CustomEaseOut
			);

			var iconId = entity.Get<uint>(_enumerationIndex);

			if (targetLine >= 0 && targetLine < (_config.LineCount - _config.AdditionalLines))
			{
				// The index moves by 3·sign(speed) + 3·sign(offset): positive speed with offset 0
				// adds 3, and with a positive offset adds 6. It is recorded only for visible
				// lines.
				var mappedWinIndex = (uint)(iconId + (3 * Math.Sign(breakInfo.Speed.Y) + 3 * Math.Sign(offset)));
				_iconEnumerator.SetMappedWinIndex(reel, targetLine, mappedWinIndex);
			}
			
			EntityCacheHolder.ReplaceEntity(reel, targetLine, entity);

			entity.AddComponent("PositionInReel", targetLine);
			entity.AddComponent("CalculationReady", true);
			entity.AddComponent("BrakingInterpolate", yBrakingInterpolator);
			// Adding reelOffset.Y restores the reel offset that was subtracted from the braking
			// position above.
			entity.AddComponent("FinalPosition", new Vector2D(breakInfo.Position.X, targetLine * _config.SymbolSize.Y + reelOffset.Y));
			entity.AddComponent("FinalEnumerationIndex", (uint)(iconId + (3 * Math.Sign(breakInfo.Speed.Y) + 3 * Math.Sign(offset))));
			entity.AddComponent("CheckIcon", true);

			entity.RemoveComponent("BrakingCalculationInfo");
		}

		public static float CustomEaseOut(float r, float x0, float dx)
		{
			// Piecewise curve on progress r: 2.5·dx·r + x0 below 0.4, a flat 0.99 until 0.6, then
			// 1 + 0.9·dx·(r - 0.6), and from 0.8 on 1.18 + x0 - 0.9·dx·(r - 0.8).
			if (r < 0.4f)
				return 2.5f * dx * r + x0;
			else if (r >= 0.4f && r < 0.6f)
				return 0.99f;
			else if (r >= 0.6f && r < 0.8f)
				return dx * (r - 0.6f) * 0.9f + 1f;
			else
				return 1.18f - dx * (r - 0.8f) * 0.9f + x0;
		}

		public static float SimpleEasing(float r, float x0, float dx)
		{
			return dx * r + x0;
		}

		bool IsNeedAnticipation(int currentReel, int currentLine)
		{
			var gameStateMachine = _container.GetService<IGameStateMachineProvider>().GameStateMachine;
			var response = gameStateMachine.CurrentResponse;
			var viewReels = response.ViewReels;
			// Anticipation depends only on the response symbol at this reel and line being 31.
			// Lines outside ViewReels never get anticipation.
			if (viewReels[currentReel].ElementAtOrDefault(currentLine) == 31)
				return true;

			return false;
		}
	}
}

/*
 * Finishes each reel entity once braking ends. The entity is snapped to its final position, given
 * the icon that the server response shows for its cell, and stripped of its spin-phase components.
 * GetIndexesForFilter caches the component indexes before any entity is processed, and only four
 * of those indexes form the filter. Each stop is reported through EntityStopped as a [reel, row]
 * list. Cells outside the near-miss set are then flagged back to normal spinning.
 */
using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.NearMiss;
using Pulse;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.EngineComponents
{
	public class Game180AfterBrakingSystem : AfterBrakingSystem
	{
		private readonly Game180NearMissProvider _nearMissProvider;
		private readonly IIconEnumerator _enumerator;
		private Index _afterBrakingIndex;
		private Index _finalPositionIndex;
		private Index _reelIndex;
		private Index _positionIndex;
		private Index _positionInReelIndex;
		private Index _finalEnumerationIndex;
		private Index _enumerationIndex;
		private Index _drawableIndex;
		private Index _lineIndex;
		protected Index _previousDrawIndex;
		private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

		/// <summary>
		/// The event starts with an empty handler, so raising it when nothing is subscribed does
		/// nothing. Its list holds the reel first and the row second.
		/// </summary>
		public event Action<List<int>> EntityStopped = a => { };

		public Game180AfterBrakingSystem(Engine engine, IGameStateMachineProvider stateMachineProvider,
			Game180NearMissProvider nearMissProvider, reelengine.GameComponents.EntityCacheHolder entityCacheHolder,
			InternalReelsConfig config, IIconEnumerator enumerator) : base(engine, entityCacheHolder, config, enumerator)
		{
			_nearMissProvider = nearMissProvider;
			_enumerator = enumerator;
			_gameStateMachine = stateMachineProvider.GameStateMachine;
		}

		#region PROTECTED

		/// <summary>
		/// Every index that ProcessEntity and RemoveComponents read is resolved here, so the
		/// methods rely on this running before the first entity is processed.
		/// </summary>
		protected override Index[] GetIndexesForFilter()
		{
			_afterBrakingIndex = Engine.GetComponentIndex("AfterBraking");
			_finalPositionIndex = Engine.GetComponentIndex("FinalPosition");
			_reelIndex = Engine.GetComponentIndex("ReelIndex");
			_positionIndex = Engine.GetComponentIndex("Position");
			_positionInReelIndex = Engine.GetComponentIndex("PositionInReel");
			_finalEnumerationIndex = Engine.GetComponentIndex("FinalEnumerationIndex");
			_enumerationIndex = Engine.GetComponentIndex("EnumerationIndex");
			_drawableIndex = Engine.GetComponentIndex("DrawableIndex");
			_lineIndex = Engine.GetComponentIndex("LineIndex");
			_previousDrawIndex = Engine.GetComponentIndex("PreviousDrawableIndex");

			// PositionInReel, FinalEnumerationIndex and LineIndex are read but are not part of the
			// filter. Entities therefore need them added earlier, as Game180BeforeBrakingSystem
			// does with the first two.
			return new[] { _afterBrakingIndex, _finalPositionIndex, _reelIndex, _positionIndex };
		}

		protected override void ProcessEntity(Entity entity)
		{
			entity.Set(_positionIndex, entity.Get<Vector2D>(_finalPositionIndex));
			var reel = entity.Get<int>(_reelIndex);
			var pos = entity.Get<int>(_positionInReelIndex);
			var fEnIndex = entity.Get<uint>(_finalEnumerationIndex);
			var response = _gameStateMachine.CurrentResponse;
			// A value of -1 means there is no server icon, either because the response is fake or
			// because the view cell holds -1. For example, ViewReels[2][1] = 7 gives drawable 7,
			// while a fake response gives GetNext(2, fEnIndex).
			var viewIconId = response.IsFakeResponse ? -1 : response.ViewReels[reel][pos];
			var nextDrawableId = viewIconId == -1 ? _enumerator.GetNext(reel, fEnIndex) : viewIconId;
			entity.Set(_enumerationIndex, fEnIndex);
			// When a PreviousDrawableIndex component is present, the new id goes there and
			// DrawableIndex is left unchanged.
			if (entity.HasComponent<int>(_previousDrawIndex))
			{
				entity.Set(_previousDrawIndex, nextDrawableId);
			}
			else
			{
				entity.Set(_drawableIndex, nextDrawableId);
			}
			// LineIndex must be written before RemoveComponents runs, because that method removes
			// PositionInReel and then reads the row from LineIndex.
			entity.Set(_lineIndex, pos);
			// Listeners are notified while the braking components are still on the entity.
			EntityStopped?.Invoke(new List<int>{reel, pos});
			RemoveComponents(entity);
		}

		protected override void RemoveComponents(Entity entity)
		{
			entity.RemoveComponent("FinalPosition");
			entity.RemoveComponent("PositionInReel");
			entity.RemoveComponent("AfterBraking");
			entity.RemoveComponent("CalculationReady");
			entity.RemoveComponent("FinalEnumerationIndex");
			entity.RemoveComponent("BrakingInterpolate");
			entity.RemoveComponent("Speed");
			entity.RemoveComponent("RelocatedFlag");

			var reel = entity.Get<int>(_reelIndex);
			var row = entity.Get<int>(_lineIndex);

			// Only cells outside the near-miss set get SingleSpinningIndex set to false. Near-miss
			// cells are left without this component call.
			if (!_nearMissProvider.IsNearMissPosition(reel, row))
			{
				entity.AddComponent("SingleSpinningIndex", false);
			}
		}
		#endregion
	}
}

/*
 * Finishes a reel entity once its braking ends. It moves the entity to its final position, picks
 * the icon the entity should show and records its enumeration index and row. It then raises
 * EntityStopped and passes the entity to the base class's RemoveComponents. GetIndexesForFilter
 * resolves every component index by name and must run before ProcessEntity, which reads those
 * fields. Only entities carrying AfterBraking, FinalPosition, ReelIndex and Position pass the
 * filter. The icon comes from the game state machine's current spin response when that response is
 * real and the row is in range; otherwise it comes from the icon enumerator.
 */
using System.Collections.Generic;
using Pulse;
using reelengine.GameComponents;
using Pulse.Entities;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game115
{
	/// <summary>
	/// Sets the final state of the entity once it's been stopped.
	/// </summary>
	public class Game115AfterBrakingSystem : Game111AfterBrakingSystem
	{
		private Index _afterBrakingIndex;
		private Index _finalPositionIndex;
		private Index _reelIndex;
		private Index _positionIndex;
		private Index _positionInReelIndex;
		private Index _finalEnumerationIndex;
		private Index _enumerationIndex;
		private Index _drawableIndex;
        private Index _lineIndex;

		/// <summary>
		/// An entity has just stopped; passes its reel index and position in the reel
		/// </summary>
        public event System.Action<List<int>> EntityStopped = a => { };

		private readonly InternalReelsConfig _config;
		private readonly IIconEnumerator _enumerator;
		private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

		public Game115AfterBrakingSystem(Engine engine, IGameStateMachineProvider stateMachineProvider, EntityCacheHolder entityCacheHolder, InternalReelsConfig config, IIconEnumerator enumerator) : base(engine, entityCacheHolder, config, enumerator)
		{
			_enumerator = enumerator;
			_gameStateMachine = stateMachineProvider.GameStateMachine;
		}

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
			// Resolved here as well, though it is not part of the filter, because ProcessEntity
			// checks for this component on each entity.
			_previousDrawIndex = Engine.GetComponentIndex("PreviousDrawableIndex");

			return new []
			{
				_afterBrakingIndex,
				_finalPositionIndex,
				_reelIndex,
				_positionIndex
			};
		}
	
		protected override void ProcessEntity(Entity entity)
		{
			entity.Set(_positionIndex, entity.Get<Vector2D>(_finalPositionIndex));
			var currentReelIndex = entity.Get<int>(_reelIndex);
			var positionInViewReel = entity.Get<int>(_positionInReelIndex);
			var finalEnumerationIndex = entity.Get<uint>(_finalEnumerationIndex);

			var response = _gameStateMachine.CurrentResponse;

            // A real response with the row inside its view reel gives the icon directly; for
            // example, row 3 on a reel of three icons, a negative row, or any fake response all
            // yield -1.
            var iconIndexOnScreen = 
                !response.IsFakeResponse &&
                positionInViewReel >= 0 &&
                positionInViewReel < response.ViewReels[currentReelIndex].Count
                    ? response.ViewReels[currentReelIndex][positionInViewReel] 
                    : -1;
            
            var stoppingImmediatelyToPreserveReels = iconIndexOnScreen == -1;
			// On -1 the enumerator is asked for an icon using the reel index and the final
			// enumeration index instead.
			var iconOnScreen = stoppingImmediatelyToPreserveReels
				? _enumerator.GetNext(currentReelIndex, finalEnumerationIndex)
				: iconIndexOnScreen;

            entity.Set(_enumerationIndex, finalEnumerationIndex);
			// Entities that carry a previous drawable component get the icon written there, and
			// their drawable is left as it is; all other entities get the icon as their drawable.
			if (entity.HasComponent<int>(_previousDrawIndex))
			{
				entity.Set(_previousDrawIndex, iconOnScreen);
			}
			else
			{
				entity.Set(_drawableIndex, iconOnScreen);
			}
            entity.Set(_lineIndex, positionInViewReel);

            // Hook for notifying when this entity stops.
		    EntityStopped?.Invoke(new List<int>{currentReelIndex, positionInViewReel});

			// Runs after the event, so handlers still see the entity with its components in place.
			RemoveComponents(entity);
		}
	}
}

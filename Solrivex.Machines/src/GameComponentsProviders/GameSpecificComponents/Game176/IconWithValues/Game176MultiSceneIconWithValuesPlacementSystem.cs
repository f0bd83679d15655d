/*
 * Entity system that attaches a MultiSceneIconValueDescription, under the IconValue component, to
 * reel symbol entities, taking the values from the provider passed in. The engine hands it only
 * entities that carry the four filter components. For each one it drops any earlier value and asks
 * the provider for the real value at the entity's reel and position. When there is no real value,
 * or the symbol has no position yet, it falls back to a fake value keyed by the drawable id.
 */
using System;
using Pulse;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using Pulse.Scene;
using reelengine.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.IconWithValues
{
	class Game176MultiSceneIconWithValuesPlacementSystem: BaseSystem
	{
		protected IMultiSceneIconResourceProvider _iconResourceProvider;
		protected Index _reelIndex;
		protected Index _posInReelIndex;
		protected Index _drawableIdIndex;
		protected Index _enumerationIndex;
		protected Index _iconValueDescriptionIndex;
		protected Index _relocatedFlagIndex;
		protected Index _speedFlagIndex;
		protected Index _accelerationFlagIndex;
		protected Index _iconNodeIndex;
		protected Index _iconWithValuesIndex;
		protected readonly MultiSceneIconWithValuesProvider _iconPriceComponent;

		public Game176MultiSceneIconWithValuesPlacementSystem(Engine engine,
			IMultiSceneIconResourceProvider iconResourceProvider,
			EntityCacheHolder entityCacheHolder,
			MultiSceneIconWithValuesProvider iconPriceComponent)
			: base(engine, entityCacheHolder)
		{
			_iconPriceComponent = iconPriceComponent;
			_iconResourceProvider = iconResourceProvider;
		}

		/// <summary>
		/// Besides building the filter, this caches the speed, position-in-reel and icon-node
		/// indexes that ProcessEntity checks; an entity does not need those three to match the
		/// filter.
		/// </summary>
		protected override Index[] GetIndexesForFilter()
		{ 
			_relocatedFlagIndex = Engine.GetComponentIndex("RelocatedFlag");
			_reelIndex = Engine.GetComponentIndex("ReelIndex");
			_drawableIdIndex = Engine.GetComponentIndex("DrawableIndex");
			_enumerationIndex = Engine.GetComponentIndex("EnumerationIndex");
			_speedFlagIndex = Engine.GetComponentIndex("Speed");
			_posInReelIndex = Engine.GetComponentIndex("PositionInReel");
			_iconNodeIndex = Engine.GetComponentIndex("IconNode");

			return new[] { _relocatedFlagIndex, _reelIndex, _drawableIdIndex, _enumerationIndex };
		}

		protected override void ProcessEntity(Entity entity)
		{
			// Clearing first means that a symbol moved to a position with no value does not keep
			// the value from its previous placement.
			if (entity.HasComponent<MultiSceneIconValueDescription>(Engine.GetComponentIndex("IconValue")))
			{
				entity.RemoveComponent("IconValue");
			}
			int reel = entity.Get<int>(_reelIndex);

			if (entity.HasComponent<int>(_posInReelIndex))
			{
				int posInReel = entity.Get<int>(_posInReelIndex);
				MultiSceneIconValueDescription valueDescription = _iconPriceComponent.GetValueDescription(reel, posInReel);

				if (valueDescription != null)
				{
					entity.AddComponent<MultiSceneIconValueDescription>("IconValue", valueDescription);
				}
				else
				{
					int drawableId = entity.Get<int>(_drawableIdIndex);
					// The fake lookup gets -1 instead of the real position, and a null result
					// leaves the entity with no IconValue.
					MultiSceneIconValueDescription fakeValueDescription = _iconPriceComponent.GetFakeValueDescription(reel, -1, drawableId);

					if (fakeValueDescription != null)
					{
						entity.AddComponent<MultiSceneIconValueDescription>("IconValue", fakeValueDescription);
					}
				}
			}
			else
			{
				// A symbol without a position in reel gets a fake value only while it has both a
				// Speed vector and an IconNode; otherwise it gets no value.
				if (entity.HasComponent<Vector2D>(_speedFlagIndex) && entity.HasComponent<Node>(Engine.GetComponentIndex("IconNode")))
				{
					int drawableId = entity.Get<int>(_drawableIdIndex);
					MultiSceneIconValueDescription fakeValueDescription = _iconPriceComponent.GetFakeValueDescription(reel, -1, drawableId);

					if (fakeValueDescription != null)
					{
						entity.AddComponent<MultiSceneIconValueDescription>("IconValue", fakeValueDescription);
					}
				}
			}
			
		}
	}
}

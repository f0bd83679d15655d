/*
 * Ends braking for this game's reel entities. The constructor only forwards its dependencies to
 * AfterBrakingSystem, and the override strips eight per-spin braking components from an entity.
 */
using Pulse;
using Pulse.Entities;
using Pulse.Scene;
using Pulse.Events;
using ReelEngine.GameComponents;
using reelengine.GameComponents;
using Pulse.Actions;
using reelengine.pcl;

namespace ReelEngine.EntitySystems
{
	public class Game111AfterBrakingSystem : AfterBrakingSystem
	{
		public Game111AfterBrakingSystem(
			Engine engine, 
			EntityCacheHolder entityCacheHolder, 
			InternalReelsConfig config, 
			IIconEnumerator enumerator
		) : base(engine, entityCacheHolder, config, enumerator)
		{
		}

		/// <summary>
		/// Components are removed by plain string key, so each name must match the one used when it
		/// was added, such as the keys Game135BeforeBrakingSystem adds.
		/// </summary>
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
		}
	}
}

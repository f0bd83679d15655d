/*
 * Builds a one-step sequence that, when run, stops a named animation on an entity at a reel
 * position. The engine is resolved at construction and cast to MultiSceneReelsEngine, so a
 * provider whose engine has another type throws InvalidCastException there.
 */
using System.Linq;

namespace Solrivex.Machines.Slots.ReelsEngine.Actions.EntityActions
{
	/// <summary>
	/// Immediately stops the icon's scene animation
	/// </summary>
	public class StopIconAnimationAction : ReelEngine.Actions.Infra.BuildAction
	{
		private readonly Pulse.ServiceContainer _container;
		private readonly ReelEngine.GameComponents.MultiSceneReelsEngine _reelsEngine;
		private readonly int _pos;
		private readonly string _animation;

		public StopIconAnimationAction(Pulse.ServiceContainer container, int pos, string animation)
		{
			_container = container;
			_pos = pos;
			_animation = animation;

			var reelsProvider = container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>();
			_reelsEngine = (ReelEngine.GameComponents.MultiSceneReelsEngine)reelsProvider.GameEngine;
		}

		protected override Pulse.Actions.AbstractAction Build()
		{
			// The entity is looked up when Build runs, not when the step runs; if there are no
			// entities, FirstOrDefault yields null.
			var slotEntity = _reelsEngine.GetReelStopedEntities(_pos).FirstOrDefault();

			var actions = new System.Collections.Generic.List<Pulse.Actions.AbstractAction>
			{
				new Pulse.Actions.Interval.FuncIntervalAction(()=>
				{
					// The lambda captures the slotEntity that was found in Build.
					_reelsEngine.StopAnimation(slotEntity, _animation);
				}, true)
			};

			var sequence = new Pulse.Actions.SequenceAction(actions);
			return sequence;
		}
	}
}

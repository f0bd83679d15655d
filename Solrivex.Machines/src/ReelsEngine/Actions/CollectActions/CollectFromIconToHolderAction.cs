/*
 * Builds a sequence that plays a named sound, flies a feature scene from the icon at a reel
 * position to a point on a target holder node, and then stops that sound. The destination is
 * worked out when Build runs, not at construction, so it uses the holder's position at build time.
 * The fly step comes from IFlyActionHelper, which is resolved from the container when the action
 * is created.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.ReelsEngine.Actions.SlotSoundAction;
using Solrivex.Machines.Slots.GameComponentsProviders;

namespace Solrivex.Machines.Slots.ReelsEngine.Actions.CollectActions
{
    public class CollectFromIconToHolderAction : ReelEngine.Actions.Infra.BuildAction
	{
        private readonly Pulse.ServiceContainer _container;
		private readonly int _iconPos;
		private readonly Pulse.Scene.Node _endHolder;
		private readonly string _featureSceneName;
		private readonly string _featureFlyState;
		/// <summary>
		/// Only the second constructor replaces this zero default, so with the first constructor
		/// the destination is the holder's own position.
		/// </summary>
		private readonly Pulse.Vector2D _offset = Pulse.Vector2D.Zero;
		private readonly string _sound;
		private readonly IFlyActionHelper _flyActionHelper;

		public CollectFromIconToHolderAction(Pulse.ServiceContainer container, int iconPos,
			Pulse.Scene.Node endHolder, string featureSceneName = "feature.scene", string featureFlyState = "anim", string sound = null)
        {
            _container = container;
			_iconPos = iconPos;
			_endHolder = endHolder;
			_featureSceneName = featureSceneName;
			_featureFlyState = featureFlyState;
			_sound = sound;

			_flyActionHelper = container.GetService<IFlyActionHelper>();
        }

        public CollectFromIconToHolderAction(Pulse.ServiceContainer container, int iconPos,
            Pulse.Scene.Node endHolder, Pulse.Vector2D offset, string featureSceneName = "feature.scene", string featureFlyState = "anim", 
            string sound = null) : this(container, iconPos, endHolder, featureSceneName, featureFlyState, sound)
        {
            // This assignment runs after the chained constructor has set every other field.
            _offset = offset;
        }

		protected override Pulse.Actions.AbstractAction Build()
		{
			var actions = new List<Pulse.Actions.AbstractAction>();
			// Example: a holder at (200,50) with an offset of (0,-20) gives a destination of
			// (200,30).
			var endPos = _flyActionHelper.GetDestinationMovingScenePosition(_endHolder) + _offset;

			// The helper returns two actions, which are added below in Item1-then-Item2 order
			// between the sound start and the sound stop.
			var flyOutAction = _flyActionHelper.CollectFromIconToMachineHolder(_iconPos, endPos, 0, featureSceneName: _featureSceneName, featureFlyState: _featureFlyState, drawOrder: 100000);

            // Play and stop use the same _sound name, so the sound covers both fly actions.
            actions.Add(new SlotSoundAction.PlaySoundActionByName(_container, _sound));

			actions.Add(flyOutAction.Item1);

			actions.Add(flyOutAction.Item2);

            actions.Add(new SlotSoundAction.StopSoundByNameAction(_container, _sound));

			return new Pulse.Actions.SequenceAction(actions);
		}
	}
}

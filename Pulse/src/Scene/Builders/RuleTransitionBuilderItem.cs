/*
 * Pairs a built rule transition with the resource it came from.
 */
using Pulse.Fsm;
using Pulse.Resource.SceneJson;

namespace Pulse.Scene.Builders;

public struct RuleTransitionBuilderItem
{
	public RuleTransition Transition;

	public RuleTransitionResource TransitionResource;
}

/*
 * A built state paired with its resource and its action array.
 */
using Pulse.Actions;
using Pulse.Fsm;
using Pulse.Resource.SceneJson;

namespace Pulse.Scene.Builders;

public struct StateBuildItem
{
	public BaseState State;

	public StateResource StateResource;

	public AbstractAction[] Actions;
}

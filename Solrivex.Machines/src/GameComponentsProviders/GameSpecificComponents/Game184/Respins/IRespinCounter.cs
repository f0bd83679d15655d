/*
 * Game184 respin counter: set a value, flagged when it is the initial one, and show or hide the
 * counter, all as actions.
 */
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Respins
{
	public interface IRespinCounter
	{
		AbstractAction Set(int value, bool isInitial = false);
		AbstractAction Show();
		AbstractAction Hide();
	}
}

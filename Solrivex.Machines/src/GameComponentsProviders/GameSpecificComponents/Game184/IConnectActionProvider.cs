/*
 * Builds the Game184 connect action over a list of nullable positions.
 */
using System.Collections.Generic;
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184
{
	public interface IConnectActionProvider
	{
		AbstractAction Connect(IList<int?> positions);
	}
}

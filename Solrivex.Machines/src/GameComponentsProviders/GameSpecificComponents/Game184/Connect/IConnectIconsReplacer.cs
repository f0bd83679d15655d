/*
 * Replaces a single Game184 entity in place and returns no action.
 */
using Pulse.Entities;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Connect
{
	public interface IConnectIconsReplacer
	{
		void Replace(Entity entity);
	}
}

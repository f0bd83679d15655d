/*
 * Game174 toolbar tuning value: a single integer collect delay.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.Toolbar.Resources.Interfaces
{
    public interface IGame174ResourceValues
    {
        int CollectDelay { get; }
    }
}

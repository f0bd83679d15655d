/*
 * Game176 timing values as integers: delays for free spins appearing at the start and end, for a
 * swap, and for closing the map.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176
{
    public interface IGame176ResourceValues
    {
        int EndFreeSpinsAppearDelay { get; }
        int BeginFreeSpinsAppearDelay { get; }
        int SwapDelay { get; }
        int CloseMapDelay { get; }
    }
}

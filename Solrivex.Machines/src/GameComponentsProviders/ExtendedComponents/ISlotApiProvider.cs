namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents
{
    /// <summary>
    /// A game's slot API: the game-specific view of the spin responses that its slot controller
    /// reads.
    /// </summary>
    public interface ISlotApiProvider
    {
    }
}

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds.Panel.SpecialWilds
{
    /// <summary>
    /// The advance wild shown in its own special holder.
    /// </summary>
    public interface IGame176AdvanceWild : IGame176Wild
    {
    }
}

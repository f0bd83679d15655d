/*
 * Game176 credit wild: an IGame176Wild carrying a double value that is set at creation and can be
 * changed later.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds.Panel.SpecialWilds;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds.Panel
{
    public interface IGame176CreditWild : IGame176Wild
    {
        void Create(double value);
        double Value { get; set; }
    }
}

/*
 * Supplies starting icon ids for a given icon count, and also carries the IInitResponsable
 * contract.
 */
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.AnimationBasedGameEngine.GameComponentProviders {
    public interface IInitialIconsProvider : IInitResponsable {
        int[] GetInitialIcons(uint iconsCount);
    }
}

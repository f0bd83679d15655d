/*
 * Replaces the non-bonus Game184 icons at once, taking no arguments and returning nothing.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Respins
{
    public interface IRespinIconsReplacer
    {
        void ReplaceNonBonusIcons();
    }
}

/*
 * Scene resources for the Game176 wilds panel: credit and advance holders, feature holders and
 * empty places by position, a holder count, and icon loading by wild id.
 */
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds.Panel.Resources
{
    public interface IGame176WildsPanelResources
    {
        CreditHolder CreditHolder { get; }
        WildHolder AdvanceHolder { get; }
        Node Root { get; }
        WildHolder FeatureHolder(int position);
        EmptyPlace EmptyPlace(int position);
        WildHolder LastHolderWithIcon { get; }
        int HolderCount { get; }
        Node LoadIcon(int wildId);
    }
}

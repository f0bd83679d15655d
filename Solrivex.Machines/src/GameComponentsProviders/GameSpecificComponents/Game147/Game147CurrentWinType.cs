/*
 * Tiers of the current Game 147 win, from Small to Extra.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147
{
    public enum Game147CurrentWinType
    {
        Small,
        Medium,
        Large,
        Extra
    }
}

/*
 * Names the visual parts of a slot: Machine is pinned to 0, so Logo is 1 and Hud is 2.
 */
namespace Solrivex.Machines.Slots
{
    public enum SlotVisualizationComponent
    {
        Machine = 0,
        Logo,
        Hud,
    }
}

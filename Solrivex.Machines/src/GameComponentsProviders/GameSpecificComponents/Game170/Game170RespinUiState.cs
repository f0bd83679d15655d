/*
 * Game170 respin layouts named by grid size: 3x5, 6x5 and 6x10.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170
{
    internal enum Game170RespinUiState
    {
        Regular3x5,
        Area6x5,
        Area6x10
    }
}

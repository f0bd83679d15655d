/*
 * Game174 toolbar state names: the default state and the free-spins state, whose value is "fs".
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174
{
    public static class Game174ToolbarStates
    {
        public const string Default = "default";
        public const string FreeSpin = "fs";            
    }
}

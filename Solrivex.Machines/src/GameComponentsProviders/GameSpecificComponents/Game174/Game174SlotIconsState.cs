/*
 * String names for the two Game174 slot icon states.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174
{
    public static class Game174SlotIconsState
    {
        public const string Default = "default";
        public const string Activate = "activate";
    }
}

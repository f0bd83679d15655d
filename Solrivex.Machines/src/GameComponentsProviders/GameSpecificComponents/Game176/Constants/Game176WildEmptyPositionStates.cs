/*
 * Shadow on and shadow off state names for empty Game176 wild positions.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Constants
{
    public static class Game176WildEmptyPositionStates
    {
        public const string ShadowOn = "shadow_on";
        public const string ShadowOff = "shadow_off";
    }
}

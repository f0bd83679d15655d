/*
 * Two Game176 wild icon state names: default1 and anim.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Constants
{
    public static class Game176WildIconStates
    {
        public const string Default1 = "default1";
        public const string Anim = "anim";
    }
}

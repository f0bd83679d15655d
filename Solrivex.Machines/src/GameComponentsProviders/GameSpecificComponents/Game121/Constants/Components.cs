/*
 * String keys passed to the entity engine to look up the component slots read and written on reel
 * icon entities.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game121.Constants
{

    static class Components
    {
        public const string SingleSpinningIndex = "SingleSpinningIndex";
        public const string IconNode = "IconNode";
        public const string DrawableIndex = "DrawableIndex";
    }
}

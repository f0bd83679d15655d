/*
 * Shared Game174 values: two activator icon ids, the names of the base and free-spins stored-total
 * groups, and the toolbar item and sound node counts.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174
{
    public static class Game174Constants
    {
        public const int ActivatorIconId = 11;
        public const int ActivatorWildIconId = 12;

        public const string StoredTotalGroup = "StoredTotal";
        public const string StoredTotalFsGroup = "StoredTotalFS";

        public const int ToolbarItemsCount = 9;

        public const int SoundNodesCount = 5;
    }
}

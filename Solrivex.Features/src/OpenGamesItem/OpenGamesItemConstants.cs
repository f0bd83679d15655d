/*
 * Holds the item name, purchase type key and parameter keys shared by the open-games item code.
 */
namespace Solrivex.Features.OpenGamesItem
{
    public class OpenGamesItemConstants
    {
        public const string Name = "OpenGamesItem";
        public const string PurchaseType = "open_games";
        public const string MachineIdParam = "machineId";
        public const string SlotNameParam = "slot_name";
    }
}

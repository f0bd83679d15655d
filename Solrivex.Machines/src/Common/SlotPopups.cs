/*
 * Named string identifiers for slot popup kinds, each value identical to its field name. The
 * fields are static but not const or readonly, so they are read at run time and cannot serve as
 * switch case labels.
 */
namespace Solrivex.Machines.Slots.Common
{
    public static class SlotPopups
    {
        public static string StartFreeSpins = "StartFreeSpins";
        public static string EndFreeSpins = "EndFreeSpins";
        public static string Paytable = "Paytable";
        public static string BonusRecovery = "BonusRecovery";
        public static string CustomCheatPanel = "CustomCheatPanel";
        public static string EpicWin = "EpicWin";
        public static string Jackpot = "Jackpot";
        public static string Gift = "Gift";
        public static string MaxBetExceeded = "MaxBetExceeded";
        public static string ReBuyFreeSpins = "ReBuyFreeSpins";
        public static string SlotIntro = "SlotIntro";
        public static string BuyFeature = "BuyFeature";
    }
}

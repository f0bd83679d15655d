/*
 * Game178 collect sound names for win going to the total, from the Fs panel, and to the tumble.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178.Constants
{
    public static class Game178Sounds
    {
        public const string ToTotalWin = "collect_toTotalWin";  
        public const string FromFsPanel = "collect";  
        public const string ToTumble = "collect_toTumble";   
    }
}

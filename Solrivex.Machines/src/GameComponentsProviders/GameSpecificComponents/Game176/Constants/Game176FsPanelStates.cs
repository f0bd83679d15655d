/*
 * Maps a game type key to the free-spins panel animation state. Each free-game type has its own
 * state, "bg" turns the panel off, and an unknown key throws NotImplementedException.
 */
using System;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Constants
{
    public static class Game176FsPanelStates
    {
        public static string FsPanelState(string gameType)
        {
            switch (gameType)
            {
                case "free":
                    return "fs_on";
                case "FG0":
                    return "fg0";
                case "FG1":
                    return "fg1";
                case "FG2":
                    return "fg2";
                case "FG3":
                    return "fg3";
                case "bg":
                    return "fs_off";
            }

            throw new NotImplementedException(gameType);
        }
    }
}

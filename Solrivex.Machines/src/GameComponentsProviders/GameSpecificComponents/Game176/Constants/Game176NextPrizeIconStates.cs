/*
 * Maps a prize id to a next-prize icon state. Ids 0 to 3 all show the wheel. Ids 100 to 103 map to
 * the four free-game icon states FG0 to FG3 in order, and any other id throws
 * NotImplementedException.
 */
using System;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Constants
{
    public static class Game176NextPrizeIconStates
    {
        public const string FG0 = "crimson";
        public const string FG1 = "silver";
        public const string FG2 = "evergreen";
        public const string FG3 = "golden";
        public const string Wheel = "wheel";

        public static string NextPrizeIconState(int prizeId)
        {
            switch (prizeId)
            {
                case 0:
                case 1:
                case 2:
                case 3: return Wheel;
                case 100: return FG0;
                case 101: return FG1;
                case 102: return FG2;
                case 103: return FG3;
            }

            throw new NotImplementedException($"unknown prize type {prizeId}");
        }
    }
}

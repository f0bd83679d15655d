/*
 * Feature identifiers as string constants, each value the upper snake-case wire name of a feature.
 * Because they are const, the values are copied into each using assembly at build time, so
 * changing one requires rebuilding those assemblies.
 */
using System;

namespace Solrivex.Network.Api.Common.Dto
{
    public static class FeatureName
    {
        /// <summary>
        /// Entries are in alphabetical order except Valdaria, which sits after GalacticAdventure,
        /// and the order has no effect on the values.
        /// </summary>
        public const String Album = "ALBUM";
        public const String CandyLandMagic = "CANDY_LAND_MAGIC";
        public const String CashInVegas = "CASH_IN_VEGAS";
        public const String ChallengeV2 = "CHALLENGE_V2";
        public const String ChilliChase = "CHILLI_CHASE";
        public const String Coins = "COINS";
        /// <summary>
        /// CoinsPrize, ContestBooster, OpenGames and XpBooster use the same strings as the matching
        /// LevelMapGiftType constants, so one value can match in either set.
        /// </summary>
        public const String CoinsPrize = "COINS_PRIZE";
        public const String ContestBooster = "CONTEST_BOOSTER";
        public const String EndlessPersonalOffer = "ENDLESS_PERSONAL_OFFER";
        public const String FantasticRace = "FANTASTIC_RACE";
        public const String FarmOfFun = "FARM_OF_FUN";
        public const String Fishing = "FISHING";
        /// <summary>
        /// The identifier does not always spell out the value word for word: GWheel maps to
        /// G_WHEEL. Search by the string when tracing wire data.
        /// </summary>
        public const String GWheel = "G_WHEEL";
        public const String GabyGift = "GABY_GIFT";
        public const String GalacticAdventure = "GALACTIC_ADVENTURE";
        public const String Valdaria = "VALDARIA";
        public const String GiftsCalendar = "GIFTS_CALENDAR";
        public const String Halloween = "HALLOWEEN";
        public const String IceDice = "ICE_DICE";
        public const String LuckyClover = "LUCKY_CLOVER";
        public const String OpenGames = "OPEN_GAMES";
        public const String PickAndCards = "PICK_AND_CARDS";
        public const String PiggyBank = "PIGGY_BANK";
        public const String Pirates = "PIRATES";
        public const String Plinko = "PLINKO";
        public const String Puzzle = "PUZZLE";
        public const String RubyRush = "RUBY_RUSH";
        public const String ScratchCards = "SCRATCH_CARDS";
        public const String SneakAndLadders = "SNEAK_AND_LADDERS";
        public const String SpinRoyal = "SPIN_ROYAL";
        public const String Tournaments = "TOURNAMENTS";
        public const String War = "WAR";
        public const String WheelOfEpicSpins = "WHEEL_OF_EPIC_SPINS";
        public const String WheelOfWins = "WHEEL_OF_WINS";
        public const String Words = "WORDS";
        public const String XmasMagic = "XMAS_MAGIC";
        public const String XpBooster = "XP_BOOSTER";
    }
}

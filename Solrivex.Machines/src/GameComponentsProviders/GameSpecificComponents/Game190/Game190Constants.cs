/*
 * Holds the Game190 settings read from JSON together with fixed tables that other Game190
 * components share. The tables are the symbol ids treated as gold prizes, the ordered wild-reel
 * prize ladder, and a lookup from prize id to a free-game name. Only PrizeIdToFgName has logic,
 * and it throws for any id it does not list.
 */
using System.Collections.Generic;
using Pulse.Json;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190
{
    public class Game190Constants : BaseSlotFeatureConfig
    {
        /// <summary>
        /// Plain compile-time constants; they keep no state and need no call order.
        /// </summary>
        public const int MAP_PRIZES_PER_STEP = 85;
        public const int MAP_STEPS = 100;

        /// <summary>
        /// Each property below is bound to the JSON key named in its attribute and is set when the
        /// config is read.
        /// </summary>
        [JsonMember("particlesEndAnimDuration")]
        public int ParticlesEndAnimDuration { get; set; }

        [JsonMember("mapTouchSensitivity")]
        public int MapTouchSensitivity { get; set; }

        [JsonMember("wildReelPause")]
        public int WildReelPause { get; set; }
        
        [JsonMember("mapStepsPerButtonClick")]
        public float MapStepsPerButtonClick { get; set; }		

        /// <summary>
        /// Symbol ids 30 through 35. Game190SingleSceneIconStopBehaviourProvider.IsWinPossible
        /// accepts any of these as a possible win before it runs any other check.
        /// </summary>
        public static List<int> GOLD_PRIZE_IDS = new List<int>() { 30, 31, 32, 33, 34, 35 };
        /// <summary>
        /// Twenty entries kept in list order. Credit entries carry a credit amount that rises from
        /// 50 to 25000. The Mini, Minor, Major, Royal and Grand entries sit at indexes 9, 13, 16,
        /// 17 and 19 and carry 0 as their amount.
        /// </summary>
        public static readonly List<Game190WildReelPrize> WildReelPrizes = new List<Game190WildReelPrize>()
        {
            new Game190WildReelPrize(Game190WildReelPrizeType.Credit, 50),
            new Game190WildReelPrize(Game190WildReelPrizeType.Credit, 100),
            new Game190WildReelPrize(Game190WildReelPrizeType.Credit, 150),
            new Game190WildReelPrize(Game190WildReelPrizeType.Credit, 200),
            new Game190WildReelPrize(Game190WildReelPrizeType.Credit, 250),
            new Game190WildReelPrize(Game190WildReelPrizeType.Credit, 300),
            new Game190WildReelPrize(Game190WildReelPrizeType.Credit, 400),
            new Game190WildReelPrize(Game190WildReelPrizeType.Credit, 500),
            new Game190WildReelPrize(Game190WildReelPrizeType.Credit, 750),
            new Game190WildReelPrize(Game190WildReelPrizeType.Mini, 0),
            new Game190WildReelPrize(Game190WildReelPrizeType.Credit, 1250),
            new Game190WildReelPrize(Game190WildReelPrizeType.Credit, 1500),
            new Game190WildReelPrize(Game190WildReelPrizeType.Credit, 2000),
            new Game190WildReelPrize(Game190WildReelPrizeType.Minor, 0),
            new Game190WildReelPrize(Game190WildReelPrizeType.Credit, 3000),
            new Game190WildReelPrize(Game190WildReelPrizeType.Credit, 4000),
            new Game190WildReelPrize(Game190WildReelPrizeType.Major, 0),
            new Game190WildReelPrize(Game190WildReelPrizeType.Royal, 0),
            new Game190WildReelPrize(Game190WildReelPrizeType.Credit, 25000),
            new Game190WildReelPrize(Game190WildReelPrizeType.Grand, 0)
        };

        public static string PrizeIdToFgName(int prizeId)
        {
            // Only the eight ids listed map to a name: 112 gives "fg12" and 0 gives "small_step".
            // Any other id, such as 13, throws NotImplementedException with the message "unknown
            // prize type 13".
            switch (prizeId)
            {
                case 0: return "small_step";
                case 10: return "fg0";
                case 11: return "fg1";
                case 101: return "fg01";
                case 12: return "fg2";
                case 112: return "fg12";
                case 102: return "fg02";
                case 1012: return "fg012";
                default: throw new System.NotImplementedException(string.Format("unknown prize type {0}", prizeId));
            }
        }
    }    
}

/*
 * Holds Game150's JSON-mapped hot-zone tuning: fake and real zone speeds, the multiplier and base
 * coin-win choices, the hot map, chances for showing zones, and flags for auto and fast spins. It
 * also offers a helper that turns nullable view reels into plain integer reels.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse.Json;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150.Utils
{
    public class Game150ConstantsConfig : BaseSlotFeatureConfig
    {
        [JsonMember("fakeHotZoneRotationSpeed")]
        public int FakeHotZoneRotationSpeed;
        [JsonMember("realHotZoneAppearSpeed")]
        public int RealHotZoneAppearSpeed;
        [JsonMember("possibleMultipliers")] 
        public int[] PossibleMultipliers;
        [JsonMember("possibleCoinsWinBase")] 
        public double[] PossibleCoinsWinBase;
        [JsonMember("fastSpinsHotZoneSpeedMultiplier")]
        public double FastSpinsHotZoneSpeedMultiplier;
        /// <summary>
        /// Each string key maps to a grid of integers stored as a list of integer lists.
        /// </summary>
        [JsonMember("hotMapConfig")]
        public Dictionary<string, List<List<int>>> HotMapConfig;
        [JsonMember("chanceToShowHotZoneBeforeSlotStop")]
        public double ChanceToShowHotZoneBeforeSlotStop;
        [JsonMember("anticipationFakeHotZoneChanceOnSlotStopping")]
        public double FakeHotZoneChanceOnSlotStopping;
        
        [JsonMember("showAnticipationFakeZoneOnAutoSpins")] 
        public bool ShowFakeZoneOnAutoSpins { get; set; }

        [JsonMember("showAnticipationFakeZoneOnFastSpins")] 
        public bool ShowFakeZoneOnFastSpins { get; set; }

        [JsonMember("alwaysStopHotZoneEarlierOnFastSpins")]
        public bool AlwaysStopEarlierOnFastSpins { get; set; }

        [JsonMember("alwaysStopHotZoneEarlierOnAutoSpins")]
        public bool AlwaysStopEarlierOnAutoSpins { get; set; }

        public static List<List<int>> TransformToNotNullable(IList<List<int?>> viewReels)
        {
            // A null or empty input gives null rather than an empty list, so callers must check
            // the result for null.
            if (viewReels == null || viewReels.Count == 0) return null;
            // Each null entry becomes 0 and each reel keeps its length, e.g. [[1,null],[3]]
            // becomes [[1,0],[3]].
            return viewReels.Select(arg => arg.Select(arg2 => arg2.GetValueOrDefault()).ToList()).ToList();
        }
    }
}

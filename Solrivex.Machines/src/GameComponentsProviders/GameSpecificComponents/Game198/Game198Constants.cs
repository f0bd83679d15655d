/*
 * Holds Game198 settings: five timing values that JSON can override, with defaults set in code,
 * and a fixed table that turns a free-spin name into four direction flags.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Json;
using Pulse.Scene;
using Pulse.Utils;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game198
{
    public class Game198Constants : BaseSlotFeatureConfig
    {
        /// <summary>
        /// Each JsonMember name is the JSON key for the property below it, and the initializer
        /// supplies the default.
        /// </summary>
        [JsonMember("betweenShowingArrowsOnInitialFramesAndShowingFinalFrames")]
        public int BetweenShowingArrowsOnInitialFramesAndShowingFinalFrames { get; set; } = 1300;
        [JsonMember("betweenShowingFinalFramesAndFramesAnim")]
        public int BetweenShowingFinalFramesAndFramesAnim { get; set; } = 600;
        [JsonMember("betweenFramesAnimAndBeginTransform")]
        public int BetweenFramesAnimAndBeginTransform { get; set; } = 300;
        [JsonMember("betweenBeginTransformAndFramesHide")]
        public int BetweenBeginTransformAndFramesHide { get; set; } = 500;
        
        [JsonMember("betweenArrowSoundsDuringBlink")]
        public int BetweenArrowSoundsDuringBlink { get; set; } = 252;
        
        /// <summary>
        /// Each free-spin name maps to four flags. FG0 sets only the first, FG1 the first two, and
        /// FG2 all four. Both readers use the indexer, so a name missing here throws
        /// KeyNotFoundException in the fake wild description and in the bonus handler in
        /// Game198SlotController.
        /// </summary>
        public static readonly IReadOnlyDictionary<string, bool[]> FsNameDirectionsMap =
            new Dictionary<string, bool[]>
            {
                {"FG0", new[]
                {
                    true,
                    false,
                    false,
                    false
                }},
                {"FG1", new[]
                {
                    true,
                    true,
                    false,
                    false
                }},
                {"FG2", new[]
                {
                    true,
                    true,
                    true,
                    true
                }}
            };

        /// <summary>
        /// Four false flags, used for the 1200 wild outside the free-spin rounds that show arrows.
        /// </summary>
        public static bool[] EmptyArrows = new bool[4];
    }
}

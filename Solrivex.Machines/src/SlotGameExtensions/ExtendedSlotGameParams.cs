using System.Collections.Generic;
using ReelEngine.DefaultGame.GameComponents;

namespace Solrivex.Machines.Slots.SlotGameExtensions
{
    /// <summary>
    /// Slot params of a machine built from slot extensions, with the per-game settings that its
    /// extensions pass on to their components. Settings left unset keep the components' defaults.
    /// </summary>
    public class ExtendedSlotGameParams : ReelsSlotGameParams
    {
        public ExtendedSlotGameParams(string gameId, uint reelsCount, uint linesCount, List<IconDescr> longIcons = null)
            : base(gameId, reelsCount, linesCount, longIcons)
        {
            // The icon that long-stopping enumerators put in place unless a game names another.
            ReplaceIconId = 6;
        }

        /// <summary>
        /// Spec group names whose wins play as short win lines.
        /// </summary>
        public List<string> ShortWinLinesSpecificSpecGroup { get; set; }

        /// <summary>
        /// Spec group names that the game's state machine handles on its own.
        /// </summary>
        public List<string> StateMachineSpecificSpecGroup { get; set; }

        public bool EpicWinAfterShortWinLines { get; set; }

        /// <summary>
        /// Anticipation icon id mapped to the icon whose anticipation it plays.
        /// </summary>
        public Dictionary<int, int> AnticipationMap { get; set; }

        public List<int> SymbolsThatNotAppearNearSameSymbols { get; set; }

        public int ReplaceIconId { get; set; }

        public IList<int> UniqueSymbolOnReels { get; set; }

        public int WaysCount { get; set; }

        public bool DisableScissorDuringSTB { get; set; }
    }
}

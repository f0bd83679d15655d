/*
 * Holds the timing settings for the epic-win popup: the ordered win steps, plus the close,
 * increment-correction and finish-text delays.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.EpicWin
{
    using System.Collections.Generic;

    public class EpicWinConfiguration
    {
        public List<EpicWinStep> Steps { get; set; }

        public int ClosePopupDelay { get; set; }

        public int IncrementDurationCorrection { get; set; }

        public int FinishTextAnimationDelay { get; set; }
    }
}

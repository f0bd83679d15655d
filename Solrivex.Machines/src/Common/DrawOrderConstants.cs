/*
 * Fixes integer draw-order values for slot layers, from the background at -1000 through
 * progressive views at 600 up to the autospin panel at 1200. The values ascend in listing order
 * except for the background constant, which is placed last.
 */
namespace Solrivex.Machines.Slots.Common
{
    public static class DrawOrderConstants
    {
        public const int ProgressiveViewDrawOrder = 600;

        public const int MiniGameViewDrawOrder = 700;

        public const int SlotLogoViewDrawOrder = 800;

        /// <summary>
        /// At 840, this sits between the logo at 800 and the HUD at 850, so it stays distinct from
        /// both.
        /// </summary>
        public const int CharacterUnderContestPanelDrawOrder = 840;

        public const int SlotHudViewDrawOrder = 850;

        public const int ContestPanelDrawOrder = 900;

        public const int IndicatorsDrawOrder = 970;

        public const int BaseSlotPopupViewDrawOrder = 1000;

        public const int TutorialDrawOrder = 1100;

        public const int AutoSpinPanelViewDrawOrder = 1200;

        public const int BackGroundDrawOrder = -1000;
    }
}

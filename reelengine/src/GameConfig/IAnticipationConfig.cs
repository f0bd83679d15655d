/*
 * Anticipation tuning: spin speeds and durations, and which reels and icons trigger anticipation
 * or stop behaviour. It also sets minimum icon counts, both globally and per symbol.
 */
namespace ReelEngine.GameConfig
{
    public interface IAnticipationConfig
    {
        int AccelerateAnticipatedSpinSpeed { get; }
        int SlowDownAnticipatedSpinSpeed { get; }
        /// <summary>
        /// This is the only settable value here, so the speed multiplier can be changed after the
        /// config is built.
        /// </summary>
        double SpinSpeedMultiplier { get; set; }
        int AcceleratedDuration { get; }
        int[][] AnticipationReels { get; }
        int[] AnticipationIcons { get; }
        int MinIconsForWin { get; }
        int[][] StopBehaviorReels { get; }
        int[] StopBehaviorIcons { get; }
        int[] MinIconsForStopBehavior { get; }
        int MinIconsForAnticipation { get; }
        int ContinueDurationAnticipating { get; }
        int ContinueDurationNotAnticipating { get; }
        int MinIconsForAnticipationForSymbol(int symbol);
        int MinIconsForWinForIcon(int symbol);
        int[] StopBehaviorIconsByPos { get; }
        int[][] StopBehaviorConnectedIcons { get; }
    }
}

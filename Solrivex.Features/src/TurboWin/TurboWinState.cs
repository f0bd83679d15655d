using Solrivex.Shared.Utils;

namespace Solrivex.Features.TurboWin
{
    /// <summary>
    /// Turbo Win states
    /// </summary>
    public enum TurboWinState
    {
        /// <summary>
        /// Prepurchased in the session but pending
        /// </summary>
        [Description("STATE_READY")]
        Ready,

        /// <summary>
        /// Prepurchased before but the game was closed/suspended
        /// </summary>
        [Description("STATE_FINISHED_FREEZED")]
        Finished,

        /// <summary>
        /// Prepurchased and in progress
        /// </summary>
        [Description("STATE_ACTIVE")]
        Active,

        /// <summary>
        /// Not prepurchased
        /// </summary>
        [Description("STATE_DISABLED")]
        Disabled,

        /// <summary>
        /// Waiting for the countdown of the spin to be shown
        /// </summary>
        [Description("STATE_SHOW_RESULT")]
        ShowResult
    }
}

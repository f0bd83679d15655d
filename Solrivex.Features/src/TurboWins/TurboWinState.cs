/*
 * Lists the turbo win states with their Description strings.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.TurboWins
{
	public enum TurboWinState
	{
        [Description("STATE_READY")]
        Ready,
        /// <summary>
        /// Finished maps to "STATE_FINISHED_FREEZED", a string that is not built from the member
        /// name.
        /// </summary>
        [Description("STATE_FINISHED_FREEZED")]
        Finished,
        [Description("STATE_ACTIVE")]
        Active,
        [Description("STATE_DISABLED")]
        Disabled,
        [Description("STATE_SHOW_RESULT")]
        ShowResult
    }
}

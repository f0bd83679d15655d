using Solrivex.Shared.Utils;

namespace Solrivex.Features.TurboWins
{
	public enum TurboWinSource
	{
        /// <summary>
        /// Each source is sent as its Description, e.g. "COMPENSATION".
        /// </summary>
        [Description("COMPENSATION")]
        Compensation,
        /// <summary>
        /// A booster given by a free turbo promotion: the lobby icon offers no upgrade for it.
        /// </summary>
        [Description("FREE_TURBO_PROMOTION")]
        FreeTurboPromotion
	}
}

using Solrivex.Shared.Utils;

namespace Solrivex.Features.TurboWins
{
	public enum TurboWinSource
	{
        /// <summary>
        /// Compensation is the only source value, sent as "COMPENSATION".
        /// </summary>
        [Description("COMPENSATION")]
        Compensation
	}
}

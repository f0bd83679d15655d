/*
 * Competition lifecycle: running, or finished either successfully or by expiry, each with a
 * Description string.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Competitions
{
	// ReSharper disable once InconsistentNaming
	public enum CompetitionState
	{
		[Description("running")]
		Running,

		[Description("finish_succeed")]
		FinishSucceed,

		[Description("finish_expired")]
		FinishExpired,
	}
}

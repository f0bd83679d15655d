/*
 * The three progressive jackpot tiers, each with its tracked lowercase name.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.ProgressiveJackpot
{
	public enum JackpotType
	{
		[Description("minor")]
		Minor,

		[Description("major")]
		Major,

		[Description("grand")]
		Grand,
	}
}

/*
 * Reward states for a competition, each mapped to a snake_case Description string such as
 * not_qualified or already_rewarded.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Competitions
{
	// ReSharper disable once InconsistentNaming
	public enum RewardState
	{
		[Description("expired")]
		Expired,

		[Description("not_qualified")]
		NotQualified,

		[Description("not_finished")]
		NotFinished,

		[Description("rewarded")]
		Rewarded,

		[Description("already_rewarded")]
		AlreadyRewarded,

		[Description("no_reward")]
		NoReward
	}
}

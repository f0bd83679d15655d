/*
 * Exposes two tier indices and the point ranges of the current and next tier.
 */
using Solrivex.Network.Api.Contribution.Dto;

namespace Solrivex.Common.Services
{
	public interface IUserTierInfo
	{
		/// <summary>
		/// CurrentTierIndex and RealTierIndex are separate values and need not be equal.
		/// </summary>
		int CurrentTierIndex { get; }
		int RealTierIndex { get; }
		UserTierPointsRangeDTO NextTierPoints { get; }
		UserTierPointsRangeDTO CurTierPoints { get; }
	}
}

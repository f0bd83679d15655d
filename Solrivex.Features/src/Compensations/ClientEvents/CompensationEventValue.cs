/*
 * Compensation tracking values, each mapped by Description to a lowercase string.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Compensations.ClientEvents
{
	public enum CompensationEventValue
	{
		[Description("displayed")]
		Displayed,

		[Description("closed")]
		Closed,

		[Description("collected")]
		Collected,
	}
}

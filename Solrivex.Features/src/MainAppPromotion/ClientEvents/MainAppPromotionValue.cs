/*
 * Analytics values for the main app promotion popup, each carrying its tracked string.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.MainAppPromotion.ClientEvents
{
	public enum MainAppPromotionValue
	{
		[Description("displayed")]
		Displayed,

		[Description("closed")]
		Closed,

		[Description("rated")]
		Rated,
	}
}

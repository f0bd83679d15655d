/*
 * Outcome of the main app promotion prompt: visit or cancel.
 */
namespace Solrivex.Features.MainAppPromotion.UI
{
	public enum MainAppPromotionResult
	{
		Visit,
		Cancel
	}
}

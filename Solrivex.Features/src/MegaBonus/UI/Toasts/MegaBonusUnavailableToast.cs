/*
 * A temporary toast that switches the view to the daily-bonus-off state on show and back to the
 * default booster state on hide.
 */
using Solrivex.Features.Toasts;

namespace Solrivex.Features.MegaBonus.UI.Toasts
{
	public class MegaBonusUnavailableToast : TemporaryToast
	{
		protected override void HideToast(ToastsView view)
		{
			view.BoosterToasts_default();
		}

		protected override void ShowToast(ToastsView view)
		{
			view.BoosterToasts_DailyBonusOff();
		}
	}
}

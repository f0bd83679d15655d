/*
 * Logs and forwards prize-button clicks to an optional callback, and on disposal detaches both
 * tooltip buttons' click handlers before base disposal.
 */
using MetroLog;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
	public partial class RedBeardTreasuremap_3ViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasuremap_3ViewBase");

		protected virtual void OntooltipPrizeBtnClicked()
		{
			Log.Info("tooltipPrizeBtnClicked");
			// Skipped when nothing is subscribed, since invoking a null delegate would throw.
			if (tooltipPrizeBtnClicked != null)
			{
				tooltipPrizeBtnClicked();
			}
		}

		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			// Unsubscribing removes each button's reference back to this view; a button field that
			// is still null is skipped.
			if (_tooltipWheelBtn != null)
			{
				_tooltipWheelBtn.Clicked -= OntooltipWheelBtnClicked;
			}
			if (_tooltipPrizeBtn != null)
			{
				_tooltipPrizeBtn.Clicked -= OntooltipPrizeBtnClicked;
			}
			base.Dispose(disposing);
		}
	}
}

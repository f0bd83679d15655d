/*
 * Logs and raises the prize tooltip button's click event, and on disposal unhooks both tooltip
 * buttons' click handlers before base disposal runs.
 */
using MetroLog;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    public partial class RedBeardTreasuremap_1ViewBase : Node
    {

        protected virtual void OntooltipPrizeBtnClicked()
        {
            Log.Info("tooltipPrizeBtnClicked");
            // Null-conditional invoke, so a click with no subscribers does nothing.
            tooltipPrizeBtnClicked?.Invoke();
        }



        protected override void Dispose(bool disposing)
        { 
            Log.Trace("Dispose");

            // Detaching before base disposal stops clicks from reaching a disposed view; null
            // checks skip buttons never assigned.
            if (_tooltipWheelBtn != null) _tooltipWheelBtn.Clicked -= OntooltipWheelBtnClicked;
            if (_tooltipPrizeBtn != null) _tooltipPrizeBtn.Clicked -= OntooltipPrizeBtnClicked;
            
            base.Dispose(disposing);
        }
    }
}

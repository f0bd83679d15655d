/*
 * Unhooks the Clicked handlers of six buttons from this view when it is disposed, then lets the
 * base Node finish disposal.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Plinko.BaseViews
{
    public partial class PlinGoViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PlinGoViewBase");

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // Each button is null-checked because the field may never have been assigned; removing
            // the handlers before base.Dispose stops the buttons from calling back into this view
            // once it is torn down.
            if (_buyBtn != null)
                _buyBtn.Clicked -= OnbuyBtnClicked;
            if (_tooltipsBtn != null)
                _tooltipsBtn.Clicked -= OntooltipsBtnClicked;
            if (_dropBtn != null)
                _dropBtn.Clicked -= OndropBtnClicked;
            if (_infoBtn != null)
                _infoBtn.Clicked -= OninfoBtnClicked;
            if (_roundsBtn != null)
                _roundsBtn.Clicked -= OnroundsBtnClicked;
            if (_closeBtn != null)
                _closeBtn.Clicked -= OncloseBtnClicked;

            base.Dispose(disposing);
        }
    
    }
}

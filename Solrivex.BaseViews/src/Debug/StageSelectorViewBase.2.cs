using Pulse.Scene;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Extensions;
using Pulse.Components;
using Microsoft.Xna.Framework;
using MetroLog;

namespace Solrivex.BaseViews.Debug
{
    public partial class StageSelectorViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("StageSelectorViewBase", null);

        /// <summary>
        /// Dispatches when an node was initialized
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        /// <summary>
        /// Dispatches when an node was deinitialized
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }
        #region Bindings

        /// <summary>
		/// Dispatches when the _contestsSliderDownBtn was clicked.
		/// </summary>
        protected virtual void OnContestsSliderDownBtnClicked()
        {
            Log.Info("ContestsSliderDownBtnClicked");

            // Both slider events are declared in the other half of this partial class; with no
            // subscriber the click is only logged.
            if (ContestsSliderDownBtnClicked != null) { ContestsSliderDownBtnClicked(); }
        }

        /// <summary>
		/// Dispatches when the _contestsSliderlUpBtn was clicked.
		/// </summary>
        protected virtual void OnContestsSliderlUpBtnClicked()
        {
            // The spelling ContestsSliderlUp follows the layout element name and must match it.
            Log.Info("ContestsSliderlUpBtnClicked");

            if (ContestsSliderlUpBtnClicked != null) { ContestsSliderlUpBtnClicked(); }
        }
        #endregion

        /// <summary>
        /// Relase managed resources
        /// </summary>
        /// <param name="disposing">true - release managed resources</param>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // Null checks cover a view disposed before binding finished; handlers are removed
            // before the base disposes the children.
            if (_contestsSliderDownBtn != null) { _contestsSliderDownBtn.Clicked -= OnContestsSliderDownBtnClicked; }
            if (_contestsSliderlUpBtn != null) { _contestsSliderlUpBtn.Clicked -= OnContestsSliderlUpBtnClicked; }

            base.Dispose(disposing);
        }
    }
}

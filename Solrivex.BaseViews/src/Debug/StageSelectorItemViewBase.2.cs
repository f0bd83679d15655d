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
    public partial class StageSelectorItemViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("StageSelectorItemViewBase", null);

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
		/// Dispatches when the _selectBtn was clicked.
		/// </summary>
        protected virtual void OnSelectBtnClicked()
        {
            Log.Info("SelectBtnClicked");

            // SelectBtnClicked and _selectBtn are declared in the other half of this partial
            // class; with no subscriber the click is only logged.
            if (SelectBtnClicked != null) { SelectBtnClicked(); }
        }
        #endregion

        /// <summary>
        /// Relase managed resources
        /// </summary>
        /// <param name="disposing">true - release managed resources</param>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // Null check covers a view disposed before the button was bound; detaching first stops
            // late clicks reaching a disposed item.
            if (_selectBtn != null) { _selectBtn.Clicked -= OnSelectBtnClicked; }

            base.Dispose(disposing);
        }
    }
}

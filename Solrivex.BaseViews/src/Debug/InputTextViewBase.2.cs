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
    public partial class InputTextViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("InputTextViewBase", null);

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
		/// Dispatches when the _selectChb was clicked.
		/// </summary>
        protected virtual void OnSelectChbClicked()
        {
            Log.Info("SelectChbClicked");

            // SelectChbClicked and the bound fields are declared in the other half of this partial
            // class.
            if (SelectChbClicked != null) { SelectChbClicked(); }
        }

        /// <summary>
		/// Dispatches when the _selectAllBtn was clicked.
		/// </summary>
        protected virtual void OnSelectAllBtnClicked()
        {
            Log.Info("SelectAllBtnClicked");

            if (SelectAllBtnClicked != null) { SelectAllBtnClicked(); }
        }
        #endregion

        /// <summary>
        /// Relase managed resources
        /// </summary>
        /// <param name="disposing">true - release managed resources</param>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // Null checks cover a view disposed before its elements were bound.
            if (_selectChb != null) { _selectChb.Clicked -= OnSelectChbClicked; }
            if (_selectAllBtn != null) { _selectAllBtn.Clicked -= OnSelectAllBtnClicked; }

            // Handlers are detached before the base disposes the children, so no late click
            // reaches this view.
            base.Dispose(disposing);
        }
    }
}

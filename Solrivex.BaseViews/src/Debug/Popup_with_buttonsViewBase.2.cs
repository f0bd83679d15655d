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
    public partial class Popup_with_buttonsViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("Popup_with_buttonsViewBase", null);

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
		/// Dispatches when the _checkBox_HTTP was clicked.
		/// </summary>
        protected virtual void OnCheckBox_HTTPClicked()
        {
            Log.Info("CheckBox_HTTPClicked");

            // CheckBox_HTTPClicked and the bound fields are declared in the other half of this
            // partial class; a click with no subscriber is only logged.
            if (CheckBox_HTTPClicked != null) { CheckBox_HTTPClicked(); }
        }

        /// <summary>
		/// Dispatches when the _closeBtn was clicked.
		/// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");

            if (CloseBtnClicked != null) { CloseBtnClicked(); }
        }

        /// <summary>
		/// Dispatches when the _btn_4 was clicked.
		/// </summary>
        protected virtual void OnBtn_4Clicked()
        {
            Log.Info("Btn_4Clicked");

            if (Btn_4Clicked != null) { Btn_4Clicked(); }
        }

        /// <summary>
		/// Dispatches when the _btn_3 was clicked.
		/// </summary>
        protected virtual void OnBtn_3Clicked()
        {
            Log.Info("Btn_3Clicked");

            if (Btn_3Clicked != null) { Btn_3Clicked(); }
        }

        /// <summary>
		/// Dispatches when the _btn_2 was clicked.
		/// </summary>
        protected virtual void OnBtn_2Clicked()
        {
            Log.Info("Btn_2Clicked");

            if (Btn_2Clicked != null) { Btn_2Clicked(); }
        }

        /// <summary>
		/// Dispatches when the _btn_1 was clicked.
		/// </summary>
        protected virtual void OnBtn_1Clicked()
        {
            Log.Info("Btn_1Clicked");

            if (Btn_1Clicked != null) { Btn_1Clicked(); }
        }

        /// <summary>
		/// Dispatches when the _btn_0 was clicked.
		/// </summary>
        protected virtual void OnBtn_0Clicked()
        {
            Log.Info("Btn_0Clicked");

            if (Btn_0Clicked != null) { Btn_0Clicked(); }
        }
        #endregion

        /// <summary>
        /// Relase managed resources
        /// </summary>
        /// <param name="disposing">true - release managed resources</param>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // Each check covers an element that was never bound, so Dispose is harmless on a
            // partly built view.
            if (_checkBox_HTTP != null) { _checkBox_HTTP.Clicked -= OnCheckBox_HTTPClicked; }
            if (_closeBtn != null) { _closeBtn.Clicked -= OnCloseBtnClicked; }
            if (_btn_4 != null) { _btn_4.Clicked -= OnBtn_4Clicked; }
            if (_btn_3 != null) { _btn_3.Clicked -= OnBtn_3Clicked; }
            if (_btn_2 != null) { _btn_2.Clicked -= OnBtn_2Clicked; }
            if (_btn_1 != null) { _btn_1.Clicked -= OnBtn_1Clicked; }
            if (_btn_0 != null) { _btn_0.Clicked -= OnBtn_0Clicked; }

            // Base disposal comes last, after every button handler has been detached, so no click
            // reaches a disposed view.
            base.Dispose(disposing);
        }
    }
}

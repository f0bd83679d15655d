using MetroLog;
using Pulse.Graphics;
using Pulse.Graphics.Drawables;
using Pulse.Scene;
using Pulse.Utils;

namespace Solrivex.BaseViews.Popups
{
    public partial class ParlayTransactionInProcessViewBase : Node
    {
        #region Static Fields

        /// <summary>
        /// Shared by all instances; the category is fixed in the static constructor.
        /// </summary>
        protected static readonly ILogger Log;

        #endregion

        #region Protected Methods

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// The three click handlers follow one pattern: log, then raise the event only if it has
        /// subscribers.
        /// </summary>
        protected virtual void OnAskSupportBtnClicked()
        {
            Log.Info("AskSupportBtnClicked");
            if (AskSupportBtnClicked != null) {
                AskSupportBtnClicked();
            }

        }

        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            if (OkBtnClicked != null) {
                OkBtnClicked();
            }

        }

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null) {
                CloseBtnClicked();
            }

        }

        /// <summary>
        /// Each of the three buttons is unhooked only if it was created, so a partly built view
        /// still disposes without error.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_askSupportBtn != null) {
                _askSupportBtn.Clicked -= OnAskSupportBtnClicked;
            }

            if (_okBtn != null) {
                _okBtn.Clicked -= OnOkBtnClicked;
            }

            if (_closeBtn != null) {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Static Constructors

        /// <summary>
        /// Sets the logger once per type, before any instance member runs.
        /// </summary>
        static ParlayTransactionInProcessViewBase()
        {
            Log = LogManagerFactory.DefaultLogManager.GetLogger("ParlayTransactionInProcessViewBase");
        }

        #endregion

    }
}

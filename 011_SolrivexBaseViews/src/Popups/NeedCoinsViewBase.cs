using MetroLog;
using Pulse.Graphics;
using Pulse.Graphics.Drawables;
using Pulse.Scene;
using Pulse.Utils;

namespace Solrivex.BaseViews.Popups
{
    public partial class NeedCoinsViewBase : Node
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
        protected virtual void OnGetFreeCoinsBtnClicked()
        {
            Log.Info("GetFreeCoinsBtnClicked");
            if (GetFreeCoinsBtnClicked != null) {
                GetFreeCoinsBtnClicked();
            }

        }

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null) {
                CloseBtnClicked();
            }

        }

        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            if (OkBtnClicked != null) {
                OkBtnClicked();
            }

        }

        /// <summary>
        /// Each of the three buttons is unhooked only if it was created, so a partly built view
        /// still disposes without error.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_getFreeCoinsBtn != null) {
                _getFreeCoinsBtn.Clicked -= OnGetFreeCoinsBtnClicked;
            }

            if (_closeBtn != null) {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }

            if (_okBtn != null) {
                _okBtn.Clicked -= OnOkBtnClicked;
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Static Constructors

        /// <summary>
        /// Sets the logger once per type, before any instance member runs.
        /// </summary>
        static NeedCoinsViewBase()
        {
            Log = LogManagerFactory.DefaultLogManager.GetLogger("NeedCoinsViewBase");
        }

        #endregion

    }
}

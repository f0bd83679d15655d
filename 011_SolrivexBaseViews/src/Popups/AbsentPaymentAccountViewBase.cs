namespace Solrivex.BaseViews.Popups
{
    using MetroLog;

    using Pulse;
    using Pulse.Scene;

    public partial class AbsentPaymentAccountViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AbsentPaymentAccountViewBase");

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
        /// Raises OkBtnClicked only when a listener is subscribed. Overrides must call this base
        /// method, or game logic never hears of the click.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");

            if (this.OkBtnClicked != null)
            {
                this.OkBtnClicked();
            }
        }

        /// <summary>
        /// Raises CloseBtnClicked only when a listener is subscribed. Overrides must call this base
        /// method to keep the event flowing.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");

            if (this.CloseBtnClicked != null)
            {
                this.CloseBtnClicked();
            }
        }

        /// <summary>
        /// Handlers are detached before base disposal so the buttons stop calling into this view.
        /// Each null check covers a button that was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (this._okBtn != null)
            {
                this._okBtn.Clicked -= this.OnOkBtnClicked;
            }

            if (this._closeBtn != null)
            {
                this._closeBtn.Clicked -= this.OnCloseBtnClicked;
            }

            base.Dispose(disposing);
        }
    }
}

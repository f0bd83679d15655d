namespace Solrivex.BaseViews.Popups
{
    using MetroLog;

    using Pulse;
    using Pulse.Scene;

    public partial class ChooseAvatarViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChooseAvatarViewBase");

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
        /// Raises RightBtnClicked only when a listener is subscribed. Overrides must call this base
        /// method to keep the event flowing.
        /// </summary>
        protected virtual void OnRightBtnClicked()
        {
            Log.Info("RightBtnClicked");

            if (this.RightBtnClicked != null)
            {
                this.RightBtnClicked();
            }
        }

        /// <summary>
        /// Raises LeftBtnClicked only when a listener is subscribed. Overrides must call this base
        /// method to keep the event flowing.
        /// </summary>
        protected virtual void OnLeftBtnClicked()
        {
            Log.Info("LeftBtnClicked");

            if (this.LeftBtnClicked != null)
            {
                this.LeftBtnClicked();
            }
        }

        /// <summary>
        /// Raises CancelBtnClicked only when a listener is subscribed. Overrides must call this
        /// base method to keep the event flowing.
        /// </summary>
        protected virtual void OnCancelBtnClicked()
        {
            Log.Info("CancelBtnClicked");

            if (this.CancelBtnClicked != null)
            {
                this.CancelBtnClicked();
            }
        }

        /// <summary>
        /// Raises ConfirmBtnClicked only when a listener is subscribed. Overrides must call this
        /// base method to keep the event flowing.
        /// </summary>
        protected virtual void OnConfirmBtnClicked()
        {
            Log.Info("ConfirmBtnClicked");

            if (this.ConfirmBtnClicked != null)
            {
                this.ConfirmBtnClicked();
            }
        }

        /// <summary>
        /// All five handlers are detached before base disposal. Each null check covers a button
        /// that was never assigned, so a partly built view can still be disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (this._closeBtn != null)
            {
                this._closeBtn.Clicked -= this.OnCloseBtnClicked;
            }

            if (this._rightBtn != null)
            {
                this._rightBtn.Clicked -= this.OnRightBtnClicked;
            }

            if (this._leftBtn != null)
            {
                this._leftBtn.Clicked -= this.OnLeftBtnClicked;
            }

            if (this._cancelBtn != null)
            {
                this._cancelBtn.Clicked -= this.OnCancelBtnClicked;
            }

            if (this._confirmBtn != null)
            {
                this._confirmBtn.Clicked -= this.OnConfirmBtnClicked;
            }

            base.Dispose(disposing);
        }
    }
}

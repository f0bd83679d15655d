/*
 * Re-raises clicks from five controls (close, select-all, invite, send-requests and ok) as public
 * events, logging each one first. Dispose removes those handlers from every control field that is
 * non-null and then hands off to Node's disposal. The lifecycle overrides add only trace entries.
 */
namespace Solrivex.BaseViews.Popups
{
    using MetroLog;

    using Pulse;
    using Pulse.Scene;

    public partial class AskFriendsForGift_mobileViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AskFriendsForGift_mobileViewBase");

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
        /// Virtual, so a subclass may override it. An override that skips this body stops
        /// CloseBtnClicked from firing, and with no subscribers the click is only logged.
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
        /// Same shape as the close handler; the select-all control's click surfaces as an
        /// argument-less event.
        /// </summary>
        protected virtual void OnSelectAllBtnClicked()
        {
            Log.Info("SelectAllBtnClicked");

            if (this.SelectAllBtnClicked != null)
            {
                this.SelectAllBtnClicked();
            }
        }

        protected virtual void OnInviteBtnClicked()
        {
            Log.Info("InviteBtnClicked");

            if (this.InviteBtnClicked != null)
            {
                this.InviteBtnClicked();
            }
        }

        protected virtual void OnSendRequestsBtnClicked()
        {
            Log.Info("SendRequestsBtnClicked");

            if (this.SendRequestsBtnClicked != null)
            {
                this.SendRequestsBtnClicked();
            }
        }

        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");

            if (this.OkBtnClicked != null)
            {
                this.OkBtnClicked();
            }
        }

        /// <summary>
        /// Each control is null-checked so disposal still proceeds for any field that was never
        /// assigned. After this, clicks on these controls no longer reach the view's events.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (this._closeBtn != null)
            {
                this._closeBtn.Clicked -= this.OnCloseBtnClicked;
            }

            if (this._selectAllBtn != null)
            {
                this._selectAllBtn.Clicked -= this.OnSelectAllBtnClicked;
            }

            if (this._inviteBtn != null)
            {
                this._inviteBtn.Clicked -= this.OnInviteBtnClicked;
            }

            if (this._sendRequestsBtn != null)
            {
                this._sendRequestsBtn.Clicked -= this.OnSendRequestsBtnClicked;
            }

            if (this._okBtn != null)
            {
                this._okBtn.Clicked -= this.OnOkBtnClicked;
            }

            base.Dispose(disposing);
        }
    }
}

namespace Solrivex.BaseViews.Popups
{
    using System.Diagnostics.CodeAnalysis;
    using MetroLog;
    using Pulse.Atlasing;
    using Pulse.Extensions;
    using Pulse.Fonting;
    using Pulse.Graphics;
    using Pulse.Resources;
    using Pulse.Scene;
    
    public partial class SubscriptionSuccessViewBase : Node
    {
        /// <summary>
        /// One logger shared by every instance and named after the class.
        /// </summary>
        static SubscriptionSuccessViewBase()
        {
            Log = LogManagerFactory.DefaultLogManager.GetLogger("SubscriptionSuccessViewBase");
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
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
        /// Logs the click, then raises OkBtnClicked only if it has subscribers, since invoking a
        /// null event throws.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }

        /// <summary>
        /// Same as the OK button: log, then raise CloseBtnClicked if anyone listens.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// Detaches both handlers, skipping null buttons, before base disposal, so the buttons no
        /// longer reference this view.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_okBtn != null)
            {
                _okBtn.Clicked -= OnOkBtnClicked;
            }

            if (_closeBtn != null)
            {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }

            base.Dispose(disposing);
        }
    }
}

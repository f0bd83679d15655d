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
    
    public partial class SpinningAroundViewBase : Node
    {
        /// <summary>
        /// One logger shared by all instances and named after the class.
        /// </summary>
        static SpinningAroundViewBase()
        {
            Log = LogManagerFactory.DefaultLogManager.GetLogger("SpinningAroundViewBase");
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
        /// Logs the click, then raises OkBtnClicked only when it has subscribers, because invoking
        /// a null event would throw.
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
        /// Same as the OK button: log, then raise CloseBtnClicked if subscribed.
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
        /// Detaches both handlers, skipping unassigned buttons, before the base disposes, so a
        /// later click cannot reach this view.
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

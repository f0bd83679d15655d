using Pulse.Scene;
using Solrivex.Common;
using MetroLog;

namespace Solrivex.BaseViews.Popups
{
    public partial class PopupschooseFSPopupViewBase : Node
    {
        /// <summary>
        /// Log before calling the base, so the entry comes first even if base initialization
        /// throws.
        /// </summary>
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
        /// Both scroll handlers only log and raise an event. Any change to the scroll position is
        /// left to subscribers.
        /// </summary>
        protected virtual void OnScrollingRightBtnClicked()
        {
            Log.Info("ScrollingRightBtnClicked");

            // The null check keeps an unsubscribed click from throwing NullReferenceException.
            if(ScrollingRightBtnClicked != null) 
                ScrollingRightBtnClicked();
        }

        protected virtual void OnScrollingLeftBtnClicked()
        {
            Log.Info("ScrollingLeftBtnClicked");

            if(ScrollingLeftBtnClicked != null) 
                ScrollingLeftBtnClicked();
        }

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");

            if(CloseBtnClicked != null) 
                CloseBtnClicked();
        }

        /// <summary>
        /// Remove every Clicked handler before base disposal, so a button that lives on cannot call
        /// back into this view. The null checks skip buttons that were never bound.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if(_scrollingRightBtn != null)
                _scrollingRightBtn.Clicked -= OnScrollingRightBtnClicked;

            if(_scrollingLeftBtn != null)
                _scrollingLeftBtn.Clicked -= OnScrollingLeftBtnClicked;

            if(_closeBtn != null)
                _closeBtn.Clicked -= OnCloseBtnClicked;


            // The base is called last, after all handlers are removed.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs once per type, before first use, so Log is set for all instances.
        /// </summary>
        static PopupschooseFSPopupViewBase()
        {
            Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupschooseFSPopupViewBase");
        }

        private static readonly ILogger Log;
    }
}

/*
 * Logs this list item's lifecycle and forwards clicks from _selectChb to the SelectChbClicked
 * event. Dispose detaches that click handler before base disposal, and skips it when _selectChb is
 * null.
 */
using MetroLog;
using Pulse.Graphics;
using Pulse.Graphics.Drawables;
using Pulse.Scene;
using Pulse.Utils;

namespace Solrivex.BaseViews.Popups
{
    public partial class FriendItemViewBase : Node
    {
        #region Static Fields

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

        protected virtual void OnSelectChbClicked()
        {
            Log.Info("SelectChbClicked");
            // When nothing subscribes to SelectChbClicked, the click is logged and then dropped.
            if (SelectChbClicked != null) {
                SelectChbClicked();
            }

        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_selectChb != null) {
                _selectChb.Clicked -= OnSelectChbClicked;
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Static Constructors

        static FriendItemViewBase()
        {
            // The static constructor runs before any member of the type is used, so Log is set
            // before the first trace call.
            Log = LogManagerFactory.DefaultLogManager.GetLogger("FriendItemViewBase");
        }

        #endregion

    }
}

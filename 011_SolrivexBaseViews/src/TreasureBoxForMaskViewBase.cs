namespace Solrivex.BaseViews
{
    using MetroLog;

    using Pulse;
    using Pulse.Scene;

    public partial class TreasureBoxForMaskViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TreasureBoxForMaskViewBase");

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
        /// Raises RootClicked only when a listener is subscribed. An override that skips this base
        /// call stops the event from reaching game logic.
        /// </summary>
        protected virtual void OnRootClicked()
        {
            Log.Info("RootClicked");

            if (this.RootClicked != null)
            {
                this.RootClicked();
            }
        }

        /// <summary>
        /// Unhooks the root's click handler before base disposal so the root cannot call into a
        /// disposed view. The null check covers a root that was never set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (this._root != null)
            {
                this._root.Clicked -= this.OnRootClicked;
            }

            base.Dispose(disposing);
        }
    }
}

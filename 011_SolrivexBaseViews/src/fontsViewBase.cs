namespace Solrivex.BaseViews
{
    using MetroLog;

    using Pulse;
    using Pulse.Scene;

    /// <summary>
    /// Holds no children or handlers. It only traces initialize and deinitialize, then hands each
    /// call to Node.
    /// </summary>
    public class FontsViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FontsViewBase");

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
    }
}

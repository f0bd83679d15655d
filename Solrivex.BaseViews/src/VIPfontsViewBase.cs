/*
 * Only adds trace entries around Node's initialize and deinitialize handling. It declares no
 * constructor, fields or events of its own.
 */
namespace Solrivex.BaseViews
{
    using MetroLog;

    using Pulse;
    using Pulse.Scene;

    public class VIPfontsViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("VIPfontsViewBase");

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

using Pulse.Scene;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Extensions;
using Pulse.Components;
using Microsoft.Xna.Framework;
using MetroLog;

namespace Solrivex.BaseViews.Debug
{
    /// <summary>
    /// Base for the debug resources screen; it adds only lifecycle logging over Node and binds
    /// nothing.
    /// </summary>
    public class DebugResourcesViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("DebugResourcesViewBase", null);

        /// <summary>
        /// Dispatches when an node was initialized
        /// </summary>
        protected override void OnInitialize()
        {
            // Logged before the base call, so the trace shows entry even if base initialization
            // throws.
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        /// <summary>
        /// Dispatches when an node was deinitialized
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }
    }
}

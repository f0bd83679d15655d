/*
 * Wraps a loaded scene subtree as a view with no named fields or events: it adds the root as a
 * child, copies its bounds and exposes it as SceneRoot.
 */
using System.Collections.Concurrent;

using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

using Solrivex.Common;
using Solrivex.Common.View;
using Solrivex.Features;
using MetroLog;
using Pulse;
using Solrivex.Machines;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
    public class FishingItemsfishing_hl_hooks_piggy_bank_break_booster_pageViewBase : Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root;
        public Pulse.Scene.Node SceneRoot => _root;

        private static readonly MetroLog.ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FishingItemsfishing_hl_hooks_piggy_bank_break_booster_pageViewBase");

        /// <summary>
        /// The base constructor reads root.Game and root.ContentManager, so a null root fails
        /// before the body. Nothing is looked up, so no ViewVerificationException is raised here.
        /// </summary>
        public FishingItemsfishing_hl_hooks_piggy_bank_break_booster_pageViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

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
        /// Only records root; there are no named nodes to verify.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
        }
    }
}

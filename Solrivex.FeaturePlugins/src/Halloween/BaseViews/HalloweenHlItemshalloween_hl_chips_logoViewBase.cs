/*
 * Wraps a loaded scene tree as the chips logo view, which looks up no named nodes, so unlike views
 * with lookups its construction cannot fail on a missing child. The constructor copies the root's
 * bounds, adds the root as a child and keeps it as SceneRoot.
 */
using Solrivex.Common.View;
using MetroLog;
using Newtonsoft.Json.Linq;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    public class HalloweenHlItemshalloween_hl_chips_logoViewBase : Node
    {
        private readonly static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlItemshalloween_hl_chips_logoViewBase");

        protected Node _root;

        public Node SceneRoot { get { return _root; } }

        public HalloweenHlItemshalloween_hl_chips_logoViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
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
        /// Only stores the root; there is nothing to verify.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
        }

    }
}

/*
 * Wraps a loaded scene tree as the piggy bank break booster page view with no named child lookups
 * and no event methods. The constructor sets this node's bounds to the root's before adding the
 * root as a child, and SceneRoot returns that root.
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
    public class HalloweenHlItemshalloween_hl_chips_piggy_bank_break_booster_pageViewBase : Node
    {
        private readonly static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlItemshalloween_hl_chips_piggy_bank_break_booster_pageViewBase");

        protected Node _root;

        public Node SceneRoot { get { return _root; } }

        public HalloweenHlItemshalloween_hl_chips_piggy_bank_break_booster_pageViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Both lifecycle overrides only write a trace line and then call the base implementation.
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

        private void InitializeComponent(Node root)
        {
            _root = root;
        }

    }
}

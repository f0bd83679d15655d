/*
 * Wraps a loaded scene node as a tooltip view with no named children to resolve. The constructor
 * takes the root's bounds, parents the root under this node and exposes it as SceneRoot. The
 * lifecycle overrides log a trace and defer to Node.
 */
using Solrivex.Features;
using Solrivex.Machines;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    public class RedBeardTreasureItemspirates_hl_currency_piggy_bank_break_pp_tooltipViewBase : Node
    {
        protected Node _root;


        /// <summary>
        /// Gets TooltipView root node.
        /// </summary>
        public Node SceneRoot => _root;

        public RedBeardTreasureItemspirates_hl_currency_piggy_bank_break_pp_tooltipViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // This node's rectangle mirrors the root's, so layout sees the tooltip's real size.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Stores root only; with no BfSearch, this constructor never throws a
            // ViewVerificationException.
            InitializeComponent(root);
        }

        /// <summary>
        /// Called when [initialize].
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
            
        }

        /// <summary>
        /// Called when [deinitialize].
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        private void InitializeComponent(Node root)
        {
            _root = root;
        }

        /// <summary>
        /// A static logger named after the class, created before any instance traces its
        /// constructor.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasureItemspirates_hl_currency_piggy_bank_break_pp_tooltipViewBase");
    }
}

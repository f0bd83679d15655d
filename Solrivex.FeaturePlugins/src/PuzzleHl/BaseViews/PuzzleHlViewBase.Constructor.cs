/*
 * Wraps a given root node as a child of this view, takes on its bounding rectangle, and logs
 * construction, initialization and deinitialization.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
    public partial class PuzzleHlViewBase: Node
    {
        public PuzzleHlViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor", null);
            // The view takes the root's bounds so it covers the same area as the content it wraps.
            BoundingRect = root.BoundingRect;
            AddChild(root);

            // Called last, after the root is a child and the bounds are set.
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace(nameof(OnInitialize), null);
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace(nameof(OnDeinitialize), null);
            base.OnDeinitialize();
        }
    }
}

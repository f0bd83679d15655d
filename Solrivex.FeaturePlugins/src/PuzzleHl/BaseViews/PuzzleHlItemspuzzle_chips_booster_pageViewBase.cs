/*
 * Wraps a loaded layout as a view node and binds its "amount" text. If that node is missing, the
 * constructor throws ViewVerificationException. The class exposes no events or state-machine
 * methods; callers only read SceneRoot and Amount.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
    public class PuzzleHlItemspuzzle_chips_booster_pageViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PuzzleHlItemspuzzle_chips_booster_pageViewBase");
        protected Node _root;
        protected BitmapTextNode _amount;
        public Node SceneRoot => _root; 
        public BitmapTextNode Amount => _amount; 
        
        public PuzzleHlItemspuzzle_chips_booster_pageViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // root is added as a child before the lookup, so a failed lookup throws after the
            // layout has been attached.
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

        private void InitializeComponent(Node root)
        {
            _root = root;
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if (_amount == null)
                throw new ViewVerificationException("Can not find field _amount");
        }

    }
}

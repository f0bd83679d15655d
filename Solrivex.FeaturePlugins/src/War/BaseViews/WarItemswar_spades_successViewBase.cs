/*
 * Wraps a scene node as a view that exposes the node and a text node found under it as "amount".
 * The constructor copies the root's bounding rectangle, adds the root as a child, then looks up
 * the text node. A missing node throws ViewVerificationException out of the constructor.
 * Initialize and deinitialize only trace and defer to Node.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.War.BaseViews;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
    public class WarItemswar_spades_successViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WarItemswar_spades_successViewBase");

        protected Node _root;
        protected BitmapTextNode _amount;

        public Node SceneRoot
        {
            get { return _root; }
        }
        public BitmapTextNode Amount
        {
            get { return _amount; }
        }

        public WarItemswar_spades_successViewBase(Node root) : base(root.Game, root.ContentManager)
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

        private void InitializeComponent(Node root)
        {
            _root = root;
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
        }
    }
}

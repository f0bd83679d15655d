/*
 * Wraps a given scene node: the constructor copies the node's bounds, adds it as a child and
 * exposes it as SceneRoot. The lifecycle overrides only log before calling the base class. No
 * child node is looked up, so construction has no verification step that could throw.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
    public class VIPfontsViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("VIPfontsViewBase");


        public Node SceneRoot { get { return _root; } }


        protected Node _root;


        public VIPfontsViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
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

        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
        }
    }
}

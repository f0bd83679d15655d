/*
 * Wraps a given scene node in a Node that uses the wrapped node's game, content manager and
 * bounding rectangle, holding it as a child and exposing it as SceneRoot. It resolves no named
 * children and wires no events, so construction accepts any node, and initialization and
 * deinitialization only trace before calling the base.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsWelcomeGiftfontViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsWelcomeGiftfontViewBase");

        protected Node _root;
        
        public Node SceneRoot => _root;
        
        public PopupsWelcomeGiftfontViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            
            // Takes the root's bounds so the wrapper and the node it holds occupy the same
            // rectangle.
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

        void InitializeComponent(Node root)
        {
            _root = root;

        }
    }
}

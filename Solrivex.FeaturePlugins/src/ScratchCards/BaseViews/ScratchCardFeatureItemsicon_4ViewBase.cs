/*
 * Adopts a given scene node as the only child of a new view node that shares its game and content
 * manager and its bounding rectangle. The node is also kept for SceneRoot. No named parts are
 * looked up, so construction cannot fail verification.
 */
using Pulse.Scene;

using MetroLog;

using Solrivex.Common.View;



namespace Solrivex.FeaturePlugins.ScratchCards.BaseViews
{
    public class ScratchCardFeatureItemsicon_4ViewBase : Node
    {
        /// <summary>
        /// Set once by InitializeComponent and never reassigned, so SceneRoot returns the same node
        /// that was passed in.
        /// </summary>
        protected Node                                   _root;
        
        public Node                                      SceneRoot
        {
            get => _root;
        }
        
        public ScratchCardFeatureItemsicon_4ViewBase(Node root) : base(root.Game, root.ContentManager)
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
            this._root = root;
        }
        
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ScratchCardFeatureItemsicon_4ViewBase");
    }
}

/*
 * Wraps a given scene node in a Node that uses the wrapped node's game, content manager and
 * bounding rectangle, and keeps that node as its only added child, exposed as SceneRoot. It looks
 * up no named children, so construction accepts any node, and its lifecycle overrides only trace
 * before calling the base.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsVIPpopupwofBenefitViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsVIPpopupwofBenefitViewBase");

        protected Node _root;
        
        public Node SceneRoot => _root;
        
        /// <summary>
        /// Copies the root's bounding rectangle so the wrapper takes the same space as the node it
        /// holds.
        /// </summary>
        public PopupsVIPpopupwofBenefitViewBase(Node root) : base(root.Game, root.ContentManager)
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

        void InitializeComponent(Node root)
        {
            _root = root;

        }
    }
}

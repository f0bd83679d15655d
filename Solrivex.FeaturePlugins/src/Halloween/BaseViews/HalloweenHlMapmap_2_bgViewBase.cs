/*
 * Wraps a loaded scene node as a background view. The constructor builds the base Node from the
 * root's Game and ContentManager, copies its BoundingRect, adds it as a child and keeps it as
 * SceneRoot. The initialize hooks only log and defer to the base class.
 */
using Autofac;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    public class HalloweenHlMapmap_2_bgViewBase : Pulse.Scene.Node
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlMapmap_2_bgViewBase");
           
        protected Node _root;
        public Node SceneRoot { get { return _root; } }

        /// <summary>
        /// root must be non-null, because root.Game is read in the base call before any other step
        /// runs.
        /// </summary>
        public HalloweenHlMapmap_2_bgViewBase(Node root)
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

            
        private void InitializeComponent(Node root)
        {
            _root = root;
        }
            
    }
}

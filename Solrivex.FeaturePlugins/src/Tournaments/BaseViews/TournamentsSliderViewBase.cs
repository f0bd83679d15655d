/*
 * Wraps a given scene node in a new Node that takes the root's bounding rectangle, adds the root
 * as a child and returns it through SceneRoot. The initialize and deinitialize overrides only log
 * a trace and call the base.
 */
namespace Solrivex.FeaturePlugins.Tournaments.BaseViews
{
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse.Events;
    using Pulse.Scene;
    
    public class TournamentsSliderViewBase : Node
    {
        protected Node _root;

        public Node SceneRoot
        {
            get { return this._root; }
        }

        public TournamentsSliderViewBase(Node root)
                : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);

            // This runs after AddChild, so _root is still null while the root is being attached.
            this.InitializeComponent(root);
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
            this._root = root;

        }
        /// <summary>
        /// The logger name is a fixed string, so subclasses also log under this name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TournamentsSliderViewBase");
        
    }
}

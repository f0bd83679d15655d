/*
 * Hosts a loaded scene subtree as the child of a new Pulse.Scene.Node created from the root's Game
 * and ContentManager. The node takes the root's bounding rectangle, attaches the root and keeps it
 * for SceneRoot. No named node is resolved, so no child of the root is required. OnInitialize and
 * OnDeinitialize add trace output and otherwise keep base behavior.
 */
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
using Pulse.Components;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.FarmHl.BaseViews
{
    /// <summary>
    /// Base class for scene view controllers.
    /// </summary>
    public class FarmHLCropsIconDis_carrotViewBase : Pulse.Scene.Node
    {

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(FarmHLCropsIconDis_carrotViewBase));
        
        #region Protected Fields

        protected Node _root;
        
        #endregion Protected Fields
        #region Properties

        public Node SceneRoot
        {
            get { return _root; }
        }
        
        #endregion Properties
        /// <summary>
        /// Construcrs new scene view controller.
        /// </summary>
        public FarmHLCropsIconDis_carrotViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace($"Constructor");
            
            // The root's bounds become this view's bounds.
            BoundingRect = root.BoundingRect;
            
            AddChild(root);

            InitializeComponent(root);
        }

        #region Protected Methods

        protected override void OnInitialize()
        {
            Log.Trace($"OnInitialize");

            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace($"OnDeinitialize");

            base.OnDeinitialize();
        }

        #endregion Protected Methods
        
        #region Private Methods
        
        /// <summary>
        /// Only assigns _root. No search is made, so construction succeeds for any non-null root.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
        }
        
        #endregion Private Methods
    }
}

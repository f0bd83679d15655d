using System.Linq;
using Pulse;
using Pulse.Scene;
using Pulse.Input;
using Pulse.Rules;
using Pulse.Events;
using MetroLog;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    /// <summary>
    /// Auto-generated base View code for 'AlbumHlFeaturesItemslogo_0'.
    /// To override any part of this definition, create a derived class and
    /// instead of inheriting from 'Node', inherit from '[ViewPrefix]ViewBase'.
    /// </summary>
    public class AlbumHlFeaturesItemslogo_0ViewBase : Node
    {
        #region Logging
        /// <summary>
        /// One logger per view class, named after the class, so trace output from each of the
        /// twelve logo views can be told apart.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlFeaturesItemslogo_0ViewBase");
        #endregion
        
        #region 'Root' Node
        /// <summary>
        /// The 'root' node in the node structure used by this view.
        /// The root node encapsulates all of the node structure defined by the 'AlbumHlFeaturesItemslogo_0'
        /// in a visual editor, so no fields are declared in code except for this one.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Gets the root node in the node structure represented by this view.
        /// </summary>
        public Node SceneRoot => _root;
        #endregion
        
        #region Constructor
        
        /// <summary>
        /// Constructs a 'AlbumHlFeaturesItemslogo_0' object.
        /// </summary>
        public AlbumHlFeaturesItemslogo_0ViewBase(Node root)
                : base(root.Game, root.ContentManager)
        {
            // root is dereferenced by the base constructor call before this line runs, so a null
            // root throws there, before anything is logged.
            Log.Trace("Constructor");
            // The view takes the editor-built root's bounds, so it covers the same area as the
            // content it wraps.
            BoundingRect = root.BoundingRect;
            // The editor-built tree becomes a child of this view, so it is drawn, updated and torn
            // down along with it.
            AddChild(root);
            
            // Runs after AddChild, so SceneRoot is only set once the root is attached.
            InitializeComponent(root);
        }
        protected override void OnInitialize() {
            // Derived views that override this should still call base so the node's own
            // initialisation runs.
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }
        protected override void OnDeinitialize() {
            // Derived views that override this should still call base so the node's own teardown
            // runs.
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }
        
        /// <summary>
        /// Initializes all of direct child node fields defined in a visual editor.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
        }
        #endregion
        
    }
}

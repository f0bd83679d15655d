/*
 * Wraps a loaded scene subtree in a Node of its own so the subtree can be handled as one view
 * object. The constructor borrows the subtree's game and content manager, copies its bounding
 * rectangle, adds it as a child and keeps a reference that SceneRoot returns. Nothing inside the
 * subtree is looked up and no events are exposed, so derived classes reach the content only
 * through SceneRoot.
 */
using Solrivex.Common;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
    #region ChristmasMagicFeaturesItemsmap_2_item_6ViewBase

    public class ChristmasMagicFeaturesItemsmap_2_item_6ViewBase : Node
    {
        #region Fields

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicFeaturesItemsmap_2_item_6ViewBase");

        protected Node _root;

        #endregion

        #region Properties

        public Node SceneRoot
        {
            get { return _root; }
        }

        #endregion

        #region Events

        #endregion

        #region Constructor

        /// <summary>
        /// root must not be null: root.Game is read in the base-constructor call, before this body
        /// runs. The bounding rectangle is copied at construction only; nothing here updates it
        /// afterwards.
        /// </summary>
        public ChristmasMagicFeaturesItemsmap_2_item_6ViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);

            InitializeComponent(root);
        }

        /// <summary>
        /// Only traces the call and defers to Node; OnDeinitialize below does the same for
        /// teardown.
        /// </summary>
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

        #endregion

        #region Methods

        private void InitializeComponent( Node root )
        {
            _root = root;
        }

        #endregion
    }
    #endregion ChristmasMagicFeaturesItemsmap_2_item_6ViewBase
}

using MetroLog;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
    /// <summary>
    /// Scene template view.
    /// </summary>
    public class ChristmasMagicItemxmas_magic_chips_universal_itemViewBase : Node
    {
        /// <summary>
        /// Scene root.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Scene root.
        /// </summary>
        public Node SceneRoot
        {
            // Holds the same node that was passed to the constructor and added as this view's
            // child.
            get { return _root; }
        }
        /// <summary>
        /// Scene constructor.
        /// </summary>
        public ChristmasMagicItemxmas_magic_chips_universal_itemViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            // The size is copied before the root is added as a child, so this view takes over the
            // root node's bounds.
            Log.Trace("Constructor");

            //set root size to default (if visual)
            BoundingRect = root.BoundingRect;

            //add scene root to self (as a child)
            AddChild(root);

            //setup scene
            InitializeComponent(root);
        }

        /// <summary>
        /// Is called after scene initialized.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            // The base call runs after the trace, so the log line comes before the base
            // initialization work.
            base.OnInitialize();
        }

        /// <summary>
        /// Is called after scene deinitialized.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        /// <summary>
        /// Sets the scene.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
        }

        /// <summary>
        /// The logger is static, so every instance of this view shares one logger named after the
        /// class.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicItemxmas_magic_chips_universal_itemViewBase");
    }
}

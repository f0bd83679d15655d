using MetroLog;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
    /// <summary>
    /// Provides access to the 'cash_in_vegas_piggy_bank_break__booster_page' view.
    /// </summary>
    public class CIVItemscash_in_vegas_piggy_bank_break_booster_pageViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Define the static logger variable so that it references the
        /// same instance for all instances of this class.
        /// </summary>
        private static readonly ILogger Log =
            LogManagerFactory.DefaultLogManager.GetLogger("CIVItemscash_in_vegas_piggy_bank_break_booster_pageViewBase");

        /// <summary>
        /// This view resolves no named children, so only the root is kept and the scene's inner
        /// layout is not checked.
        /// </summary>
        protected Node _root;

        /// <summary>
        /// Gets the scene root node.
        /// </summary>
        /// <value>The scene root node.</value>
        public Node SceneRoot { get { return _root; } }

        /// <summary>
        /// The root must already carry Game and ContentManager, because the base constructor reads
        /// them before anything else runs.
        /// </summary>
        public CIVItemscash_in_vegas_piggy_bank_break_booster_pageViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copy the scene bounding rectangle and add the root node
            // as the only child of this view.
            BoundingRect = root.BoundingRect;
            // The root becomes this view's only child, so lifecycle calls on this view reach the
            // loaded scene beneath it.
            AddChild(root);

            // Find references to all of the child nodes.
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

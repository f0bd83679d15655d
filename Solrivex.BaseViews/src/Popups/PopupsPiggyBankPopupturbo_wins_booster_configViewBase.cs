/*
 * Wraps a given scene node as this view's child and exposes it through SceneRoot, which subclasses
 * can build on; the lifecycle overrides only log a trace before running the base behaviour.
 */
using MetroLog;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsPiggyBankPopupturbo_wins_booster_configViewBase : Node
    {
        protected Node _root;
        public Node SceneRoot => _root;
        private static readonly ILogger Log =LogManagerFactory.DefaultLogManager.GetLogger("PopupsPiggyBankPopupturbo_wins_booster_configViewBase", null);

        public PopupsPiggyBankPopupturbo_wins_booster_configViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // The wrapper takes its bounding rectangle from the wrapped node.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Stores root in _root, so SceneRoot returns it once the constructor finishes.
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

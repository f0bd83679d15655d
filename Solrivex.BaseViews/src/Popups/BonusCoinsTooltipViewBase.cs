/*
 * Wraps a loaded scene node as a tooltip view that has no named children to resolve, so
 * construction never raises ViewVerificationException. The constructor copies the root's bounds
 * and adds the root as a child. SceneRoot then returns that same node, and the lifecycle overrides
 * only log before deferring to the base.
 */
namespace Solrivex.BaseViews.Popups
{
    using System.Diagnostics;
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse.Scene;
    using Pulse.Components;

    public class BonusCoinsTooltipViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BonusCoinsTooltipViewBase");

        protected Node _root;

        public Node SceneRoot
        {
            get { return _root; }
        }

        public BonusCoinsTooltipViewBase(Node root)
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

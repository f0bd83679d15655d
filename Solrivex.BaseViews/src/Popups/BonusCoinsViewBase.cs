/*
 * Wraps a loaded scene node as a popup view and keeps one text child, BonusCoinsPercent, in a
 * protected field for subclasses. The constructor copies the root's bounds, adds the root as a
 * child and resolves that node by name. It throws ViewVerificationException when the node is
 * absent, and by then the root is already attached to this node.
 */
namespace Solrivex.BaseViews.Popups
{
    using System.Diagnostics;
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse.Scene;
    using Pulse.Components;

    public class BonusCoinsViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BonusCoinsViewBase");

        protected Node _root;
        protected BitmapTextNode _bonusCoinsPercent;

        public BonusCoinsViewBase(Node root)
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

            _bonusCoinsPercent = _root.BfSearch<BitmapTextNode>("BonusCoinsPercent");
            if (_bonusCoinsPercent == null)
                throw new ViewVerificationException("Can not find field _bonusCoinsPercent");

        }
    }
}

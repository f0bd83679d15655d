/*
 * Wraps a loaded scene node as a tooltip view and exposes the root and its BoosterDuration text
 * node through read-only properties. The constructor copies the root's bounds, attaches the root
 * as a child and finds BoosterDuration by name. If that node is absent it throws
 * ViewVerificationException, so after construction the BoosterDuration property returns the found
 * node.
 */
namespace Solrivex.BaseViews.Popups
{
    using System.Diagnostics;
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse.Scene;
    using Pulse.Components;

    public class BonusWheelTooltipSubscribeViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BonusWheelTooltipSubscribeViewBase");

        protected Node _root;
        protected BitmapTextNode _boosterDuration;

        /// <summary>
        /// Returns the node that was passed to the constructor, which is also this node's child.
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; }
        }

        public BitmapTextNode BoosterDuration
        {
            get { return _boosterDuration; }
        }

        public BonusWheelTooltipSubscribeViewBase(Node root)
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

            _boosterDuration = _root.BfSearch<BitmapTextNode>("BoosterDuration");
            if (_boosterDuration == null)
                throw new ViewVerificationException("Can not find field _boosterDuration");

        }
    }
}

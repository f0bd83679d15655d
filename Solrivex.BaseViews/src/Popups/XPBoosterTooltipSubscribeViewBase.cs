/*
 * Wraps a prebuilt scene node in a view: the constructor copies the root's bounds, makes the root
 * a child of this node, then looks up named descendants into protected fields. Any missing
 * descendant throws ViewVerificationException, so a view that finishes construction has every
 * field set.
 */
using Pulse.Scene;
using Pulse.Utils;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    public class XPBoosterTooltipSubscribeViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("XPBoosterTooltipSubscribeViewBase");

        protected Node _root;


        /// <summary>
        /// Holds the duration text, and XPBoosterDuration is searched only beneath this node, not
        /// across the whole root.
        /// </summary>
        protected Node _xPBoosterDurationStates;


        protected BitmapTextNode _xPBoosterDuration;


        protected BitmapTextNode _boosterDuration;
        public Node SceneRoot { get { return _root; } }

        
        public BitmapTextNode BoosterDuration
        {
            get { return _boosterDuration; }
        }

        public XPBoosterTooltipSubscribeViewBase(Node root) : base(root.Game, root.ContentManager)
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

            _xPBoosterDurationStates = _root.BfSearch<Node>("XPBoosterDurationStates");
            if (_xPBoosterDurationStates == null)
            {
                throw new ViewVerificationException("Can not find field _xPBoosterDurationStates");
            }
            _xPBoosterDuration = _xPBoosterDurationStates.BfSearch<BitmapTextNode>("XPBoosterDuration");
            if (_xPBoosterDuration == null)
            {
                throw new ViewVerificationException("Can not find field _xPBoosterDuration");
            }

            _boosterDuration = _root.BfSearch<BitmapTextNode>("BoosterDuration");
            if (_boosterDuration == null)
            {
                throw new ViewVerificationException("Can not find field _boosterDuration");
            }
        }
    }
}

/*
 * Wraps a prebuilt scene node in a view by copying its bounds, adding it as a child and resolving
 * named descendants into protected fields. Any missing descendant throws
 * ViewVerificationException.
 */
using Pulse.Scene;
using Pulse.Utils;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    public class XPBoosterTooltipViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("XPBoosterTooltipViewBase");

        protected Node _root;


        protected Node _xPBoosterDurationStates;


        protected BitmapTextNode _xPBoosterDuration;


        protected BitmapTextNode _xPBoostersCount;
        public Node SceneRoot { get { return _root; } }


        public XPBoosterTooltipViewBase(Node root) : base(root.Game, root.ContentManager)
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

        /// <summary>
        /// Runs from the constructor, so a missing name aborts construction. Only SceneRoot is
        /// public, so subclasses reach the other nodes through the protected fields.
        /// </summary>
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

            _xPBoostersCount = _root.BfSearch<BitmapTextNode>("XPBoostersCount");
            if (_xPBoostersCount == null)
            {
                throw new ViewVerificationException("Can not find field _xPBoostersCount");
            }
        }
    }
}

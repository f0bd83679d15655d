/*
 * Wraps a prebuilt scene node in a view and exposes its count text, duration-state container and
 * duration text through read-only properties. The constructor copies the root's bounds, adds the
 * root as a child and resolves each node by name, throwing ViewVerificationException if one is
 * absent. The properties are therefore non-null once construction finishes.
 */
using Pulse.Scene;
using Pulse.Utils;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    public class XPBoosterViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("XPBoosterViewBase");

        protected Node _root;


        protected BitmapTextNode _xPBoostersCount;


        protected Node _xPBoosterDurationStates;


        protected BitmapTextNode _xPBoosterDuration;

        
        public BitmapTextNode XPBoostersCount
        {
            get { return _xPBoostersCount; }
        }


        public Node XPBoosterDurationStates
        {
            get { return _xPBoosterDurationStates; }
        }


        public BitmapTextNode XPBoosterDuration
        {
            get { return _xPBoosterDuration; }
        }

        public XPBoosterViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// The duration text is searched under the states node, so it must sit beneath
        /// XPBoosterDurationStates rather than anywhere under the root.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _xPBoostersCount = _root.BfSearch<BitmapTextNode>("XPBoostersCount");
            if (_xPBoostersCount == null)
            {
                throw new ViewVerificationException("Can not find field _xPBoostersCount");
            }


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
        }
    }
}

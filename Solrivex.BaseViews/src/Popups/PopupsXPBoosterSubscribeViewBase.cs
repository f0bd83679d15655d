/*
 * Wraps a loaded popup node tree by adopting its bounds and making it a child. It then looks up
 * four named text and container nodes inside it. If any of those names is missing, construction
 * fails with a ViewVerificationException.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups {
    public class PopupsXPBoosterSubscribeViewBase : Node {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsXPBoosterSubscribeViewBase");

        protected Node _root;
        protected BitmapTextNode _daysCount;
        protected BitmapTextNode _xPBoostersCount;
        protected Node _xPBoosterDurationStates;
        protected BitmapTextNode _xPBoosterDuration;

        public PopupsXPBoosterSubscribeViewBase(Node root)
            : base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");

            // The wrapper takes the root's rectangle so that it covers exactly the content it
            // hosts.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        protected override void OnInitialize() {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// XPBoosterDuration is searched for only under XPBoosterDurationStates, so it must be a
        /// descendant of that node. The first missing name throws, and no later field gets
        /// assigned.
        /// </summary>
        private void InitializeComponent(Node root) {
            _root = root;
            _daysCount = _root.BfSearch<BitmapTextNode>("DaysCount");
            if (_daysCount == null) {
                throw new ViewVerificationException("Can not find field _daysCount");
            }

            _xPBoostersCount = _root.BfSearch<BitmapTextNode>("XPBoostersCount");
            if (_xPBoostersCount == null) {
                throw new ViewVerificationException("Can not find field _xPBoostersCount");
            }

            _xPBoosterDurationStates = _root.BfSearch<Node>("XPBoosterDurationStates");
            if (_xPBoosterDurationStates == null) {
                throw new ViewVerificationException("Can not find field _xPBoosterDurationStates");
            }

            _xPBoosterDuration = _xPBoosterDurationStates.BfSearch<BitmapTextNode>("XPBoosterDuration");
            if (_xPBoosterDuration == null) {
                throw new ViewVerificationException("Can not find field _xPBoosterDuration");
            }
        }
    }
}

/*
 * Wraps a loaded node tree in a popup view for an XP booster payment page and resolves three named
 * nodes from it. The constructor copies the tree's bounds, adopts it as a child, then runs the
 * lookups. A missing node throws ViewVerificationException, so a layout without these names fails
 * when the view is built rather than later.
 */
using Pulse.Scene;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;


namespace Solrivex.BaseViews.Popups {
    public class PaymentPageXPBoosterViewBase : Node {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PaymentPageXPBoosterViewBase");
        #region Constructors

        public PaymentPageXPBoosterViewBase(Node root)
            : base(root.Game, root.ContentManager) {

            Log.Trace("Constructor");

            // Bounds are copied from the tree so the wrapper covers the same area as the content
            // it adopts.
            this.BoundingRect = root.BoundingRect;

            this.AddChild(root);

            InitializeComponent(root);
        }

        #endregion

        #region Event handling methods

        protected override void OnInitialize() {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        #endregion

        #region Protected members

        protected Node _root;
        protected BitmapTextNode _xPBoostersCount;
        protected Node _xPBoosterDurationStates;
        protected BitmapTextNode _xPBoosterDuration;

        #endregion

        #region Protected methods

        /// <summary>
        /// Order matters here: the duration text is looked up only inside the duration-states node,
        /// so that node must be found first.
        /// </summary>
        void InitializeComponent(Node root) {
            _root = root;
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

        #endregion
    }
}

/*
 * Wraps a scene node as a view and binds four text nodes inside it, found by the strings
 * durationInSeconds, multiplier, formatMinutes and formatHours, to read-only properties. The
 * constructor copies the root's bounds, adds the root as a child and then resolves the text nodes,
 * so every property is set once construction returns.
 */
using Solrivex.Common;
using Solrivex.Common.View;
using Pulse.Components;
using Pulse.Scene;
using MetroLog;


namespace Solrivex.BaseViews.Popups
{
    public class PopupsPurchaseSuccessfulItemsbuzzer_booster_configViewBase : Node
    {
        protected Node _root;
        protected BitmapTextNode _durationInSeconds;
        protected BitmapTextNode _multiplier;
        protected BitmapTextNode _formatMinutes;
        protected BitmapTextNode _formatHours;
        public Node SceneRoot
        {
            get { return _root; }
        }
        public BitmapTextNode DurationInSeconds
        {
            get { return _durationInSeconds; }
        }
        public BitmapTextNode Multiplier
        {
            get { return _multiplier; }
        }
        public BitmapTextNode FormatMinutes
        {
            get { return _formatMinutes; }
        }
        public BitmapTextNode FormatHours
        {
            get { return _formatHours; }
        }
        public PopupsPurchaseSuccessfulItemsbuzzer_booster_configViewBase(Node root)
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
        /// <summary>
        /// Each lookup runs from _root with BfSearch and is checked at once. The first one that
        /// returns null throws ViewVerificationException, which leaves later fields unset and
        /// aborts the constructor after the root was already added as a child.
        /// </summary>
        private void InitializeComponent(Node root)
        {

            _root = root;
            _durationInSeconds = _root.BfSearch< BitmapTextNode>("durationInSeconds");
             if(_durationInSeconds == null) throw new ViewVerificationException("Can not find field _durationInSeconds");
            _multiplier = _root.BfSearch< BitmapTextNode>("multiplier");
             if(_multiplier == null) throw new ViewVerificationException("Can not find field _multiplier");
            _formatMinutes = _root.BfSearch< BitmapTextNode>("formatMinutes");
             if(_formatMinutes == null) throw new ViewVerificationException("Can not find field _formatMinutes");
            _formatHours = _root.BfSearch< BitmapTextNode>("formatHours");
             if(_formatHours == null) throw new ViewVerificationException("Can not find field _formatHours");
        }
        #region Logger
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsPurchaseSuccessfulItemsbuzzer_booster_configViewBase");
        #endregion
    }
}

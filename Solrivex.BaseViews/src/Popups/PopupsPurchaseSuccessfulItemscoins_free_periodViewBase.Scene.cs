/*
 * Wraps a scene node as a view and binds three text nodes, found under days, multiplier and
 * multiplier_format, to read-only properties. Construction throws ViewVerificationException if any
 * of them cannot be found, so a built instance has every field set.
 */
using Solrivex.Common;
using Solrivex.Common.View;
using Pulse.Components;
using Pulse.Scene;
using MetroLog;


namespace Solrivex.BaseViews.Popups
{
    public class PopupsPurchaseSuccessfulItemscoins_free_periodViewBase : Node
    {
        protected Node _root;
        protected BitmapTextNode _days;
        protected BitmapTextNode _multiplier;
        protected BitmapTextNode _multiplier_format;
        public Node SceneRoot
        {
            get { return _root; }
        }
        public BitmapTextNode Days
        {
            get { return _days; }
        }
        public BitmapTextNode Multiplier
        {
            get { return _multiplier; }
        }
        public BitmapTextNode Multiplier_format
        {
            get { return _multiplier_format; }
        }
        public PopupsPurchaseSuccessfulItemscoins_free_periodViewBase(Node root)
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
        /// All three searches start from _root rather than from each other, so the text nodes need
        /// not be nested inside one another. The order decides which missing field is reported
        /// first.
        /// </summary>
        private void InitializeComponent(Node root)
        {

            _root = root;
            _days = _root.BfSearch< BitmapTextNode>("days");
             if(_days == null) throw new ViewVerificationException("Can not find field _days");
            _multiplier = _root.BfSearch< BitmapTextNode>("multiplier");
             if(_multiplier == null) throw new ViewVerificationException("Can not find field _multiplier");
            _multiplier_format = _root.BfSearch< BitmapTextNode>("multiplier_format");
             if(_multiplier_format == null) throw new ViewVerificationException("Can not find field _multiplier_format");
        }
        #region Logger
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsPurchaseSuccessfulItemscoins_free_periodViewBase");
        #endregion
    }
}

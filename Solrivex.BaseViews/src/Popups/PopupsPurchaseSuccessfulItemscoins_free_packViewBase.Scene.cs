/*
 * Wraps a scene node as a view and binds two text nodes, found under the strings multiplier_format
 * and multiplier. It exposes them through read-only properties, along with the root itself.
 */
using Solrivex.Common;
using Solrivex.Common.View;
using Pulse.Components;
using Pulse.Scene;
using MetroLog;


namespace Solrivex.BaseViews.Popups
{
    public class PopupsPurchaseSuccessfulItemscoins_free_packViewBase : Node
    {
        protected Node _root;
        protected BitmapTextNode _multiplier_format;
        protected BitmapTextNode _multiplier;
        public Node SceneRoot
        {
            get { return _root; }
        }
        public BitmapTextNode Multiplier_format
        {
            get { return _multiplier_format; }
        }
        public BitmapTextNode Multiplier
        {
            get { return _multiplier; }
        }
        /// <summary>
        /// Bounds are copied from the root before it is added as a child, and the child lookups run
        /// last.
        /// </summary>
        public PopupsPurchaseSuccessfulItemscoins_free_packViewBase(Node root)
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
        /// Lookups start at _root and run in order, and a null result throws
        /// ViewVerificationException. So a scene missing multiplier_format fails before multiplier
        /// is searched.
        /// </summary>
        private void InitializeComponent(Node root)
        {

            _root = root;
            _multiplier_format = _root.BfSearch< BitmapTextNode>("multiplier_format");
             if(_multiplier_format == null) throw new ViewVerificationException("Can not find field _multiplier_format");
            _multiplier = _root.BfSearch< BitmapTextNode>("multiplier");
             if(_multiplier == null) throw new ViewVerificationException("Can not find field _multiplier");
        }
        #region Logger
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsPurchaseSuccessfulItemscoins_free_packViewBase");
        #endregion
    }
}

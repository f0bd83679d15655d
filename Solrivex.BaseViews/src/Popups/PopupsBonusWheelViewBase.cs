/*
 * Presents a prebuilt node tree as a popup view and exposes its BonusWheelCount text node to
 * subclasses. This node takes the root's game, content manager and bounds, adopts the root, then
 * resolves the node. The lifecycle overrides just trace and call the base.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common.View;


namespace Solrivex.BaseViews.Popups
{
    public class PopupsBonusWheelViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsBonusWheelViewBase");

        protected Node _root;
        protected BitmapTextNode _bonusWheelCount;
        
        /// <summary>
        /// The root is sized into this view and added as a child before lookup.
        /// </summary>
        public PopupsBonusWheelViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            
            BoundingRect = root.BoundingRect;
            
            AddChild(root);

            InitializeComponent(root);
        }

        #region Lifecycle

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
        /// The search starts at root, and a null from BfSearch aborts construction with
        /// ViewVerificationException naming _bonusWheelCount.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _bonusWheelCount = _root.BfSearch<BitmapTextNode>("BonusWheelCount");
            if (_bonusWheelCount == null)
            {
                throw new ViewVerificationException(string.Format("Can not find field {0}", "_bonusWheelCount"));
            }
        }

        #endregion
    }
}

/*
 * Presents a prebuilt node tree as a popup view and resolves the DaysCount and BonusWheelCount
 * text nodes inside it for subclasses. The root's game, content manager and bounds seed this node,
 * and the root is added as a child. Only then are the nodes looked up. Lifecycle hooks just trace.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common.View;


namespace Solrivex.BaseViews.Popups
{
    public class PopupsBonusWheelSubscribeViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsBonusWheelSubscribeViewBase");

        protected Node _root;
        protected BitmapTextNode _daysCount;
        protected BitmapTextNode _bonusWheelCount;
        
        /// <summary>
        /// The root's bounds are copied, and it becomes a child before the lookup.
        /// </summary>
        public PopupsBonusWheelSubscribeViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// Each lookup is checked for null right away, and the first one missing stops construction
        /// with ViewVerificationException.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _daysCount = _root.BfSearch<BitmapTextNode>("DaysCount");
            if (_daysCount == null)
            {
                throw new ViewVerificationException(string.Format("Can not find field {0}", "_daysCount"));
            }

            _bonusWheelCount = _root.BfSearch<BitmapTextNode>("BonusWheelCount");
            if (_bonusWheelCount == null)
            {
                throw new ViewVerificationException(string.Format("Can not find field {0}", "_bonusWheelCount"));
            }
        }

        #endregion
    }
}

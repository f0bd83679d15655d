/*
 * Wraps a prebuilt node tree as a popup view and resolves its ContestBoostersCount text node for
 * subclasses. Construction borrows the root's game, content manager and bounds, attaches the root
 * as a child, then performs the lookup. The lifecycle overrides just trace and call the base.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common.View;


namespace Solrivex.BaseViews.Popups
{
    public class PopupsContestBoosterViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsContestBoosterViewBase");

        protected Node _root;
        protected BitmapTextNode _contestBoostersCount;
        
        /// <summary>
        /// The root is sized into this view and added as a child before lookup.
        /// </summary>
        public PopupsContestBoosterViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// A null result throws ViewVerificationException, so once construction completes
        /// _contestBoostersCount is non-null.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _contestBoostersCount = _root.BfSearch<BitmapTextNode>("ContestBoostersCount");
            if (_contestBoostersCount == null)
            {
                throw new ViewVerificationException(string.Format("Can not find field {0}", "_contestBoostersCount"));
            }
        }

        #endregion
    }
}

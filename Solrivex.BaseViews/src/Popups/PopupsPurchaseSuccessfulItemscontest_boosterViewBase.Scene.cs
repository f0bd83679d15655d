/*
 * Wraps a scene node as a view with a single bound text node, found under the string count from
 * the root, and exposes both through read-only properties.
 */
using Solrivex.Common;
using Solrivex.Common.View;
using Pulse.Components;
using Pulse.Scene;
using MetroLog;


namespace Solrivex.BaseViews.Popups
{
    public class PopupsPurchaseSuccessfulItemscontest_boosterViewBase : Node
    {
        protected Node _root;
        protected BitmapTextNode _count;
        public Node SceneRoot
        {
            get { return _root; }
        }
        public BitmapTextNode Count
        {
            get { return _count; }
        }
        public PopupsPurchaseSuccessfulItemscontest_boosterViewBase(Node root)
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
        /// Throws ViewVerificationException when no count node is found, which aborts the
        /// constructor after the root has already been added as a child.
        /// </summary>
        private void InitializeComponent(Node root)
        {

            _root = root;
            _count = _root.BfSearch< BitmapTextNode>("count");
             if(_count == null) throw new ViewVerificationException("Can not find field _count");
        }
        #region Logger
        /// <summary>
        /// The logger is shared by every instance and named after the class, and it receives trace
        /// output from the constructor and the lifecycle overrides.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsPurchaseSuccessfulItemscontest_boosterViewBase");
        #endregion
    }
}

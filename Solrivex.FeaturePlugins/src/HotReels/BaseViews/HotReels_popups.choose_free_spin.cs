/*
 * Wraps a scene subtree as a popup view that has one text node named "count". The constructor
 * attaches the root as a child, copies its bounds and requires that node to exist. It throws
 * ViewVerificationException otherwise, so Count is never null on a constructed instance.
 */
namespace Solrivex.FeaturePlugins.HotReels.BaseViews
{
    /// <summary>
    /// Base implementation of HotReelsPopupschoose_free_spinView. Do not change this file for it gets generated.
    /// </summary>
    public class HotReelsPopupschoose_free_spinViewBase : Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.BitmapTextNode _count;

        public Pulse.Scene.Node SceneRoot
        {
            get { return _root; }
        }

        public Pulse.Scene.BitmapTextNode Count
        {
            get { return _count; }
        }
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("HotReelsPopupschoose_free_spinViewBase");

        /// <summary>
        /// Uses the root's Game and ContentManager for the base, then attaches root before the
        /// lookup.
        /// </summary>
        public HotReelsPopupschoose_free_spinViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor", null);
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        /// <summary>
        /// A single lookup: root is stored first, and "count" is then found with BfSearch and must
        /// be present.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {

            _root = root;
            _count = _root.BfSearch<Pulse.Scene.BitmapTextNode>("count");
            if (_count == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _count");
        }
    }
}

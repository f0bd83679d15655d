/*
 * Wraps a loaded scene node as a view exposing its "amount" text node through Amount. The
 * constructor copies the root's bounding rectangle, adds the root as a child and looks up "amount"
 * with BfSearch, throwing ViewVerificationException when it is missing. No events or handlers are
 * attached, so there is nothing to detach on dispose.
 */
using MetroLog;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
    public class WarItemswar_spades_booster_pageViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WarItemswar_spades_booster_pageViewBase");


            protected Node _root;
        protected BitmapTextNode _amount;
        public Node SceneRoot => _root;
        public BitmapTextNode Amount => _amount;



        #region Constructor

        /// <summary>
        /// Amount is non-null after construction, because a failed lookup throws before the
        /// constructor returns.
        /// </summary>
        public WarItemswar_spades_booster_pageViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        

        #endregion Constructor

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

        private void InitializeComponent(Node root)
        {
            _root = root;
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if (_amount == null) throw new Common.View.ViewVerificationException("Can not find field _amount");
        }
    }
}

/*
 * Wraps a scene node in a Pulse.Scene.Node that shares its Game and ContentManager. The wrapper
 * copies the node's BoundingRect, adds the node as a child and stores it in _root, which SceneRoot
 * returns. There are no child lookups and no state-machine senders, so construction fails only if
 * root itself is null.
 */
using MetroLog;
namespace  Solrivex.FeaturePlugins.EndlessOffer.BaseViews
{
    /// <summary>
    /// This is wrapper for EndlessOfferItemsminigame_endlessOfferView from edt scene endlessOffer
    /// </summary>
    public class EndlessOfferItemsminigame_endlessOfferViewBase: Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root;
        public Pulse.Scene.Node SceneRoot {get{ return _root; } }
        public EndlessOfferItemsminigame_endlessOfferViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Only traces; all initialization behaviour comes from the base class.
        /// </summary>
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

        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root; 
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("EndlessOfferItemsminigame_endlessOfferViewBase");
    }
}

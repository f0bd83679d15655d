/*
 * Wraps a scene node and resolves two BitmapTextNode children, "durationInSeconds" and
 * "multiplier". These are exposed read-only through DurationInSeconds and Multiplier. Like the
 * other wrappers, the constructor adds the root as a child and copies its bounds first. This class
 * sets no text itself and sends no state-machine events.
 */
using MetroLog;
namespace  Solrivex.FeaturePlugins.EndlessOffer.BaseViews
{
    /// <summary>
    /// This is wrapper for EndlessOfferItemsturbo_wins_booster_config_endlessOfferView from edt scene endlessOffer
    /// </summary>
    public class EndlessOfferItemsturbo_wins_booster_config_endlessOfferViewBase: Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.BitmapTextNode _durationInSeconds;
        protected Pulse.Scene.BitmapTextNode _multiplier;
        public Pulse.Scene.Node SceneRoot {get{ return _root; } }
        public Pulse.Scene.BitmapTextNode DurationInSeconds {get{ return _durationInSeconds; } }
        public Pulse.Scene.BitmapTextNode Multiplier {get{ return _multiplier; } }
        public EndlessOfferItemsturbo_wins_booster_config_endlessOfferViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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
        /// Each lookup asks BfSearch for a BitmapTextNode under _root. A null result throws
        /// ViewVerificationException naming the field, and the first failure ends construction
        /// before the next lookup runs.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root; 
 
            _durationInSeconds = _root.BfSearch<Pulse.Scene.BitmapTextNode>("durationInSeconds");

            if( _durationInSeconds == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _durationInSeconds");
 
            _multiplier = _root.BfSearch<Pulse.Scene.BitmapTextNode>("multiplier");

            if( _multiplier == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplier");
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("EndlessOfferItemsturbo_wins_booster_config_endlessOfferViewBase");
    }
}

/*
 * Wraps a scene subtree as a popup view and resolves two text nodes in it, "multiplier" and
 * "durationInSeconds", exposing them as read-only properties. The constructor attaches the root,
 * copies its bounds and throws ViewVerificationException if either node is missing. This class has
 * no event methods, so callers only write to the two text nodes.
 */
namespace Solrivex.FeaturePlugins.HotReels.BaseViews
{
    /// <summary>
    /// Base implementation of HotReelsPopupsbuzzer_booster_configView. Do not change this file for it gets generated.
    /// </summary>
    public class HotReelsPopupsbuzzer_booster_configViewBase : Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.BitmapTextNode _multiplier;
        /// <summary>
        /// Found by name with the same BfSearch lookup as _multiplier. It is not assigned if the
        /// multiplier lookup has already thrown.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _durationInSeconds;

        public Pulse.Scene.Node SceneRoot
        {
            get { return _root; }
        }

        public Pulse.Scene.BitmapTextNode Multiplier
        {
            get { return _multiplier; }
        }

        public Pulse.Scene.BitmapTextNode DurationInSeconds
        {
            get { return _durationInSeconds; }
        }
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("HotReelsPopupsbuzzer_booster_configViewBase");

        /// <summary>
        /// Root attach and bounds copy happen before the lookups, so a missing node fails
        /// construction after root is already a child.
        /// </summary>
        public HotReelsPopupsbuzzer_booster_configViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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
        /// Checks run in field order; the first missing name is reported in the exception message.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {

            _root = root;
            _multiplier = _root.BfSearch<Pulse.Scene.BitmapTextNode>("multiplier");
            if (_multiplier == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplier");
            _durationInSeconds = _root.BfSearch<Pulse.Scene.BitmapTextNode>("durationInSeconds");
            if (_durationInSeconds == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _durationInSeconds");
        }
    }
}

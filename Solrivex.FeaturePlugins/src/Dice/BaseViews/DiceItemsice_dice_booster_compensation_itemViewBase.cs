/*
 * Wraps a scene node tree whose only looked-up part is a duration text node. The constructor adds
 * the given root as a child, copies its bounds and finds duration with BfSearch, throwing
 * ViewVerificationException when it is missing.
 */
using MetroLog;

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    public class DiceItemsice_dice_booster_compensation_itemViewBase : Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.BitmapTextNode _duration;

        public Pulse.Scene.Node SceneRoot { get { return _root; } }
        public Pulse.Scene.BitmapTextNode Duration { get { return _duration; } }

        public readonly string SceneRootName = "Root";
        public readonly string DurationName = "duration";

        public DiceItemsice_dice_booster_compensation_itemViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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
        /// Since a failed lookup throws, Duration is non-null on every instance whose constructor
        /// completed.
        /// </summary>
        void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _duration = _root.BfSearch<Pulse.Scene.BitmapTextNode>("duration");
                if (_duration == null)
                    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _duration");
        }
        
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("DiceItemsice_dice_booster_compensation_itemViewBase");
    }
}

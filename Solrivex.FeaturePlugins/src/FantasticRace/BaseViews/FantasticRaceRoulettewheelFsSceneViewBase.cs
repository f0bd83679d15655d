/*
 * Wraps a prebuilt scene node in a view. The constructor copies the root's bounding rectangle and
 * adds the root as a child. It then finds the BitmapTextNode named winText with BfSearch and
 * exposes it through WinText.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
    public class FantasticRaceRoulettewheelFsSceneViewBase : Node
    {
        protected Node _root;
        protected BitmapTextNode _winText;
        public Node SceneRoot { get { return _root; } }
        public BitmapTextNode WinText { get { return _winText; } }

        public FantasticRaceRoulettewheelFsSceneViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Runs after AddChild, so if winText is missing the ViewVerificationException is
            // thrown once root is already attached, and the constructor does not complete.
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

        private void InitializeComponent(Node root)
        {
            _root = root;
            _winText = _root.BfSearch<BitmapTextNode>("winText");
            if (_winText == null) throw new ViewVerificationException("Can not find field _winText");
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRaceRoulettewheelFsSceneViewBase");
    }
}

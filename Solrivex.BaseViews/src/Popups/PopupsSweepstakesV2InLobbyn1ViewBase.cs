/*
 * Adopts a given scene node as its child and, while being constructed, fetches the ProgressBarNode
 * named valueProgress from it through BfSearch. SceneRoot and ValueProgress return the stored
 * references. A missing valueProgress node aborts construction with ViewVerificationException, and
 * the lifecycle overrides only log before deferring to the base.
 */
namespace Solrivex.BaseViews.Popups
{
    using Common.View;
    using Pulse;
    using Pulse.Scene;

    using MetroLog;

    public class PopupsSweepstakesV2InLobbyn1ViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PopupsSweepstakesV2InLobbyn1ViewBase>();

        protected Pulse.Scene.Node _root;

        /// <summary>
        /// Never left null by a completed constructor, because the lookup throws instead.
        /// </summary>
        protected ProgressBarNode _valueProgress;


        public Pulse.Scene.Node SceneRoot
        {
            get { return _root; }
        }

        public ProgressBarNode ValueProgress
        {
            get { return _valueProgress; }
        }

        public PopupsSweepstakesV2InLobbyn1ViewBase(Pulse.Scene.Node root)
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

        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;


            _valueProgress = _root.BfSearch<ProgressBarNode>("valueProgress");
            if (_valueProgress == null) throw new ViewVerificationException("Can not find field _valueProgress");
        }
    }
}

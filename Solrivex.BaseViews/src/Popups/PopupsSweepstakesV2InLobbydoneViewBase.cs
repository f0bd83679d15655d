/*
 * Wraps a given scene node in a new Node built from that node's game and content manager, copies
 * its bounding rect, adds it as a child and exposes it through SceneRoot. The lifecycle overrides
 * only write a trace and defer to the base class.
 */
namespace Solrivex.BaseViews.Popups
{
    using Pulse;
    using Pulse.Scene;

    using MetroLog;

    public class PopupsSweepstakesV2InLobbydoneViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PopupsSweepstakesV2InLobbydoneViewBase>();

        /// <summary>
        /// Assigned in InitializeComponent, which the constructor calls after AddChild.
        /// </summary>
        protected Pulse.Scene.Node _root;

        public Pulse.Scene.Node SceneRoot
        {
            get { return _root; }
        }

        public PopupsSweepstakesV2InLobbydoneViewBase(Pulse.Scene.Node root)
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
        }
    }
}

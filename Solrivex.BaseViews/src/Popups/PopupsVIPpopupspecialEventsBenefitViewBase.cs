/*
 * Wraps a given scene node as the child of a new node that shares its game, content manager and
 * bounds, exposes it through SceneRoot, and logs construction and lifecycle calls.
 */
using Pulse.Scene;
using Pulse.Components;
using MetroLog;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsVIPpopupspecialEventsBenefitViewBase : Node
    {
        static ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsVIPpopupspecialEventsBenefitViewBase", null);
        protected Node _root;
        public Node SceneRoot => _root;
        /// <summary>
        /// The root is dereferenced in the base constructor call, so a null root throws before any
        /// logging.
        /// </summary>
        public PopupsVIPpopupspecialEventsBenefitViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            AddChild(root);
            this.InitializeComponent(root);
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
        /// Stores the root as the last constructor step, after it is already a child.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
        }
    }
}

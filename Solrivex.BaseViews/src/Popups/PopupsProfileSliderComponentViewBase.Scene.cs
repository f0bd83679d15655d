/*
 * Wraps an existing scene node in a view node that copies the node's bounds, adds the node as a
 * child and exposes it as SceneRoot. Unlike the other popup views here, it looks up no named
 * children.
 */
using Solrivex.Common;
using Solrivex.Common.View;
using Pulse.Components;
using Pulse.Scene;
using MetroLog;


namespace Solrivex.BaseViews.Popups
{
    public class PopupsProfileSliderComponentViewBase : Node
    {
        protected Node _root;
        public Node SceneRoot
        {
            get { return _root; }
        }
        /// <summary>
        /// The base call reads root.Game and root.ContentManager, so a null root fails before any
        /// logging.
        /// </summary>
        public PopupsProfileSliderComponentViewBase(Node root)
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
        private void InitializeComponent(Node root)
        {

            _root = root;
        }
        #region Logger
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsProfileSliderComponentViewBase");
        #endregion
    }
}

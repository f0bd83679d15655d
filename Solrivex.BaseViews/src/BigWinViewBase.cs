/*
 * Wraps a given scene node in a new Node that shares its game, content manager and bounding
 * rectangle, adds it as a child and keeps it in _root for subclasses; the lifecycle overrides only
 * log before deferring to the base.
 */
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Components;
using MetroLog;

namespace Solrivex.BaseViews
{
    public class BigWinViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BigWinViewBase", null);

        protected Node _root;

        /// <summary>
        /// root must be non-null, since its Game and ContentManager are read before the constructor
        /// body runs.
        /// </summary>
        public BigWinViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        private void InitializeComponent(Node root)
        {
            _root = root;
        }

        /// <summary>
        /// Dispatches when an node was initialized
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        /// <summary>
        /// Dispatches when an node was deinitialized
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }
    }
}

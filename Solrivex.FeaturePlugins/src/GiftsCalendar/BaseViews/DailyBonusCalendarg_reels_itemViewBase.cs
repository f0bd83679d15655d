/*
 * Wraps a scene node as a view that has no named children to look up. The constructor copies the
 * root's bounds, adds the root as a child and stores it for SceneRoot. The initialize and
 * deinitialize overrides only trace and then defer to Node.
 */
using MetroLog;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common.View;
using System;

namespace Solrivex.FeaturePlugins.GiftsCalendar.BaseViews
{
    public class DailyBonusCalendarg_reels_itemViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<DailyBonusCalendarg_reels_itemViewBase>();
        protected Node _root;

        public Node SceneRoot { get { return _root; } }

        public DailyBonusCalendarg_reels_itemViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// Only records the root; with nothing to verify, this never throws.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

        }

    }
}

/*
 * Holds an already built scene node as a child and exposes it as SceneRoot, taking its Game,
 * ContentManager and bounds from that root. Lifecycle overrides only add trace logging before
 * calling the base.
 */
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;
using Solrivex.Common.View;
using Pulse;
using _System = System;
using MetroLog;

namespace Solrivex.FeaturePlugins.SideBet.BaseViews
{
    public class SideBetItemsside_bets_currency_successViewBase : Pulse.Scene.Node
    {
        protected Node _root;

        public Node SceneRoot
        {
            get { return _root; }
        }

        public SideBetItemsside_bets_currency_successViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace(nameof(OnInitialize));
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace(nameof(OnDeinitialize));
            base.OnDeinitialize();
        }

        /// <summary>
        /// Nothing is searched or subscribed, so Dispose needs no override here.
        /// </summary>
        void InitializeComponent(Pulse.Scene.Node root)
        {
            this._root = root;
        }
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(SideBetItemsside_bets_currency_successViewBase));
    }
}

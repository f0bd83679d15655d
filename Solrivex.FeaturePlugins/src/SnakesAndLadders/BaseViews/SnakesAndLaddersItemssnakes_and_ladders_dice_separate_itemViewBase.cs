/*
 * Wraps a loaded scene subtree in a scene node with no named parts. The constructor copies root's
 * bounds onto this node, adds root as a child and stores it so it can be reached through
 * SceneRoot.
 */
using Solrivex.Common;
using Solrivex.Common.View;
using Pulse;
using Pulse.Audio;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Graphics;
using Pulse.Input;
using Pulse.Scene;
using ReelEngine;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.BaseViews
{
    public class SnakesAndLaddersItemssnakes_and_ladders_dice_separate_itemViewBase : Pulse.Scene.Node
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(nameof(SnakesAndLaddersItemssnakes_and_ladders_dice_separate_itemViewBase));
        protected Pulse.Scene.Node _root;

        public Pulse.Scene.Node SceneRoot => _root;

        /// <summary>
        /// root must be non-null, since root.Game and root.ContentManager are read for the base
        /// constructor before the body runs.
        /// </summary>
        public SnakesAndLaddersItemssnakes_and_ladders_dice_separate_itemViewBase(Pulse.Scene.Node root)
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


        /// <summary>
        /// Only records root. No names are looked up, so this step cannot throw
        /// ViewVerificationException.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
        }
    }
}

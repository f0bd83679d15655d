/*
 * Wraps a loaded scene subtree in a scene node. The constructor attaches root as a child and looks
 * up a BitmapTextNode named "amount" beneath it, exposed through Amount. A missing "amount" node
 * stops construction with an exception.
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
    public class SnakesAndLaddersItemssnakes_and_ladders_dice_pp_tooltipViewBase : Pulse.Scene.Node
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(nameof(SnakesAndLaddersItemssnakes_and_ladders_dice_pp_tooltipViewBase));
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.BitmapTextNode _amount;

        public Pulse.Scene.Node SceneRoot => _root;
        public Pulse.Scene.BitmapTextNode Amount => _amount;

        /// <summary>
        /// root must be non-null: its Game and ContentManager go to the base constructor, then its
        /// bounds are taken and it is added before the lookup.
        /// </summary>
        public SnakesAndLaddersItemssnakes_and_ladders_dice_pp_tooltipViewBase(Pulse.Scene.Node root)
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
        /// The null check turns a missing "amount" node into a ViewVerificationException, so Amount
        /// is set whenever construction succeeds.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _amount = _root.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
            if(_amount == null)
                throw new ViewVerificationException("Can not find field _amount");
        }
    }
}

/*
 * Wraps a loaded scene node as a view. The constructor copies the root's bounding rectangle, adds
 * the root as a child and locates the BitmapTextNode named amount, exposed through Amount next to
 * SceneRoot.
 */
using System.Diagnostics;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Components;
using Solrivex.Common;

namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{
    public class RubyRushItemsruby_rush_rubies_pp_tooltipViewBase : Node
    {
        protected Node _root;
        protected BitmapTextNode _amount;

        public Node SceneRoot { get { return _root; } }
        public BitmapTextNode Amount { get { return _amount; } }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RubyRushItemsruby_rush_rubies_pp_tooltipViewBase");
        public RubyRushItemsruby_rush_rubies_pp_tooltipViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copying the root's bounds first gives the wrapper the same bounding rectangle as its
            // single wrapped scene.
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
        /// Runs at the end of the constructor; a missing amount node throws
        /// ViewVerificationException, so Amount is never null on a constructed view.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _amount = _root.BfSearch<BitmapTextNode>(@"amount");
            if (_amount == null) throw new ViewVerificationException(@"Can not find field _amount");
        }
    }
}

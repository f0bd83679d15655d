/*
 * Wraps a loaded scene node as a success message view and looks up its "amount" text node once,
 * exposing it as Amount. The constructor copies the root's bounds, adds the root as a child and
 * throws a ViewVerificationException if "amount" cannot be found.
 */
using Solrivex.Features;
using Solrivex.Machines;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    public class RedBeardTreasureItemspirates_hl_currency_successViewBase : Node
    {
        protected Node _root;
        protected BitmapTextNode _amount;


        /// <summary>
        /// Gets MessageView root node.
        /// </summary>
        public Node SceneRoot => _root;

        /// <summary>
        /// Pulse.Scene.BitmapTextNode Amount.
        /// </summary>
        public BitmapTextNode Amount => _amount;

        public RedBeardTreasureItemspirates_hl_currency_successViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The wrapper's rectangle is taken from root, so it matches the message scene.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Called when [initialize].
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
            
        }

        /// <summary>
        /// Called when [deinitialize].
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        private void InitializeComponent(Node root)
        {
            _root = root;
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if (_amount == null) throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _amount");
        }

        /// <summary>
        /// One static logger, named after the class, serves all instances.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasureItemspirates_hl_currency_successViewBase");
    }
}

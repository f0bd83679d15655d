/*
 * Wraps a prebuilt scene subtree as a view node that shares the subtree's game, content manager
 * and bounds, and exposes the subtree's text node "amount" through Amount.
 */
using Pulse;
using MetroLog;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
    public class CandylandMagicItemcandy_land_magic_chips_level_popupViewBase : Pulse.Scene.Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicItemcandy_land_magic_chips_level_popupViewBase");

        protected Node _root;

        protected BitmapTextNode _amount;

        public Pulse.Scene.Node SceneRoot { get { return _root; } }

        public BitmapTextNode Amount { get { return _amount; } }

        /// <summary>
        /// Adds root as this node's child and then resolves fields; if a lookup fails, the
        /// exception leaves the constructor and no instance is returned.
        /// </summary>
        public CandylandMagicItemcandy_land_magic_chips_level_popupViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            this.BoundingRect = root.BoundingRect;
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
        /// Amount is non-null on every constructed instance, because a null BfSearch result for
        /// "amount" throws here.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
        }

    }
}

/*
 * Wraps a prebuilt scene subtree as a view node that shares its game, content manager and bounds,
 * and requires a BitmapTextNode named "amount" in it, exposed through Amount.
 */
using Pulse;
using MetroLog;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
    public class CandylandMagicItemcandy_land_magic_chips_piggyViewBase : Pulse.Scene.Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicItemcandy_land_magic_chips_piggyViewBase");

        protected Node _root;

        protected BitmapTextNode _amount;

        public Pulse.Scene.Node SceneRoot { get { return _root; } }

        public BitmapTextNode Amount { get { return _amount; } }

        /// <summary>
        /// root is attached as a child before the lookup runs; if "amount" is missing,
        /// ViewVerificationException leaves the constructor and no instance is returned.
        /// </summary>
        public CandylandMagicItemcandy_land_magic_chips_piggyViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// _root is set first because BfSearch starts from it.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
        }

    }
}

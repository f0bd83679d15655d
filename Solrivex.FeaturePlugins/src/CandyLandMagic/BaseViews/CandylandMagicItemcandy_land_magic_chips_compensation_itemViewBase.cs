/*
 * Wraps a loaded scene subtree and binds its "amount" text node, the only named child this view
 * needs. Construction copies the root's bounds, makes the root a child, then binds, so a missing
 * "amount" node surfaces as a ViewVerificationException from the constructor.
 */
using Pulse.Scene;
using Pulse;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
    public class CandylandMagicItemcandy_land_magic_chips_compensation_itemViewBase : Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.BitmapTextNode _amount;
        public Pulse.Scene.Node SceneRoot { get => _root; }
        public Pulse.Scene.BitmapTextNode Amount { get => _amount; }
        public CandylandMagicItemcandy_land_magic_chips_compensation_itemViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
    {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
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
        /// Stores root before searching it. BfSearch returning null for "amount" is the only
        /// failure case.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _amount = _root.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
            if(_amount == null) throw new ViewVerificationException("Can not find field _amount");
        }

        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicItemcandy_land_magic_chips_compensation_itemViewBase");
    }
}

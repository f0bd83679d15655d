/*
 * Wraps a loaded scene subtree as a node and binds its "amount" text node, failing construction if
 * that node is absent. The constructor copies the root's bounds, adopts the root as a child and
 * then binds, so a caller gets either a fully bound view or an exception.
 */
using Pulse.Scene;
using Pulse;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
    public class CandylandMagicItemcandy_land_magic_chips_booster_pageViewBase : Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.BitmapTextNode _amount;
        public Pulse.Scene.Node SceneRoot { get => _root; }
        public Pulse.Scene.BitmapTextNode Amount { get => _amount; }
        /// <summary>
        /// root must not be null, because its Game and ContentManager are read for the base
        /// constructor.
        /// </summary>
        public CandylandMagicItemcandy_land_magic_chips_booster_pageViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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

        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _amount = _root.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
            if(_amount == null) throw new ViewVerificationException("Can not find field _amount");
        }

        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicItemcandy_land_magic_chips_booster_pageViewBase");
    }
}

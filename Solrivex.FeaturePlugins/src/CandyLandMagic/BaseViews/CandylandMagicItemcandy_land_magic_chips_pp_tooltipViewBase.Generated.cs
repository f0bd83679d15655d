/*
 * Wraps a loaded tooltip scene node in a view node that shares its Game and ContentManager, takes
 * its bounds, attaches it as a child and binds its amount text during construction, while the
 * lifecycle overrides only add Trace logging before deferring to Node.
 */
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Graphics;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.View;
namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
    /// <summary>
    /// Tooltip view. Its only required part is the "amount" text.
    /// </summary>
    public class CandylandMagicItemcandy_land_magic_chips_pp_tooltipViewBase : Node
    {
        static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicItemcandy_land_magic_chips_pp_tooltipViewBase");
        protected Node _root;
        /// <summary>
        /// Never null on a constructed instance, because InitializeComponent throws instead of
        /// leaving it unset.
        /// </summary>
        protected BitmapTextNode _amount;
        public Node SceneRoot
        {
            get { return _root; }
        }

        public BitmapTextNode Amount
        {
            get { return _amount; }
        }

        /// <summary>
        /// The root's bounds are taken and the root attached before lookup. A missing "amount"
        /// makes the constructor throw.
        /// </summary>
        public CandylandMagicItemcandy_land_magic_chips_pp_tooltipViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            // If the lookup that follows throws, the root has already been added as this node's
            // child.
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

        void InitializeComponent(Node root)
        {
_root = root;
_amount = _root.BfSearch<BitmapTextNode>("amount");
if(_amount == null) throw new ViewVerificationException("Can not find field _amount");
        }
    }
}

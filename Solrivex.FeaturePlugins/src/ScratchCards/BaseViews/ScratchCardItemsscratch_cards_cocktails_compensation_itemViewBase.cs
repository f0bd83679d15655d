/*
 * Wraps a scene node as a view whose only required child is the BitmapTextNode named amount,
 * exposed through Amount. The constructor copies the root's bounds, adds the root as a child and
 * then looks up amount, throwing ViewVerificationException if it is absent. There are no buttons,
 * events or state-machine sends.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.ScratchCards.BaseViews
{
    public class ScratchCardItemsscratch_cards_cocktails_compensation_itemViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ScratchCardItemsscratch_cards_cocktails_compensation_itemViewBase>();

        protected Node _root;
        protected BitmapTextNode _amount;

        public Node SceneRoot { get { return _root; } }
        public BitmapTextNode Amount { get { return _amount; } }

        /// <summary>
        /// root must be non-null, because its Game and ContentManager are read in the base call
        /// before the body runs.
        /// </summary>
        public ScratchCardItemsscratch_cards_cocktails_compensation_itemViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace(@"Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace(@"OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace(@"OnDeinitialize");
            base.OnDeinitialize();
        }

        private void InitializeComponent(Node root)
        {
            _root = root;
            _amount = _root.BfSearch<BitmapTextNode>(@"amount");
            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
        }
    }
}

/*
 * Wraps a booster page item scene by adopting the given root and locating an amount text node
 * under it, which is exposed as Amount. Construction throws ViewVerificationException if that node
 * is missing.
 */
using Pulse.Scene;

using MetroLog;

using Solrivex.Common.View;



namespace Solrivex.FeaturePlugins.ScratchCards.BaseViews
{
    public class ScratchCardItemsscratch_cards_cocktails_booster_pageViewBase : Node
    {
        protected Node                                   _root;
        protected BitmapTextNode                         _amount;

        public Node                                      SceneRoot
        {
            get => _root;
        }
        
        public BitmapTextNode                            Amount
        {
            get => _amount;
        }
        
        public ScratchCardItemsscratch_cards_cocktails_booster_pageViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// There is a single lookup, made directly from the root, so _root must be assigned first.
        /// This view exposes no state machine events.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            
            this._amount = this._root.BfSearch<BitmapTextNode>("amount");
            if (this._amount == null) throw new ViewVerificationException("Can not find field _amount");
        }
        
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ScratchCardItemsscratch_cards_cocktails_booster_pageViewBase");
    }
}

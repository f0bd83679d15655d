using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System.Diagnostics.CodeAnalysis;
using Pulse.Utils;
namespace Solrivex.FeaturePlugins.ScratchCards.BaseViews
{
    /// <summary>
    /// class: ScratchCardItemsscratch_cards_cocktails_pp_tooltipViewBase
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class ScratchCardItemsscratch_cards_cocktails_pp_tooltipViewBase : Node
    {
        #region Private static fields
        /// <summary>
        /// ScratchCardItemsscratch_cards_cocktails_pp_tooltipViewBase logger
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ScratchCardItemsscratch_cards_cocktails_pp_tooltipViewBase");
        #endregion
        #region Protected members used in derived classes
        /// <summary>
        /// Scene Root of component
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Binded node [amount]
        /// </summary>
        protected BitmapTextNode _amount;
        #endregion
        #region Public accessors
        /// <summary>
        /// Scene Root of component
        /// </summary>
        public Node SceneRoot
        {
            // Set once in the constructor to the node passed in, which is also this view's child.
            get { return _root; }
        }
        /// <summary>
        /// Binded node [amount]
        /// </summary>
        public BitmapTextNode Amount
        {
            // Never null after construction, because the constructor rejects a scene that has no
            // "amount" text node.
            get { return _amount; }
        }
        #endregion
        #region Constructor/destructor
		/// <summary>
		/// class: ScratchCardItemsscratch_cards_cocktails_pp_tooltipViewBase constructor
		/// </summary>
        public ScratchCardItemsscratch_cards_cocktails_pp_tooltipViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            // A null root fails in the base constructor call that reads root.Game, before this
            // trace runs.
            Log.Trace("Constructor");

            // Takes a one-time copy of the root's bounds; later changes to the root's bounds are
            // not reflected here.
            BoundingRect = root.BoundingRect;

            // The attach happens before binding, so the root stays re-parented even when binding
            // throws.
            AddChild(root);
            // A missing "amount" part stops construction with ViewVerificationException.
            InitializeComponent(root);
        }
        #endregion
        #region Lifecycle
        /// <summary>
        /// Component initialization function
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            // Trace only, followed by the unchanged base initialisation.
            base.OnInitialize();
        }

        /// <summary>
        /// Component deinitialization function
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            // Trace only, followed by the unchanged base teardown.
            base.OnDeinitialize();
        }
        
		/// <summary>
		/// Searches and binds nodes by name
		/// </summary>
        private void InitializeComponent(Node root)
        {
             _root = root;
             _amount = _root.BfSearch<BitmapTextNode>("amount");
            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");

        }
        #endregion
    }
}

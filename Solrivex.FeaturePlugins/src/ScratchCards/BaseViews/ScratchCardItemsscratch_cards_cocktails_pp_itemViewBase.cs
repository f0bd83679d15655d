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
    /// class: ScratchCardItemsscratch_cards_cocktails_pp_itemViewBase
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class ScratchCardItemsscratch_cards_cocktails_pp_itemViewBase : Node
    {
        #region Private static fields
        /// <summary>
        /// ScratchCardItemsscratch_cards_cocktails_pp_itemViewBase logger
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ScratchCardItemsscratch_cards_cocktails_pp_itemViewBase");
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
            // Set once in the constructor to the node passed in, and never reassigned.
            get { return _root; }
        }
        /// <summary>
        /// Binded node [amount]
        /// </summary>
        public BitmapTextNode Amount
        {
            // Non-null after construction, because a missing "amount" text node makes the
            // constructor throw.
            get { return _amount; }
        }
        #endregion
        #region Constructor/destructor
		/// <summary>
		/// class: ScratchCardItemsscratch_cards_cocktails_pp_itemViewBase constructor
		/// </summary>
        public ScratchCardItemsscratch_cards_cocktails_pp_itemViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            // A null root throws in the base constructor call, before this trace is written.
            Log.Trace("Constructor");

            // Bounds are copied once from the root at construction and are not kept in sync
            // afterwards.
            BoundingRect = root.BoundingRect;

            // The root is re-parented under this view before its parts are checked, so a failed
            // check leaves it attached to an abandoned view.
            AddChild(root);
            // Throws ViewVerificationException if the scene has no "amount" text node.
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
            // Adds tracing only; the base behaviour is unchanged.
            base.OnInitialize();
        }

        /// <summary>
        /// Component deinitialization function
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            // Adds tracing only; the base teardown is unchanged.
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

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
    /// class: ScratchCardItemsscratch_cards_cocktails_successViewBase
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class ScratchCardItemsscratch_cards_cocktails_successViewBase : Node
    {
        #region Private static fields
        /// <summary>
        /// ScratchCardItemsscratch_cards_cocktails_successViewBase logger
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ScratchCardItemsscratch_cards_cocktails_successViewBase");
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
            // Set once in the constructor to the wrapped node, and never reassigned.
            get { return _root; }
        }
        /// <summary>
        /// Binded node [amount]
        /// </summary>
        public BitmapTextNode Amount
        {
            // Non-null after construction, because the constructor rejects a scene that has no
            // "amount" text node.
            get { return _amount; }
        }
        #endregion
        #region Constructor/destructor
		/// <summary>
		/// class: ScratchCardItemsscratch_cards_cocktails_successViewBase constructor
		/// </summary>
        public ScratchCardItemsscratch_cards_cocktails_successViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            // A null root throws in the base constructor call that reads root.Game.
            Log.Trace("Constructor");

            // A one-time copy of the root's bounds; later changes to the root are not mirrored
            // here.
            BoundingRect = root.BoundingRect;

            // The root becomes a child of this view before its parts are verified.
            AddChild(root);
            // A missing "amount" part aborts construction with ViewVerificationException.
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
            // Trace only; the base initialisation is unchanged.
            base.OnInitialize();
        }

        /// <summary>
        /// Component deinitialization function
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            // Trace only; the base teardown is unchanged.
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

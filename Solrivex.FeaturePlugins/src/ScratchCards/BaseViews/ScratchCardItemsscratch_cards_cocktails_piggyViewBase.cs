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
    /// class: ScratchCardItemsscratch_cards_cocktails_piggyViewBase
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class ScratchCardItemsscratch_cards_cocktails_piggyViewBase : Node
    {
        #region Private static fields
        /// <summary>
        /// ScratchCardItemsscratch_cards_cocktails_piggyViewBase logger
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ScratchCardItemsscratch_cards_cocktails_piggyViewBase");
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
            // Set once in the constructor and never reassigned, so this is the node passed to the
            // constructor and is already a child of this view.
            get { return _root; }
        }
        /// <summary>
        /// Binded node [amount]
        /// </summary>
        public BitmapTextNode Amount
        {
            // Never null once construction has finished, because the constructor throws when no
            // "amount" text node is found under the root.
            get { return _amount; }
        }
        #endregion
        #region Constructor/destructor
		/// <summary>
		/// class: ScratchCardItemsscratch_cards_cocktails_piggyViewBase constructor
		/// </summary>
        public ScratchCardItemsscratch_cards_cocktails_piggyViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            // A null root fails in the base constructor call, which reads root.Game, before this
            // line runs.
            Log.Trace("Constructor");

            // Copies the root's bounds so this wrapper reports the same area as the scene it
            // wraps. It is taken once here and does not follow later changes to the root's bounds.
            BoundingRect = root.BoundingRect;

            // The root is attached before its parts are looked up. If the lookup then throws, the
            // root has already been moved under a view that is never returned.
            AddChild(root);
            // Throws ViewVerificationException when a required named part is missing, so a
            // half-bound view is never handed out.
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
            // Only adds a trace line, so the base lifecycle behaviour is unchanged.
            base.OnInitialize();
        }

        /// <summary>
        /// Component deinitialization function
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            // Mirrors OnInitialize and only adds a trace line before the base teardown.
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

/*
 * Wraps a scene node as a view with no bound child nodes. The constructor copies the node's
 * bounding rectangle, attaches the node as a child and keeps it as the scene root. No name lookup
 * happens, so construction cannot throw ViewVerificationException. The lifecycle overrides only
 * add trace logging around Node's behaviour.
 */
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
    /// class: ScratchCardItemsscratch_cards_cocktails_universal_itemViewBase
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class ScratchCardItemsscratch_cards_cocktails_universal_itemViewBase : Node
    {
        #region Private static fields
        /// <summary>
        /// ScratchCardItemsscratch_cards_cocktails_universal_itemViewBase logger
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ScratchCardItemsscratch_cards_cocktails_universal_itemViewBase");
        #endregion
        #region Protected members used in derived classes
        /// <summary>
        /// Scene Root of component
        /// </summary>
        protected Node _root;
        #endregion
        #region Public accessors
        /// <summary>
        /// Scene Root of component
        /// </summary>
        public Node SceneRoot
        {
            // Holds the constructor's argument. It is never null here, because a null root fails
            // when root.Game is read in the base constructor call.
            get { return _root; }
        }
        #endregion
        #region Constructor/destructor
		/// <summary>
		/// class: ScratchCardItemsscratch_cards_cocktails_universal_itemViewBase constructor
		/// </summary>
        public ScratchCardItemsscratch_cards_cocktails_universal_itemViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Gives the wrapper the same bounds as the wrapped node.
            BoundingRect = root.BoundingRect;

            AddChild(root);
            // Just records root as _root; there are no named nodes to bind or verify.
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
            // The base call must stay, since this override adds only the trace log.
            base.OnInitialize();
        }

        /// <summary>
        /// Component deinitialization function
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            // As in OnInitialize, only logging is added before Node's own deinitialization runs.
            base.OnDeinitialize();
        }
        
		/// <summary>
		/// Searches and binds nodes by name
		/// </summary>
        private void InitializeComponent(Node root)
        {
             _root = root;
        }
        #endregion
    }
}

/*
 * Wraps a scene node as a view that binds no named child nodes. The constructor copies the node's
 * bounds, adds the node as a child and stores it as the scene root. Because nothing is searched,
 * construction cannot fail with ViewVerificationException. The lifecycle overrides only write a
 * trace log and defer to Node.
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
    /// class: ScratchCardItemsscratch_cards_cocktails_separate_itemViewBase
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class ScratchCardItemsscratch_cards_cocktails_separate_itemViewBase : Node
    {
        #region Private static fields
        /// <summary>
        /// ScratchCardItemsscratch_cards_cocktails_separate_itemViewBase logger
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ScratchCardItemsscratch_cards_cocktails_separate_itemViewBase");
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
            // Returns the node passed to the constructor. It cannot be null, because a null root
            // fails at root.Game in the base constructor call.
            get { return _root; }
        }
        #endregion
        #region Constructor/destructor
		/// <summary>
		/// class: ScratchCardItemsscratch_cards_cocktails_separate_itemViewBase constructor
		/// </summary>
        public ScratchCardItemsscratch_cards_cocktails_separate_itemViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The wrapper takes the same bounding rectangle as the node it wraps.
            BoundingRect = root.BoundingRect;

            AddChild(root);
            // Only stores root; no lookup runs and nothing is thrown here.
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
            // Keep the base call, since this override adds nothing but the trace log.
            base.OnInitialize();
        }

        /// <summary>
        /// Component deinitialization function
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            // Keep the base call here too, so Node's own deinitialization still runs.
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

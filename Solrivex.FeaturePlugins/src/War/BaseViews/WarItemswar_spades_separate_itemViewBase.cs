/*
 * Hosts a scene subtree and exposes it through SceneRoot without requiring any named nodes inside
 * it. The constructor builds the base node from the root's game and content manager, copies the
 * root's bounding rect and adds the root as a child. InitializeComponent only records the root, so
 * missing content cannot make construction throw. The lifecycle overrides only log.
 */
using Solrivex.Shared.Utils;
using Solrivex.BaseViews;
using Solrivex.Common;
using Solrivex.Common.View;
using Autofac;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Facebook;
using Newtonsoft.Json.Linq;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
    public class WarItemswar_spades_separate_itemViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WarItemswar_spades_separate_itemViewBase");
        #region Declarations & Properties

        protected Node _root = null;

        public Node SceneRoot {
            get { return _root; }
        }

        #endregion
        #region Constructors & Disposer

        public WarItemswar_spades_separate_itemViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            this.BoundingRect = root.BoundingRect;
            AddChild(root);
            this.InitializeComponent(root);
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

        #endregion
        #region Component Methods

        /// <summary>
        /// Only stores the root; no BfSearch lookups or ViewVerificationException checks take
        /// place.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
        }

        #endregion
    }
}

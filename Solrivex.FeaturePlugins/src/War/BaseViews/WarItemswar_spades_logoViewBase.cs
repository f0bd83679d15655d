/*
 * Hosts a scene subtree without looking up any named nodes inside it. The constructor takes the
 * root's game, content manager and bounding rect, adds the root as a child and keeps a reference
 * for SceneRoot. Because nothing is searched for, construction only fails on a null root. The
 * lifecycle overrides only log and call into Node.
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
    public class WarItemswar_spades_logoViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WarItemswar_spades_logoViewBase");
        #region Declarations & Properties

        protected Node _root = null;

        public Node SceneRoot {
            get { return _root; }
        }

        #endregion
        #region Constructors & Disposer

        /// <summary>
        /// root.Game and root.ContentManager are read for the base call, so a null root throws
        /// before the body runs.
        /// </summary>
        public WarItemswar_spades_logoViewBase(Node root) : base(root.Game, root.ContentManager)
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

        private void InitializeComponent(Node root)
        {
            _root = root;
        }

        #endregion
    }
}

/*
 * Wraps a loaded scene node as a view with no named child lookups and no events; it only adopts
 * the root and exposes it as SceneRoot.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews {
    public class FantasticRaceItemsfantastic_race_chips_logoViewBase : Node {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<FantasticRaceItemsfantastic_race_chips_logoViewBase>();

        #region Fields

        protected Node _root;
        #endregion

        #region Auto properties


        public Node SceneRoot {
            get => _root;
        }
        #endregion


        /// <summary>
        /// The base call reads root.Game and root.ContentManager, so root must be non-null. The
        /// wrapper then takes the root's bounds and holds the root as its child.
        /// </summary>
        public FantasticRaceItemsfantastic_race_chips_logoViewBase(Node root)
                : base(root.Game, root.ContentManager) {

            Log.Trace("Constructor", null);

            BoundingRect = root.BoundingRect;
            AddChild(root);

            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        /// <summary>
        /// Only stores the root; with no BfSearch calls, nothing here throws
        /// ViewVerificationException.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
        }
    }
}

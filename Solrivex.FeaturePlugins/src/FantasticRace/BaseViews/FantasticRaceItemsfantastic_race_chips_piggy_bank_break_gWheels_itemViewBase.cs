/*
 * Wraps a loaded scene node as a view that adopts the root, copies its bounds and exposes it as
 * SceneRoot, with no named lookups or events.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews {
    public class FantasticRaceItemsfantastic_race_chips_piggy_bank_break_gWheels_itemViewBase : Node {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<FantasticRaceItemsfantastic_race_chips_piggy_bank_break_gWheels_itemViewBase>();

        #region Fields

        protected Node _root;
        #endregion

        #region Auto properties


        public Node SceneRoot {
            get => _root;
        }
        #endregion


        /// <summary>
        /// root must be non-null, since the base call reads its Game and ContentManager; the
        /// wrapper takes the root's bounds, then holds it as its child.
        /// </summary>
        public FantasticRaceItemsfantastic_race_chips_piggy_bank_break_gWheels_itemViewBase(Node root)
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

        /// <summary>
        /// Logs at Trace and defers to Node; _root is not cleared, so SceneRoot still returns it.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        /// <summary>
        /// Only stores the root; nothing in the scene is searched, so construction cannot fail for
        /// a missing node.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
        }
    }
}

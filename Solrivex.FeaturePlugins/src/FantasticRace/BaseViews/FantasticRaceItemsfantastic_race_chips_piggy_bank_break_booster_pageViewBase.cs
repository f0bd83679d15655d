/*
 * Wraps a loaded scene node as a view that only adopts the root and exposes it as SceneRoot, with
 * no named child lookups and no state machine events.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews {
    public class FantasticRaceItemsfantastic_race_chips_piggy_bank_break_booster_pageViewBase : Node {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<FantasticRaceItemsfantastic_race_chips_piggy_bank_break_booster_pageViewBase>();

        #region Fields

        protected Node _root;
        #endregion

        #region Auto properties


        public Node SceneRoot {
            get => _root;
        }
        #endregion


        /// <summary>
        /// root must be non-null because the base call reads its Game and ContentManager; the
        /// wrapper copies its bounds before adding it as a child.
        /// </summary>
        public FantasticRaceItemsfantastic_race_chips_piggy_bank_break_booster_pageViewBase(Node root)
                : base(root.Game, root.ContentManager) {

            Log.Trace("Constructor", null);

            BoundingRect = root.BoundingRect;
            AddChild(root);

            InitializeComponent(root);
        }

        /// <summary>
        /// Logs at Trace and defers to Node; no extra setup happens on initialize.
        /// </summary>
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
        /// Stores the root only, so construction does not depend on any named node being present in
        /// the scene.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
        }
    }
}

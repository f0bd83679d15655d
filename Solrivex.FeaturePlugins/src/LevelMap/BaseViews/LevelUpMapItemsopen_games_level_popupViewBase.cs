/*
 * Wraps a scene node as a view with no named parts. Construction only adopts the node as a child
 * and stores it, so no lookup can fail, and there are no events to send.
 */
using MetroLog;
using Pulse;
using Solrivex.Common;
using Solrivex.Common.View;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.LevelMap.BaseViews
{
    public class LevelUpMapItemsopen_games_level_popupViewBase : Node
    {
        protected Node _root;
        public Node SceneRoot
        {
            get { return _root; }
        }

        public LevelUpMapItemsopen_games_level_popupViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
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

        /// <summary>
        /// Only stores root; with no lookups and no checks, SceneRoot returns exactly the node
        /// passed to the constructor.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapItemsopen_games_level_popupViewBase");
    }
}

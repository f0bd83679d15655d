using Solrivex.Common.View;

using Pulse;
using Pulse.Scene;
using Pulse.Events;

using MetroLog;

namespace Solrivex.FeaturePlugins.LevelMap.BaseViews
{
 	 	 	 	/// <summary>
 	 	 	 	/// View base for the contest booster level popup. It holds only the scene root,
 	 	 	 	/// checks no child nodes and offers no event methods.
 	 	 	 	/// </summary>
 	 	 	 	public class LevelUpMapItemscontest_booster_level_popupViewBase: Node
	{
 	 	 	 	/// <summary>
		/// XPath to the scene root node is scenes/LevelUpMapItemscontest_booster_level_popup.PulseScene/LevelMap/LevelUpMapItems/contest_booster_level_popup
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Scene root node that serves as the container for all nodes.
		/// </summary>
		/// <remarks>
		/// XPath to the scene root node is scenes/LevelUpMapItemscontest_booster_level_popup.PulseScene/LevelMap/LevelUpMapItems/contest_booster_level_popup
		/// </remarks>
		public Node SceneRoot { get { return _root; } }

        /// <summary>
        /// No named node is verified, so any loaded root is accepted. The root's bounds become the
        /// view's bounds, and the root is attached as a child.
        /// </summary>
        public LevelUpMapItemscontest_booster_level_popupViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// Only the root is stored, so this step can never throw.
        /// </summary>
        private void InitializeComponent(Node root)
        {
			_root = root;

		}

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapItemscontest_booster_level_popupViewBase");
    }

}

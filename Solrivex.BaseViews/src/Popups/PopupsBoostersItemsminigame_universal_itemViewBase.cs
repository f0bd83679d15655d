/*
 * Builds a node from a given root's game and content manager, gives it the root's bounding rect,
 * attaches the root as a child and keeps it in _root for subclasses, with SceneRoot reading it
 * back. The lifecycle overrides add nothing beyond trace logging before the base calls.
 */
using MetroLog;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsBoostersItemsminigame_universal_itemViewBase : Pulse.Scene.Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(PopupsBoostersItemsminigame_universal_itemViewBase));

        protected Pulse.Scene.Node _root;

        public Pulse.Scene.Node SceneRoot { get => _root; }
        public PopupsBoostersItemsminigame_universal_itemViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Set bounding rect.
            BoundingRect = root.BoundingRect;

            // Add root node.
            AddChild(root);

            // Initialize the UI component.
            InitializeComponent(root);
        }


        protected override void OnInitialize()
        {
            Log.Trace(nameof(OnInitialize));
            base.OnInitialize();
        }


        protected override void OnDeinitialize()
        {
            Log.Trace(nameof(OnDeinitialize));
            base.OnDeinitialize();
        }


        /// <summary>
        /// Runs after AddChild, so SceneRoot returns null until the constructor has finished.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
        }
    }
}

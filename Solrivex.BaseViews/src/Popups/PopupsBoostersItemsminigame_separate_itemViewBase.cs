/*
 * Wraps a given scene node in a new node built from the root's game and content manager. The
 * wrapper copies the root's bounding rect, adds the root as a child and stores it in _root, which
 * SceneRoot exposes. The initialize and deinitialize hooks log a trace and then defer to the base
 * node.
 */
using MetroLog;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsBoostersItemsminigame_separate_itemViewBase : Pulse.Scene.Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(PopupsBoostersItemsminigame_separate_itemViewBase));

        protected Pulse.Scene.Node _root;

        public Pulse.Scene.Node SceneRoot { get => _root; }
        public PopupsBoostersItemsminigame_separate_itemViewBase(Pulse.Scene.Node root)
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
        /// Runs last in the constructor, after AddChild, so _root is still null while the root is
        /// being added.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
        }
    }
}

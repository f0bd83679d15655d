/*
 * Makes a given scene node its child and keeps it in _root for SceneRoot. Beyond that, it only
 * writes trace logs for construction, initialize and deinitialize.
 */
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
    public class CandylandMagicFeaturesItemsmap_0_item_11ViewBase : Node
    {

        protected Node _root;
        public Node SceneRoot { get => _root; }

        /// <summary>
        /// A null root throws on root.Game before this body runs. The wrapper takes root's
        /// BoundingRect.
        /// </summary>
        public CandylandMagicFeaturesItemsmap_0_item_11ViewBase(Node root) : base(root.Game, root.ContentManager)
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

        void InitializeComponent(Node root)
        {
            _root = root;
        }
    


	/// <summary>
	/// Static, so the constructor can log through it despite its late declaration.
	/// </summary>
	static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(nameof(CandylandMagicFeaturesItemsmap_0_item_11ViewBase));
	}

}

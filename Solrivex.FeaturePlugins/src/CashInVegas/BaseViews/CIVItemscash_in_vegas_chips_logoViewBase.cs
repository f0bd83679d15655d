/*
 * Wraps a scene node as a view that exposes only its root. The constructor copies the root's
 * bounds, adds the root as a child and stores it for SceneRoot. No child lookups are performed and
 * there are no event methods.
 */
namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
    using Solrivex.Common.View;  
    using Pulse.Scene;
    using Pulse.Components;
    using Pulse.Events;
    using Pulse;

    public class CIVItemscash_in_vegas_chips_logoViewBase : Node
	{
		public Node SceneRoot { get { return _root; } }
		protected Node _root; 

        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<CIVItemscash_in_vegas_chips_logoViewBase>();

        public CIVItemscash_in_vegas_chips_logoViewBase(Node root)
            : base(root.Game, root.ContentManager)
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
        /// Only stores root; no search or verification is done here.
        /// </summary>
        void InitializeComponent(Node root)
        {
            _root = root;
        }
	}
}

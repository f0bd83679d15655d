#pragma warning disable 169, 414, 1591
namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    using Pulse;
    using Pulse.Input;
    using Pulse.Particles;
    using Pulse.Scene;
    using MetroLog;
    using Solrivex.Common.View;

    public class HalloweenHlItemshalloween_hl_chips_piggy_bank_break_hot_reelsViewBase : Node
    {
        protected Node _root;

        #region Properties
        public Node SceneRoot
        {
            get
            {
                return _root;
            }
        }
        #endregion

        /// <summary>
        /// root must not be null: root.Game and root.ContentManager are read for the base
        /// constructor before the body runs, so a null root throws NullReferenceException there.
        /// BoundingRect is copied first, then the root is added as a child and stored in _root.
        /// </summary>
        public HalloweenHlItemshalloween_hl_chips_piggy_bank_break_hot_reelsViewBase (Node root) : base (root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);         
        }


        protected override void OnInitialize ()
        {
            Log.Trace ("OnInitialize");

            base.OnInitialize ();
        }

        protected override void OnDeinitialize ()
        {
            Log.Trace ("OnDeinitialize");

            base.OnDeinitialize ();
        }

        private void InitializeComponent(Node root)
        {
            _root = root;
        }        


#region FSM_methods

        #endregion

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlItemshalloween_hl_chips_piggy_bank_break_hot_reelsViewBase");
    }
} // namespace Solrivex.FeaturePlugins.Halloween.BaseViews
#pragma warning restore 169, 414, 1591

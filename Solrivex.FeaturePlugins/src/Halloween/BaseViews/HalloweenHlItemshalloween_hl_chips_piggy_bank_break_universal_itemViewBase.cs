#pragma warning disable 169, 414, 1591
namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    using Pulse;
    using Pulse.Input;
    using Pulse.Particles;
    using Pulse.Scene;
    using MetroLog;
    using Solrivex.Common.View;

    public class HalloweenHlItemshalloween_hl_chips_piggy_bank_break_universal_itemViewBase : Node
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
        /// Passing null throws NullReferenceException while root.Game is read for the base
        /// constructor, before any of the body runs.
        /// </summary>
        public HalloweenHlItemshalloween_hl_chips_piggy_bank_break_universal_itemViewBase (Node root) : base (root.Game, root.ContentManager)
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

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlItemshalloween_hl_chips_piggy_bank_break_universal_itemViewBase");
    }
} // namespace Solrivex.FeaturePlugins.Halloween.BaseViews
#pragma warning restore 169, 414, 1591

using Pulse.Events;
using Pulse.Scene;
using Pulse.Components;
using Solrivex.Common.View;
namespace Solrivex.BaseViews.Popups {
    /// <summary>
    /// This is a base class for Popups_friend_level_up_friends_list_item view
    /// it provides direct access to view elements and basic view operations.
    /// </summary>
    public class PopupsFriendLevelUpFriendsListItemViewBase : Node {
        /// <summary>
        /// Initializes Popups_friend_level_up_friends_list_item and sets bounding rect to the size of root.
        /// Once <see cref="root"/> changes, the size should be changed too.
        /// </summary>
        /// <param name="root">Root node for the view. Should be updated to reflect new view content.</param>
        public PopupsFriendLevelUpFriendsListItemViewBase(Node root): base(root.Game, root.ContentManager) {
            // Runs before any lookup, so the trace appears even when construction throws.
            Log.Trace("Constructor");
            // The bounds are copied once; a later resize of the root is not reflected here.
            BoundingRect = root.BoundingRect;
            // The root must be attached before the lookups in InitializeComponent run.
            AddChild(root);
            // UserAva is searched for only beneath rt, while nameTxt is searched for from the
            // root, so it may sit outside rt.
            InitializeComponent(root);
        }

        /// <summary>
        /// Called when the node is initialized. Wanted behaviour (<see cref="Node.RequestInitialize"/> XOR <see cref="Node.RequestDeinitialize"/>) behaviour is guaranteed during the execution.
        /// </summary>
        protected override void OnInitialize() {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Called when the node is deinitialized. Wanted behaviour (<see cref="Node.RequestInitialize"/> XOR <see cref="Node.RequestDeinitialize"/>) behaviour is guaranteed during the execution.
        /// Do modify scene node state (visibility, hittable, processed) when a transition is performed - use states' BeforeEnter()
        /// </summary>
        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Initializes scene element references and connects event handlers
        /// </summary>
        /// <param name="root">The scene node manager</param>
        private void InitializeComponent(Node root) {
            _root = root;
            _rt = _root.BfSearch<RenderTargetOutputNode>("rt");
            if (_rt == null) throw new ViewVerificationException("Can not find field _rt");
            _userAva = _rt.BfSearch<Node>("UserAva");
            if (_userAva == null) throw new ViewVerificationException("Can not find field _userAva");
            _nameTxt = _root.BfSearch<TtfTextNode>("nameTxt");
            if (_nameTxt == null) throw new ViewVerificationException("Can not find field _nameTxt");
        }
        #pragma warning disable
                /// <summary>
                /// One logger is shared by all list items.
                /// </summary>
                private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsFriendLevelUpFriendsListItemViewBase", null);
        #pragma warning enable
        protected Node _root;
        /// <summary>
        /// Root of the scene
        /// </summary>
        public Node SceneRoot {
            get { return _root; }
        }
        /// <summary>
        /// UserAva is searched for under this render-target output node, so the avatar must be
        /// placed beneath it.
        /// </summary>
        protected RenderTargetOutputNode _rt;
        public RenderTargetOutputNode Rt {
            get { return _rt; }
        }
        protected Node _userAva;
        public Node UserAva {
            get { return _userAva; }
        }
        /// <summary>
        /// This view uses a TtfTextNode for the name, unlike the tooltip view, which uses a
        /// BitmapTextNode for its nameTxt.
        /// </summary>
        protected TtfTextNode _nameTxt;
        public TtfTextNode NameTxt {
            get { return _nameTxt; }
        }
    }
}

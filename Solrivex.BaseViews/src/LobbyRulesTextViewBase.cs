/*
 * Wraps a scene subtree as a node and exposes five multiline text nodes, found in it by name via
 * BfSearch, through getter-only properties. The constructor takes the root's game and content
 * manager, copies its bounds, parents it, then resolves the nodes; the lifecycle overrides only
 * trace and call the base.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Input;
using Pulse.Components;
using MetroLog;
using Solrivex.Common.View;


namespace Solrivex.BaseViews
{
    /// <summary>
    /// Holds five required multiline text nodes, TopText_0 to TopText_4; any one missing aborts
    /// construction with ViewVerificationException.
    /// </summary>
    public class LobbyRulesTextViewBase : Node
    {
        /// <summary>
        /// Set to the constructor's argument, so SceneRoot returns the node added as a child.
        /// </summary>
        protected Node _root;
        protected MultilineBitmapTextNode _topText_4;
        protected MultilineBitmapTextNode _topText_0;
        protected MultilineBitmapTextNode _topText_3;
        protected MultilineBitmapTextNode _topText_2;
        protected MultilineBitmapTextNode _topText_1;

        public Node SceneRoot { get => _root; }
        /// <summary>
        /// Getters only; subclasses reach the same nodes through the protected fields.
        /// </summary>
        public MultilineBitmapTextNode TopText_4 { get => _topText_4; }
        public MultilineBitmapTextNode TopText_0 { get => _topText_0; }
        public MultilineBitmapTextNode TopText_3 { get => _topText_3; }
        public MultilineBitmapTextNode TopText_2 { get => _topText_2; }
        public MultilineBitmapTextNode TopText_1 { get => _topText_1; }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<LobbyRulesTextViewBase>();

        /// <summary>
        /// The root's bounds are copied and the root parented before the text nodes are looked up.
        /// </summary>
        public LobbyRulesTextViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Lookups run last, so a throw leaves the root already parented under this partly
            // built node.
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
        /// Each lookup is checked in turn, so the exception names the first missing node in the
        /// order 4, 0, 3, 2, 1.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _topText_4 = _root.BfSearch<MultilineBitmapTextNode>("TopText_4");
            if (_topText_4 == null)
                throw new ViewVerificationException("Can not find field _topText_4");
            _topText_0 = _root.BfSearch<MultilineBitmapTextNode>("TopText_0");
            if (_topText_0 == null)
                throw new ViewVerificationException("Can not find field _topText_0");
            _topText_3 = _root.BfSearch<MultilineBitmapTextNode>("TopText_3");
            if (_topText_3 == null)
                throw new ViewVerificationException("Can not find field _topText_3");
            _topText_2 = _root.BfSearch<MultilineBitmapTextNode>("TopText_2");
            if (_topText_2 == null)
                throw new ViewVerificationException("Can not find field _topText_2");
            _topText_1 = _root.BfSearch<MultilineBitmapTextNode>("TopText_1");
            if (_topText_1 == null)
                throw new ViewVerificationException("Can not find field _topText_1");
        }
    }
}

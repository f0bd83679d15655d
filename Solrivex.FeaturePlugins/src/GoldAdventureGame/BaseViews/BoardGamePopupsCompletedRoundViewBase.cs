/*
 * Wraps a given scene node in a view node and exposes named nodes through read-only properties.
 * The constructor builds the wrapper from the root's game and content manager, copies the root's
 * bounding rectangle, attaches the root as a child, and then calls InitializeComponent with that
 * same root. The fields hold node references for modes, a win controller, a bitmap-text booster
 * count, a booster holder, four reels with fifteen icon nodes each, and a start button. The
 * initialize and deinitialize overrides only add trace logging before the base behavior.
 */
using Pulse;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
    public partial class BoardGamePopupsCompletedRoundViewBase : Node
    {
        /// <summary>
        /// Protected, so derived views can assign or read these directly. Each property below
        /// returns its field as is, so a field left null makes its property return null.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected Node _winController;
        /// <summary>
        /// The only field typed as BitmapTextNode, so callers of BoosterCount get that node type
        /// without a cast.
        /// </summary>
        protected BitmapTextNode _boosterCount;
        protected Node _boosterHolder;
        protected Node _reelsStates;
        /// <summary>
        /// Each reel node from _reel_3 down to _reel_0 is followed by fifteen icon fields. Their
        /// two suffix numbers run 0–2 and 0–4, and they are declared counting down, e.g.
        /// _reel_3icon_2_4 first and _reel_3icon_0_0 last.
        /// </summary>
        protected Node _reel_3;
        protected Node _reel_3icon_2_4;
        protected Node _reel_3icon_2_3;
        protected Node _reel_3icon_2_2;
        protected Node _reel_3icon_2_1;
        protected Node _reel_3icon_2_0;
        protected Node _reel_3icon_1_4;
        protected Node _reel_3icon_1_3;
        protected Node _reel_3icon_1_2;
        protected Node _reel_3icon_1_1;
        protected Node _reel_3icon_1_0;
        protected Node _reel_3icon_0_4;
        protected Node _reel_3icon_0_3;
        protected Node _reel_3icon_0_2;
        protected Node _reel_3icon_0_1;
        protected Node _reel_3icon_0_0;
        protected Node _reel_2;
        protected Node _reel_2icon_2_4;
        protected Node _reel_2icon_2_3;
        protected Node _reel_2icon_2_2;
        protected Node _reel_2icon_2_1;
        protected Node _reel_2icon_2_0;
        protected Node _reel_2icon_1_4;
        protected Node _reel_2icon_1_3;
        protected Node _reel_2icon_1_2;
        protected Node _reel_2icon_1_1;
        protected Node _reel_2icon_1_0;
        protected Node _reel_2icon_0_4;
        protected Node _reel_2icon_0_3;
        protected Node _reel_2icon_0_2;
        protected Node _reel_2icon_0_1;
        protected Node _reel_2icon_0_0;
        protected Node _reel_1;
        protected Node _reel_1icon_2_4;
        protected Node _reel_1icon_2_3;
        protected Node _reel_1icon_2_2;
        protected Node _reel_1icon_2_1;
        protected Node _reel_1icon_2_0;
        protected Node _reel_1icon_1_4;
        protected Node _reel_1icon_1_3;
        protected Node _reel_1icon_1_2;
        protected Node _reel_1icon_1_1;
        protected Node _reel_1icon_1_0;
        protected Node _reel_1icon_0_4;
        protected Node _reel_1icon_0_3;
        protected Node _reel_1icon_0_2;
        protected Node _reel_1icon_0_1;
        protected Node _reel_1icon_0_0;
        protected Node _reel_0;
        protected Node _reel_0icon_2_4;
        protected Node _reel_0icon_2_3;
        protected Node _reel_0icon_2_2;
        protected Node _reel_0icon_2_1;
        protected Node _reel_0icon_2_0;
        protected Node _reel_0icon_1_4;
        protected Node _reel_0icon_1_3;
        protected Node _reel_0icon_1_2;
        protected Node _reel_0icon_1_1;
        protected Node _reel_0icon_1_0;
        protected Node _reel_0icon_0_4;
        protected Node _reel_0icon_0_3;
        protected Node _reel_0icon_0_2;
        protected Node _reel_0icon_0_1;
        protected Node _reel_0icon_0_0;
        /// <summary>
        /// The only field typed as ButtonNode; the StartBtn property exposes it with that type.
        /// </summary>
        protected ButtonNode _startBtn;

        /// <summary>
        /// Getters with no setters: outside code can read these nodes but cannot replace them. Each
        /// read returns the field's value at that moment, so a later reassignment in a subclass is
        /// seen by every caller.
        /// </summary>
        public Node SceneRoot => _root;
        public Node Modes => _modes;
        public Node WinController => _winController;
        public BitmapTextNode BoosterCount => _boosterCount;
        public Node BoosterHolder => _boosterHolder;
        public Node ReelsStates => _reelsStates;
        public Node Reel_3 => _reel_3;
        public Node Reel_3icon_2_4 => _reel_3icon_2_4;
        public Node Reel_3icon_2_3 => _reel_3icon_2_3;
        public Node Reel_3icon_2_2 => _reel_3icon_2_2;
        public Node Reel_3icon_2_1 => _reel_3icon_2_1;
        public Node Reel_3icon_2_0 => _reel_3icon_2_0;
        public Node Reel_3icon_1_4 => _reel_3icon_1_4;
        public Node Reel_3icon_1_3 => _reel_3icon_1_3;
        public Node Reel_3icon_1_2 => _reel_3icon_1_2;
        public Node Reel_3icon_1_1 => _reel_3icon_1_1;
        public Node Reel_3icon_1_0 => _reel_3icon_1_0;
        public Node Reel_3icon_0_4 => _reel_3icon_0_4;
        public Node Reel_3icon_0_3 => _reel_3icon_0_3;
        public Node Reel_3icon_0_2 => _reel_3icon_0_2;
        public Node Reel_3icon_0_1 => _reel_3icon_0_1;
        public Node Reel_3icon_0_0 => _reel_3icon_0_0;
        public Node Reel_2 => _reel_2;
        public Node Reel_2icon_2_4 => _reel_2icon_2_4;
        public Node Reel_2icon_2_3 => _reel_2icon_2_3;
        public Node Reel_2icon_2_2 => _reel_2icon_2_2;
        public Node Reel_2icon_2_1 => _reel_2icon_2_1;
        public Node Reel_2icon_2_0 => _reel_2icon_2_0;
        public Node Reel_2icon_1_4 => _reel_2icon_1_4;
        public Node Reel_2icon_1_3 => _reel_2icon_1_3;
        public Node Reel_2icon_1_2 => _reel_2icon_1_2;
        public Node Reel_2icon_1_1 => _reel_2icon_1_1;
        public Node Reel_2icon_1_0 => _reel_2icon_1_0;
        public Node Reel_2icon_0_4 => _reel_2icon_0_4;
        public Node Reel_2icon_0_3 => _reel_2icon_0_3;
        public Node Reel_2icon_0_2 => _reel_2icon_0_2;
        public Node Reel_2icon_0_1 => _reel_2icon_0_1;
        public Node Reel_2icon_0_0 => _reel_2icon_0_0;
        public Node Reel_1 => _reel_1;
        public Node Reel_1icon_2_4 => _reel_1icon_2_4;
        public Node Reel_1icon_2_3 => _reel_1icon_2_3;
        public Node Reel_1icon_2_2 => _reel_1icon_2_2;
        public Node Reel_1icon_2_1 => _reel_1icon_2_1;
        public Node Reel_1icon_2_0 => _reel_1icon_2_0;
        public Node Reel_1icon_1_4 => _reel_1icon_1_4;
        public Node Reel_1icon_1_3 => _reel_1icon_1_3;
        public Node Reel_1icon_1_2 => _reel_1icon_1_2;
        public Node Reel_1icon_1_1 => _reel_1icon_1_1;
        public Node Reel_1icon_1_0 => _reel_1icon_1_0;
        public Node Reel_1icon_0_4 => _reel_1icon_0_4;
        public Node Reel_1icon_0_3 => _reel_1icon_0_3;
        public Node Reel_1icon_0_2 => _reel_1icon_0_2;
        public Node Reel_1icon_0_1 => _reel_1icon_0_1;
        public Node Reel_1icon_0_0 => _reel_1icon_0_0;
        public Node Reel_0 => _reel_0;
        public Node Reel_0icon_2_4 => _reel_0icon_2_4;
        public Node Reel_0icon_2_3 => _reel_0icon_2_3;
        public Node Reel_0icon_2_2 => _reel_0icon_2_2;
        public Node Reel_0icon_2_1 => _reel_0icon_2_1;
        public Node Reel_0icon_2_0 => _reel_0icon_2_0;
        public Node Reel_0icon_1_4 => _reel_0icon_1_4;
        public Node Reel_0icon_1_3 => _reel_0icon_1_3;
        public Node Reel_0icon_1_2 => _reel_0icon_1_2;
        public Node Reel_0icon_1_1 => _reel_0icon_1_1;
        public Node Reel_0icon_1_0 => _reel_0icon_1_0;
        public Node Reel_0icon_0_4 => _reel_0icon_0_4;
        public Node Reel_0icon_0_3 => _reel_0icon_0_3;
        public Node Reel_0icon_0_2 => _reel_0icon_0_2;
        public Node Reel_0icon_0_1 => _reel_0icon_0_1;
        public Node Reel_0icon_0_0 => _reel_0icon_0_0;
        public ButtonNode StartBtn => _startBtn;

        /// <summary>
        /// A parameterless Action event. While it has no subscribers its delegate is null, so code
        /// raising it has to guard against null, for example with ?.Invoke().
        /// </summary>
        public event Action startBtnClicked;

        /// <summary>
        /// initial constructor of view.
        /// </summary>
        /// <param name="root">The root of the view.</param>
        public BoardGamePopupsCompletedRoundViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            // The base constructor has already run with root.Game and root.ContentManager, so a
            // null root throws NullReferenceException before this trace is written.
            Log.Trace("Constructor");

            // Copying the root's bounds makes the wrapper cover the same area as the content it
            // now holds.
            this.BoundingRect = root.BoundingRect;
            // Attaching root here means the call below receives a root that is already parented
            // under this view.
            this.AddChild(root);

            // Called last, after bounds and parenting are set, with the same root node that was
            // just attached.
            InitializeComponent(root);
        }
        /// <summary>
        /// Logs before delegating, so the trace line comes ahead of anything base.OnInitialize
        /// does.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        /// <summary>
        /// Logs before the base teardown runs, so the trace entry appears even if
        /// base.OnDeinitialize throws.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }
    }
}

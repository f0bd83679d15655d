/*
 * Wraps a scene subtree, passed in as a root node, inside a new Node and keeps typed references to
 * the parts of a bonus screen: reels and their item states, buttons, booster counters and win
 * texts. The constructor builds the base Node from the root's Game and ContentManager, copies the
 * root's bounds, adds the root as a child and then calls InitializeComponent with that same root.
 * Each part sits in a protected field behind a get-only property, so callers can read the nodes
 * but only this class and its subclasses can replace them. Three parameterless Action events are
 * declared, named for the collect, spin and close buttons, and the initialize and deinitialize
 * hooks add trace logging before the base behavior.
 */
using Pulse.Components;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews.Bonus
{
    public partial class BonusGReelsBonusDoubleViewBase : Node
    {
        /// <summary>
        /// The constructor body never assigns _root from its root argument, so SceneRoot returns
        /// whatever this field holds once InitializeComponent has run. Until something assigns it,
        /// the field keeps the default null.
        /// </summary>
        protected Node _root;
        protected Node _sounds;
        /// <summary>
        /// _reelsStates, _buttonStates, _labelStates and _stickStates are typed only as plain Node,
        /// so any state switching on them must go through the general Node members.
        /// </summary>
        protected Node _reelsStates;
        protected Node _buttonStates;
        /// <summary>
        /// The text fields are BitmapTextNode and the three button fields are ButtonNode, so
        /// callers get the specific node type from the property and need no cast.
        /// </summary>
        protected BitmapTextNode _gReelsBonusText;
        protected BitmapTextNode _tierBonusText;
        protected BitmapTextNode _prizeMultiplierText;
        protected BitmapTextNode _timerTxt;
        protected ButtonNode _collectBtn;
        protected ButtonNode _spinBtn;
        protected BitmapTextNode _spinPrice;
        protected BitmapTextNode _spinText;
        /// <summary>
        /// _multiplierController and _winController are plain Node fields like the rest. The class
        /// itself never reads them.
        /// </summary>
        protected Node _multiplierController;
        /// <summary>
        /// The paid and regular reel nodes come in pairs for indices 0 through 3, each with its own
        /// win-text node, declared from index 3 down to 0. A caller that loops over them must map
        /// each index to its field by hand, since no array is kept.
        /// </summary>
        protected Node _reelPaid_3;
        protected BitmapTextNode _reelPaid_3WinText;
        protected Node _reelRegular_3;
        protected BitmapTextNode _reelRegular_3WinText;
        protected Node _reelPaid_2;
        protected BitmapTextNode _reelPaid_2WinText;
        protected Node _reelRegular_2;
        protected BitmapTextNode _reelRegular_2WinText;
        protected Node _reelPaid_1;
        protected BitmapTextNode _reelPaid_1WinText;
        protected Node _reelRegular_1;
        protected BitmapTextNode _reelRegular_1WinText;
        protected Node _reelPaid_0;
        protected BitmapTextNode _reelPaid_0WinText;
        protected Node _reelRegular_0;
        protected BitmapTextNode _reelRegular_0WinText;
        /// <summary>
        /// The class has two top-level win texts, one for the double case and one for the regular
        /// case. Nothing here decides which one is shown.
        /// </summary>
        protected BitmapTextNode _winText_double;
        protected BitmapTextNode _winText_regular;
        protected Node _listener;
        protected ButtonNode _closeBtn;
        protected Node _totalWin;
        protected Node _winController;
        /// <summary>
        /// _boosterCount_1 and _boosterHolder_1 repeat _boosterCount and _boosterHolder with a
        /// trailing _1. The two sets are separate fields and nothing links their values.
        /// </summary>
        protected BitmapTextNode _boosterCount_1;
        protected Node _boosterHolder_1;
        protected BitmapTextNode _boosterCount;
        protected Node _boosterHolder;
        /// <summary>
        /// _totalwinText has a lowercase "win" while _totalWin is a Node, so the two are easy to
        /// mix up. They are separate fields of different types.
        /// </summary>
        protected BitmapTextNode _totalwinText;
        /// <summary>
        /// Five reels, numbered 0 through 4, each have a reel node plus item-state nodes 0 through
        /// 6, and each item state has its own win-text node. The declaration order of item states
        /// is not numeric, so reading fields in source order does not visit them by index. Reel 4
        /// lists 0, 3, 2, 1, 4, 5, 6, while reels 0 to 3 list 0, 1, 2, 4, 5, 3, 6.
        /// </summary>
        protected Node _reel_4;
        protected Node _reel_4ItemStates_0;
        protected BitmapTextNode _reel_4ItemStates_0WinText;
        protected Node _reel_4ItemStates_3;
        protected BitmapTextNode _reel_4ItemStates_3WinText;
        protected Node _reel_4ItemStates_2;
        protected BitmapTextNode _reel_4ItemStates_2WinText;
        protected Node _reel_4ItemStates_1;
        protected BitmapTextNode _reel_4ItemStates_1WinText;
        protected Node _reel_4ItemStates_4;
        protected BitmapTextNode _reel_4ItemStates_4WinText;
        protected Node _reel_4ItemStates_5;
        protected BitmapTextNode _reel_4ItemStates_5WinText;
        protected Node _reel_4ItemStates_6;
        protected BitmapTextNode _reel_4ItemStates_6WinText;
        protected Node _reel_3;
        protected Node _reel_3ItemStates_0;
        protected BitmapTextNode _reel_3ItemStates_0WinText;
        protected Node _reel_3ItemStates_1;
        protected BitmapTextNode _reel_3ItemStates_1WinText;
        protected Node _reel_3ItemStates_2;
        protected BitmapTextNode _reel_3ItemStates_2WinText;
        protected Node _reel_3ItemStates_4;
        protected BitmapTextNode _reel_3ItemStates_4WinText;
        protected Node _reel_3ItemStates_5;
        protected BitmapTextNode _reel_3ItemStates_5WinText;
        protected Node _reel_3ItemStates_3;
        protected BitmapTextNode _reel_3ItemStates_3WinText;
        protected Node _reel_3ItemStates_6;
        protected BitmapTextNode _reel_3ItemStates_6WinText;
        protected Node _reel_2;
        protected Node _reel_2ItemStates_0;
        protected BitmapTextNode _reel_2ItemStates_0WinText;
        protected Node _reel_2ItemStates_1;
        protected BitmapTextNode _reel_2ItemStates_1WinText;
        protected Node _reel_2ItemStates_2;
        protected BitmapTextNode _reel_2ItemStates_2WinText;
        protected Node _reel_2ItemStates_4;
        protected BitmapTextNode _reel_2ItemStates_4WinText;
        protected Node _reel_2ItemStates_5;
        protected BitmapTextNode _reel_2ItemStates_5WinText;
        protected Node _reel_2ItemStates_3;
        protected BitmapTextNode _reel_2ItemStates_3WinText;
        protected Node _reel_2ItemStates_6;
        protected BitmapTextNode _reel_2ItemStates_6WinText;
        protected Node _reel_1;
        protected Node _reel_1ItemStates_0;
        protected BitmapTextNode _reel_1ItemStates_0WinText;
        protected Node _reel_1ItemStates_1;
        protected BitmapTextNode _reel_1ItemStates_1WinText;
        protected Node _reel_1ItemStates_2;
        protected BitmapTextNode _reel_1ItemStates_2WinText;
        protected Node _reel_1ItemStates_4;
        protected BitmapTextNode _reel_1ItemStates_4WinText;
        protected Node _reel_1ItemStates_5;
        protected BitmapTextNode _reel_1ItemStates_5WinText;
        protected Node _reel_1ItemStates_3;
        protected BitmapTextNode _reel_1ItemStates_3WinText;
        protected Node _reel_1ItemStates_6;
        protected BitmapTextNode _reel_1ItemStates_6WinText;
        protected Node _reel_0;
        protected Node _reel_0ItemStates_0;
        protected BitmapTextNode _reel_0ItemStates_0WinText;
        protected Node _reel_0ItemStates_1;
        protected BitmapTextNode _reel_0ItemStates_1WinText;
        protected Node _reel_0ItemStates_2;
        protected BitmapTextNode _reel_0ItemStates_2WinText;
        protected Node _reel_0ItemStates_4;
        protected BitmapTextNode _reel_0ItemStates_4WinText;
        protected Node _reel_0ItemStates_5;
        protected BitmapTextNode _reel_0ItemStates_5WinText;
        protected Node _reel_0ItemStates_3;
        protected BitmapTextNode _reel_0ItemStates_3WinText;
        protected Node _reel_0ItemStates_6;
        protected BitmapTextNode _reel_0ItemStates_6WinText;
        /// <summary>
        /// _winAnim, _labelStates, _stickStates and _rays are the last fields. Like every field
        /// here, they are set nowhere in the constructor body.
        /// </summary>
        protected Node _winAnim;
        protected Node _labelStates;
        protected Node _stickStates;
        protected Node _rays;

        /// <summary>
        /// Each property returns its field directly with no null check and no caching, so reading
        /// one before the field is set returns null. A later reassignment of the field is seen on
        /// the next read.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public Node Sounds { get { return _sounds; } }
        public Node ReelsStates { get { return _reelsStates; } }
        public Node ButtonStates { get { return _buttonStates; } }
        public BitmapTextNode GReelsBonusText { get { return _gReelsBonusText; } }
        public BitmapTextNode TierBonusText { get { return _tierBonusText; } }
        public BitmapTextNode PrizeMultiplierText { get { return _prizeMultiplierText; } }
        public BitmapTextNode TimerTxt { get { return _timerTxt; } }
        public ButtonNode CollectBtn { get { return _collectBtn; } }
        public ButtonNode SpinBtn { get { return _spinBtn; } }
        public BitmapTextNode SpinPrice { get { return _spinPrice; } }
        public BitmapTextNode SpinText { get { return _spinText; } }
        public Node MultiplierController { get { return _multiplierController; } }
        /// <summary>
        /// These properties follow the field order above, from index 3 down to 0, and each paid or
        /// regular reel has a matching WinText property.
        /// </summary>
        public Node ReelPaid_3 { get { return _reelPaid_3; } }
        public BitmapTextNode ReelPaid_3WinText { get { return _reelPaid_3WinText; } }
        public Node ReelRegular_3 { get { return _reelRegular_3; } }
        public BitmapTextNode ReelRegular_3WinText { get { return _reelRegular_3WinText; } }
        public Node ReelPaid_2 { get { return _reelPaid_2; } }
        public BitmapTextNode ReelPaid_2WinText { get { return _reelPaid_2WinText; } }
        public Node ReelRegular_2 { get { return _reelRegular_2; } }
        public BitmapTextNode ReelRegular_2WinText { get { return _reelRegular_2WinText; } }
        public Node ReelPaid_1 { get { return _reelPaid_1; } }
        public BitmapTextNode ReelPaid_1WinText { get { return _reelPaid_1WinText; } }
        public Node ReelRegular_1 { get { return _reelRegular_1; } }
        public BitmapTextNode ReelRegular_1WinText { get { return _reelRegular_1WinText; } }
        public Node ReelPaid_0 { get { return _reelPaid_0; } }
        public BitmapTextNode ReelPaid_0WinText { get { return _reelPaid_0WinText; } }
        public Node ReelRegular_0 { get { return _reelRegular_0; } }
        public BitmapTextNode ReelRegular_0WinText { get { return _reelRegular_0WinText; } }
        public BitmapTextNode WinText_double { get { return _winText_double; } }
        public BitmapTextNode WinText_regular { get { return _winText_regular; } }
        public Node Listener { get { return _listener; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public Node TotalWin { get { return _totalWin; } }
        public Node WinController { get { return _winController; } }
        public BitmapTextNode BoosterCount_1 { get { return _boosterCount_1; } }
        public Node BoosterHolder_1 { get { return _boosterHolder_1; } }
        public BitmapTextNode BoosterCount { get { return _boosterCount; } }
        public Node BoosterHolder { get { return _boosterHolder; } }
        public BitmapTextNode TotalwinText { get { return _totalwinText; } }
        /// <summary>
        /// The reel properties are ordered like their fields, including the non-numeric order of
        /// item states. For example, Reel_4ItemStates_3 comes right after Reel_4ItemStates_0.
        /// </summary>
        public Node Reel_4 { get { return _reel_4; } }
        public Node Reel_4ItemStates_0 { get { return _reel_4ItemStates_0; } }
        public BitmapTextNode Reel_4ItemStates_0WinText { get { return _reel_4ItemStates_0WinText; } }
        public Node Reel_4ItemStates_3 { get { return _reel_4ItemStates_3; } }
        public BitmapTextNode Reel_4ItemStates_3WinText { get { return _reel_4ItemStates_3WinText; } }
        public Node Reel_4ItemStates_2 { get { return _reel_4ItemStates_2; } }
        public BitmapTextNode Reel_4ItemStates_2WinText { get { return _reel_4ItemStates_2WinText; } }
        public Node Reel_4ItemStates_1 { get { return _reel_4ItemStates_1; } }
        public BitmapTextNode Reel_4ItemStates_1WinText { get { return _reel_4ItemStates_1WinText; } }
        public Node Reel_4ItemStates_4 { get { return _reel_4ItemStates_4; } }
        public BitmapTextNode Reel_4ItemStates_4WinText { get { return _reel_4ItemStates_4WinText; } }
        public Node Reel_4ItemStates_5 { get { return _reel_4ItemStates_5; } }
        public BitmapTextNode Reel_4ItemStates_5WinText { get { return _reel_4ItemStates_5WinText; } }
        public Node Reel_4ItemStates_6 { get { return _reel_4ItemStates_6; } }
        public BitmapTextNode Reel_4ItemStates_6WinText { get { return _reel_4ItemStates_6WinText; } }
        public Node Reel_3 { get { return _reel_3; } }
        public Node Reel_3ItemStates_0 { get { return _reel_3ItemStates_0; } }
        public BitmapTextNode Reel_3ItemStates_0WinText { get { return _reel_3ItemStates_0WinText; } }
        public Node Reel_3ItemStates_1 { get { return _reel_3ItemStates_1; } }
        public BitmapTextNode Reel_3ItemStates_1WinText { get { return _reel_3ItemStates_1WinText; } }
        public Node Reel_3ItemStates_2 { get { return _reel_3ItemStates_2; } }
        public BitmapTextNode Reel_3ItemStates_2WinText { get { return _reel_3ItemStates_2WinText; } }
        public Node Reel_3ItemStates_4 { get { return _reel_3ItemStates_4; } }
        public BitmapTextNode Reel_3ItemStates_4WinText { get { return _reel_3ItemStates_4WinText; } }
        public Node Reel_3ItemStates_5 { get { return _reel_3ItemStates_5; } }
        public BitmapTextNode Reel_3ItemStates_5WinText { get { return _reel_3ItemStates_5WinText; } }
        public Node Reel_3ItemStates_3 { get { return _reel_3ItemStates_3; } }
        public BitmapTextNode Reel_3ItemStates_3WinText { get { return _reel_3ItemStates_3WinText; } }
        public Node Reel_3ItemStates_6 { get { return _reel_3ItemStates_6; } }
        public BitmapTextNode Reel_3ItemStates_6WinText { get { return _reel_3ItemStates_6WinText; } }
        public Node Reel_2 { get { return _reel_2; } }
        public Node Reel_2ItemStates_0 { get { return _reel_2ItemStates_0; } }
        public BitmapTextNode Reel_2ItemStates_0WinText { get { return _reel_2ItemStates_0WinText; } }
        public Node Reel_2ItemStates_1 { get { return _reel_2ItemStates_1; } }
        public BitmapTextNode Reel_2ItemStates_1WinText { get { return _reel_2ItemStates_1WinText; } }
        public Node Reel_2ItemStates_2 { get { return _reel_2ItemStates_2; } }
        public BitmapTextNode Reel_2ItemStates_2WinText { get { return _reel_2ItemStates_2WinText; } }
        public Node Reel_2ItemStates_4 { get { return _reel_2ItemStates_4; } }
        public BitmapTextNode Reel_2ItemStates_4WinText { get { return _reel_2ItemStates_4WinText; } }
        public Node Reel_2ItemStates_5 { get { return _reel_2ItemStates_5; } }
        public BitmapTextNode Reel_2ItemStates_5WinText { get { return _reel_2ItemStates_5WinText; } }
        public Node Reel_2ItemStates_3 { get { return _reel_2ItemStates_3; } }
        public BitmapTextNode Reel_2ItemStates_3WinText { get { return _reel_2ItemStates_3WinText; } }
        public Node Reel_2ItemStates_6 { get { return _reel_2ItemStates_6; } }
        public BitmapTextNode Reel_2ItemStates_6WinText { get { return _reel_2ItemStates_6WinText; } }
        public Node Reel_1 { get { return _reel_1; } }
        public Node Reel_1ItemStates_0 { get { return _reel_1ItemStates_0; } }
        public BitmapTextNode Reel_1ItemStates_0WinText { get { return _reel_1ItemStates_0WinText; } }
        public Node Reel_1ItemStates_1 { get { return _reel_1ItemStates_1; } }
        public BitmapTextNode Reel_1ItemStates_1WinText { get { return _reel_1ItemStates_1WinText; } }
        public Node Reel_1ItemStates_2 { get { return _reel_1ItemStates_2; } }
        public BitmapTextNode Reel_1ItemStates_2WinText { get { return _reel_1ItemStates_2WinText; } }
        public Node Reel_1ItemStates_4 { get { return _reel_1ItemStates_4; } }
        public BitmapTextNode Reel_1ItemStates_4WinText { get { return _reel_1ItemStates_4WinText; } }
        public Node Reel_1ItemStates_5 { get { return _reel_1ItemStates_5; } }
        public BitmapTextNode Reel_1ItemStates_5WinText { get { return _reel_1ItemStates_5WinText; } }
        public Node Reel_1ItemStates_3 { get { return _reel_1ItemStates_3; } }
        public BitmapTextNode Reel_1ItemStates_3WinText { get { return _reel_1ItemStates_3WinText; } }
        public Node Reel_1ItemStates_6 { get { return _reel_1ItemStates_6; } }
        public BitmapTextNode Reel_1ItemStates_6WinText { get { return _reel_1ItemStates_6WinText; } }
        public Node Reel_0 { get { return _reel_0; } }
        public Node Reel_0ItemStates_0 { get { return _reel_0ItemStates_0; } }
        public BitmapTextNode Reel_0ItemStates_0WinText { get { return _reel_0ItemStates_0WinText; } }
        public Node Reel_0ItemStates_1 { get { return _reel_0ItemStates_1; } }
        public BitmapTextNode Reel_0ItemStates_1WinText { get { return _reel_0ItemStates_1WinText; } }
        public Node Reel_0ItemStates_2 { get { return _reel_0ItemStates_2; } }
        public BitmapTextNode Reel_0ItemStates_2WinText { get { return _reel_0ItemStates_2WinText; } }
        public Node Reel_0ItemStates_4 { get { return _reel_0ItemStates_4; } }
        public BitmapTextNode Reel_0ItemStates_4WinText { get { return _reel_0ItemStates_4WinText; } }
        public Node Reel_0ItemStates_5 { get { return _reel_0ItemStates_5; } }
        public BitmapTextNode Reel_0ItemStates_5WinText { get { return _reel_0ItemStates_5WinText; } }
        public Node Reel_0ItemStates_3 { get { return _reel_0ItemStates_3; } }
        public BitmapTextNode Reel_0ItemStates_3WinText { get { return _reel_0ItemStates_3WinText; } }
        public Node Reel_0ItemStates_6 { get { return _reel_0ItemStates_6; } }
        public BitmapTextNode Reel_0ItemStates_6WinText { get { return _reel_0ItemStates_6WinText; } }
        public Node WinAnim { get { return _winAnim; } }
        public Node LabelStates { get { return _labelStates; } }
        public Node StickStates { get { return _stickStates; } }
        public Node Rays { get { return _rays; } }

        /// <summary>
        /// The events use Action, so handlers take no arguments and cannot tell which instance or
        /// button fired unless they capture it themselves. closeBtnClicked is spelled with a
        /// lowercase first letter, unlike the other two.
        /// </summary>
        public event Action CollectBtnClicked;
        public event Action SpinBtnClicked;
        public event Action closeBtnClicked;

        /// <summary>
        /// The base call reads root.Game and root.ContentManager before the body runs, so a null
        /// root throws a NullReferenceException before anything is logged or attached. The new node
        /// therefore shares the game and content manager of the subtree it wraps.
        /// </summary>
        public BonusGReelsBonusDoubleViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            // This trace is written once per instance, before bounds are copied or children are
            // added.
            Log.Trace("Constructor");
            // This copies the root's bounding rect onto the wrapper, so the wrapper starts with
            // the same bounds as the subtree it holds. The copy happens once, so later changes to
            // the root's bounds are not carried over by this line.
            BoundingRect = root.BoundingRect;
            // The root is attached before InitializeComponent runs, so by then it is already a
            // child of this node and shares this node's bounds.
            AddChild(root);

            // InitializeComponent gets the same root that was just attached and is the last step
            // of construction. It is the only call in the constructor that could set the protected
            // fields.
            InitializeComponent(root);
        }

        /// <summary>
        /// This hook only adds a trace entry and then defers to the base. A subclass that overrides
        /// it should call base.OnInitialize to keep both the logging and the base behavior.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            // The trace is written before base.OnInitialize, so it appears in the log even if the
            // base call throws.
            base.OnInitialize();
        }

        /// <summary>
        /// This mirrors OnInitialize: it logs first and then calls the base. It does not clear the
        /// fields or detach the root, so the references stay after deinitialization.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            // Dropping this call would skip whatever deinitialization the base Node does, leaving
            // only the trace entry.
            base.OnDeinitialize();
        }
    }
}

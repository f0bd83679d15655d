/*
 * Wraps a prebuilt scene subtree with four card slots, item_0 to item_3, and hands its named parts
 * to game logic. The constructor adopts the given root node. InitializeComponent then looks up
 * every expected descendant into a protected field and throws ViewVerificationException if one is
 * missing, so a view that finishes construction has all its fields set. Clicks travel from a
 * ButtonNode's Clicked through a virtual On...Clicked method that logs and raises a public Action
 * event. In the other direction, paired send methods push string events into a node's
 * StateMachine, either through ContextMarshaller or directly, and Dispose detaches the click
 * handlers before the base cleanup runs.
 */
namespace Solrivex.FeaturePlugins.ScratchCards.BaseViews
{
    using System;
    using Solrivex.Common.View;
    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;
    using MetroLog;

    /// <summary>
    /// Derives from Node, so the view is itself a scene node and holds the adopted root as a child.
    /// Protected fields and virtual click handlers let a subclass reach the bound nodes and
    /// intercept clicks without going through the public properties or events.
    /// </summary>
    public class ScratchCardmap_1ViewBase : Node
    {
        /// <summary>
        /// Assigned from the constructor argument as the first step of InitializeComponent. It is
        /// the starting point for looking up the six top-level state nodes and the four item nodes,
        /// and SceneRoot returns it.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Looked up from _root. Only its StateMachine is used here, through the keyAnimStates_
        /// send methods with the strings key_anim_0, key_anim_1, key_anim_2 and keyAnim_empty.
        /// </summary>
        protected Node _keyAnimStates;
        /// <summary>
        /// Looked up from _root. It receives show and hide pairs for item_1, item_2 and item_3 plus
        /// tooltip_empty. There is no item_0 pair, just as item_0 has no biggerPrizeBtn.
        /// </summary>
        protected Node _biggerPrizeTooltipStates;
        /// <summary>
        /// Receives show and hide pairs for item_0, item_1 and item_2 plus tooltip_empty. There is
        /// no item_3 pair, just as item_3 has no scratchTooltipBtn.
        /// </summary>
        protected Node _scratchTooltipStates;
        /// <summary>
        /// Accepts the same event names as _scratchTooltipStates: item_0 to item_2 pairs and
        /// tooltip_empty. The strings are the same, but each send goes only to this node's own
        /// state machine.
        /// </summary>
        protected Node _lockTooltipsStates;
        /// <summary>
        /// The one tooltip node whose events carry no item index: tooltip_show, tooltip_hide and
        /// tooltip_empty.
        /// </summary>
        protected Node _tooltipProgressStates;
        /// <summary>
        /// Receives btn_sound_play, btn_sound_stop, open_card_sound_play and open_card_sound_stop.
        /// This class does not send any of them from its click handlers, so a caller has to send
        /// them explicitly.
        /// </summary>
        protected Node _mapSoundStates;
        /// <summary>
        /// First slot container. Its own StateMachine receives item_hide, item_open_card,
        /// item_empty and item_idle, and every item_0 child field is looked up from this node
        /// instead of from _root.
        /// </summary>
        protected Node _item_0;
        /// <summary>
        /// Its Clicked event is connected to Onitem_0scratchTooltipBtnClicked at the end of
        /// InitializeComponent and disconnected in Dispose.
        /// </summary>
        protected ButtonNode _item_0scratchTooltipBtn;
        protected ButtonNode _item_0keyBtn;
        protected ButtonNode _item_0revealBtn;
        /// <summary>
        /// A plain Node with no subscriptions or send methods in this class. Callers reach it
        /// through Item_0cardHolder.
        /// </summary>
        protected Node _item_0cardHolder;
        protected ButtonNode _item_0paytableBtn;
        /// <summary>
        /// Receives key_anim and key_default. item_0, item_1 and item_2 each have their own
        /// keyStates; item_3 has none.
        /// </summary>
        protected Node _item_0keyStates;
        /// <summary>
        /// Both a click source and a state-machine target: dis and up go to this button's own
        /// StateMachine. Its children playBtnAnimStates and playBtnBgStates are looked up from this
        /// button, not from _item_0.
        /// </summary>
        protected ButtonNode _item_0playBtn;
        /// <summary>
        /// Receives playBtn_anim, playBtn_flyAnim, playBtn_default and its own dis. That dis is
        /// separate from the dis sent to the play button itself, and each has its own method.
        /// </summary>
        protected Node _item_0playBtnplayBtnAnimStates;
        /// <summary>
        /// The lookup starts at the play button's anim-states node, two levels below item_0. The
        /// scene must place playAmount where that lookup finds it, or construction throws.
        /// </summary>
        protected BitmapTextNode _item_0playBtnplayBtnAnimStatesplayAmount;
        /// <summary>
        /// Receives playBtnBg_anim and playBtnBg_default. It is looked up from the play button,
        /// like the anim-states node beside it.
        /// </summary>
        protected Node _item_0playBtnplayBtnBgStates;
        /// <summary>
        /// item_0 binds paytable slots 6, 3, 2, 1 and 0 only. item_1 and item_2 bind 0 through 6,
        /// and item_3 binds 0 through 5. Fields are declared in descending slot order, the same
        /// order as the lookups.
        /// </summary>
        protected BitmapTextNode _item_0paytableText_6;
        protected BitmapTextNode _item_0paytableText_3;
        protected BitmapTextNode _item_0paytableText_2;
        protected BitmapTextNode _item_0paytableText_1;
        protected BitmapTextNode _item_0paytableText_0;
        /// <summary>
        /// Every item binds its own winUpText. This class never writes to any of them, so their
        /// content is set by callers through the Item_NwinUpText properties.
        /// </summary>
        protected BitmapTextNode _item_0winUpText;
        /// <summary>
        /// Second slot. Its layout is item_0's plus a biggerPrizeBtn and paytable slots 4 and 5.
        /// </summary>
        protected Node _item_1;
        protected ButtonNode _item_1scratchTooltipBtn;
        protected ButtonNode _item_1keyBtn;
        /// <summary>
        /// The first biggerPrizeBtn in declaration order. item_1, item_2 and item_3 have one each,
        /// and its clicks raise item_1biggerPrizeBtnClicked.
        /// </summary>
        protected ButtonNode _item_1biggerPrizeBtn;
        protected ButtonNode _item_1revealBtn;
        protected Node _item_1cardHolder;
        protected ButtonNode _item_1paytableBtn;
        protected Node _item_1keyStates;
        protected ButtonNode _item_1playBtn;
        protected Node _item_1playBtnplayBtnAnimStates;
        protected BitmapTextNode _item_1playBtnplayBtnAnimStatesplayAmount;
        protected Node _item_1playBtnplayBtnBgStates;
        /// <summary>
        /// item_1 fills the full 6-to-0 paytable range, unlike item_0, which skips slots 5 and 4.
        /// </summary>
        protected BitmapTextNode _item_1paytableText_6;
        protected BitmapTextNode _item_1paytableText_5;
        protected BitmapTextNode _item_1paytableText_4;
        protected BitmapTextNode _item_1paytableText_3;
        protected BitmapTextNode _item_1paytableText_2;
        protected BitmapTextNode _item_1paytableText_1;
        protected BitmapTextNode _item_1paytableText_0;
        protected BitmapTextNode _item_1winUpText;
        /// <summary>
        /// Third slot, with the same set of children as item_1. The lookups use the same names but
        /// start from this node, so they bind item_2's copies.
        /// </summary>
        protected Node _item_2;
        protected ButtonNode _item_2scratchTooltipBtn;
        protected ButtonNode _item_2keyBtn;
        protected ButtonNode _item_2biggerPrizeBtn;
        protected ButtonNode _item_2revealBtn;
        protected Node _item_2cardHolder;
        protected ButtonNode _item_2paytableBtn;
        protected Node _item_2keyStates;
        protected ButtonNode _item_2playBtn;
        protected Node _item_2playBtnplayBtnAnimStates;
        protected BitmapTextNode _item_2playBtnplayBtnAnimStatesplayAmount;
        protected Node _item_2playBtnplayBtnBgStates;
        protected BitmapTextNode _item_2paytableText_6;
        protected BitmapTextNode _item_2paytableText_5;
        protected BitmapTextNode _item_2paytableText_4;
        protected BitmapTextNode _item_2paytableText_3;
        protected BitmapTextNode _item_2paytableText_2;
        protected BitmapTextNode _item_2paytableText_1;
        protected BitmapTextNode _item_2paytableText_0;
        protected BitmapTextNode _item_2winUpText;
        /// <summary>
        /// Fourth slot, laid out differently: no scratchTooltipBtn, keyBtn, keyStates or playBtn,
        /// but it adds progressBtn, lockStates and item_progress. Its state machine also has an
        /// item_unlock event that the other slots lack.
        /// </summary>
        protected Node _item_3;
        /// <summary>
        /// Looked up under item_3 even though the name has no item prefix. Its click raises
        /// progressBtnClicked.
        /// </summary>
        protected ButtonNode _progressBtn;
        protected ButtonNode _item_3biggerPrizeBtn;
        protected ButtonNode _item_3revealBtn;
        protected Node _item_3cardHolder;
        protected BitmapTextNode _item_3paytableText_5;
        protected BitmapTextNode _item_3paytableText_4;
        protected BitmapTextNode _item_3paytableText_3;
        protected BitmapTextNode _item_3paytableText_2;
        protected BitmapTextNode _item_3paytableText_1;
        protected BitmapTextNode _item_3paytableText_0;
        /// <summary>
        /// Looked up under item_3 despite the unprefixed name. It receives lock_anim_0,
        /// lock_anim_1, lock_anim_2 and lock_default.
        /// </summary>
        protected Node _lockStates;
        /// <summary>
        /// The only ProgressBarNode in the view, looked up under item_3. No method in this class
        /// changes it; callers use Item_progress.
        /// </summary>
        protected ProgressBarNode _item_progress;
        /// <summary>
        /// Declared after the lock and progress fields, not beside the other item_3 buttons, and
        /// looked up in that same position within InitializeComponent.
        /// </summary>
        protected ButtonNode _item_3paytableBtn;
        protected BitmapTextNode _item_3winUpText;

        /// <summary>
        /// Returns the adopted scene root, not this wrapper node. The wrapper holds the root as its
        /// child.
        /// </summary>
        public Node SceneRoot { get { return _root; } }

        public Node KeyAnimStates { get { return _keyAnimStates; } }

        public Node BiggerPrizeTooltipStates { get { return _biggerPrizeTooltipStates; } }

        public Node ScratchTooltipStates { get { return _scratchTooltipStates; } }

        public Node LockTooltipsStates { get { return _lockTooltipsStates; } }

        public Node TooltipProgressStates { get { return _tooltipProgressStates; } }

        public Node MapSoundStates { get { return _mapSoundStates; } }

        /// <summary>
        /// These read-only properties return the same node references the fields hold. Callers
        /// cannot replace a field, but they can change the node it points to.
        /// </summary>
        public Node Item_0 { get { return _item_0; } }

        public ButtonNode Item_0scratchTooltipBtn { get { return _item_0scratchTooltipBtn; } }

        public ButtonNode Item_0keyBtn { get { return _item_0keyBtn; } }

        public ButtonNode Item_0revealBtn { get { return _item_0revealBtn; } }

        public Node Item_0cardHolder { get { return _item_0cardHolder; } }

        public ButtonNode Item_0paytableBtn { get { return _item_0paytableBtn; } }

        public Node Item_0keyStates { get { return _item_0keyStates; } }

        public ButtonNode Item_0playBtn { get { return _item_0playBtn; } }

        public Node Item_0playBtnplayBtnAnimStates { get { return _item_0playBtnplayBtnAnimStates; } }

        public BitmapTextNode Item_0playBtnplayBtnAnimStatesplayAmount { get { return _item_0playBtnplayBtnAnimStatesplayAmount; } }

        public Node Item_0playBtnplayBtnBgStates { get { return _item_0playBtnplayBtnBgStates; } }

        public BitmapTextNode Item_0paytableText_6 { get { return _item_0paytableText_6; } }

        public BitmapTextNode Item_0paytableText_3 { get { return _item_0paytableText_3; } }

        public BitmapTextNode Item_0paytableText_2 { get { return _item_0paytableText_2; } }

        public BitmapTextNode Item_0paytableText_1 { get { return _item_0paytableText_1; } }

        public BitmapTextNode Item_0paytableText_0 { get { return _item_0paytableText_0; } }

        public BitmapTextNode Item_0winUpText { get { return _item_0winUpText; } }

        public Node Item_1 { get { return _item_1; } }

        public ButtonNode Item_1scratchTooltipBtn { get { return _item_1scratchTooltipBtn; } }

        public ButtonNode Item_1keyBtn { get { return _item_1keyBtn; } }

        public ButtonNode Item_1biggerPrizeBtn { get { return _item_1biggerPrizeBtn; } }

        public ButtonNode Item_1revealBtn { get { return _item_1revealBtn; } }

        public Node Item_1cardHolder { get { return _item_1cardHolder; } }

        public ButtonNode Item_1paytableBtn { get { return _item_1paytableBtn; } }

        public Node Item_1keyStates { get { return _item_1keyStates; } }

        public ButtonNode Item_1playBtn { get { return _item_1playBtn; } }

        public Node Item_1playBtnplayBtnAnimStates { get { return _item_1playBtnplayBtnAnimStates; } }

        public BitmapTextNode Item_1playBtnplayBtnAnimStatesplayAmount { get { return _item_1playBtnplayBtnAnimStatesplayAmount; } }

        public Node Item_1playBtnplayBtnBgStates { get { return _item_1playBtnplayBtnBgStates; } }

        public BitmapTextNode Item_1paytableText_6 { get { return _item_1paytableText_6; } }

        public BitmapTextNode Item_1paytableText_5 { get { return _item_1paytableText_5; } }

        public BitmapTextNode Item_1paytableText_4 { get { return _item_1paytableText_4; } }

        public BitmapTextNode Item_1paytableText_3 { get { return _item_1paytableText_3; } }

        public BitmapTextNode Item_1paytableText_2 { get { return _item_1paytableText_2; } }

        public BitmapTextNode Item_1paytableText_1 { get { return _item_1paytableText_1; } }

        public BitmapTextNode Item_1paytableText_0 { get { return _item_1paytableText_0; } }

        public BitmapTextNode Item_1winUpText { get { return _item_1winUpText; } }

        public Node Item_2 { get { return _item_2; } }

        public ButtonNode Item_2scratchTooltipBtn { get { return _item_2scratchTooltipBtn; } }

        public ButtonNode Item_2keyBtn { get { return _item_2keyBtn; } }

        public ButtonNode Item_2biggerPrizeBtn { get { return _item_2biggerPrizeBtn; } }

        public ButtonNode Item_2revealBtn { get { return _item_2revealBtn; } }

        public Node Item_2cardHolder { get { return _item_2cardHolder; } }

        public ButtonNode Item_2paytableBtn { get { return _item_2paytableBtn; } }

        public Node Item_2keyStates { get { return _item_2keyStates; } }

        public ButtonNode Item_2playBtn { get { return _item_2playBtn; } }

        public Node Item_2playBtnplayBtnAnimStates { get { return _item_2playBtnplayBtnAnimStates; } }

        public BitmapTextNode Item_2playBtnplayBtnAnimStatesplayAmount { get { return _item_2playBtnplayBtnAnimStatesplayAmount; } }

        public Node Item_2playBtnplayBtnBgStates { get { return _item_2playBtnplayBtnBgStates; } }

        public BitmapTextNode Item_2paytableText_6 { get { return _item_2paytableText_6; } }

        public BitmapTextNode Item_2paytableText_5 { get { return _item_2paytableText_5; } }

        public BitmapTextNode Item_2paytableText_4 { get { return _item_2paytableText_4; } }

        public BitmapTextNode Item_2paytableText_3 { get { return _item_2paytableText_3; } }

        public BitmapTextNode Item_2paytableText_2 { get { return _item_2paytableText_2; } }

        public BitmapTextNode Item_2paytableText_1 { get { return _item_2paytableText_1; } }

        public BitmapTextNode Item_2paytableText_0 { get { return _item_2paytableText_0; } }

        public BitmapTextNode Item_2winUpText { get { return _item_2winUpText; } }

        /// <summary>
        /// Gives callers the fourth slot's container, whose StateMachine is also the one the
        /// item_3_ send methods address.
        /// </summary>
        public Node Item_3 { get { return _item_3; } }

        /// <summary>
        /// No item prefix even though the node lives under item_3, matching the field and event
        /// names.
        /// </summary>
        public ButtonNode ProgressBtn { get { return _progressBtn; } }

        public ButtonNode Item_3biggerPrizeBtn { get { return _item_3biggerPrizeBtn; } }

        public ButtonNode Item_3revealBtn { get { return _item_3revealBtn; } }

        public Node Item_3cardHolder { get { return _item_3cardHolder; } }

        public BitmapTextNode Item_3paytableText_5 { get { return _item_3paytableText_5; } }

        public BitmapTextNode Item_3paytableText_4 { get { return _item_3paytableText_4; } }

        public BitmapTextNode Item_3paytableText_3 { get { return _item_3paytableText_3; } }

        public BitmapTextNode Item_3paytableText_2 { get { return _item_3paytableText_2; } }

        public BitmapTextNode Item_3paytableText_1 { get { return _item_3paytableText_1; } }

        public BitmapTextNode Item_3paytableText_0 { get { return _item_3paytableText_0; } }

        /// <summary>
        /// Exposes the item_3 lock node. The lockStates_ send methods reach its StateMachine
        /// directly through the field.
        /// </summary>
        public Node LockStates { get { return _lockStates; } }

        /// <summary>
        /// The ProgressBarNode under item_3. It is the only way callers reach it, since no method
        /// here updates it.
        /// </summary>
        public ProgressBarNode Item_progress { get { return _item_progress; } }

        public ButtonNode Item_3paytableBtn { get { return _item_3paytableBtn; } }

        public BitmapTextNode Item_3winUpText { get { return _item_3winUpText; } }

        /// <summary>
        /// Raised by Onitem_0scratchTooltipBtnClicked. Action passes no arguments, so a handler
        /// knows which button was clicked only by which event it subscribed to.
        /// </summary>
        public event Action item_0scratchTooltipBtnClicked;

        public event Action item_0keyBtnClicked;

        public event Action item_0revealBtnClicked;

        public event Action item_0paytableBtnClicked;

        /// <summary>
        /// For example, a click on item_0's play button goes from ButtonNode.Clicked to
        /// Onitem_0playBtnClicked, which logs "item_0playBtnClicked" and then calls the handlers
        /// subscribed here.
        /// </summary>
        public event Action item_0playBtnClicked;

        public event Action item_1scratchTooltipBtnClicked;

        public event Action item_1keyBtnClicked;

        /// <summary>
        /// item_0 has no counterpart to this event, because no biggerPrizeBtn is bound under
        /// item_0.
        /// </summary>
        public event Action item_1biggerPrizeBtnClicked;

        public event Action item_1revealBtnClicked;

        public event Action item_1paytableBtnClicked;

        public event Action item_1playBtnClicked;

        public event Action item_2scratchTooltipBtnClicked;

        public event Action item_2keyBtnClicked;

        public event Action item_2biggerPrizeBtnClicked;

        public event Action item_2revealBtnClicked;

        public event Action item_2paytableBtnClicked;

        public event Action item_2playBtnClicked;

        /// <summary>
        /// Comes from the progressBtn under item_3. It is the one click event without an item
        /// prefix.
        /// </summary>
        public event Action progressBtnClicked;

        public event Action item_3biggerPrizeBtnClicked;

        public event Action item_3revealBtnClicked;

        /// <summary>
        /// The last of the 21 click events. Each event has one On...Clicked method and one Clicked
        /// subscription in InitializeComponent.
        /// </summary>
        public event Action item_3paytableBtnClicked;

        /// <summary>
        /// A static logger shared by every instance and named after this class. Lifecycle methods
        /// write Trace entries; sends and clicks write Info entries.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ScratchCardmap_1ViewBase");

        /// <summary>
        /// root must not be null, because root.Game and root.ContentManager are read for the base
        /// constructor call before any body code runs.
        /// </summary>
        public ScratchCardmap_1ViewBase(Node root)
        : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Copied once, so the wrapper starts with the same rectangle as the adopted scene.
            // This class does not copy it again later.
            BoundingRect = root.BoundingRect;
            // The root is attached as a child before any lookup runs. If a lookup then throws, the
            // exception leaves the constructor with the root already added.
            AddChild(root);
            // Runs last. Every send method and every click handler depends on the fields it
            // assigns.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace entry and then defers to Node's initialization.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Adds only a trace entry before Node's own deinitialization runs.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Assigns fields in declaration order: top-level state nodes from _root, each item's
        /// children from that item's node, and the play-button parts from the button or its anim
        /// node. Every lookup is followed by a null check that throws ViewVerificationException
        /// naming the field, so the first missing node stops the method and leaves later fields
        /// null. Click subscriptions come only after every lookup has succeeded. Starting each
        /// item's lookups at the item node keeps repeated names such as keyBtn and paytableText_0
        /// bound to their own slot.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _keyAnimStates = _root.BfSearch<Node>("keyAnimStates");

            if (_keyAnimStates == null)
                throw new ViewVerificationException("Can not find field _keyAnimStates");

            _biggerPrizeTooltipStates = _root.BfSearch<Node>("biggerPrizeTooltipStates");

            if (_biggerPrizeTooltipStates == null)
                throw new ViewVerificationException("Can not find field _biggerPrizeTooltipStates");

            _scratchTooltipStates = _root.BfSearch<Node>("scratchTooltipStates");

            if (_scratchTooltipStates == null)
                throw new ViewVerificationException("Can not find field _scratchTooltipStates");

            _lockTooltipsStates = _root.BfSearch<Node>("lockTooltipsStates");

            if (_lockTooltipsStates == null)
                throw new ViewVerificationException("Can not find field _lockTooltipsStates");

            _tooltipProgressStates = _root.BfSearch<Node>("tooltipProgressStates");

            if (_tooltipProgressStates == null)
                throw new ViewVerificationException("Can not find field _tooltipProgressStates");

            _mapSoundStates = _root.BfSearch<Node>("mapSoundStates");

            if (_mapSoundStates == null)
                throw new ViewVerificationException("Can not find field _mapSoundStates");

            _item_0 = _root.BfSearch<Node>("item_0");

            if (_item_0 == null)
                throw new ViewVerificationException("Can not find field _item_0");

            _item_0scratchTooltipBtn = _item_0.BfSearch<ButtonNode>("scratchTooltipBtn");

            if (_item_0scratchTooltipBtn == null)
                throw new ViewVerificationException("Can not find field _item_0scratchTooltipBtn");

            _item_0keyBtn = _item_0.BfSearch<ButtonNode>("keyBtn");

            if (_item_0keyBtn == null)
                throw new ViewVerificationException("Can not find field _item_0keyBtn");

            _item_0revealBtn = _item_0.BfSearch<ButtonNode>("revealBtn");

            if (_item_0revealBtn == null)
                throw new ViewVerificationException("Can not find field _item_0revealBtn");

            _item_0cardHolder = _item_0.BfSearch<Node>("cardHolder");

            if (_item_0cardHolder == null)
                throw new ViewVerificationException("Can not find field _item_0cardHolder");

            _item_0paytableBtn = _item_0.BfSearch<ButtonNode>("paytableBtn");

            if (_item_0paytableBtn == null)
                throw new ViewVerificationException("Can not find field _item_0paytableBtn");

            _item_0keyStates = _item_0.BfSearch<Node>("keyStates");

            if (_item_0keyStates == null)
                throw new ViewVerificationException("Can not find field _item_0keyStates");

            _item_0playBtn = _item_0.BfSearch<ButtonNode>("playBtn");

            if (_item_0playBtn == null)
                throw new ViewVerificationException("Can not find field _item_0playBtn");

            _item_0playBtnplayBtnAnimStates = _item_0playBtn.BfSearch<Node>("playBtnAnimStates");

            if (_item_0playBtnplayBtnAnimStates == null)
                throw new ViewVerificationException("Can not find field _item_0playBtnplayBtnAnimStates");

            _item_0playBtnplayBtnAnimStatesplayAmount = _item_0playBtnplayBtnAnimStates.BfSearch<BitmapTextNode>("playAmount");

            if (_item_0playBtnplayBtnAnimStatesplayAmount == null)
                throw new ViewVerificationException("Can not find field _item_0playBtnplayBtnAnimStatesplayAmount");

            _item_0playBtnplayBtnBgStates = _item_0playBtn.BfSearch<Node>("playBtnBgStates");

            if (_item_0playBtnplayBtnBgStates == null)
                throw new ViewVerificationException("Can not find field _item_0playBtnplayBtnBgStates");

            _item_0paytableText_6 = _item_0.BfSearch<BitmapTextNode>("paytableText_6");

            if (_item_0paytableText_6 == null)
                throw new ViewVerificationException("Can not find field _item_0paytableText_6");

            _item_0paytableText_3 = _item_0.BfSearch<BitmapTextNode>("paytableText_3");

            if (_item_0paytableText_3 == null)
                throw new ViewVerificationException("Can not find field _item_0paytableText_3");

            _item_0paytableText_2 = _item_0.BfSearch<BitmapTextNode>("paytableText_2");

            if (_item_0paytableText_2 == null)
                throw new ViewVerificationException("Can not find field _item_0paytableText_2");

            _item_0paytableText_1 = _item_0.BfSearch<BitmapTextNode>("paytableText_1");

            if (_item_0paytableText_1 == null)
                throw new ViewVerificationException("Can not find field _item_0paytableText_1");

            _item_0paytableText_0 = _item_0.BfSearch<BitmapTextNode>("paytableText_0");

            if (_item_0paytableText_0 == null)
                throw new ViewVerificationException("Can not find field _item_0paytableText_0");

            _item_0winUpText = _item_0.BfSearch<BitmapTextNode>("winUpText");

            if (_item_0winUpText == null)
                throw new ViewVerificationException("Can not find field _item_0winUpText");

            _item_1 = _root.BfSearch<Node>("item_1");

            if (_item_1 == null)
                throw new ViewVerificationException("Can not find field _item_1");

            _item_1scratchTooltipBtn = _item_1.BfSearch<ButtonNode>("scratchTooltipBtn");

            if (_item_1scratchTooltipBtn == null)
                throw new ViewVerificationException("Can not find field _item_1scratchTooltipBtn");

            _item_1keyBtn = _item_1.BfSearch<ButtonNode>("keyBtn");

            if (_item_1keyBtn == null)
                throw new ViewVerificationException("Can not find field _item_1keyBtn");

            _item_1biggerPrizeBtn = _item_1.BfSearch<ButtonNode>("biggerPrizeBtn");

            if (_item_1biggerPrizeBtn == null)
                throw new ViewVerificationException("Can not find field _item_1biggerPrizeBtn");

            _item_1revealBtn = _item_1.BfSearch<ButtonNode>("revealBtn");

            if (_item_1revealBtn == null)
                throw new ViewVerificationException("Can not find field _item_1revealBtn");

            _item_1cardHolder = _item_1.BfSearch<Node>("cardHolder");

            if (_item_1cardHolder == null)
                throw new ViewVerificationException("Can not find field _item_1cardHolder");

            _item_1paytableBtn = _item_1.BfSearch<ButtonNode>("paytableBtn");

            if (_item_1paytableBtn == null)
                throw new ViewVerificationException("Can not find field _item_1paytableBtn");

            _item_1keyStates = _item_1.BfSearch<Node>("keyStates");

            if (_item_1keyStates == null)
                throw new ViewVerificationException("Can not find field _item_1keyStates");

            _item_1playBtn = _item_1.BfSearch<ButtonNode>("playBtn");

            if (_item_1playBtn == null)
                throw new ViewVerificationException("Can not find field _item_1playBtn");

            _item_1playBtnplayBtnAnimStates = _item_1playBtn.BfSearch<Node>("playBtnAnimStates");

            if (_item_1playBtnplayBtnAnimStates == null)
                throw new ViewVerificationException("Can not find field _item_1playBtnplayBtnAnimStates");

            _item_1playBtnplayBtnAnimStatesplayAmount = _item_1playBtnplayBtnAnimStates.BfSearch<BitmapTextNode>("playAmount");

            if (_item_1playBtnplayBtnAnimStatesplayAmount == null)
                throw new ViewVerificationException("Can not find field _item_1playBtnplayBtnAnimStatesplayAmount");

            _item_1playBtnplayBtnBgStates = _item_1playBtn.BfSearch<Node>("playBtnBgStates");

            if (_item_1playBtnplayBtnBgStates == null)
                throw new ViewVerificationException("Can not find field _item_1playBtnplayBtnBgStates");

            _item_1paytableText_6 = _item_1.BfSearch<BitmapTextNode>("paytableText_6");

            if (_item_1paytableText_6 == null)
                throw new ViewVerificationException("Can not find field _item_1paytableText_6");

            _item_1paytableText_5 = _item_1.BfSearch<BitmapTextNode>("paytableText_5");

            if (_item_1paytableText_5 == null)
                throw new ViewVerificationException("Can not find field _item_1paytableText_5");

            _item_1paytableText_4 = _item_1.BfSearch<BitmapTextNode>("paytableText_4");

            if (_item_1paytableText_4 == null)
                throw new ViewVerificationException("Can not find field _item_1paytableText_4");

            _item_1paytableText_3 = _item_1.BfSearch<BitmapTextNode>("paytableText_3");

            if (_item_1paytableText_3 == null)
                throw new ViewVerificationException("Can not find field _item_1paytableText_3");

            _item_1paytableText_2 = _item_1.BfSearch<BitmapTextNode>("paytableText_2");

            if (_item_1paytableText_2 == null)
                throw new ViewVerificationException("Can not find field _item_1paytableText_2");

            _item_1paytableText_1 = _item_1.BfSearch<BitmapTextNode>("paytableText_1");

            if (_item_1paytableText_1 == null)
                throw new ViewVerificationException("Can not find field _item_1paytableText_1");

            _item_1paytableText_0 = _item_1.BfSearch<BitmapTextNode>("paytableText_0");

            if (_item_1paytableText_0 == null)
                throw new ViewVerificationException("Can not find field _item_1paytableText_0");

            _item_1winUpText = _item_1.BfSearch<BitmapTextNode>("winUpText");

            if (_item_1winUpText == null)
                throw new ViewVerificationException("Can not find field _item_1winUpText");

            _item_2 = _root.BfSearch<Node>("item_2");

            if (_item_2 == null)
                throw new ViewVerificationException("Can not find field _item_2");

            _item_2scratchTooltipBtn = _item_2.BfSearch<ButtonNode>("scratchTooltipBtn");

            if (_item_2scratchTooltipBtn == null)
                throw new ViewVerificationException("Can not find field _item_2scratchTooltipBtn");

            _item_2keyBtn = _item_2.BfSearch<ButtonNode>("keyBtn");

            if (_item_2keyBtn == null)
                throw new ViewVerificationException("Can not find field _item_2keyBtn");

            _item_2biggerPrizeBtn = _item_2.BfSearch<ButtonNode>("biggerPrizeBtn");

            if (_item_2biggerPrizeBtn == null)
                throw new ViewVerificationException("Can not find field _item_2biggerPrizeBtn");

            _item_2revealBtn = _item_2.BfSearch<ButtonNode>("revealBtn");

            if (_item_2revealBtn == null)
                throw new ViewVerificationException("Can not find field _item_2revealBtn");

            _item_2cardHolder = _item_2.BfSearch<Node>("cardHolder");

            if (_item_2cardHolder == null)
                throw new ViewVerificationException("Can not find field _item_2cardHolder");

            _item_2paytableBtn = _item_2.BfSearch<ButtonNode>("paytableBtn");

            if (_item_2paytableBtn == null)
                throw new ViewVerificationException("Can not find field _item_2paytableBtn");

            _item_2keyStates = _item_2.BfSearch<Node>("keyStates");

            if (_item_2keyStates == null)
                throw new ViewVerificationException("Can not find field _item_2keyStates");

            _item_2playBtn = _item_2.BfSearch<ButtonNode>("playBtn");

            if (_item_2playBtn == null)
                throw new ViewVerificationException("Can not find field _item_2playBtn");

            _item_2playBtnplayBtnAnimStates = _item_2playBtn.BfSearch<Node>("playBtnAnimStates");

            if (_item_2playBtnplayBtnAnimStates == null)
                throw new ViewVerificationException("Can not find field _item_2playBtnplayBtnAnimStates");

            _item_2playBtnplayBtnAnimStatesplayAmount = _item_2playBtnplayBtnAnimStates.BfSearch<BitmapTextNode>("playAmount");

            if (_item_2playBtnplayBtnAnimStatesplayAmount == null)
                throw new ViewVerificationException("Can not find field _item_2playBtnplayBtnAnimStatesplayAmount");

            _item_2playBtnplayBtnBgStates = _item_2playBtn.BfSearch<Node>("playBtnBgStates");

            if (_item_2playBtnplayBtnBgStates == null)
                throw new ViewVerificationException("Can not find field _item_2playBtnplayBtnBgStates");

            _item_2paytableText_6 = _item_2.BfSearch<BitmapTextNode>("paytableText_6");

            if (_item_2paytableText_6 == null)
                throw new ViewVerificationException("Can not find field _item_2paytableText_6");

            _item_2paytableText_5 = _item_2.BfSearch<BitmapTextNode>("paytableText_5");

            if (_item_2paytableText_5 == null)
                throw new ViewVerificationException("Can not find field _item_2paytableText_5");

            _item_2paytableText_4 = _item_2.BfSearch<BitmapTextNode>("paytableText_4");

            if (_item_2paytableText_4 == null)
                throw new ViewVerificationException("Can not find field _item_2paytableText_4");

            _item_2paytableText_3 = _item_2.BfSearch<BitmapTextNode>("paytableText_3");

            if (_item_2paytableText_3 == null)
                throw new ViewVerificationException("Can not find field _item_2paytableText_3");

            _item_2paytableText_2 = _item_2.BfSearch<BitmapTextNode>("paytableText_2");

            if (_item_2paytableText_2 == null)
                throw new ViewVerificationException("Can not find field _item_2paytableText_2");

            _item_2paytableText_1 = _item_2.BfSearch<BitmapTextNode>("paytableText_1");

            if (_item_2paytableText_1 == null)
                throw new ViewVerificationException("Can not find field _item_2paytableText_1");

            _item_2paytableText_0 = _item_2.BfSearch<BitmapTextNode>("paytableText_0");

            if (_item_2paytableText_0 == null)
                throw new ViewVerificationException("Can not find field _item_2paytableText_0");

            _item_2winUpText = _item_2.BfSearch<BitmapTextNode>("winUpText");

            if (_item_2winUpText == null)
                throw new ViewVerificationException("Can not find field _item_2winUpText");

            _item_3 = _root.BfSearch<Node>("item_3");

            if (_item_3 == null)
                throw new ViewVerificationException("Can not find field _item_3");

            _progressBtn = _item_3.BfSearch<ButtonNode>("progressBtn");

            if (_progressBtn == null)
                throw new ViewVerificationException("Can not find field _progressBtn");

            _item_3biggerPrizeBtn = _item_3.BfSearch<ButtonNode>("biggerPrizeBtn");

            if (_item_3biggerPrizeBtn == null)
                throw new ViewVerificationException("Can not find field _item_3biggerPrizeBtn");

            _item_3revealBtn = _item_3.BfSearch<ButtonNode>("revealBtn");

            if (_item_3revealBtn == null)
                throw new ViewVerificationException("Can not find field _item_3revealBtn");

            _item_3cardHolder = _item_3.BfSearch<Node>("cardHolder");

            if (_item_3cardHolder == null)
                throw new ViewVerificationException("Can not find field _item_3cardHolder");

            _item_3paytableText_5 = _item_3.BfSearch<BitmapTextNode>("paytableText_5");

            if (_item_3paytableText_5 == null)
                throw new ViewVerificationException("Can not find field _item_3paytableText_5");

            _item_3paytableText_4 = _item_3.BfSearch<BitmapTextNode>("paytableText_4");

            if (_item_3paytableText_4 == null)
                throw new ViewVerificationException("Can not find field _item_3paytableText_4");

            _item_3paytableText_3 = _item_3.BfSearch<BitmapTextNode>("paytableText_3");

            if (_item_3paytableText_3 == null)
                throw new ViewVerificationException("Can not find field _item_3paytableText_3");

            _item_3paytableText_2 = _item_3.BfSearch<BitmapTextNode>("paytableText_2");

            if (_item_3paytableText_2 == null)
                throw new ViewVerificationException("Can not find field _item_3paytableText_2");

            _item_3paytableText_1 = _item_3.BfSearch<BitmapTextNode>("paytableText_1");

            if (_item_3paytableText_1 == null)
                throw new ViewVerificationException("Can not find field _item_3paytableText_1");

            _item_3paytableText_0 = _item_3.BfSearch<BitmapTextNode>("paytableText_0");

            if (_item_3paytableText_0 == null)
                throw new ViewVerificationException("Can not find field _item_3paytableText_0");

            _lockStates = _item_3.BfSearch<Node>("lockStates");

            if (_lockStates == null)
                throw new ViewVerificationException("Can not find field _lockStates");

            _item_progress = _item_3.BfSearch<ProgressBarNode>("item_progress");

            if (_item_progress == null)
                throw new ViewVerificationException("Can not find field _item_progress");

            _item_3paytableBtn = _item_3.BfSearch<ButtonNode>("paytableBtn");

            if (_item_3paytableBtn == null)
                throw new ViewVerificationException("Can not find field _item_3paytableBtn");

            _item_3winUpText = _item_3.BfSearch<BitmapTextNode>("winUpText");

            if (_item_3winUpText == null)
                throw new ViewVerificationException("Can not find field _item_3winUpText");

            _item_0scratchTooltipBtn.Clicked += Onitem_0scratchTooltipBtnClicked;

            _item_0keyBtn.Clicked += Onitem_0keyBtnClicked;

            _item_0revealBtn.Clicked += Onitem_0revealBtnClicked;

            _item_0paytableBtn.Clicked += Onitem_0paytableBtnClicked;

            _item_0playBtn.Clicked += Onitem_0playBtnClicked;

            _item_1scratchTooltipBtn.Clicked += Onitem_1scratchTooltipBtnClicked;

            _item_1keyBtn.Clicked += Onitem_1keyBtnClicked;

            _item_1biggerPrizeBtn.Clicked += Onitem_1biggerPrizeBtnClicked;

            _item_1revealBtn.Clicked += Onitem_1revealBtnClicked;

            _item_1paytableBtn.Clicked += Onitem_1paytableBtnClicked;

            _item_1playBtn.Clicked += Onitem_1playBtnClicked;

            _item_2scratchTooltipBtn.Clicked += Onitem_2scratchTooltipBtnClicked;

            _item_2keyBtn.Clicked += Onitem_2keyBtnClicked;

            _item_2biggerPrizeBtn.Clicked += Onitem_2biggerPrizeBtnClicked;

            _item_2revealBtn.Clicked += Onitem_2revealBtnClicked;

            _item_2paytableBtn.Clicked += Onitem_2paytableBtnClicked;

            _item_2playBtn.Clicked += Onitem_2playBtnClicked;

            _progressBtn.Clicked += OnprogressBtnClicked;

            _item_3biggerPrizeBtn.Clicked += Onitem_3biggerPrizeBtnClicked;

            _item_3revealBtn.Clicked += Onitem_3revealBtnClicked;

            _item_3paytableBtn.Clicked += Onitem_3paytableBtnClicked;
        }

        /// <summary>
        /// Logs at call time on the caller's thread, then passes a lambda to
        /// ContextMarshaller.MarshalAsync together with the view's Game. The event itself is sent
        /// when the marshaller runs that lambda.
        /// </summary>
        public void keyAnimStates_key_anim_0()
        {
            Log.Info("Sending event keyAnimStates key_anim_0");
            
            // The lambda captures this and reads _keyAnimStates when it runs, not when it is
            // queued. Each run builds a new ParamEvent carrying the string.
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _keyAnimStates.StateMachine.SendEvent(new ParamEvent<string>("key_anim_0"));
            });
        }

        /// <summary>
        /// With marshal true, the default, it logs and uses ContextMarshaller.Marshal instead of
        /// MarshalAsync. With false it sends at once on the calling thread and writes no log.
        /// </summary>
        public void keyAnimStates_key_anim_0_Sync(bool marshal = true)
        {
            // For example, keyAnimStates_key_anim_0_Sync(false) skips the log and the marshaller
            // and goes straight to the SendEvent in the else branch.
            if (marshal)
            {
                Log.Info("Sending event keyAnimStates key_anim_0");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _keyAnimStates.StateMachine.SendEvent(new ParamEvent<string>("key_anim_0"));
                });
            }
            else
            {
                // This direct path writes no Info entry, so sends made this way do not show up in
                // the log.
                _keyAnimStates.StateMachine.SendEvent(new ParamEvent<string>("key_anim_0"));
            }
        }

        /// <summary>
        /// Methods are declared in the order 0, 2, 1. That order sets nothing; the order of events
        /// is decided by whoever calls these and by the state machine.
        /// </summary>
        public void keyAnimStates_key_anim_2()
        {
            Log.Info("Sending event keyAnimStates key_anim_2");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _keyAnimStates.StateMachine.SendEvent(new ParamEvent<string>("key_anim_2"));
            });
        }

        /// <summary>
        /// Same two-path shape as the key_anim_0 variant, differing only in the event string.
        /// </summary>
        public void keyAnimStates_key_anim_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event keyAnimStates key_anim_2");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _keyAnimStates.StateMachine.SendEvent(new ParamEvent<string>("key_anim_2"));
                });
            }
            else
            {
                _keyAnimStates.StateMachine.SendEvent(new ParamEvent<string>("key_anim_2"));
            }
        }

        /// <summary>
        /// Queues key_anim_1 the same way. The string is passed unchanged, so it must match the
        /// name used by the scene's state machine.
        /// </summary>
        public void keyAnimStates_key_anim_1()
        {
            Log.Info("Sending event keyAnimStates key_anim_1");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _keyAnimStates.StateMachine.SendEvent(new ParamEvent<string>("key_anim_1"));
            });
        }

        /// <summary>
        /// A call with no argument takes the marshalled, logged path, because the parameter
        /// defaults to true.
        /// </summary>
        public void keyAnimStates_key_anim_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event keyAnimStates key_anim_1");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _keyAnimStates.StateMachine.SendEvent(new ParamEvent<string>("key_anim_1"));
                });
            }
            else
            {
                _keyAnimStates.StateMachine.SendEvent(new ParamEvent<string>("key_anim_1"));
            }
        }

        /// <summary>
        /// Note the naming: keyAnim_empty is in camel case, unlike key_anim_0 to key_anim_2, and
        /// the string has to be spelled exactly this way.
        /// </summary>
        public void keyAnimStates_keyAnim_empty()
        {
            Log.Info("Sending event keyAnimStates keyAnim_empty");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _keyAnimStates.StateMachine.SendEvent(new ParamEvent<string>("keyAnim_empty"));
            });
        }

        /// <summary>
        /// Direct or marshalled send of keyAnim_empty, chosen by the marshal flag.
        /// </summary>
        public void keyAnimStates_keyAnim_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event keyAnimStates keyAnim_empty");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _keyAnimStates.StateMachine.SendEvent(new ParamEvent<string>("keyAnim_empty"));
                });
            }
            else
            {
                _keyAnimStates.StateMachine.SendEvent(new ParamEvent<string>("keyAnim_empty"));
            }
        }

        /// <summary>
        /// Only the bigger-prize tooltip node has an item_3 pair, matching the biggerPrizeBtn found
        /// under item_3.
        /// </summary>
        public void biggerPrizeTooltipStates_tooltip_item_3_hide()
        {
            Log.Info("Sending event biggerPrizeTooltipStates tooltip_item_3_hide");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _biggerPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_3_hide"));
            });
        }

        /// <summary>
        /// Passing false sends tooltip_item_3_hide immediately on the current thread, with no log
        /// and no marshaller.
        /// </summary>
        public void biggerPrizeTooltipStates_tooltip_item_3_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event biggerPrizeTooltipStates tooltip_item_3_hide");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _biggerPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_3_hide"));
                });
            }
            else
            {
                _biggerPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_3_hide"));
            }
        }

        /// <summary>
        /// Sends tooltip_item_2_show to the bigger-prize node only. A send with the same string to
        /// scratchTooltipStates needs its own method.
        /// </summary>
        public void biggerPrizeTooltipStates_tooltip_item_2_show()
        {
            Log.Info("Sending event biggerPrizeTooltipStates tooltip_item_2_show");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _biggerPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_2_show"));
            });
        }

        /// <summary>
        /// With marshal true, this logs before Marshal is called; the SendEvent inside the lambda
        /// runs when the marshaller runs it.
        /// </summary>
        public void biggerPrizeTooltipStates_tooltip_item_2_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event biggerPrizeTooltipStates tooltip_item_2_show");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _biggerPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_2_show"));
                });
            }
            else
            {
                _biggerPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_2_show"));
            }
        }

        /// <summary>
        /// tooltip_item_1_show for the bigger-prize node. item_1 is the lowest index this node has,
        /// because item_0 binds no biggerPrizeBtn.
        /// </summary>
        public void biggerPrizeTooltipStates_tooltip_item_1_show()
        {
            Log.Info("Sending event biggerPrizeTooltipStates tooltip_item_1_show");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _biggerPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_1_show"));
            });
        }

        /// <summary>
        /// Two-path variant of the item_1 show send.
        /// </summary>
        public void biggerPrizeTooltipStates_tooltip_item_1_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event biggerPrizeTooltipStates tooltip_item_1_show");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _biggerPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_1_show"));
                });
            }
            else
            {
                _biggerPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_1_show"));
            }
        }

        /// <summary>
        /// Queues tooltip_item_3_show. This view does not call it from item_3's biggerPrizeBtn
        /// handler; callers pair the click with the send themselves.
        /// </summary>
        public void biggerPrizeTooltipStates_tooltip_item_3_show()
        {
            Log.Info("Sending event biggerPrizeTooltipStates tooltip_item_3_show");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _biggerPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_3_show"));
            });
        }

        /// <summary>
        /// Marshalled or direct send of tooltip_item_3_show, following the flag.
        /// </summary>
        public void biggerPrizeTooltipStates_tooltip_item_3_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event biggerPrizeTooltipStates tooltip_item_3_show");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _biggerPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_3_show"));
                });
            }
            else
            {
                _biggerPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_3_show"));
            }
        }

        /// <summary>
        /// Queues the hide event for item_1. Nothing in this class makes show and hide alternate,
        /// so callers control the order.
        /// </summary>
        public void biggerPrizeTooltipStates_tooltip_item_1_hide()
        {
            Log.Info("Sending event biggerPrizeTooltipStates tooltip_item_1_hide");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _biggerPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_1_hide"));
            });
        }

        /// <summary>
        /// Same flag handling as the other _Sync methods: log and Marshal, or send directly with no
        /// log.
        /// </summary>
        public void biggerPrizeTooltipStates_tooltip_item_1_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event biggerPrizeTooltipStates tooltip_item_1_hide");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _biggerPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_1_hide"));
                });
            }
            else
            {
                _biggerPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_1_hide"));
            }
        }

        /// <summary>
        /// Sends tooltip_item_2_hide to the bigger-prize node's own state machine.
        /// </summary>
        public void biggerPrizeTooltipStates_tooltip_item_2_hide()
        {
            Log.Info("Sending event biggerPrizeTooltipStates tooltip_item_2_hide");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _biggerPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_2_hide"));
            });
        }

        /// <summary>
        /// Synchronous variant for the item_2 hide event.
        /// </summary>
        public void biggerPrizeTooltipStates_tooltip_item_2_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event biggerPrizeTooltipStates tooltip_item_2_hide");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _biggerPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_2_hide"));
                });
            }
            else
            {
                _biggerPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_2_hide"));
            }
        }

        /// <summary>
        /// tooltip_empty carries no item index. The scratch, lock and progress tooltip nodes each
        /// accept the same string through their own methods.
        /// </summary>
        public void biggerPrizeTooltipStates_tooltip_empty()
        {
            Log.Info("Sending event biggerPrizeTooltipStates tooltip_empty");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _biggerPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
            });
        }

        /// <summary>
        /// Direct or marshalled tooltip_empty for the bigger-prize node.
        /// </summary>
        public void biggerPrizeTooltipStates_tooltip_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event biggerPrizeTooltipStates tooltip_empty");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _biggerPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
                });
            }
            else
            {
                _biggerPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
            }
        }

        /// <summary>
        /// Same string as the bigger-prize item_1 hide, but sent to scratchTooltipStates, so only
        /// that node's state machine receives it.
        /// </summary>
        public void scratchTooltipStates_tooltip_item_1_hide()
        {
            Log.Info("Sending event scratchTooltipStates tooltip_item_1_hide");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _scratchTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_1_hide"));
            });
        }

        /// <summary>
        /// Passing false sends it directly and skips logging.
        /// </summary>
        public void scratchTooltipStates_tooltip_item_1_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event scratchTooltipStates tooltip_item_1_hide");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _scratchTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_1_hide"));
                });
            }
            else
            {
                _scratchTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_1_hide"));
            }
        }

        /// <summary>
        /// Queues tooltip_item_2_show on the scratch tooltip node; item_2 is the highest index this
        /// node has.
        /// </summary>
        public void scratchTooltipStates_tooltip_item_2_show()
        {
            Log.Info("Sending event scratchTooltipStates tooltip_item_2_show");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _scratchTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_2_show"));
            });
        }

        /// <summary>
        /// Two-path variant, logged only when marshalled.
        /// </summary>
        public void scratchTooltipStates_tooltip_item_2_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event scratchTooltipStates tooltip_item_2_show");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _scratchTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_2_show"));
                });
            }
            else
            {
                _scratchTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_2_show"));
            }
        }

        /// <summary>
        /// Queues tooltip_item_1_show for the scratch tooltip node.
        /// </summary>
        public void scratchTooltipStates_tooltip_item_1_show()
        {
            Log.Info("Sending event scratchTooltipStates tooltip_item_1_show");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _scratchTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_1_show"));
            });
        }

        /// <summary>
        /// The default argument routes the send through ContextMarshaller.Marshal after logging.
        /// </summary>
        public void scratchTooltipStates_tooltip_item_1_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event scratchTooltipStates tooltip_item_1_show");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _scratchTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_1_show"));
                });
            }
            else
            {
                _scratchTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_1_show"));
            }
        }

        /// <summary>
        /// item_0 appears here and in lockTooltipsStates but not in biggerPrizeTooltipStates,
        /// following which buttons item_0 binds.
        /// </summary>
        public void scratchTooltipStates_tooltip_item_0_show()
        {
            Log.Info("Sending event scratchTooltipStates tooltip_item_0_show");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _scratchTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_0_show"));
            });
        }

        /// <summary>
        /// Direct or marshalled send of tooltip_item_0_show.
        /// </summary>
        public void scratchTooltipStates_tooltip_item_0_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event scratchTooltipStates tooltip_item_0_show");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _scratchTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_0_show"));
                });
            }
            else
            {
                _scratchTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_0_show"));
            }
        }

        /// <summary>
        /// Hide counterpart of the item_0 show on the scratch tooltip node.
        /// </summary>
        public void scratchTooltipStates_tooltip_item_0_hide()
        {
            Log.Info("Sending event scratchTooltipStates tooltip_item_0_hide");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _scratchTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_0_hide"));
            });
        }

        /// <summary>
        /// With marshal false, the else branch sends tooltip_item_0_hide without a log entry.
        /// </summary>
        public void scratchTooltipStates_tooltip_item_0_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event scratchTooltipStates tooltip_item_0_hide");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _scratchTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_0_hide"));
                });
            }
            else
            {
                _scratchTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_0_hide"));
            }
        }

        /// <summary>
        /// Queues tooltip_item_2_hide on the scratch tooltip node.
        /// </summary>
        public void scratchTooltipStates_tooltip_item_2_hide()
        {
            Log.Info("Sending event scratchTooltipStates tooltip_item_2_hide");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _scratchTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_2_hide"));
            });
        }

        /// <summary>
        /// Synchronous variant for the item_2 hide.
        /// </summary>
        public void scratchTooltipStates_tooltip_item_2_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event scratchTooltipStates tooltip_item_2_hide");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _scratchTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_2_hide"));
                });
            }
            else
            {
                _scratchTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_2_hide"));
            }
        }

        /// <summary>
        /// Scratch tooltip node's tooltip_empty, independent of the same-named events on the other
        /// tooltip nodes.
        /// </summary>
        public void scratchTooltipStates_tooltip_empty()
        {
            Log.Info("Sending event scratchTooltipStates tooltip_empty");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _scratchTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
            });
        }

        /// <summary>
        /// Marshalled send by default; direct and unlogged when false.
        /// </summary>
        public void scratchTooltipStates_tooltip_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event scratchTooltipStates tooltip_empty");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _scratchTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
                });
            }
            else
            {
                _scratchTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
            }
        }

        /// <summary>
        /// The lock tooltip set mirrors the scratch tooltip set: show and hide for item_0 to item_2
        /// plus tooltip_empty.
        /// </summary>
        public void lockTooltipsStates_tooltip_item_1_hide()
        {
            Log.Info("Sending event lockTooltipsStates tooltip_item_1_hide");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _lockTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_1_hide"));
            });
        }

        /// <summary>
        /// Same two-path shape, aimed at _lockTooltipsStates.
        /// </summary>
        public void lockTooltipsStates_tooltip_item_1_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event lockTooltipsStates tooltip_item_1_hide");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _lockTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_1_hide"));
                });
            }
            else
            {
                _lockTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_1_hide"));
            }
        }

        /// <summary>
        /// Queues tooltip_item_2_show for the lock tooltip node.
        /// </summary>
        public void lockTooltipsStates_tooltip_item_2_show()
        {
            Log.Info("Sending event lockTooltipsStates tooltip_item_2_show");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _lockTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_2_show"));
            });
        }

        /// <summary>
        /// Logs only on the marshalled path, then hands the send to Marshal.
        /// </summary>
        public void lockTooltipsStates_tooltip_item_2_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event lockTooltipsStates tooltip_item_2_show");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _lockTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_2_show"));
                });
            }
            else
            {
                _lockTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_2_show"));
            }
        }

        /// <summary>
        /// Queues tooltip_item_1_show for the lock tooltip node.
        /// </summary>
        public void lockTooltipsStates_tooltip_item_1_show()
        {
            Log.Info("Sending event lockTooltipsStates tooltip_item_1_show");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _lockTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_1_show"));
            });
        }

        /// <summary>
        /// Direct or marshalled item_1 show, chosen by the flag.
        /// </summary>
        public void lockTooltipsStates_tooltip_item_1_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event lockTooltipsStates tooltip_item_1_show");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _lockTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_1_show"));
                });
            }
            else
            {
                _lockTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_1_show"));
            }
        }

        /// <summary>
        /// Queues tooltip_item_0_show for the lock tooltip node.
        /// </summary>
        public void lockTooltipsStates_tooltip_item_0_show()
        {
            Log.Info("Sending event lockTooltipsStates tooltip_item_0_show");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _lockTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_0_show"));
            });
        }

        /// <summary>
        /// Synchronous variant of the lock item_0 show.
        /// </summary>
        public void lockTooltipsStates_tooltip_item_0_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event lockTooltipsStates tooltip_item_0_show");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _lockTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_0_show"));
                });
            }
            else
            {
                _lockTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_0_show"));
            }
        }

        /// <summary>
        /// Queues tooltip_item_0_hide for the lock tooltip node.
        /// </summary>
        public void lockTooltipsStates_tooltip_item_0_hide()
        {
            Log.Info("Sending event lockTooltipsStates tooltip_item_0_hide");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _lockTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_0_hide"));
            });
        }

        /// <summary>
        /// With false, sends on the calling thread and writes no log.
        /// </summary>
        public void lockTooltipsStates_tooltip_item_0_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event lockTooltipsStates tooltip_item_0_hide");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _lockTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_0_hide"));
                });
            }
            else
            {
                _lockTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_0_hide"));
            }
        }

        /// <summary>
        /// Queues tooltip_item_2_hide for the lock tooltip node.
        /// </summary>
        public void lockTooltipsStates_tooltip_item_2_hide()
        {
            Log.Info("Sending event lockTooltipsStates tooltip_item_2_hide");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _lockTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_2_hide"));
            });
        }

        /// <summary>
        /// Two-path send of the lock item_2 hide.
        /// </summary>
        public void lockTooltipsStates_tooltip_item_2_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event lockTooltipsStates tooltip_item_2_hide");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _lockTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_2_hide"));
                });
            }
            else
            {
                _lockTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_item_2_hide"));
            }
        }

        /// <summary>
        /// Lock tooltip node's tooltip_empty.
        /// </summary>
        public void lockTooltipsStates_tooltip_empty()
        {
            Log.Info("Sending event lockTooltipsStates tooltip_empty");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _lockTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
            });
        }

        /// <summary>
        /// Marshalled by default, direct when false.
        /// </summary>
        public void lockTooltipsStates_tooltip_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event lockTooltipsStates tooltip_empty");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _lockTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
                });
            }
            else
            {
                _lockTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
            }
        }

        /// <summary>
        /// The progress tooltip has a single hide event with no item index, unlike the three
        /// indexed tooltip nodes.
        /// </summary>
        public void tooltipProgressStates_tooltip_hide()
        {
            Log.Info("Sending event tooltipProgressStates tooltip_hide");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _tooltipProgressStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide"));
            });
        }

        /// <summary>
        /// Direct or marshalled tooltip_hide for the progress tooltip node.
        /// </summary>
        public void tooltipProgressStates_tooltip_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipProgressStates tooltip_hide");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _tooltipProgressStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide"));
                });
            }
            else
            {
                _tooltipProgressStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide"));
            }
        }

        /// <summary>
        /// Queues tooltip_show. progressBtn's click handler does not send it, so a subscriber to
        /// progressBtnClicked has to.
        /// </summary>
        public void tooltipProgressStates_tooltip_show()
        {
            Log.Info("Sending event tooltipProgressStates tooltip_show");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _tooltipProgressStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"));
            });
        }

        /// <summary>
        /// Synchronous variant of the progress tooltip show.
        /// </summary>
        public void tooltipProgressStates_tooltip_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipProgressStates tooltip_show");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _tooltipProgressStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"));
                });
            }
            else
            {
                _tooltipProgressStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"));
            }
        }

        /// <summary>
        /// Progress tooltip's tooltip_empty, the same string as on the other tooltip nodes but a
        /// separate target.
        /// </summary>
        public void tooltipProgressStates_tooltip_empty()
        {
            Log.Info("Sending event tooltipProgressStates tooltip_empty");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _tooltipProgressStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
            });
        }

        /// <summary>
        /// Flag-selected send of tooltip_empty to the progress tooltip node.
        /// </summary>
        public void tooltipProgressStates_tooltip_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipProgressStates tooltip_empty");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _tooltipProgressStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
                });
            }
            else
            {
                _tooltipProgressStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
            }
        }

        /// <summary>
        /// Queues btn_sound_play on the sound node. No click handler here sends it on its own, so a
        /// caller pairs it with a click.
        /// </summary>
        public void mapSoundStates_btn_sound_play()
        {
            Log.Info("Sending event mapSoundStates btn_sound_play");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _mapSoundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play"));
            });
        }

        /// <summary>
        /// Logs and marshals by default; false sends btn_sound_play directly.
        /// </summary>
        public void mapSoundStates_btn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event mapSoundStates btn_sound_play");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _mapSoundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play"));
                });
            }
            else
            {
                _mapSoundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play"));
            }
        }

        /// <summary>
        /// Stop counterpart of btn_sound_play. Play and stop are separate events, and nothing here
        /// enforces their order.
        /// </summary>
        public void mapSoundStates_btn_sound_stop()
        {
            Log.Info("Sending event mapSoundStates btn_sound_stop");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _mapSoundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop"));
            });
        }

        /// <summary>
        /// Two-path send of btn_sound_stop.
        /// </summary>
        public void mapSoundStates_btn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event mapSoundStates btn_sound_stop");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _mapSoundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop"));
                });
            }
            else
            {
                _mapSoundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop"));
            }
        }

        /// <summary>
        /// Queues open_card_sound_play. The view sends no card event alongside it, so callers
        /// combine it with item_N_item_open_card when they need both.
        /// </summary>
        public void mapSoundStates_open_card_sound_play()
        {
            Log.Info("Sending event mapSoundStates open_card_sound_play");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _mapSoundStates.StateMachine.SendEvent(new ParamEvent<string>("open_card_sound_play"));
            });
        }

        /// <summary>
        /// Direct or marshalled open_card_sound_play.
        /// </summary>
        public void mapSoundStates_open_card_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event mapSoundStates open_card_sound_play");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _mapSoundStates.StateMachine.SendEvent(new ParamEvent<string>("open_card_sound_play"));
                });
            }
            else
            {
                _mapSoundStates.StateMachine.SendEvent(new ParamEvent<string>("open_card_sound_play"));
            }
        }

        /// <summary>
        /// Stop counterpart for the open-card sound.
        /// </summary>
        public void mapSoundStates_open_card_sound_stop()
        {
            Log.Info("Sending event mapSoundStates open_card_sound_stop");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _mapSoundStates.StateMachine.SendEvent(new ParamEvent<string>("open_card_sound_stop"));
            });
        }

        /// <summary>
        /// Synchronous variant of open_card_sound_stop.
        /// </summary>
        public void mapSoundStates_open_card_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event mapSoundStates open_card_sound_stop");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _mapSoundStates.StateMachine.SendEvent(new ParamEvent<string>("open_card_sound_stop"));
                });
            }
            else
            {
                _mapSoundStates.StateMachine.SendEvent(new ParamEvent<string>("open_card_sound_stop"));
            }
        }

        /// <summary>
        /// Targets item_0's own container state machine, not any child. item_hide, item_open_card,
        /// item_empty and item_idle exist for all four slots.
        /// </summary>
        public void item_0_item_hide()
        {
            Log.Info("Sending event item_0 item_hide");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_0.StateMachine.SendEvent(new ParamEvent<string>("item_hide"));
            });
        }

        /// <summary>
        /// For example, item_0_item_hide_Sync() with the default true logs "Sending event item_0
        /// item_hide" and then runs the send through Marshal.
        /// </summary>
        public void item_0_item_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0 item_hide");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_0.StateMachine.SendEvent(new ParamEvent<string>("item_hide"));
                });
            }
            else
            {
                _item_0.StateMachine.SendEvent(new ParamEvent<string>("item_hide"));
            }
        }

        /// <summary>
        /// Queues item_open_card for the first slot. No click handler here sends it, so a
        /// subscriber to item_0revealBtnClicked or similar decides when to send it.
        /// </summary>
        public void item_0_item_open_card()
        {
            Log.Info("Sending event item_0 item_open_card");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_0.StateMachine.SendEvent(new ParamEvent<string>("item_open_card"));
            });
        }

        /// <summary>
        /// Direct or marshalled item_open_card for item_0.
        /// </summary>
        public void item_0_item_open_card_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0 item_open_card");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_0.StateMachine.SendEvent(new ParamEvent<string>("item_open_card"));
                });
            }
            else
            {
                _item_0.StateMachine.SendEvent(new ParamEvent<string>("item_open_card"));
            }
        }

        /// <summary>
        /// Queues item_empty for item_0.
        /// </summary>
        public void item_0_item_empty()
        {
            Log.Info("Sending event item_0 item_empty");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_0.StateMachine.SendEvent(new ParamEvent<string>("item_empty"));
            });
        }

        /// <summary>
        /// Two-path variant of item_0's item_empty.
        /// </summary>
        public void item_0_item_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0 item_empty");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_0.StateMachine.SendEvent(new ParamEvent<string>("item_empty"));
                });
            }
            else
            {
                _item_0.StateMachine.SendEvent(new ParamEvent<string>("item_empty"));
            }
        }

        /// <summary>
        /// Queues item_idle for the first slot's container.
        /// </summary>
        public void item_0_item_idle()
        {
            Log.Info("Sending event item_0 item_idle");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_0.StateMachine.SendEvent(new ParamEvent<string>("item_idle"));
            });
        }

        /// <summary>
        /// Logged and marshalled by default, direct when false.
        /// </summary>
        public void item_0_item_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0 item_idle");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_0.StateMachine.SendEvent(new ParamEvent<string>("item_idle"));
                });
            }
            else
            {
                _item_0.StateMachine.SendEvent(new ParamEvent<string>("item_idle"));
            }
        }

        /// <summary>
        /// keyStates inside item_0, separate from the top-level keyAnimStates node, which has its
        /// own numbered key_anim_N events.
        /// </summary>
        public void item_0keyStates_key_anim()
        {
            Log.Info("Sending event item_0keyStates key_anim");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_0keyStates.StateMachine.SendEvent(new ParamEvent<string>("key_anim"));
            });
        }

        /// <summary>
        /// Direct or marshalled key_anim for item_0's keyStates.
        /// </summary>
        public void item_0keyStates_key_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0keyStates key_anim");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_0keyStates.StateMachine.SendEvent(new ParamEvent<string>("key_anim"));
                });
            }
            else
            {
                _item_0keyStates.StateMachine.SendEvent(new ParamEvent<string>("key_anim"));
            }
        }

        /// <summary>
        /// Queues key_default for item_0's keyStates.
        /// </summary>
        public void item_0keyStates_key_default()
        {
            Log.Info("Sending event item_0keyStates key_default");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_0keyStates.StateMachine.SendEvent(new ParamEvent<string>("key_default"));
            });
        }

        /// <summary>
        /// Synchronous variant of item_0's key_default.
        /// </summary>
        public void item_0keyStates_key_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0keyStates key_default");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_0keyStates.StateMachine.SendEvent(new ParamEvent<string>("key_default"));
                });
            }
            else
            {
                _item_0keyStates.StateMachine.SendEvent(new ParamEvent<string>("key_default"));
            }
        }

        /// <summary>
        /// dis goes to the play ButtonNode's own StateMachine. The same string sent to
        /// playBtnAnimStates uses the separate item_0playBtnplayBtnAnimStates_dis method.
        /// </summary>
        public void item_0playBtn_dis()
        {
            Log.Info("Sending event item_0playBtn dis");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_0playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            });
        }

        /// <summary>
        /// Passing false sends dis to the button directly, without the log.
        /// </summary>
        public void item_0playBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0playBtn dis");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_0playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
                });
            }
            else
            {
                _item_0playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Queues up on the play button's state machine. The click handlers do not send it, so
        /// button state changes here come only from callers.
        /// </summary>
        public void item_0playBtn_up()
        {
            Log.Info("Sending event item_0playBtn up");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_0playBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            });
        }

        /// <summary>
        /// Two-path variant of the play button's up event.
        /// </summary>
        public void item_0playBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0playBtn up");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_0playBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
                });
            }
            else
            {
                _item_0playBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Queues playBtn_anim on the anim-states node found under item_0's play button.
        /// </summary>
        public void item_0playBtnplayBtnAnimStates_playBtn_anim()
        {
            Log.Info("Sending event item_0playBtnplayBtnAnimStates playBtn_anim");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_0playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("playBtn_anim"));
            });
        }

        /// <summary>
        /// Direct or marshalled playBtn_anim for item_0.
        /// </summary>
        public void item_0playBtnplayBtnAnimStates_playBtn_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0playBtnplayBtnAnimStates playBtn_anim");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_0playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("playBtn_anim"));
                });
            }
            else
            {
                _item_0playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("playBtn_anim"));
            }
        }

        /// <summary>
        /// The anim-states node's own dis, separate from the dis sent to the play button itself.
        /// Sending both needs two calls.
        /// </summary>
        public void item_0playBtnplayBtnAnimStates_dis()
        {
            Log.Info("Sending event item_0playBtnplayBtnAnimStates dis");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_0playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            });
        }

        /// <summary>
        /// Synchronous variant of the anim-states dis.
        /// </summary>
        public void item_0playBtnplayBtnAnimStates_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0playBtnplayBtnAnimStates dis");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_0playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dis"));
                });
            }
            else
            {
                _item_0playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Queues playBtn_flyAnim for item_0's play-button anim node.
        /// </summary>
        public void item_0playBtnplayBtnAnimStates_playBtn_flyAnim()
        {
            Log.Info("Sending event item_0playBtnplayBtnAnimStates playBtn_flyAnim");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_0playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("playBtn_flyAnim"));
            });
        }

        /// <summary>
        /// Logged and marshalled by default, direct when false.
        /// </summary>
        public void item_0playBtnplayBtnAnimStates_playBtn_flyAnim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0playBtnplayBtnAnimStates playBtn_flyAnim");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_0playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("playBtn_flyAnim"));
                });
            }
            else
            {
                _item_0playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("playBtn_flyAnim"));
            }
        }

        /// <summary>
        /// Queues playBtn_default for item_0's play-button anim node.
        /// </summary>
        public void item_0playBtnplayBtnAnimStates_playBtn_default()
        {
            Log.Info("Sending event item_0playBtnplayBtnAnimStates playBtn_default");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_0playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("playBtn_default"));
            });
        }

        /// <summary>
        /// Two-path playBtn_default send.
        /// </summary>
        public void item_0playBtnplayBtnAnimStates_playBtn_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0playBtnplayBtnAnimStates playBtn_default");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_0playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("playBtn_default"));
                });
            }
            else
            {
                _item_0playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("playBtn_default"));
            }
        }

        /// <summary>
        /// Background-states events carry the playBtnBg_ prefix, unlike the playBtn_ events of the
        /// anim node beside it.
        /// </summary>
        public void item_0playBtnplayBtnBgStates_playBtnBg_anim()
        {
            Log.Info("Sending event item_0playBtnplayBtnBgStates playBtnBg_anim");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_0playBtnplayBtnBgStates.StateMachine.SendEvent(new ParamEvent<string>("playBtnBg_anim"));
            });
        }

        /// <summary>
        /// Direct or marshalled playBtnBg_anim for item_0.
        /// </summary>
        public void item_0playBtnplayBtnBgStates_playBtnBg_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0playBtnplayBtnBgStates playBtnBg_anim");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_0playBtnplayBtnBgStates.StateMachine.SendEvent(new ParamEvent<string>("playBtnBg_anim"));
                });
            }
            else
            {
                _item_0playBtnplayBtnBgStates.StateMachine.SendEvent(new ParamEvent<string>("playBtnBg_anim"));
            }
        }

        /// <summary>
        /// Queues playBtnBg_default for item_0's background node.
        /// </summary>
        public void item_0playBtnplayBtnBgStates_playBtnBg_default()
        {
            Log.Info("Sending event item_0playBtnplayBtnBgStates playBtnBg_default");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_0playBtnplayBtnBgStates.StateMachine.SendEvent(new ParamEvent<string>("playBtnBg_default"));
            });
        }

        /// <summary>
        /// Synchronous variant of item_0's playBtnBg_default.
        /// </summary>
        public void item_0playBtnplayBtnBgStates_playBtnBg_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0playBtnplayBtnBgStates playBtnBg_default");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_0playBtnplayBtnBgStates.StateMachine.SendEvent(new ParamEvent<string>("playBtnBg_default"));
                });
            }
            else
            {
                _item_0playBtnplayBtnBgStates.StateMachine.SendEvent(new ParamEvent<string>("playBtnBg_default"));
            }
        }

        /// <summary>
        /// item_1's copy of the container events, sent to _item_1's state machine.
        /// </summary>
        public void item_1_item_hide()
        {
            Log.Info("Sending event item_1 item_hide");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_1.StateMachine.SendEvent(new ParamEvent<string>("item_hide"));
            });
        }

        /// <summary>
        /// Flag-selected send of item_hide to item_1.
        /// </summary>
        public void item_1_item_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1 item_hide");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_1.StateMachine.SendEvent(new ParamEvent<string>("item_hide"));
                });
            }
            else
            {
                _item_1.StateMachine.SendEvent(new ParamEvent<string>("item_hide"));
            }
        }

        /// <summary>
        /// Queues item_open_card for the second slot.
        /// </summary>
        public void item_1_item_open_card()
        {
            Log.Info("Sending event item_1 item_open_card");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_1.StateMachine.SendEvent(new ParamEvent<string>("item_open_card"));
            });
        }

        /// <summary>
        /// Direct or marshalled item_open_card for item_1.
        /// </summary>
        public void item_1_item_open_card_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1 item_open_card");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_1.StateMachine.SendEvent(new ParamEvent<string>("item_open_card"));
                });
            }
            else
            {
                _item_1.StateMachine.SendEvent(new ParamEvent<string>("item_open_card"));
            }
        }

        /// <summary>
        /// Queues item_empty for item_1.
        /// </summary>
        public void item_1_item_empty()
        {
            Log.Info("Sending event item_1 item_empty");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_1.StateMachine.SendEvent(new ParamEvent<string>("item_empty"));
            });
        }

        /// <summary>
        /// Two-path item_empty for the second slot.
        /// </summary>
        public void item_1_item_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1 item_empty");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_1.StateMachine.SendEvent(new ParamEvent<string>("item_empty"));
                });
            }
            else
            {
                _item_1.StateMachine.SendEvent(new ParamEvent<string>("item_empty"));
            }
        }

        /// <summary>
        /// Queues item_idle for item_1.
        /// </summary>
        public void item_1_item_idle()
        {
            Log.Info("Sending event item_1 item_idle");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_1.StateMachine.SendEvent(new ParamEvent<string>("item_idle"));
            });
        }

        /// <summary>
        /// Logged and marshalled by default, direct when false.
        /// </summary>
        public void item_1_item_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1 item_idle");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_1.StateMachine.SendEvent(new ParamEvent<string>("item_idle"));
                });
            }
            else
            {
                _item_1.StateMachine.SendEvent(new ParamEvent<string>("item_idle"));
            }
        }

        /// <summary>
        /// key_anim for item_1's keyStates, looked up from _item_1 in InitializeComponent.
        /// </summary>
        public void item_1keyStates_key_anim()
        {
            Log.Info("Sending event item_1keyStates key_anim");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_1keyStates.StateMachine.SendEvent(new ParamEvent<string>("key_anim"));
            });
        }

        /// <summary>
        /// Synchronous variant of item_1's key_anim.
        /// </summary>
        public void item_1keyStates_key_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1keyStates key_anim");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_1keyStates.StateMachine.SendEvent(new ParamEvent<string>("key_anim"));
                });
            }
            else
            {
                _item_1keyStates.StateMachine.SendEvent(new ParamEvent<string>("key_anim"));
            }
        }

        /// <summary>
        /// Queues key_default for item_1's keyStates.
        /// </summary>
        public void item_1keyStates_key_default()
        {
            Log.Info("Sending event item_1keyStates key_default");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_1keyStates.StateMachine.SendEvent(new ParamEvent<string>("key_default"));
            });
        }

        /// <summary>
        /// Direct or marshalled key_default for item_1.
        /// </summary>
        public void item_1keyStates_key_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1keyStates key_default");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_1keyStates.StateMachine.SendEvent(new ParamEvent<string>("key_default"));
                });
            }
            else
            {
                _item_1keyStates.StateMachine.SendEvent(new ParamEvent<string>("key_default"));
            }
        }

        /// <summary>
        /// Queues dis on item_1's play ButtonNode.
        /// </summary>
        public void item_1playBtn_dis()
        {
            Log.Info("Sending event item_1playBtn dis");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_1playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            });
        }

        /// <summary>
        /// Passing false sends dis to item_1's play button directly.
        /// </summary>
        public void item_1playBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1playBtn dis");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_1playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
                });
            }
            else
            {
                _item_1playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Queues up on item_1's play button.
        /// </summary>
        public void item_1playBtn_up()
        {
            Log.Info("Sending event item_1playBtn up");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_1playBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            });
        }

        /// <summary>
        /// Two-path up event for item_1's play button.
        /// </summary>
        public void item_1playBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1playBtn up");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_1playBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
                });
            }
            else
            {
                _item_1playBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Queues playBtn_anim on item_1's play-button anim node.
        /// </summary>
        public void item_1playBtnplayBtnAnimStates_playBtn_anim()
        {
            Log.Info("Sending event item_1playBtnplayBtnAnimStates playBtn_anim");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_1playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("playBtn_anim"));
            });
        }

        /// <summary>
        /// Direct or marshalled playBtn_anim for item_1.
        /// </summary>
        public void item_1playBtnplayBtnAnimStates_playBtn_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1playBtnplayBtnAnimStates playBtn_anim");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_1playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("playBtn_anim"));
                });
            }
            else
            {
                _item_1playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("playBtn_anim"));
            }
        }

        /// <summary>
        /// Anim-node dis for item_1, separate from item_1playBtn_dis.
        /// </summary>
        public void item_1playBtnplayBtnAnimStates_dis()
        {
            Log.Info("Sending event item_1playBtnplayBtnAnimStates dis");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_1playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            });
        }

        /// <summary>
        /// Synchronous variant of item_1's anim-node dis.
        /// </summary>
        public void item_1playBtnplayBtnAnimStates_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1playBtnplayBtnAnimStates dis");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_1playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dis"));
                });
            }
            else
            {
                _item_1playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Queues playBtn_flyAnim for item_1.
        /// </summary>
        public void item_1playBtnplayBtnAnimStates_playBtn_flyAnim()
        {
            Log.Info("Sending event item_1playBtnplayBtnAnimStates playBtn_flyAnim");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_1playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("playBtn_flyAnim"));
            });
        }

        /// <summary>
        /// Logged and marshalled by default, direct when false.
        /// </summary>
        public void item_1playBtnplayBtnAnimStates_playBtn_flyAnim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1playBtnplayBtnAnimStates playBtn_flyAnim");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_1playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("playBtn_flyAnim"));
                });
            }
            else
            {
                _item_1playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("playBtn_flyAnim"));
            }
        }

        /// <summary>
        /// Queues playBtn_default for item_1's anim node.
        /// </summary>
        public void item_1playBtnplayBtnAnimStates_playBtn_default()
        {
            Log.Info("Sending event item_1playBtnplayBtnAnimStates playBtn_default");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_1playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("playBtn_default"));
            });
        }

        /// <summary>
        /// Two-path playBtn_default for item_1.
        /// </summary>
        public void item_1playBtnplayBtnAnimStates_playBtn_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1playBtnplayBtnAnimStates playBtn_default");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_1playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("playBtn_default"));
                });
            }
            else
            {
                _item_1playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("playBtn_default"));
            }
        }

        /// <summary>
        /// Queues playBtnBg_anim for item_1's background node.
        /// </summary>
        public void item_1playBtnplayBtnBgStates_playBtnBg_anim()
        {
            Log.Info("Sending event item_1playBtnplayBtnBgStates playBtnBg_anim");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_1playBtnplayBtnBgStates.StateMachine.SendEvent(new ParamEvent<string>("playBtnBg_anim"));
            });
        }

        /// <summary>
        /// Direct or marshalled playBtnBg_anim for item_1.
        /// </summary>
        public void item_1playBtnplayBtnBgStates_playBtnBg_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1playBtnplayBtnBgStates playBtnBg_anim");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_1playBtnplayBtnBgStates.StateMachine.SendEvent(new ParamEvent<string>("playBtnBg_anim"));
                });
            }
            else
            {
                _item_1playBtnplayBtnBgStates.StateMachine.SendEvent(new ParamEvent<string>("playBtnBg_anim"));
            }
        }

        /// <summary>
        /// Queues playBtnBg_default for item_1.
        /// </summary>
        public void item_1playBtnplayBtnBgStates_playBtnBg_default()
        {
            Log.Info("Sending event item_1playBtnplayBtnBgStates playBtnBg_default");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_1playBtnplayBtnBgStates.StateMachine.SendEvent(new ParamEvent<string>("playBtnBg_default"));
            });
        }

        /// <summary>
        /// Synchronous variant of item_1's playBtnBg_default.
        /// </summary>
        public void item_1playBtnplayBtnBgStates_playBtnBg_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1playBtnplayBtnBgStates playBtnBg_default");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_1playBtnplayBtnBgStates.StateMachine.SendEvent(new ParamEvent<string>("playBtnBg_default"));
                });
            }
            else
            {
                _item_1playBtnplayBtnBgStates.StateMachine.SendEvent(new ParamEvent<string>("playBtnBg_default"));
            }
        }

        /// <summary>
        /// Third slot's container events begin here, sent to _item_2's state machine.
        /// </summary>
        public void item_2_item_hide()
        {
            Log.Info("Sending event item_2 item_hide");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_2.StateMachine.SendEvent(new ParamEvent<string>("item_hide"));
            });
        }

        /// <summary>
        /// Flag-selected item_hide for item_2.
        /// </summary>
        public void item_2_item_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2 item_hide");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_2.StateMachine.SendEvent(new ParamEvent<string>("item_hide"));
                });
            }
            else
            {
                _item_2.StateMachine.SendEvent(new ParamEvent<string>("item_hide"));
            }
        }

        /// <summary>
        /// Queues item_open_card for item_2.
        /// </summary>
        public void item_2_item_open_card()
        {
            Log.Info("Sending event item_2 item_open_card");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_2.StateMachine.SendEvent(new ParamEvent<string>("item_open_card"));
            });
        }

        /// <summary>
        /// Direct or marshalled item_open_card for the third slot.
        /// </summary>
        public void item_2_item_open_card_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2 item_open_card");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_2.StateMachine.SendEvent(new ParamEvent<string>("item_open_card"));
                });
            }
            else
            {
                _item_2.StateMachine.SendEvent(new ParamEvent<string>("item_open_card"));
            }
        }

        /// <summary>
        /// Queues item_empty for item_2.
        /// </summary>
        public void item_2_item_empty()
        {
            Log.Info("Sending event item_2 item_empty");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_2.StateMachine.SendEvent(new ParamEvent<string>("item_empty"));
            });
        }

        /// <summary>
        /// Two-path item_empty for item_2.
        /// </summary>
        public void item_2_item_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2 item_empty");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_2.StateMachine.SendEvent(new ParamEvent<string>("item_empty"));
                });
            }
            else
            {
                _item_2.StateMachine.SendEvent(new ParamEvent<string>("item_empty"));
            }
        }

        /// <summary>
        /// Queues item_idle for item_2.
        /// </summary>
        public void item_2_item_idle()
        {
            Log.Info("Sending event item_2 item_idle");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_2.StateMachine.SendEvent(new ParamEvent<string>("item_idle"));
            });
        }

        /// <summary>
        /// Logged and marshalled by default, direct when false.
        /// </summary>
        public void item_2_item_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2 item_idle");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_2.StateMachine.SendEvent(new ParamEvent<string>("item_idle"));
                });
            }
            else
            {
                _item_2.StateMachine.SendEvent(new ParamEvent<string>("item_idle"));
            }
        }

        /// <summary>
        /// key_anim for item_2's keyStates. item_2 is the last slot that has keyStates.
        /// </summary>
        public void item_2keyStates_key_anim()
        {
            Log.Info("Sending event item_2keyStates key_anim");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_2keyStates.StateMachine.SendEvent(new ParamEvent<string>("key_anim"));
            });
        }

        /// <summary>
        /// Synchronous variant of item_2's key_anim.
        /// </summary>
        public void item_2keyStates_key_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2keyStates key_anim");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_2keyStates.StateMachine.SendEvent(new ParamEvent<string>("key_anim"));
                });
            }
            else
            {
                _item_2keyStates.StateMachine.SendEvent(new ParamEvent<string>("key_anim"));
            }
        }

        /// <summary>
        /// Queues key_default for item_2's keyStates.
        /// </summary>
        public void item_2keyStates_key_default()
        {
            Log.Info("Sending event item_2keyStates key_default");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_2keyStates.StateMachine.SendEvent(new ParamEvent<string>("key_default"));
            });
        }

        /// <summary>
        /// Direct or marshalled key_default for item_2.
        /// </summary>
        public void item_2keyStates_key_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2keyStates key_default");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_2keyStates.StateMachine.SendEvent(new ParamEvent<string>("key_default"));
                });
            }
            else
            {
                _item_2keyStates.StateMachine.SendEvent(new ParamEvent<string>("key_default"));
            }
        }

        /// <summary>
        /// Queues dis on item_2's play ButtonNode. item_2 is the last slot with a play button.
        /// </summary>
        public void item_2playBtn_dis()
        {
            Log.Info("Sending event item_2playBtn dis");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_2playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            });
        }

        /// <summary>
        /// Passing false sends dis directly, with no log.
        /// </summary>
        public void item_2playBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2playBtn dis");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_2playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
                });
            }
            else
            {
                _item_2playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Queues up on item_2's play button.
        /// </summary>
        public void item_2playBtn_up()
        {
            Log.Info("Sending event item_2playBtn up");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_2playBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            });
        }

        /// <summary>
        /// Two-path up event for item_2.
        /// </summary>
        public void item_2playBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2playBtn up");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_2playBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
                });
            }
            else
            {
                _item_2playBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Queues playBtn_anim for item_2's anim node.
        /// </summary>
        public void item_2playBtnplayBtnAnimStates_playBtn_anim()
        {
            Log.Info("Sending event item_2playBtnplayBtnAnimStates playBtn_anim");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_2playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("playBtn_anim"));
            });
        }

        /// <summary>
        /// Direct or marshalled playBtn_anim for item_2.
        /// </summary>
        public void item_2playBtnplayBtnAnimStates_playBtn_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2playBtnplayBtnAnimStates playBtn_anim");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_2playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("playBtn_anim"));
                });
            }
            else
            {
                _item_2playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("playBtn_anim"));
            }
        }

        /// <summary>
        /// Anim-node dis for item_2, separate from item_2playBtn_dis.
        /// </summary>
        public void item_2playBtnplayBtnAnimStates_dis()
        {
            Log.Info("Sending event item_2playBtnplayBtnAnimStates dis");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_2playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            });
        }

        /// <summary>
        /// Synchronous variant of item_2's anim-node dis.
        /// </summary>
        public void item_2playBtnplayBtnAnimStates_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2playBtnplayBtnAnimStates dis");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_2playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dis"));
                });
            }
            else
            {
                _item_2playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Queues playBtn_flyAnim for item_2.
        /// </summary>
        public void item_2playBtnplayBtnAnimStates_playBtn_flyAnim()
        {
            Log.Info("Sending event item_2playBtnplayBtnAnimStates playBtn_flyAnim");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_2playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("playBtn_flyAnim"));
            });
        }

        /// <summary>
        /// Logged and marshalled by default, direct when false.
        /// </summary>
        public void item_2playBtnplayBtnAnimStates_playBtn_flyAnim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2playBtnplayBtnAnimStates playBtn_flyAnim");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_2playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("playBtn_flyAnim"));
                });
            }
            else
            {
                _item_2playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("playBtn_flyAnim"));
            }
        }

        /// <summary>
        /// Queues playBtn_default for item_2's anim node.
        /// </summary>
        public void item_2playBtnplayBtnAnimStates_playBtn_default()
        {
            Log.Info("Sending event item_2playBtnplayBtnAnimStates playBtn_default");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_2playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("playBtn_default"));
            });
        }

        /// <summary>
        /// Two-path playBtn_default for item_2.
        /// </summary>
        public void item_2playBtnplayBtnAnimStates_playBtn_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2playBtnplayBtnAnimStates playBtn_default");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_2playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("playBtn_default"));
                });
            }
            else
            {
                _item_2playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<string>("playBtn_default"));
            }
        }

        /// <summary>
        /// Queues playBtnBg_anim for item_2's background node.
        /// </summary>
        public void item_2playBtnplayBtnBgStates_playBtnBg_anim()
        {
            Log.Info("Sending event item_2playBtnplayBtnBgStates playBtnBg_anim");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_2playBtnplayBtnBgStates.StateMachine.SendEvent(new ParamEvent<string>("playBtnBg_anim"));
            });
        }

        /// <summary>
        /// Direct or marshalled playBtnBg_anim for item_2.
        /// </summary>
        public void item_2playBtnplayBtnBgStates_playBtnBg_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2playBtnplayBtnBgStates playBtnBg_anim");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_2playBtnplayBtnBgStates.StateMachine.SendEvent(new ParamEvent<string>("playBtnBg_anim"));
                });
            }
            else
            {
                _item_2playBtnplayBtnBgStates.StateMachine.SendEvent(new ParamEvent<string>("playBtnBg_anim"));
            }
        }

        /// <summary>
        /// Queues playBtnBg_default for item_2.
        /// </summary>
        public void item_2playBtnplayBtnBgStates_playBtnBg_default()
        {
            Log.Info("Sending event item_2playBtnplayBtnBgStates playBtnBg_default");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_2playBtnplayBtnBgStates.StateMachine.SendEvent(new ParamEvent<string>("playBtnBg_default"));
            });
        }

        /// <summary>
        /// Synchronous variant of item_2's playBtnBg_default.
        /// </summary>
        public void item_2playBtnplayBtnBgStates_playBtnBg_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2playBtnplayBtnBgStates playBtnBg_default");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_2playBtnplayBtnBgStates.StateMachine.SendEvent(new ParamEvent<string>("playBtnBg_default"));
                });
            }
            else
            {
                _item_2playBtnplayBtnBgStates.StateMachine.SendEvent(new ParamEvent<string>("playBtnBg_default"));
            }
        }

        /// <summary>
        /// Fourth slot's container events. item_3 accepts the same four as the other slots plus
        /// item_unlock.
        /// </summary>
        public void item_3_item_hide()
        {
            Log.Info("Sending event item_3 item_hide");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_3.StateMachine.SendEvent(new ParamEvent<string>("item_hide"));
            });
        }

        /// <summary>
        /// Flag-selected item_hide for item_3.
        /// </summary>
        public void item_3_item_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_3 item_hide");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_3.StateMachine.SendEvent(new ParamEvent<string>("item_hide"));
                });
            }
            else
            {
                _item_3.StateMachine.SendEvent(new ParamEvent<string>("item_hide"));
            }
        }

        /// <summary>
        /// item_unlock exists only for item_3; no other slot has an unlock method.
        /// </summary>
        public void item_3_item_unlock()
        {
            Log.Info("Sending event item_3 item_unlock");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_3.StateMachine.SendEvent(new ParamEvent<string>("item_unlock"));
            });
        }

        /// <summary>
        /// Direct or marshalled item_unlock. With false the event reaches _item_3 immediately and
        /// is not logged.
        /// </summary>
        public void item_3_item_unlock_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_3 item_unlock");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_3.StateMachine.SendEvent(new ParamEvent<string>("item_unlock"));
                });
            }
            else
            {
                _item_3.StateMachine.SendEvent(new ParamEvent<string>("item_unlock"));
            }
        }

        /// <summary>
        /// Queues item_open_card for item_3.
        /// </summary>
        public void item_3_item_open_card()
        {
            Log.Info("Sending event item_3 item_open_card");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_3.StateMachine.SendEvent(new ParamEvent<string>("item_open_card"));
            });
        }

        /// <summary>
        /// Two-path item_open_card for the fourth slot.
        /// </summary>
        public void item_3_item_open_card_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_3 item_open_card");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_3.StateMachine.SendEvent(new ParamEvent<string>("item_open_card"));
                });
            }
            else
            {
                _item_3.StateMachine.SendEvent(new ParamEvent<string>("item_open_card"));
            }
        }

        /// <summary>
        /// Queues item_empty for item_3.
        /// </summary>
        public void item_3_item_empty()
        {
            Log.Info("Sending event item_3 item_empty");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_3.StateMachine.SendEvent(new ParamEvent<string>("item_empty"));
            });
        }

        /// <summary>
        /// Direct or marshalled item_empty for item_3.
        /// </summary>
        public void item_3_item_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_3 item_empty");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_3.StateMachine.SendEvent(new ParamEvent<string>("item_empty"));
                });
            }
            else
            {
                _item_3.StateMachine.SendEvent(new ParamEvent<string>("item_empty"));
            }
        }

        /// <summary>
        /// Queues item_idle for item_3.
        /// </summary>
        public void item_3_item_idle()
        {
            Log.Info("Sending event item_3 item_idle");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _item_3.StateMachine.SendEvent(new ParamEvent<string>("item_idle"));
            });
        }

        /// <summary>
        /// Logged and marshalled by default, direct when false.
        /// </summary>
        public void item_3_item_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_3 item_idle");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _item_3.StateMachine.SendEvent(new ParamEvent<string>("item_idle"));
                });
            }
            else
            {
                _item_3.StateMachine.SendEvent(new ParamEvent<string>("item_idle"));
            }
        }

        /// <summary>
        /// lockStates sits under item_3 but has its own state machine, separate from item_3's
        /// container events.
        /// </summary>
        public void lockStates_lock_anim_1()
        {
            Log.Info("Sending event lockStates lock_anim_1");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_anim_1"));
            });
        }

        /// <summary>
        /// Direct or marshalled lock_anim_1.
        /// </summary>
        public void lockStates_lock_anim_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event lockStates lock_anim_1");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_anim_1"));
                });
            }
            else
            {
                _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_anim_1"));
            }
        }

        /// <summary>
        /// Queues lock_anim_0. The numbered lock events are declared in the order 1, 0, 2, which
        /// sets no order of use.
        /// </summary>
        public void lockStates_lock_anim_0()
        {
            Log.Info("Sending event lockStates lock_anim_0");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_anim_0"));
            });
        }

        /// <summary>
        /// Synchronous variant of lock_anim_0.
        /// </summary>
        public void lockStates_lock_anim_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event lockStates lock_anim_0");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_anim_0"));
                });
            }
            else
            {
                _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_anim_0"));
            }
        }

        /// <summary>
        /// Queues lock_anim_2 on the lock node.
        /// </summary>
        public void lockStates_lock_anim_2()
        {
            Log.Info("Sending event lockStates lock_anim_2");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_anim_2"));
            });
        }

        /// <summary>
        /// Two-path lock_anim_2.
        /// </summary>
        public void lockStates_lock_anim_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event lockStates lock_anim_2");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_anim_2"));
                });
            }
            else
            {
                _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_anim_2"));
            }
        }

        /// <summary>
        /// Queues lock_default, the one unnumbered lock event.
        /// </summary>
        public void lockStates_lock_default()
        {
            Log.Info("Sending event lockStates lock_default");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_default"));
            });
        }

        /// <summary>
        /// Direct or marshalled lock_default; with false it is not logged.
        /// </summary>
        public void lockStates_lock_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event lockStates lock_default");
                
                ContextMarshaller.Marshal(Game, () =>
                {
                    _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_default"));
                });
            }
            else
            {
                _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_default"));
            }
        }

        /// <summary>
        /// Subscribed as a delegate on this instance, so a subclass override is what runs on click.
        /// An override that skips base stops both the log entry and the public event.
        /// </summary>
        protected virtual void Onitem_0scratchTooltipBtnClicked()
        {
            Log.Info("item_0scratchTooltipBtnClicked");
            
            // With no subscribers the click is still logged, and the method returns without
            // raising anything.
            if (item_0scratchTooltipBtnClicked != null)
            {
                item_0scratchTooltipBtnClicked();
            }
        }

        /// <summary>
        /// Relays item_0's keyBtn click to item_0keyBtnClicked. It sends no keyStates event itself.
        /// </summary>
        protected virtual void Onitem_0keyBtnClicked()
        {
            Log.Info("item_0keyBtnClicked");
            
            if (item_0keyBtnClicked != null)
            {
                item_0keyBtnClicked();
            }
        }

        /// <summary>
        /// Relays item_0's revealBtn click. Any card or sound event that should follow has to come
        /// from a subscriber.
        /// </summary>
        protected virtual void Onitem_0revealBtnClicked()
        {
            Log.Info("item_0revealBtnClicked");
            
            if (item_0revealBtnClicked != null)
            {
                item_0revealBtnClicked();
            }
        }

        /// <summary>
        /// Relays item_0's paytableBtn click to its event.
        /// </summary>
        protected virtual void Onitem_0paytableBtnClicked()
        {
            Log.Info("item_0paytableBtnClicked");
            
            if (item_0paytableBtnClicked != null)
            {
                item_0paytableBtnClicked();
            }
        }

        /// <summary>
        /// Relays item_0's playBtn click. The play button's state is not changed here; dis and up
        /// are sent only through the send methods.
        /// </summary>
        protected virtual void Onitem_0playBtnClicked()
        {
            Log.Info("item_0playBtnClicked");
            
            if (item_0playBtnClicked != null)
            {
                item_0playBtnClicked();
            }
        }

        /// <summary>
        /// item_1's scratch tooltip click handler, shaped like item_0's.
        /// </summary>
        protected virtual void Onitem_1scratchTooltipBtnClicked()
        {
            Log.Info("item_1scratchTooltipBtnClicked");
            
            if (item_1scratchTooltipBtnClicked != null)
            {
                item_1scratchTooltipBtnClicked();
            }
        }

        /// <summary>
        /// Relays item_1's keyBtn click.
        /// </summary>
        protected virtual void Onitem_1keyBtnClicked()
        {
            Log.Info("item_1keyBtnClicked");
            
            if (item_1keyBtnClicked != null)
            {
                item_1keyBtnClicked();
            }
        }

        /// <summary>
        /// The first bigger-prize click handler; item_0 has no such handler.
        /// </summary>
        protected virtual void Onitem_1biggerPrizeBtnClicked()
        {
            Log.Info("item_1biggerPrizeBtnClicked");
            
            if (item_1biggerPrizeBtnClicked != null)
            {
                item_1biggerPrizeBtnClicked();
            }
        }

        /// <summary>
        /// Relays item_1's revealBtn click.
        /// </summary>
        protected virtual void Onitem_1revealBtnClicked()
        {
            Log.Info("item_1revealBtnClicked");
            
            if (item_1revealBtnClicked != null)
            {
                item_1revealBtnClicked();
            }
        }

        /// <summary>
        /// Relays item_1's paytableBtn click.
        /// </summary>
        protected virtual void Onitem_1paytableBtnClicked()
        {
            Log.Info("item_1paytableBtnClicked");
            
            if (item_1paytableBtnClicked != null)
            {
                item_1paytableBtnClicked();
            }
        }

        /// <summary>
        /// Relays item_1's playBtn click.
        /// </summary>
        protected virtual void Onitem_1playBtnClicked()
        {
            Log.Info("item_1playBtnClicked");
            
            if (item_1playBtnClicked != null)
            {
                item_1playBtnClicked();
            }
        }

        /// <summary>
        /// item_2's scratch tooltip handler, the last slot with a scratchTooltipBtn.
        /// </summary>
        protected virtual void Onitem_2scratchTooltipBtnClicked()
        {
            Log.Info("item_2scratchTooltipBtnClicked");
            
            if (item_2scratchTooltipBtnClicked != null)
            {
                item_2scratchTooltipBtnClicked();
            }
        }

        /// <summary>
        /// Relays item_2's keyBtn click.
        /// </summary>
        protected virtual void Onitem_2keyBtnClicked()
        {
            Log.Info("item_2keyBtnClicked");
            
            if (item_2keyBtnClicked != null)
            {
                item_2keyBtnClicked();
            }
        }

        /// <summary>
        /// Relays item_2's biggerPrizeBtn click.
        /// </summary>
        protected virtual void Onitem_2biggerPrizeBtnClicked()
        {
            Log.Info("item_2biggerPrizeBtnClicked");
            
            if (item_2biggerPrizeBtnClicked != null)
            {
                item_2biggerPrizeBtnClicked();
            }
        }

        /// <summary>
        /// Relays item_2's revealBtn click.
        /// </summary>
        protected virtual void Onitem_2revealBtnClicked()
        {
            Log.Info("item_2revealBtnClicked");
            
            if (item_2revealBtnClicked != null)
            {
                item_2revealBtnClicked();
            }
        }

        /// <summary>
        /// Relays item_2's paytableBtn click.
        /// </summary>
        protected virtual void Onitem_2paytableBtnClicked()
        {
            Log.Info("item_2paytableBtnClicked");
            
            if (item_2paytableBtnClicked != null)
            {
                item_2paytableBtnClicked();
            }
        }

        /// <summary>
        /// Relays item_2's playBtn click, the last play button.
        /// </summary>
        protected virtual void Onitem_2playBtnClicked()
        {
            Log.Info("item_2playBtnClicked");
            
            if (item_2playBtnClicked != null)
            {
                item_2playBtnClicked();
            }
        }

        /// <summary>
        /// Handles the progressBtn under item_3. It does not send tooltip_show or any other event
        /// itself.
        /// </summary>
        protected virtual void OnprogressBtnClicked()
        {
            Log.Info("progressBtnClicked");
            
            if (progressBtnClicked != null)
            {
                progressBtnClicked();
            }
        }

        /// <summary>
        /// Relays item_3's biggerPrizeBtn click.
        /// </summary>
        protected virtual void Onitem_3biggerPrizeBtnClicked()
        {
            Log.Info("item_3biggerPrizeBtnClicked");
            
            if (item_3biggerPrizeBtnClicked != null)
            {
                item_3biggerPrizeBtnClicked();
            }
        }

        /// <summary>
        /// Relays item_3's revealBtn click.
        /// </summary>
        protected virtual void Onitem_3revealBtnClicked()
        {
            Log.Info("item_3revealBtnClicked");
            
            if (item_3revealBtnClicked != null)
            {
                item_3revealBtnClicked();
            }
        }

        /// <summary>
        /// Relays item_3's paytableBtn click, the last of the 21 relays.
        /// </summary>
        protected virtual void Onitem_3paytableBtnClicked()
        {
            Log.Info("item_3paytableBtnClicked");
            
            if (item_3paytableBtnClicked != null)
            {
                item_3paytableBtnClicked();
            }
        }

        /// <summary>
        /// Runs for both values of disposing. It detaches the same 21 handlers InitializeComponent
        /// attached, in the same order, and then calls base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            
            // Null checks cover fields left unassigned when a lookup threw partway through
            // InitializeComponent, so unsubscribing skips them without failing.
            if (_item_0scratchTooltipBtn != null)
                _item_0scratchTooltipBtn.Clicked -= Onitem_0scratchTooltipBtnClicked;

            if (_item_0keyBtn != null)
                _item_0keyBtn.Clicked -= Onitem_0keyBtnClicked;

            if (_item_0revealBtn != null)
                _item_0revealBtn.Clicked -= Onitem_0revealBtnClicked;

            if (_item_0paytableBtn != null)
                _item_0paytableBtn.Clicked -= Onitem_0paytableBtnClicked;

            if (_item_0playBtn != null)
                _item_0playBtn.Clicked -= Onitem_0playBtnClicked;

            if (_item_1scratchTooltipBtn != null)
                _item_1scratchTooltipBtn.Clicked -= Onitem_1scratchTooltipBtnClicked;

            if (_item_1keyBtn != null)
                _item_1keyBtn.Clicked -= Onitem_1keyBtnClicked;

            if (_item_1biggerPrizeBtn != null)
                _item_1biggerPrizeBtn.Clicked -= Onitem_1biggerPrizeBtnClicked;

            if (_item_1revealBtn != null)
                _item_1revealBtn.Clicked -= Onitem_1revealBtnClicked;

            if (_item_1paytableBtn != null)
                _item_1paytableBtn.Clicked -= Onitem_1paytableBtnClicked;

            if (_item_1playBtn != null)
                _item_1playBtn.Clicked -= Onitem_1playBtnClicked;

            if (_item_2scratchTooltipBtn != null)
                _item_2scratchTooltipBtn.Clicked -= Onitem_2scratchTooltipBtnClicked;

            if (_item_2keyBtn != null)
                _item_2keyBtn.Clicked -= Onitem_2keyBtnClicked;

            if (_item_2biggerPrizeBtn != null)
                _item_2biggerPrizeBtn.Clicked -= Onitem_2biggerPrizeBtnClicked;

            if (_item_2revealBtn != null)
                _item_2revealBtn.Clicked -= Onitem_2revealBtnClicked;

            if (_item_2paytableBtn != null)
                _item_2paytableBtn.Clicked -= Onitem_2paytableBtnClicked;

            if (_item_2playBtn != null)
                _item_2playBtn.Clicked -= Onitem_2playBtnClicked;

            // progressBtn is unhooked between item_2's and item_3's buttons, the same place it was
            // subscribed.
            if (_progressBtn != null)
                _progressBtn.Clicked -= OnprogressBtnClicked;

            if (_item_3biggerPrizeBtn != null)
                _item_3biggerPrizeBtn.Clicked -= Onitem_3biggerPrizeBtnClicked;

            if (_item_3revealBtn != null)
                _item_3revealBtn.Clicked -= Onitem_3revealBtnClicked;

            if (_item_3paytableBtn != null)
                _item_3paytableBtn.Clicked -= Onitem_3paytableBtnClicked;

            // Called last, after every click handler is detached, so the buttons no longer hold
            // delegates to this view when the base cleanup runs.
            base.Dispose(disposing);
        }
    }
}

/*
 * Wraps a loaded scene graph in a Node and gives code typed access to named parts of it. The
 * constructor copies the given root's bounds, adds the root as a child, then resolves a fixed list
 * of descendants by name into protected fields, throwing ViewVerificationException at the first
 * one it cannot find. Read-only properties expose those fields. The public methods each send one
 * fixed string event, wrapped in a ParamEvent<string>, to the StateMachine of one resolved node,
 * either through ContextMarshaller with Game or, in a _Sync call with marshal false, directly.
 * Every event method reads a field filled by that lookup, so each depends on construction having
 * succeeded.
 */
using MetroLog;
using Solrivex.Common.View;
using Pulse;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;

//**********************************************************************************
//
// Generated CandylandMagic_map_1ViewBase.cs will be overwritten every build, do not check in changes
//
//**********************************************************************************

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
    /// <summary>
    /// Derives from Node and sits one level above the loaded graph, because the constructor adds
    /// the passed root as its own child. The fields are protected, so subclasses can use the
    /// resolved nodes directly; other code goes through the getter-only properties, which have no
    /// setters.
    /// </summary>
    public class CandylandMagicmap_1ViewBase : Node
    {
        /// <summary>
        /// One logger for the type, created when the class is first used and shared by every
        /// instance. Trace entries mark construction and the initialize and deinitialize overrides.
        /// Info entries mark each event sent through ContextMarshaller; the direct path in the
        /// _Sync methods writes none.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicmap_1ViewBase");

        /// <summary>
        /// Holds the root passed to the constructor. It is assigned before any search runs, because
        /// the first lookup, for Modes, starts from it. It is the same node the constructor added
        /// as this wrapper's child, not the wrapper itself.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Returns the stored root, the child added in the constructor, rather than this wrapper
        /// node.
        /// </summary>
        public Node SceneRoot { get { return _root; } }

        /// <summary>
        /// Found by BfSearch from the root under the name Modes. It is the first lookup, and every
        /// later search starts either from it or from a node found beneath it, so a scene without
        /// Modes fails on the first check before any other name is tried. Its state machine
        /// receives the inactive, hide and show events sent by the Modes_ methods.
        /// </summary>
        protected Node _modes;
        public Node Modes { get { return _modes; } }

        /// <summary>
        /// Found under _modes by the name sledStates_top. The sledStates_top_ methods target this
        /// node and the sledStates_ methods target _sledStates, even where the event string is
        /// identical. Both groups send the same nine names: sled_0 to sled_4 and sled_0_1,
        /// sled_1_2, sled_2_3 and sled_3_4.
        /// </summary>
        protected Node _sledStates_top;
        public Node SledStates_top { get { return _sledStates_top; } }

        /// <summary>
        /// Found under _modes. It must be resolved before _greenGnomeHolder, whose search starts
        /// here. Its state machine receives the five greenGnome_ events: hideStatic, anim, hide,
        /// show and default.
        /// </summary>
        protected Node _greenGnomeStates;
        public Node GreenGnomeStates { get { return _greenGnomeStates; } }

        /// <summary>
        /// Searched inside _greenGnomeStates rather than _modes, so the node must lie under that
        /// parent for the lookup to succeed. No event method in this class sends to it; it is
        /// reached only through the field and property.
        /// </summary>
        protected Node _greenGnomeHolder;
        public Node GreenGnomeHolder { get { return _greenGnomeHolder; } }

        /// <summary>
        /// Found under _modes. It is the target of the sledStates_ methods, which send the same
        /// nine sled event names as the sledStates_top_ group but to this node's state machine.
        /// </summary>
        protected Node _sledStates;
        public Node SledStates { get { return _sledStates; } }

        /// <summary>
        /// Found under _modes and used as the starting point for five further lookups:
        /// machineChallengeHolder, textStates, giftBoxHolder_8, bagsStates and its own
        /// giftBoxHolder_fake. The searches for the machine_2 and machine_1 children do not start
        /// here. Its state machine takes machine_inactive, machine_anim_start, machine_anim_end and
        /// machine_default, the same four names that _machine_2 and _machine_1 accept through their
        /// own methods.
        /// </summary>
        protected Node _machine_3;
        public Node Machine_3 { get { return _machine_3; } }

        /// <summary>
        /// Resolved under _machine_3. No event method in this class targets it.
        /// </summary>
        protected Node _machineChallengeHolder;
        public Node MachineChallengeHolder { get { return _machineChallengeHolder; } }

        /// <summary>
        /// Resolved under _machine_3, and it must be found before _machineWinText because that
        /// search starts here. Its state machine takes text_show, text_hide, text_static and
        /// text_empty.
        /// </summary>
        protected Node _textStates;
        public Node TextStates { get { return _textStates; } }

        /// <summary>
        /// The lookup asks BfSearch for a BitmapTextNode named machineWinText inside _textStates,
        /// and a null result stops construction. Nothing in this class writes its text; callers
        /// reach it through MachineWinText.
        /// </summary>
        protected BitmapTextNode _machineWinText;
        public BitmapTextNode MachineWinText { get { return _machineWinText; } }

        /// <summary>
        /// Of the numbered gift box holders, this one alone is searched under _machine_3. Holder 0
        /// comes from _machine_2, holders 1 to 6 from _modes, and the class resolves no holder
        /// numbered 7.
        /// </summary>
        protected Node _giftBoxHolder_8;
        public Node GiftBoxHolder_8 { get { return _giftBoxHolder_8; } }

        /// <summary>
        /// Resolved under _machine_3 and used as the starting point for the four bigBag_ lookups.
        /// Its state machine takes twelve step_ events: step_0 and step_1 to step_4, the pairs
        /// step_0_1, step_1_2 and step_2_3, and step_0_anim to step_3_anim.
        /// </summary>
        protected Node _bagsStates;
        public Node BagsStates { get { return _bagsStates; } }

        /// <summary>
        /// The first of four bag nodes found under _bagsStates. Each bag is in turn the search
        /// start for its own giftsWin and giftsCount text nodes, and each receives bag_inactive,
        /// bag_text_hide, bag_anim and bag_default through its own set of methods.
        /// </summary>
        protected Node _bigBag_0;
        public Node BigBag_0 { get { return _bigBag_0; } }

        /// <summary>
        /// All four bags use the same child names, giftsWin and giftsCount. Because this search
        /// starts at _bigBag_0, the field gets the match under bag 0. A search from _bagsStates
        /// would leave BfSearch to pick among up to four nodes with that name. The field name adds
        /// the bag prefix that the scene name lacks.
        /// </summary>
        protected BitmapTextNode _bigBag_0giftsWin;
        public BitmapTextNode BigBag_0giftsWin { get { return _bigBag_0giftsWin; } }

        /// <summary>
        /// The count text for bag 0, found from the same _bigBag_0 start as _bigBag_0giftsWin. It
        /// is requested as a BitmapTextNode, and a null result throws.
        /// </summary>
        protected BitmapTextNode _bigBag_0giftsCount;
        public BitmapTextNode BigBag_0giftsCount { get { return _bigBag_0giftsCount; } }

        /// <summary>
        /// The second bag, found under _bagsStates after bag 0 and its two text nodes. The search
        /// for its children starts here.
        /// </summary>
        protected Node _bigBag_1;
        public Node BigBag_1 { get { return _bigBag_1; } }

        /// <summary>
        /// Same child name as the other bags' win text. Searching from _bigBag_1 ties the field to
        /// bag 1.
        /// </summary>
        protected BitmapTextNode _bigBag_1giftsWin;
        public BitmapTextNode BigBag_1giftsWin { get { return _bigBag_1giftsWin; } }

        /// <summary>
        /// The count text under _bigBag_1, resolved right after that bag's win text.
        /// </summary>
        protected BitmapTextNode _bigBag_1giftsCount;
        public BitmapTextNode BigBag_1giftsCount { get { return _bigBag_1giftsCount; } }

        /// <summary>
        /// The third bag under _bagsStates. It is the search start for its own giftsWin and
        /// giftsCount.
        /// </summary>
        protected Node _bigBag_2;
        public Node BigBag_2 { get { return _bigBag_2; } }

        /// <summary>
        /// Win text scoped to _bigBag_2. The field suffix giftsWin matches the scene name, and the
        /// prefix records the parent.
        /// </summary>
        protected BitmapTextNode _bigBag_2giftsWin;
        public BitmapTextNode BigBag_2giftsWin { get { return _bigBag_2giftsWin; } }

        /// <summary>
        /// Count text scoped to _bigBag_2.
        /// </summary>
        protected BitmapTextNode _bigBag_2giftsCount;
        public BitmapTextNode BigBag_2giftsCount { get { return _bigBag_2giftsCount; } }

        /// <summary>
        /// The fourth bag under _bagsStates. It is the last node resolved from that parent.
        /// </summary>
        protected Node _bigBag_3;
        public Node BigBag_3 { get { return _bigBag_3; } }

        /// <summary>
        /// Win text scoped to _bigBag_3.
        /// </summary>
        protected BitmapTextNode _bigBag_3giftsWin;
        public BitmapTextNode BigBag_3giftsWin { get { return _bigBag_3giftsWin; } }

        /// <summary>
        /// Count text scoped to _bigBag_3. After it, the lookup returns to _machine_3 for
        /// giftBoxHolder_fake.
        /// </summary>
        protected BitmapTextNode _bigBag_3giftsCount;
        public BitmapTextNode BigBag_3giftsCount { get { return _bigBag_3giftsCount; } }

        /// <summary>
        /// A ColorCorrectionNode named giftBoxHolder_fake, searched under _machine_3. _machine_2
        /// has a child with the same name, held in _machine_2giftBoxHolder_fake. The two are told
        /// apart only by the node each search starts from, so moving either search to _modes could
        /// resolve both fields to the same node.
        /// </summary>
        protected ColorCorrectionNode _machine_3giftBoxHolder_fake;
        public ColorCorrectionNode Machine_3giftBoxHolder_fake { get { return _machine_3giftBoxHolder_fake; } }

        /// <summary>
        /// Requested as a TileNode named tileGift_top under _modes. A null result stops
        /// construction like every other lookup.
        /// </summary>
        protected TileNode _tileGift_top;
        public TileNode TileGift_top { get { return _tileGift_top; } }

        /// <summary>
        /// The tileGift_bot counterpart to _tileGift_top, searched from the same _modes start.
        /// </summary>
        protected TileNode _tileGift_bot;
        public TileNode TileGift_bot { get { return _tileGift_bot; } }

        /// <summary>
        /// Holders 1 to 6 are all searched directly from _modes, not from one of the machine nodes.
        /// Holder 0 is searched from _machine_2 and holder 8 from _machine_3.
        /// </summary>
        protected Node _giftBoxHolder_1;
        public Node GiftBoxHolder_1 { get { return _giftBoxHolder_1; } }

        /// <summary>
        /// Gift box holder 2, from _modes.
        /// </summary>
        protected Node _giftBoxHolder_2;
        public Node GiftBoxHolder_2 { get { return _giftBoxHolder_2; } }

        /// <summary>
        /// Gift box holder 3, from _modes.
        /// </summary>
        protected Node _giftBoxHolder_3;
        public Node GiftBoxHolder_3 { get { return _giftBoxHolder_3; } }

        /// <summary>
        /// Gift box holder 4, from _modes.
        /// </summary>
        protected Node _giftBoxHolder_4;
        public Node GiftBoxHolder_4 { get { return _giftBoxHolder_4; } }

        /// <summary>
        /// Gift box holder 5, from _modes.
        /// </summary>
        protected Node _giftBoxHolder_5;
        public Node GiftBoxHolder_5 { get { return _giftBoxHolder_5; } }

        /// <summary>
        /// Gift box holder 6, the last holder resolved from _modes before _machine_2 is looked up.
        /// </summary>
        protected Node _giftBoxHolder_6;
        public Node GiftBoxHolder_6 { get { return _giftBoxHolder_6; } }

        /// <summary>
        /// Found under _modes and used as the search start for giftBoxHolder_0, its own
        /// giftBoxHolder_fake and itemHolder_fake. It receives the same four machine_ event names
        /// as the other two machines.
        /// </summary>
        protected Node _machine_2;
        public Node Machine_2 { get { return _machine_2; } }

        /// <summary>
        /// The only numbered gift box holder searched under _machine_2.
        /// </summary>
        protected Node _giftBoxHolder_0;
        public Node GiftBoxHolder_0 { get { return _giftBoxHolder_0; } }

        /// <summary>
        /// The giftBoxHolder_fake found under _machine_2, distinct from the node of the same name
        /// resolved under _machine_3.
        /// </summary>
        protected ColorCorrectionNode _machine_2giftBoxHolder_fake;
        public ColorCorrectionNode Machine_2giftBoxHolder_fake { get { return _machine_2giftBoxHolder_fake; } }

        /// <summary>
        /// A ColorCorrectionNode under _machine_2, the only item holder not searched from _modes.
        /// </summary>
        protected ColorCorrectionNode _itemHolder_fake;
        public ColorCorrectionNode ItemHolder_fake { get { return _itemHolder_fake; } }

        /// <summary>
        /// Found under _modes and used as the search start for _redGmoneHolder, the only field
        /// resolved beneath it.
        /// </summary>
        protected Node _machine_1;
        public Node Machine_1 { get { return _machine_1; } }

        /// <summary>
        /// The field name follows the scene name redGmoneHolder exactly, so the string passed to
        /// BfSearch must keep that spelling for the lookup to succeed.
        /// </summary>
        protected Node _redGmoneHolder;
        public Node RedGmoneHolder { get { return _redGmoneHolder; } }

        /// <summary>
        /// A TileNode named tileItem_top, searched from _modes like the gift tiles.
        /// </summary>
        protected TileNode _tileItem_top;
        public TileNode TileItem_top { get { return _tileItem_top; } }

        /// <summary>
        /// The bottom tile counterpart, also from _modes.
        /// </summary>
        protected TileNode _tileItem_bot;
        public TileNode TileItem_bot { get { return _tileItem_bot; } }

        /// <summary>
        /// The item holders are resolved from _modes in descending order, 6 down to 0. If several
        /// are missing, the exception therefore names itemHolder_6 first.
        /// </summary>
        protected Node _itemHolder_6;
        public Node ItemHolder_6 { get { return _itemHolder_6; } }

        /// <summary>
        /// Item holder 5, from _modes.
        /// </summary>
        protected Node _itemHolder_5;
        public Node ItemHolder_5 { get { return _itemHolder_5; } }

        /// <summary>
        /// Item holder 4, from _modes.
        /// </summary>
        protected Node _itemHolder_4;
        public Node ItemHolder_4 { get { return _itemHolder_4; } }

        /// <summary>
        /// Item holder 3, from _modes.
        /// </summary>
        protected Node _itemHolder_3;
        public Node ItemHolder_3 { get { return _itemHolder_3; } }

        /// <summary>
        /// Item holder 2, from _modes.
        /// </summary>
        protected Node _itemHolder_2;
        public Node ItemHolder_2 { get { return _itemHolder_2; } }

        /// <summary>
        /// Item holder 1, from _modes.
        /// </summary>
        protected Node _itemHolder_1;
        public Node ItemHolder_1 { get { return _itemHolder_1; } }

        /// <summary>
        /// Item holder 0, the last field resolved. Once this check passes, every field declared
        /// above is non-null.
        /// </summary>
        protected Node _itemHolder_0;
        public Node ItemHolder_0 { get { return _itemHolder_0; } }

        /// <summary>
        /// Passes the root's Game and ContentManager to the Node base, so the wrapper shares both
        /// with the scene it wraps. A null root fails here when root.Game is read, before any
        /// logging. A scene missing any required name makes the constructor throw
        /// ViewVerificationException.
        /// </summary>
        public CandylandMagicmap_1ViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            // Trace-level entry written after the base constructor has run but before the root is
            // attached.
            Log.Trace("Constructor");
            // Copies the root's bounds so the wrapper reports the same rectangle as the scene
            // inside it. This happens before AddChild, so the wrapper already has its final bounds
            // when the child is attached.
            this.BoundingRect = root.BoundingRect;
            // The scene becomes a child of the wrapper before any field is resolved. If the lookup
            // then throws, the root has already been attached to a wrapper that construction never
            // returns.
            this.AddChild(root);
            // Stores root in _root, then resolves every field in a fixed order. Each search starts
            // from a node found earlier: Modes from the root, then children of _modes,
            // _greenGnomeStates, _machine_3, _textStates, _bagsStates, each bigBag, _machine_2 and
            // _machine_1. Each result is null-checked at once, and a miss throws
            // ViewVerificationException naming the field, so construction stops at the first
            // missing node.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace entry. The base Node initialization still runs because of the base
        /// call that follows.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            // Keeps Node's own initialization in place. Removing this call would leave only the
            // log line.
            base.OnInitialize();
        }

        /// <summary>
        /// Mirrors OnInitialize: it traces, then defers to Node.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            // Keeps Node's own deinitialization behaviour after the trace entry.
            base.OnDeinitialize();
        }

        // GENERATED METHOD: this should find all the fields that need to be
        // resolved from the scene graph. Note, however, developers are welcome
        // to remove the guards, but it should be noted that this will throw null
        // reference exceptions at an undetermined later time.
        private void InitializeComponent(Node root)
        {
            _root = root;

            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _sledStates_top = _modes.BfSearch<Node>("sledStates_top");
            if (_sledStates_top == null) throw new ViewVerificationException("Can not find field _sledStates_top");
            _greenGnomeStates = _modes.BfSearch<Node>("greenGnomeStates");
            if (_greenGnomeStates == null) throw new ViewVerificationException("Can not find field _greenGnomeStates");
            _greenGnomeHolder = _greenGnomeStates.BfSearch<Node>("greenGnomeHolder");
            if (_greenGnomeHolder == null) throw new ViewVerificationException("Can not find field _greenGnomeHolder");
            _sledStates = _modes.BfSearch<Node>("sledStates");
            if (_sledStates == null) throw new ViewVerificationException("Can not find field _sledStates");
            _machine_3 = _modes.BfSearch<Node>("machine_3");
            if (_machine_3 == null) throw new ViewVerificationException("Can not find field _machine_3");
            _machineChallengeHolder = _machine_3.BfSearch<Node>("machineChallengeHolder");
            if (_machineChallengeHolder == null) throw new ViewVerificationException("Can not find field _machineChallengeHolder");
            _textStates = _machine_3.BfSearch<Node>("textStates");
            if (_textStates == null) throw new ViewVerificationException("Can not find field _textStates");
            _machineWinText = _textStates.BfSearch<BitmapTextNode>("machineWinText");
            if (_machineWinText == null) throw new ViewVerificationException("Can not find field _machineWinText");
            _giftBoxHolder_8 = _machine_3.BfSearch<Node>("giftBoxHolder_8");
            if (_giftBoxHolder_8 == null) throw new ViewVerificationException("Can not find field _giftBoxHolder_8");
            _bagsStates = _machine_3.BfSearch<Node>("bagsStates");
            if (_bagsStates == null) throw new ViewVerificationException("Can not find field _bagsStates");
            _bigBag_0 = _bagsStates.BfSearch<Node>("bigBag_0");
            if (_bigBag_0 == null) throw new ViewVerificationException("Can not find field _bigBag_0");
            _bigBag_0giftsWin = _bigBag_0.BfSearch<BitmapTextNode>("giftsWin");
            if (_bigBag_0giftsWin == null) throw new ViewVerificationException("Can not find field _bigBag_0giftsWin");
            _bigBag_0giftsCount = _bigBag_0.BfSearch<BitmapTextNode>("giftsCount");
            if (_bigBag_0giftsCount == null) throw new ViewVerificationException("Can not find field _bigBag_0giftsCount");
            _bigBag_1 = _bagsStates.BfSearch<Node>("bigBag_1");
            if (_bigBag_1 == null) throw new ViewVerificationException("Can not find field _bigBag_1");
            _bigBag_1giftsWin = _bigBag_1.BfSearch<BitmapTextNode>("giftsWin");
            if (_bigBag_1giftsWin == null) throw new ViewVerificationException("Can not find field _bigBag_1giftsWin");
            _bigBag_1giftsCount = _bigBag_1.BfSearch<BitmapTextNode>("giftsCount");
            if (_bigBag_1giftsCount == null) throw new ViewVerificationException("Can not find field _bigBag_1giftsCount");
            _bigBag_2 = _bagsStates.BfSearch<Node>("bigBag_2");
            if (_bigBag_2 == null) throw new ViewVerificationException("Can not find field _bigBag_2");
            _bigBag_2giftsWin = _bigBag_2.BfSearch<BitmapTextNode>("giftsWin");
            if (_bigBag_2giftsWin == null) throw new ViewVerificationException("Can not find field _bigBag_2giftsWin");
            _bigBag_2giftsCount = _bigBag_2.BfSearch<BitmapTextNode>("giftsCount");
            if (_bigBag_2giftsCount == null) throw new ViewVerificationException("Can not find field _bigBag_2giftsCount");
            _bigBag_3 = _bagsStates.BfSearch<Node>("bigBag_3");
            if (_bigBag_3 == null) throw new ViewVerificationException("Can not find field _bigBag_3");
            _bigBag_3giftsWin = _bigBag_3.BfSearch<BitmapTextNode>("giftsWin");
            if (_bigBag_3giftsWin == null) throw new ViewVerificationException("Can not find field _bigBag_3giftsWin");
            _bigBag_3giftsCount = _bigBag_3.BfSearch<BitmapTextNode>("giftsCount");
            if (_bigBag_3giftsCount == null) throw new ViewVerificationException("Can not find field _bigBag_3giftsCount");
            _machine_3giftBoxHolder_fake = _machine_3.BfSearch<ColorCorrectionNode>("giftBoxHolder_fake");
            if (_machine_3giftBoxHolder_fake == null) throw new ViewVerificationException("Can not find field _machine_3giftBoxHolder_fake");
            _tileGift_top = _modes.BfSearch<TileNode>("tileGift_top");
            if (_tileGift_top == null) throw new ViewVerificationException("Can not find field _tileGift_top");
            _tileGift_bot = _modes.BfSearch<TileNode>("tileGift_bot");
            if (_tileGift_bot == null) throw new ViewVerificationException("Can not find field _tileGift_bot");
            _giftBoxHolder_1 = _modes.BfSearch<Node>("giftBoxHolder_1");
            if (_giftBoxHolder_1 == null) throw new ViewVerificationException("Can not find field _giftBoxHolder_1");
            _giftBoxHolder_2 = _modes.BfSearch<Node>("giftBoxHolder_2");
            if (_giftBoxHolder_2 == null) throw new ViewVerificationException("Can not find field _giftBoxHolder_2");
            _giftBoxHolder_3 = _modes.BfSearch<Node>("giftBoxHolder_3");
            if (_giftBoxHolder_3 == null) throw new ViewVerificationException("Can not find field _giftBoxHolder_3");
            _giftBoxHolder_4 = _modes.BfSearch<Node>("giftBoxHolder_4");
            if (_giftBoxHolder_4 == null) throw new ViewVerificationException("Can not find field _giftBoxHolder_4");
            _giftBoxHolder_5 = _modes.BfSearch<Node>("giftBoxHolder_5");
            if (_giftBoxHolder_5 == null) throw new ViewVerificationException("Can not find field _giftBoxHolder_5");
            _giftBoxHolder_6 = _modes.BfSearch<Node>("giftBoxHolder_6");
            if (_giftBoxHolder_6 == null) throw new ViewVerificationException("Can not find field _giftBoxHolder_6");
            _machine_2 = _modes.BfSearch<Node>("machine_2");
            if (_machine_2 == null) throw new ViewVerificationException("Can not find field _machine_2");
            _giftBoxHolder_0 = _machine_2.BfSearch<Node>("giftBoxHolder_0");
            if (_giftBoxHolder_0 == null) throw new ViewVerificationException("Can not find field _giftBoxHolder_0");
            _machine_2giftBoxHolder_fake = _machine_2.BfSearch<ColorCorrectionNode>("giftBoxHolder_fake");
            if (_machine_2giftBoxHolder_fake == null) throw new ViewVerificationException("Can not find field _machine_2giftBoxHolder_fake");
            _itemHolder_fake = _machine_2.BfSearch<ColorCorrectionNode>("itemHolder_fake");
            if (_itemHolder_fake == null) throw new ViewVerificationException("Can not find field _itemHolder_fake");
            _machine_1 = _modes.BfSearch<Node>("machine_1");
            if (_machine_1 == null) throw new ViewVerificationException("Can not find field _machine_1");
            _redGmoneHolder = _machine_1.BfSearch<Node>("redGmoneHolder");
            if (_redGmoneHolder == null) throw new ViewVerificationException("Can not find field _redGmoneHolder");
            _tileItem_top = _modes.BfSearch<TileNode>("tileItem_top");
            if (_tileItem_top == null) throw new ViewVerificationException("Can not find field _tileItem_top");
            _tileItem_bot = _modes.BfSearch<TileNode>("tileItem_bot");
            if (_tileItem_bot == null) throw new ViewVerificationException("Can not find field _tileItem_bot");
            _itemHolder_6 = _modes.BfSearch<Node>("itemHolder_6");
            if (_itemHolder_6 == null) throw new ViewVerificationException("Can not find field _itemHolder_6");
            _itemHolder_5 = _modes.BfSearch<Node>("itemHolder_5");
            if (_itemHolder_5 == null) throw new ViewVerificationException("Can not find field _itemHolder_5");
            _itemHolder_4 = _modes.BfSearch<Node>("itemHolder_4");
            if (_itemHolder_4 == null) throw new ViewVerificationException("Can not find field _itemHolder_4");
            _itemHolder_3 = _modes.BfSearch<Node>("itemHolder_3");
            if (_itemHolder_3 == null) throw new ViewVerificationException("Can not find field _itemHolder_3");
            _itemHolder_2 = _modes.BfSearch<Node>("itemHolder_2");
            if (_itemHolder_2 == null) throw new ViewVerificationException("Can not find field _itemHolder_2");
            _itemHolder_1 = _modes.BfSearch<Node>("itemHolder_1");
            if (_itemHolder_1 == null) throw new ViewVerificationException("Can not find field _itemHolder_1");
            _itemHolder_0 = _modes.BfSearch<Node>("itemHolder_0");
            if (_itemHolder_0 == null) throw new ViewVerificationException("Can not find field _itemHolder_0");
        }

        //******************
        // Modes_inactive Event functions
        //******************
        public void Modes_inactive()
        {
            // The Info entry is written before the closure is handed to ContextMarshaller, so it
            // records the request even if the event runs later.
            Log.Info("Sending event Modes inactive");
            // The closure reads _modes and creates a new ParamEvent<string> only when it executes,
            // so it uses whatever node the field holds at that moment. Game tells the marshaller
            // which game context to run it in.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("inactive")));
        }
        /// <summary>
        /// The _Sync form defaults to marshal true. In that case it logs and passes the same
        /// closure to ContextMarshaller.Marshal instead of MarshalAsync. With false, it calls
        /// SendEvent itself and writes no log entry.
        /// </summary>
        public void Modes_inactive_Sync(bool marshal = true)
        {
            // The flag chooses between going through ContextMarshaller and calling the state
            // machine from the current context.
            if(marshal)
            {
                Log.Info("Sending event Modes inactive");
                // Uses Marshal where the plain Modes_inactive uses MarshalAsync. The event name,
                // target node and log text are identical.
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("inactive")));
            }
            else
            {
                // Direct path: SendEvent runs in the calling context before this method returns,
                // with no marshaller and no Info entry.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("inactive"));
            }
        }

        //******************
        // Modes_hide Event functions
        //******************
        public void Modes_hide()
        {
            // Same pattern as Modes_inactive, but the event string is hide. It still targets the
            // Modes state machine.
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        /// <summary>
        /// With marshal false, the hide event reaches _modes.StateMachine directly. With true, it
        /// goes through ContextMarshaller.Marshal after logging.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        //******************
        // Modes_show Event functions
        //******************
        public void Modes_show()
        {
            // Sends show to the Modes state machine. It and inactive and hide are the three events
            // this class sends to that node.
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        /// <summary>
        /// Same marshal choice as the other _Sync methods. Only the event string differs.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        //******************
        // sledStates_top_sled_1_2 Event functions
        //******************
        public void sledStates_top_sled_1_2()
        {
            // This group targets _sledStates_top, not _sledStates. The log text names the node and
            // the event separately, here "Sending event sledStates_top sled_1_2".
            Log.Info("Sending event sledStates_top sled_1_2");
            ContextMarshaller.MarshalAsync(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_1_2")));
        }
        /// <summary>
        /// For example, sledStates_top_sled_1_2_Sync(false) sends
        /// ParamEvent&lt;string&gt;("sled_1_2") straight to _sledStates_top.StateMachine and logs
        /// nothing. Calling sledStates_top_sled_1_2() logs first and passes the send to
        /// MarshalAsync.
        /// </summary>
        public void sledStates_top_sled_1_2_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sledStates_top sled_1_2");
                ContextMarshaller.Marshal(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_1_2")));
            }
            else
            {
                _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_1_2"));
            }
        }

        //******************
        // sledStates_top_sled_4 Event functions
        //******************
        public void sledStates_top_sled_4()
        {
            // Sends sled_4 to the top sled node. The event strings in this group are passed as
            // written, with no index arithmetic, so each sled position has its own method.
            Log.Info("Sending event sledStates_top sled_4");
            ContextMarshaller.MarshalAsync(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_4")));
        }
        /// <summary>
        /// The marshal flag decides the route. The target stays _sledStates_top in both branches.
        /// </summary>
        public void sledStates_top_sled_4_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sledStates_top sled_4");
                ContextMarshaller.Marshal(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_4")));
            }
            else
            {
                _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_4"));
            }
        }

        //******************
        // sledStates_top_sled_0_1 Event functions
        //******************
        public void sledStates_top_sled_0_1()
        {
            // Sends the paired name sled_0_1. It is a separate event string from sled_0 and
            // sled_1, each with its own method.
            Log.Info("Sending event sledStates_top sled_0_1");
            ContextMarshaller.MarshalAsync(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_0_1")));
        }
        public void sledStates_top_sled_0_1_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sledStates_top sled_0_1");
                ContextMarshaller.Marshal(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_0_1")));
            }
            else
            {
                _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_0_1"));
            }
        }

        //******************
        // sledStates_top_sled_3_4 Event functions
        //******************
        public void sledStates_top_sled_3_4()
        {
            // Sends sled_3_4 to the top sled node. The same string sent through
            // sledStates_sled_3_4 goes to _sledStates instead.
            Log.Info("Sending event sledStates_top sled_3_4");
            ContextMarshaller.MarshalAsync(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_3_4")));
        }
        public void sledStates_top_sled_3_4_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sledStates_top sled_3_4");
                ContextMarshaller.Marshal(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_3_4")));
            }
            else
            {
                _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_3_4"));
            }
        }

        //******************
        // sledStates_top_sled_1 Event functions
        //******************
        public void sledStates_top_sled_1()
        {
            // Sends sled_1. The methods in this group are not sorted by number; each one matches
            // one event name.
            Log.Info("Sending event sledStates_top sled_1");
            ContextMarshaller.MarshalAsync(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_1")));
        }
        public void sledStates_top_sled_1_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sledStates_top sled_1");
                ContextMarshaller.Marshal(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_1")));
            }
            else
            {
                _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_1"));
            }
        }

        //******************
        // sledStates_top_sled_3 Event functions
        //******************
        public void sledStates_top_sled_3()
        {
            // Sends sled_3 to _sledStates_top.
            Log.Info("Sending event sledStates_top sled_3");
            ContextMarshaller.MarshalAsync(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_3")));
        }
        public void sledStates_top_sled_3_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sledStates_top sled_3");
                ContextMarshaller.Marshal(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_3")));
            }
            else
            {
                _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_3"));
            }
        }

        //******************
        // sledStates_top_sled_2 Event functions
        //******************
        public void sledStates_top_sled_2()
        {
            // Sends sled_2 to _sledStates_top.
            Log.Info("Sending event sledStates_top sled_2");
            ContextMarshaller.MarshalAsync(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_2")));
        }
        public void sledStates_top_sled_2_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sledStates_top sled_2");
                ContextMarshaller.Marshal(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_2")));
            }
            else
            {
                _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_2"));
            }
        }

        //******************
        // sledStates_top_sled_2_3 Event functions
        //******************
        public void sledStates_top_sled_2_3()
        {
            // Sends the paired name sled_2_3 to _sledStates_top.
            Log.Info("Sending event sledStates_top sled_2_3");
            ContextMarshaller.MarshalAsync(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_2_3")));
        }
        /// <summary>
        /// With marshal false, sled_2_3 is delivered in the calling context without a log line.
        /// With true, it goes through ContextMarshaller.Marshal.
        /// </summary>
        public void sledStates_top_sled_2_3_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sledStates_top sled_2_3");
                ContextMarshaller.Marshal(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_2_3")));
            }
            else
            {
                _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_2_3"));
            }
        }

        //******************
        // sledStates_top_sled_0 Event functions
        //******************
        public void sledStates_top_sled_0()
        {
            // Sends sled_0, the last of the nine sledStates_top events.
            Log.Info("Sending event sledStates_top sled_0");
            ContextMarshaller.MarshalAsync(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_0")));
        }
        public void sledStates_top_sled_0_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sledStates_top sled_0");
                ContextMarshaller.Marshal(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_0")));
            }
            else
            {
                _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_0"));
            }
        }

        //******************
        // greenGnomeStates_greenGnome_hideStatic Event functions
        //******************
        public void greenGnomeStates_greenGnome_hideStatic()
        {
            // This group targets _greenGnomeStates, not _greenGnomeHolder, which has no event
            // methods here. This method sends greenGnome_hideStatic, which is separate from
            // greenGnome_hide.
            Log.Info("Sending event greenGnomeStates greenGnome_hideStatic");
            ContextMarshaller.MarshalAsync(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_hideStatic")));
        }
        /// <summary>
        /// The direct branch bypasses both the marshaller and the log. The other two branches of
        /// this pair each log once before sending.
        /// </summary>
        public void greenGnomeStates_greenGnome_hideStatic_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event greenGnomeStates greenGnome_hideStatic");
                ContextMarshaller.Marshal(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_hideStatic")));
            }
            else
            {
                _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_hideStatic"));
            }
        }

        //******************
        // greenGnomeStates_greenGnome_anim Event functions
        //******************
        public void greenGnomeStates_greenGnome_anim()
        {
            // Sends greenGnome_anim to the gnome state node.
            Log.Info("Sending event greenGnomeStates greenGnome_anim");
            ContextMarshaller.MarshalAsync(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_anim")));
        }
        public void greenGnomeStates_greenGnome_anim_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event greenGnomeStates greenGnome_anim");
                ContextMarshaller.Marshal(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_anim")));
            }
            else
            {
                _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_anim"));
            }
        }

        //******************
        // greenGnomeStates_greenGnome_hide Event functions
        //******************
        public void greenGnomeStates_greenGnome_hide()
        {
            // Sends greenGnome_hide, which is separate from greenGnome_hideStatic above.
            Log.Info("Sending event greenGnomeStates greenGnome_hide");
            ContextMarshaller.MarshalAsync(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_hide")));
        }
        public void greenGnomeStates_greenGnome_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event greenGnomeStates greenGnome_hide");
                ContextMarshaller.Marshal(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_hide")));
            }
            else
            {
                _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_hide"));
            }
        }

        //******************
        // greenGnomeStates_greenGnome_show Event functions
        //******************
        public void greenGnomeStates_greenGnome_show()
        {
            // Sends greenGnome_show to _greenGnomeStates.
            Log.Info("Sending event greenGnomeStates greenGnome_show");
            ContextMarshaller.MarshalAsync(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_show")));
        }
        public void greenGnomeStates_greenGnome_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event greenGnomeStates greenGnome_show");
                ContextMarshaller.Marshal(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_show")));
            }
            else
            {
                _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_show"));
            }
        }

        //******************
        // greenGnomeStates_greenGnome_default Event functions
        //******************
        public void greenGnomeStates_greenGnome_default()
        {
            // Sends greenGnome_default, the last of the five gnome events.
            Log.Info("Sending event greenGnomeStates greenGnome_default");
            ContextMarshaller.MarshalAsync(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_default")));
        }
        public void greenGnomeStates_greenGnome_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event greenGnomeStates greenGnome_default");
                ContextMarshaller.Marshal(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_default")));
            }
            else
            {
                _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_default"));
            }
        }

        //******************
        // sledStates_sled_0_1 Event functions
        //******************
        public void sledStates_sled_0_1()
        {
            // This group sends the same nine sled strings as the sledStates_top_ group but targets
            // _sledStates. Here the methods run in ascending order from sled_0_1, with sled_0 at
            // the end.
            Log.Info("Sending event sledStates sled_0_1");
            ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_0_1")));
        }
        /// <summary>
        /// With marshal false, sled_0_1 reaches _sledStates.StateMachine directly. The top sled
        /// node is not touched by any method in this group.
        /// </summary>
        public void sledStates_sled_0_1_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sledStates sled_0_1");
                ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_0_1")));
            }
            else
            {
                _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_0_1"));
            }
        }

        //******************
        // sledStates_sled_1 Event functions
        //******************
        public void sledStates_sled_1()
        {
            // Sends sled_1 to _sledStates.
            Log.Info("Sending event sledStates sled_1");
            ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_1")));
        }
        public void sledStates_sled_1_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sledStates sled_1");
                ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_1")));
            }
            else
            {
                _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_1"));
            }
        }

        //******************
        // sledStates_sled_1_2 Event functions
        //******************
        public void sledStates_sled_1_2()
        {
            // Sends sled_1_2 to _sledStates.
            Log.Info("Sending event sledStates sled_1_2");
            ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_1_2")));
        }
        public void sledStates_sled_1_2_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sledStates sled_1_2");
                ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_1_2")));
            }
            else
            {
                _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_1_2"));
            }
        }

        //******************
        // sledStates_sled_2 Event functions
        //******************
        public void sledStates_sled_2()
        {
            // Sends sled_2 to _sledStates.
            Log.Info("Sending event sledStates sled_2");
            ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_2")));
        }
        public void sledStates_sled_2_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sledStates sled_2");
                ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_2")));
            }
            else
            {
                _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_2"));
            }
        }

        //******************
        // sledStates_sled_2_3 Event functions
        //******************
        public void sledStates_sled_2_3()
        {
            // Sends sled_2_3 to _sledStates.
            Log.Info("Sending event sledStates sled_2_3");
            ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_2_3")));
        }
        public void sledStates_sled_2_3_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sledStates sled_2_3");
                ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_2_3")));
            }
            else
            {
                _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_2_3"));
            }
        }

        //******************
        // sledStates_sled_3 Event functions
        //******************
        public void sledStates_sled_3()
        {
            // Sends sled_3 to _sledStates.
            Log.Info("Sending event sledStates sled_3");
            ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_3")));
        }
        public void sledStates_sled_3_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sledStates sled_3");
                ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_3")));
            }
            else
            {
                _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_3"));
            }
        }

        //******************
        // sledStates_sled_3_4 Event functions
        //******************
        public void sledStates_sled_3_4()
        {
            // Sends sled_3_4 to _sledStates.
            Log.Info("Sending event sledStates sled_3_4");
            ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_3_4")));
        }
        public void sledStates_sled_3_4_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sledStates sled_3_4");
                ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_3_4")));
            }
            else
            {
                _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_3_4"));
            }
        }

        //******************
        // sledStates_sled_4 Event functions
        //******************
        public void sledStates_sled_4()
        {
            // Sends sled_4 to _sledStates.
            Log.Info("Sending event sledStates sled_4");
            ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_4")));
        }
        public void sledStates_sled_4_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sledStates sled_4");
                ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_4")));
            }
            else
            {
                _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_4"));
            }
        }

        //******************
        // sledStates_sled_0 Event functions
        //******************
        public void sledStates_sled_0()
        {
            // Sends sled_0 to _sledStates, the last of its nine events.
            Log.Info("Sending event sledStates sled_0");
            ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_0")));
        }
        public void sledStates_sled_0_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sledStates sled_0");
                ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_0")));
            }
            else
            {
                _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_0"));
            }
        }

        //******************
        // machine_3_machine_inactive Event functions
        //******************
        public void machine_3_machine_inactive()
        {
            // The first of three machine groups. _machine_3, _machine_2 and _machine_1 each accept
            // machine_inactive, machine_anim_start, machine_anim_end and machine_default, and the
            // method prefix selects which node receives the event.
            Log.Info("Sending event machine_3 machine_inactive");
            ContextMarshaller.MarshalAsync(Game, () => _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_inactive")));
        }
        /// <summary>
        /// For example, machine_3_machine_inactive_Sync() uses the default marshal true, logs
        /// "Sending event machine_3 machine_inactive" and sends through ContextMarshaller.Marshal.
        /// </summary>
        public void machine_3_machine_inactive_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event machine_3 machine_inactive");
                ContextMarshaller.Marshal(Game, () => _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_inactive")));
            }
            else
            {
                _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_inactive"));
            }
        }

        //******************
        // machine_3_machine_anim_start Event functions
        //******************
        public void machine_3_machine_anim_start()
        {
            // Sends machine_anim_start to _machine_3. A separate method sends machine_anim_end;
            // this class does not pair them.
            Log.Info("Sending event machine_3 machine_anim_start");
            ContextMarshaller.MarshalAsync(Game, () => _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_start")));
        }
        public void machine_3_machine_anim_start_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event machine_3 machine_anim_start");
                ContextMarshaller.Marshal(Game, () => _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_start")));
            }
            else
            {
                _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_start"));
            }
        }

        //******************
        // machine_3_machine_anim_end Event functions
        //******************
        public void machine_3_machine_anim_end()
        {
            // Sends machine_anim_end to _machine_3.
            Log.Info("Sending event machine_3 machine_anim_end");
            ContextMarshaller.MarshalAsync(Game, () => _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_end")));
        }
        public void machine_3_machine_anim_end_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event machine_3 machine_anim_end");
                ContextMarshaller.Marshal(Game, () => _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_end")));
            }
            else
            {
                _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_end"));
            }
        }

        //******************
        // machine_3_machine_default Event functions
        //******************
        public void machine_3_machine_default()
        {
            // Sends machine_default to _machine_3.
            Log.Info("Sending event machine_3 machine_default");
            ContextMarshaller.MarshalAsync(Game, () => _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_default")));
        }
        public void machine_3_machine_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event machine_3 machine_default");
                ContextMarshaller.Marshal(Game, () => _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_default")));
            }
            else
            {
                _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_default"));
            }
        }

        //******************
        // textStates_text_show Event functions
        //******************
        public void textStates_text_show()
        {
            // Targets _textStates, the parent searched when _machineWinText was resolved. The
            // event changes that node's state; the text itself is set elsewhere.
            Log.Info("Sending event textStates text_show");
            ContextMarshaller.MarshalAsync(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_show")));
        }
        /// <summary>
        /// Same marshal choice as every _Sync method. With false, text_show is sent with no log.
        /// </summary>
        public void textStates_text_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event textStates text_show");
                ContextMarshaller.Marshal(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_show")));
            }
            else
            {
                _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_show"));
            }
        }

        //******************
        // textStates_text_hide Event functions
        //******************
        public void textStates_text_hide()
        {
            // Sends text_hide to _textStates.
            Log.Info("Sending event textStates text_hide");
            ContextMarshaller.MarshalAsync(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_hide")));
        }
        public void textStates_text_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event textStates text_hide");
                ContextMarshaller.Marshal(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_hide")));
            }
            else
            {
                _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_hide"));
            }
        }

        //******************
        // textStates_text_static Event functions
        //******************
        public void textStates_text_static()
        {
            // Sends text_static to _textStates.
            Log.Info("Sending event textStates text_static");
            ContextMarshaller.MarshalAsync(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_static")));
        }
        public void textStates_text_static_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event textStates text_static");
                ContextMarshaller.Marshal(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_static")));
            }
            else
            {
                _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_static"));
            }
        }

        //******************
        // textStates_text_empty Event functions
        //******************
        public void textStates_text_empty()
        {
            // Sends text_empty to _textStates.
            Log.Info("Sending event textStates text_empty");
            ContextMarshaller.MarshalAsync(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_empty")));
        }
        public void textStates_text_empty_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event textStates text_empty");
                ContextMarshaller.Marshal(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_empty")));
            }
            else
            {
                _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_empty"));
            }
        }

        //******************
        // bagsStates_step_1 Event functions
        //******************
        public void bagsStates_step_1()
        {
            // Sends step_1 to _bagsStates, the parent of the four bags. Events sent to the
            // individual bags go through the bigBag_ methods instead.
            Log.Info("Sending event bagsStates step_1");
            ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
        }
        /// <summary>
        /// With marshal false, step_1 reaches _bagsStates.StateMachine immediately and unlogged.
        /// </summary>
        public void bagsStates_step_1_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event bagsStates step_1");
                ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
            }
            else
            {
                _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_1"));
            }
        }

        //******************
        // bagsStates_step_3 Event functions
        //******************
        public void bagsStates_step_3()
        {
            // Sends step_3 to _bagsStates.
            Log.Info("Sending event bagsStates step_3");
            ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_3")));
        }
        public void bagsStates_step_3_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event bagsStates step_3");
                ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_3")));
            }
            else
            {
                _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_3"));
            }
        }

        //******************
        // bagsStates_step_2 Event functions
        //******************
        public void bagsStates_step_2()
        {
            // Sends step_2 to _bagsStates.
            Log.Info("Sending event bagsStates step_2");
            ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_2")));
        }
        public void bagsStates_step_2_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event bagsStates step_2");
                ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_2")));
            }
            else
            {
                _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_2"));
            }
        }

        //******************
        // bagsStates_step_4 Event functions
        //******************
        public void bagsStates_step_4()
        {
            // Sends step_4. The step names run from step_0 to step_4, one more than the four bag
            // nodes numbered 0 to 3.
            Log.Info("Sending event bagsStates step_4");
            ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_4")));
        }
        public void bagsStates_step_4_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event bagsStates step_4");
                ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_4")));
            }
            else
            {
                _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_4"));
            }
        }

        //******************
        // bagsStates_step_0_1 Event functions
        //******************
        public void bagsStates_step_0_1()
        {
            // Sends the paired name step_0_1. Pairs exist for 0_1, 1_2 and 2_3 only; no method
            // sends step_3_4.
            Log.Info("Sending event bagsStates step_0_1");
            ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_0_1")));
        }
        public void bagsStates_step_0_1_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event bagsStates step_0_1");
                ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_0_1")));
            }
            else
            {
                _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_0_1"));
            }
        }

        //******************
        // bagsStates_step_2_3 Event functions
        //******************
        public void bagsStates_step_2_3()
        {
            // Sends step_2_3 to _bagsStates.
            Log.Info("Sending event bagsStates step_2_3");
            ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_2_3")));
        }
        public void bagsStates_step_2_3_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event bagsStates step_2_3");
                ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_2_3")));
            }
            else
            {
                _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_2_3"));
            }
        }

        //******************
        // bagsStates_step_1_anim Event functions
        //******************
        public void bagsStates_step_1_anim()
        {
            // Sends step_1_anim. It is a separate event string from step_1, and each has its own
            // method.
            Log.Info("Sending event bagsStates step_1_anim");
            ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_1_anim")));
        }
        public void bagsStates_step_1_anim_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event bagsStates step_1_anim");
                ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_1_anim")));
            }
            else
            {
                _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_1_anim"));
            }
        }

        //******************
        // bagsStates_step_0_anim Event functions
        //******************
        public void bagsStates_step_0_anim()
        {
            // Sends step_0_anim. The _anim events cover steps 0 to 3; no method sends step_4_anim.
            Log.Info("Sending event bagsStates step_0_anim");
            ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_0_anim")));
        }
        public void bagsStates_step_0_anim_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event bagsStates step_0_anim");
                ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_0_anim")));
            }
            else
            {
                _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_0_anim"));
            }
        }

        //******************
        // bagsStates_step_3_anim Event functions
        //******************
        public void bagsStates_step_3_anim()
        {
            // Sends step_3_anim to _bagsStates.
            Log.Info("Sending event bagsStates step_3_anim");
            ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_3_anim")));
        }
        public void bagsStates_step_3_anim_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event bagsStates step_3_anim");
                ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_3_anim")));
            }
            else
            {
                _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_3_anim"));
            }
        }

        //******************
        // bagsStates_step_2_anim Event functions
        //******************
        public void bagsStates_step_2_anim()
        {
            // Sends step_2_anim to _bagsStates.
            Log.Info("Sending event bagsStates step_2_anim");
            ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_2_anim")));
        }
        public void bagsStates_step_2_anim_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event bagsStates step_2_anim");
                ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_2_anim")));
            }
            else
            {
                _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_2_anim"));
            }
        }

        //******************
        // bagsStates_step_1_2 Event functions
        //******************
        public void bagsStates_step_1_2()
        {
            // Sends step_1_2 to _bagsStates.
            Log.Info("Sending event bagsStates step_1_2");
            ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_1_2")));
        }
        public void bagsStates_step_1_2_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event bagsStates step_1_2");
                ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_1_2")));
            }
            else
            {
                _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_1_2"));
            }
        }

        //******************
        // bagsStates_step_0 Event functions
        //******************
        public void bagsStates_step_0()
        {
            // Sends step_0, the last of the twelve bag-step events.
            Log.Info("Sending event bagsStates step_0");
            ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_0")));
        }
        public void bagsStates_step_0_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event bagsStates step_0");
                ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_0")));
            }
            else
            {
                _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_0"));
            }
        }

        //******************
        // bigBag_0_bag_inactive Event functions
        //******************
        public void bigBag_0_bag_inactive()
        {
            // Each bag gets its own four methods with identical event strings: bag_inactive,
            // bag_text_hide, bag_anim and bag_default. The node prefix selects the state machine,
            // here _bigBag_0.
            Log.Info("Sending event bigBag_0 bag_inactive");
            ContextMarshaller.MarshalAsync(Game, () => _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive")));
        }
        /// <summary>
        /// Same marshal choice as elsewhere. The bag index lives in the method and log text, not in
        /// the event string.
        /// </summary>
        public void bigBag_0_bag_inactive_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event bigBag_0 bag_inactive");
                ContextMarshaller.Marshal(Game, () => _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive")));
            }
            else
            {
                _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive"));
            }
        }

        //******************
        // bigBag_0_bag_text_hide Event functions
        //******************
        public void bigBag_0_bag_text_hide()
        {
            // Sends bag_text_hide to bag 0. No method in this class sends a matching show event to
            // the bags.
            Log.Info("Sending event bigBag_0 bag_text_hide");
            ContextMarshaller.MarshalAsync(Game, () => _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide")));
        }
        public void bigBag_0_bag_text_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event bigBag_0 bag_text_hide");
                ContextMarshaller.Marshal(Game, () => _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide")));
            }
            else
            {
                _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide"));
            }
        }

        //******************
        // bigBag_0_bag_anim Event functions
        //******************
        public void bigBag_0_bag_anim()
        {
            // Sends bag_anim to bag 0.
            Log.Info("Sending event bigBag_0 bag_anim");
            ContextMarshaller.MarshalAsync(Game, () => _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_anim")));
        }
        public void bigBag_0_bag_anim_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event bigBag_0 bag_anim");
                ContextMarshaller.Marshal(Game, () => _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_anim")));
            }
            else
            {
                _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_anim"));
            }
        }

        //******************
        // bigBag_0_bag_default Event functions
        //******************
        public void bigBag_0_bag_default()
        {
            // Sends bag_default to bag 0.
            Log.Info("Sending event bigBag_0 bag_default");
            ContextMarshaller.MarshalAsync(Game, () => _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_default")));
        }
        public void bigBag_0_bag_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event bigBag_0 bag_default");
                ContextMarshaller.Marshal(Game, () => _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_default")));
            }
            else
            {
                _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_default"));
            }
        }

        //******************
        // bigBag_1_bag_inactive Event functions
        //******************
        public void bigBag_1_bag_inactive()
        {
            // Bag 1 group. The event strings match bag 0's, so only the target field differs.
            Log.Info("Sending event bigBag_1 bag_inactive");
            ContextMarshaller.MarshalAsync(Game, () => _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive")));
        }
        public void bigBag_1_bag_inactive_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event bigBag_1 bag_inactive");
                ContextMarshaller.Marshal(Game, () => _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive")));
            }
            else
            {
                _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive"));
            }
        }

        //******************
        // bigBag_1_bag_text_hide Event functions
        //******************
        public void bigBag_1_bag_text_hide()
        {
            // Sends bag_text_hide to bag 1.
            Log.Info("Sending event bigBag_1 bag_text_hide");
            ContextMarshaller.MarshalAsync(Game, () => _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide")));
        }
        public void bigBag_1_bag_text_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event bigBag_1 bag_text_hide");
                ContextMarshaller.Marshal(Game, () => _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide")));
            }
            else
            {
                _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide"));
            }
        }

        //******************
        // bigBag_1_bag_anim Event functions
        //******************
        public void bigBag_1_bag_anim()
        {
            // Sends bag_anim to bag 1.
            Log.Info("Sending event bigBag_1 bag_anim");
            ContextMarshaller.MarshalAsync(Game, () => _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_anim")));
        }
        public void bigBag_1_bag_anim_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event bigBag_1 bag_anim");
                ContextMarshaller.Marshal(Game, () => _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_anim")));
            }
            else
            {
                _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_anim"));
            }
        }

        //******************
        // bigBag_1_bag_default Event functions
        //******************
        public void bigBag_1_bag_default()
        {
            // Sends bag_default to bag 1.
            Log.Info("Sending event bigBag_1 bag_default");
            ContextMarshaller.MarshalAsync(Game, () => _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_default")));
        }
        public void bigBag_1_bag_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event bigBag_1 bag_default");
                ContextMarshaller.Marshal(Game, () => _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_default")));
            }
            else
            {
                _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_default"));
            }
        }

        //******************
        // bigBag_2_bag_inactive Event functions
        //******************
        public void bigBag_2_bag_inactive()
        {
            // Bag 2 group, targeting _bigBag_2.
            Log.Info("Sending event bigBag_2 bag_inactive");
            ContextMarshaller.MarshalAsync(Game, () => _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive")));
        }
        public void bigBag_2_bag_inactive_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event bigBag_2 bag_inactive");
                ContextMarshaller.Marshal(Game, () => _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive")));
            }
            else
            {
                _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive"));
            }
        }

        //******************
        // bigBag_2_bag_text_hide Event functions
        //******************
        public void bigBag_2_bag_text_hide()
        {
            // Sends bag_text_hide to bag 2.
            Log.Info("Sending event bigBag_2 bag_text_hide");
            ContextMarshaller.MarshalAsync(Game, () => _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide")));
        }
        public void bigBag_2_bag_text_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event bigBag_2 bag_text_hide");
                ContextMarshaller.Marshal(Game, () => _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide")));
            }
            else
            {
                _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide"));
            }
        }

        //******************
        // bigBag_2_bag_anim Event functions
        //******************
        public void bigBag_2_bag_anim()
        {
            // Sends bag_anim to bag 2.
            Log.Info("Sending event bigBag_2 bag_anim");
            ContextMarshaller.MarshalAsync(Game, () => _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_anim")));
        }
        public void bigBag_2_bag_anim_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event bigBag_2 bag_anim");
                ContextMarshaller.Marshal(Game, () => _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_anim")));
            }
            else
            {
                _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_anim"));
            }
        }

        //******************
        // bigBag_2_bag_default Event functions
        //******************
        public void bigBag_2_bag_default()
        {
            // Sends bag_default to bag 2.
            Log.Info("Sending event bigBag_2 bag_default");
            ContextMarshaller.MarshalAsync(Game, () => _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_default")));
        }
        public void bigBag_2_bag_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event bigBag_2 bag_default");
                ContextMarshaller.Marshal(Game, () => _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_default")));
            }
            else
            {
                _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_default"));
            }
        }

        //******************
        // bigBag_3_bag_inactive Event functions
        //******************
        public void bigBag_3_bag_inactive()
        {
            // Bag 3 group, the last of the four bags.
            Log.Info("Sending event bigBag_3 bag_inactive");
            ContextMarshaller.MarshalAsync(Game, () => _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive")));
        }
        public void bigBag_3_bag_inactive_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event bigBag_3 bag_inactive");
                ContextMarshaller.Marshal(Game, () => _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive")));
            }
            else
            {
                _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive"));
            }
        }

        //******************
        // bigBag_3_bag_text_hide Event functions
        //******************
        public void bigBag_3_bag_text_hide()
        {
            // Sends bag_text_hide to bag 3.
            Log.Info("Sending event bigBag_3 bag_text_hide");
            ContextMarshaller.MarshalAsync(Game, () => _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide")));
        }
        public void bigBag_3_bag_text_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event bigBag_3 bag_text_hide");
                ContextMarshaller.Marshal(Game, () => _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide")));
            }
            else
            {
                _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide"));
            }
        }

        //******************
        // bigBag_3_bag_anim Event functions
        //******************
        public void bigBag_3_bag_anim()
        {
            // Sends bag_anim to bag 3.
            Log.Info("Sending event bigBag_3 bag_anim");
            ContextMarshaller.MarshalAsync(Game, () => _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_anim")));
        }
        public void bigBag_3_bag_anim_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event bigBag_3 bag_anim");
                ContextMarshaller.Marshal(Game, () => _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_anim")));
            }
            else
            {
                _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_anim"));
            }
        }

        //******************
        // bigBag_3_bag_default Event functions
        //******************
        public void bigBag_3_bag_default()
        {
            // Sends bag_default to bag 3.
            Log.Info("Sending event bigBag_3 bag_default");
            ContextMarshaller.MarshalAsync(Game, () => _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_default")));
        }
        public void bigBag_3_bag_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event bigBag_3 bag_default");
                ContextMarshaller.Marshal(Game, () => _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_default")));
            }
            else
            {
                _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_default"));
            }
        }

        //******************
        // machine_2_machine_inactive Event functions
        //******************
        public void machine_2_machine_inactive()
        {
            // The machine_2 group sends the same four strings as the machine_3 group, to
            // _machine_2.
            Log.Info("Sending event machine_2 machine_inactive");
            ContextMarshaller.MarshalAsync(Game, () => _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_inactive")));
        }
        /// <summary>
        /// With marshal false, machine_inactive reaches _machine_2 directly and without a log line.
        /// </summary>
        public void machine_2_machine_inactive_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event machine_2 machine_inactive");
                ContextMarshaller.Marshal(Game, () => _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_inactive")));
            }
            else
            {
                _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_inactive"));
            }
        }

        //******************
        // machine_2_machine_anim_start Event functions
        //******************
        public void machine_2_machine_anim_start()
        {
            // Sends machine_anim_start to _machine_2.
            Log.Info("Sending event machine_2 machine_anim_start");
            ContextMarshaller.MarshalAsync(Game, () => _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_start")));
        }
        public void machine_2_machine_anim_start_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event machine_2 machine_anim_start");
                ContextMarshaller.Marshal(Game, () => _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_start")));
            }
            else
            {
                _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_start"));
            }
        }

        //******************
        // machine_2_machine_anim_end Event functions
        //******************
        public void machine_2_machine_anim_end()
        {
            // Sends machine_anim_end to _machine_2.
            Log.Info("Sending event machine_2 machine_anim_end");
            ContextMarshaller.MarshalAsync(Game, () => _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_end")));
        }
        public void machine_2_machine_anim_end_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event machine_2 machine_anim_end");
                ContextMarshaller.Marshal(Game, () => _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_end")));
            }
            else
            {
                _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_end"));
            }
        }

        //******************
        // machine_2_machine_default Event functions
        //******************
        public void machine_2_machine_default()
        {
            // Sends machine_default to _machine_2.
            Log.Info("Sending event machine_2 machine_default");
            ContextMarshaller.MarshalAsync(Game, () => _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_default")));
        }
        public void machine_2_machine_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event machine_2 machine_default");
                ContextMarshaller.Marshal(Game, () => _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_default")));
            }
            else
            {
                _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_default"));
            }
        }

        //******************
        // machine_1_machine_inactive Event functions
        //******************
        public void machine_1_machine_inactive()
        {
            // The machine_1 group, the last of the three machine groups, targets _machine_1.
            Log.Info("Sending event machine_1 machine_inactive");
            ContextMarshaller.MarshalAsync(Game, () => _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_inactive")));
        }
        /// <summary>
        /// The route follows the marshal flag. The target is _machine_1 in every branch.
        /// </summary>
        public void machine_1_machine_inactive_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event machine_1 machine_inactive");
                ContextMarshaller.Marshal(Game, () => _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_inactive")));
            }
            else
            {
                _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_inactive"));
            }
        }

        //******************
        // machine_1_machine_anim_start Event functions
        //******************
        public void machine_1_machine_anim_start()
        {
            // Sends machine_anim_start to _machine_1.
            Log.Info("Sending event machine_1 machine_anim_start");
            ContextMarshaller.MarshalAsync(Game, () => _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_start")));
        }
        public void machine_1_machine_anim_start_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event machine_1 machine_anim_start");
                ContextMarshaller.Marshal(Game, () => _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_start")));
            }
            else
            {
                _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_start"));
            }
        }

        //******************
        // machine_1_machine_anim_end Event functions
        //******************
        public void machine_1_machine_anim_end()
        {
            // Sends machine_anim_end to _machine_1.
            Log.Info("Sending event machine_1 machine_anim_end");
            ContextMarshaller.MarshalAsync(Game, () => _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_end")));
        }
        public void machine_1_machine_anim_end_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event machine_1 machine_anim_end");
                ContextMarshaller.Marshal(Game, () => _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_end")));
            }
            else
            {
                _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_end"));
            }
        }

        //******************
        // machine_1_machine_default Event functions
        //******************
        public void machine_1_machine_default()
        {
            // Sends machine_default to _machine_1, the last event method in the class.
            Log.Info("Sending event machine_1 machine_default");
            ContextMarshaller.MarshalAsync(Game, () => _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_default")));
        }
        /// <summary>
        /// As in every _Sync method, passing false skips both the marshaller and the Info log.
        /// </summary>
        public void machine_1_machine_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event machine_1 machine_default");
                ContextMarshaller.Marshal(Game, () => _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_default")));
            }
            else
            {
                _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_default"));
            }
        }
    }
}

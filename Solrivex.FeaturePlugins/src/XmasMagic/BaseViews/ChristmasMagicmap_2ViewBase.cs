/*
 * Wraps an already built scene tree as a view node, finds the named nodes inside it, and gives
 * callers one method per state-machine event those nodes accept. The constructor attaches the
 * given root as a child and then runs InitializeComponent, which fills every protected field from
 * a search under its parent node and throws ViewVerificationException if any search yields null.
 * The fields are written only during construction in the shown code, and the read-only properties
 * hand them out. Each event method sends one fixed string to one node's StateMachine, in one of
 * three ways: through ContextMarshaller.MarshalAsync, through ContextMarshaller.Marshal, or
 * directly on the calling thread.
 */
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
    /// <summary>
    /// A Node subclass whose only child added here is the root passed in. Construction either finds
    /// every node listed below or fails, so a fully built instance never holds a null field from a
    /// failed search.
    /// </summary>
    public class ChristmasMagicmap_2ViewBase : Node
    {
        /// <summary>
        /// The tree passed to the constructor, which is also this node's child. Searches start here
        /// only to find _modes; every other field comes from a search under _modes or under a node
        /// already found beneath it.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Found first, because nearly every later search starts from it or from a node found
        /// beneath it. It also receives the three events inactive, hide and show.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Receives the five greenGnome_ events and is the search parent for _greenGnomeHolder, so
        /// it must be assigned before that lookup runs.
        /// </summary>
        protected Node _greenGnomeStates;
        /// <summary>
        /// Searched under _greenGnomeStates, not under _modes. The node's structure must therefore
        /// keep it beneath greenGnomeStates, or construction throws.
        /// </summary>
        protected Node _greenGnomeHolder;
        /// <summary>
        /// Receives the nine sled_ events; no other field is searched under it.
        /// </summary>
        protected Node _sledStates;
        /// <summary>
        /// Receives four machine_ events and is the search parent for five further fields:
        /// machineChallengeHolder, textStates, giftBoxHolder_8, bagsStates and the
        /// giftBoxHolder_fake ColorCorrectionNode.
        /// </summary>
        protected Node _machine_3;
        protected Node _machineChallengeHolder;
        /// <summary>
        /// Receives the four text_ events and is the search parent for _machineWinText.
        /// </summary>
        protected Node _textStates;
        /// <summary>
        /// Typed as BitmapTextNode. The generic search must yield that type for the name
        /// machineWinText, and a null result throws during construction.
        /// </summary>
        protected BitmapTextNode _machineWinText;
        /// <summary>
        /// Searched under _machine_3, while giftBoxHolder_0 is searched under _machine_2 and
        /// giftBoxHolder_1 to _6 under _modes. Moving any of these nodes to a different parent can
        /// therefore break construction.
        /// </summary>
        protected Node _giftBoxHolder_8;
        /// <summary>
        /// Receives the thirteen step_ events and is the search parent for the four bigBag nodes.
        /// </summary>
        protected Node _bagsStates;
        /// <summary>
        /// Has its own state machine, which receives four bag_ events, and is the search parent for
        /// its two text nodes.
        /// </summary>
        protected Node _bigBag_0;
        /// <summary>
        /// Looked up by the plain name giftsWin starting from _bigBag_0. The same name is searched
        /// under each of the four bags, so these four fields are told apart only by the bag their
        /// search starts from.
        /// </summary>
        protected BitmapTextNode _bigBag_0giftsWin;
        /// <summary>
        /// Looked up by the plain name giftsCount under _bigBag_0. Like giftsWin, this name is
        /// shared by all four bags and is resolved per bag.
        /// </summary>
        protected BitmapTextNode _bigBag_0giftsCount;
        protected Node _bigBag_1;
        protected BitmapTextNode _bigBag_1giftsWin;
        protected BitmapTextNode _bigBag_1giftsCount;
        protected Node _bigBag_2;
        protected BitmapTextNode _bigBag_2giftsWin;
        protected BitmapTextNode _bigBag_2giftsCount;
        protected Node _bigBag_3;
        protected BitmapTextNode _bigBag_3giftsWin;
        protected BitmapTextNode _bigBag_3giftsCount;
        /// <summary>
        /// Found by the name giftBoxHolder_fake under _machine_3. The field
        /// _machine_2giftBoxHolder_fake uses the same name, searched under _machine_2 instead.
        /// </summary>
        protected ColorCorrectionNode _machine_3giftBoxHolder_fake;
        /// <summary>
        /// A TileNode searched directly under _modes, as is its partner _tileGift_bot. A node of
        /// that name with a different type is reported as missing.
        /// </summary>
        protected TileNode _tileGift_top;
        protected TileNode _tileGift_bot;
        /// <summary>
        /// The giftBoxHolder_1 to giftBoxHolder_6 fields are all searched under _modes, so their
        /// lookup does not depend on any machine node.
        /// </summary>
        protected Node _giftBoxHolder_6;
        protected Node _giftBoxHolder_5;
        protected Node _giftBoxHolder_4;
        protected Node _giftBoxHolder_3;
        protected Node _giftBoxHolder_2;
        protected Node _giftBoxHolder_1;
        /// <summary>
        /// Receives four machine_ events and is the search parent for _purpureGnomeHolderTop,
        /// _giftBoxHolder_0, _machine_2giftBoxHolder_fake, _itemHolder_fake and
        /// _purpureGnomeHolder.
        /// </summary>
        protected Node _machine_2;
        protected Node _purpureGnomeHolderTop;
        protected Node _giftBoxHolder_0;
        /// <summary>
        /// Same node name as _machine_3giftBoxHolder_fake, but found under _machine_2.
        /// </summary>
        protected ColorCorrectionNode _machine_2giftBoxHolder_fake;
        /// <summary>
        /// A ColorCorrectionNode searched under _machine_2, while the numbered item holders are
        /// searched under _modes.
        /// </summary>
        protected ColorCorrectionNode _itemHolder_fake;
        protected Node _purpureGnomeHolder;
        /// <summary>
        /// Receives four machine_ events; only _redGmoneHolder is searched beneath it.
        /// </summary>
        protected Node _machine_1;
        /// <summary>
        /// The only field searched under _machine_1. Its name is spelled the same way in the field,
        /// the property and the node name it is searched by.
        /// </summary>
        protected Node _redGmoneHolder;
        /// <summary>
        /// A TileNode searched under _modes, like _tileItem_bot.
        /// </summary>
        protected TileNode _tileItem_top;
        protected TileNode _tileItem_bot;
        /// <summary>
        /// The item holders 0 to 6 are all searched under _modes and are never sent events by this
        /// class.
        /// </summary>
        protected Node _itemHolder_6;
        protected Node _itemHolder_5;
        protected Node _itemHolder_4;
        protected Node _itemHolder_3;
        protected Node _itemHolder_2;
        protected Node _itemHolder_1;
        protected Node _itemHolder_0;
		
        /// <summary>
        /// Returns the same node instance that was passed to the constructor, not a copy.
        /// </summary>
        public Node SceneRoot => _root;
        /// <summary>
        /// The properties read the protected field each time they are called, and none has a
        /// setter. A subclass that reassigns a field therefore changes what the matching property
        /// returns.
        /// </summary>
        public Node Modes => _modes;
        public Node GreenGnomeStates => _greenGnomeStates;
        public Node GreenGnomeHolder => _greenGnomeHolder;
        public Node SledStates => _sledStates;
        public Node Machine_3 => _machine_3;
        public Node MachineChallengeHolder => _machineChallengeHolder;
        public Node TextStates => _textStates;
        /// <summary>
        /// Exposes the text node so callers can change it directly. This class sends no events to
        /// it.
        /// </summary>
        public BitmapTextNode MachineWinText => _machineWinText;
        public Node GiftBoxHolder_8 => _giftBoxHolder_8;
        public Node BagsStates => _bagsStates;
        /// <summary>
        /// Each bag property returns the bag node itself; that node's text children have properties
        /// of their own.
        /// </summary>
        public Node BigBag_0 => _bigBag_0;
        public BitmapTextNode BigBag_0giftsWin => _bigBag_0giftsWin;
        public BitmapTextNode BigBag_0giftsCount => _bigBag_0giftsCount;
        public Node BigBag_1 => _bigBag_1;
        public BitmapTextNode BigBag_1giftsWin => _bigBag_1giftsWin;
        public BitmapTextNode BigBag_1giftsCount => _bigBag_1giftsCount;
        public Node BigBag_2 => _bigBag_2;
        public BitmapTextNode BigBag_2giftsWin => _bigBag_2giftsWin;
        public BitmapTextNode BigBag_2giftsCount => _bigBag_2giftsCount;
        public Node BigBag_3 => _bigBag_3;
        public BitmapTextNode BigBag_3giftsWin => _bigBag_3giftsWin;
        public BitmapTextNode BigBag_3giftsCount => _bigBag_3giftsCount;
        /// <summary>
        /// Returns the ColorCorrectionNode found under _machine_3. Machine_2giftBoxHolder_fake
        /// returns the one with the same name found under _machine_2.
        /// </summary>
        public ColorCorrectionNode Machine_3giftBoxHolder_fake => _machine_3giftBoxHolder_fake;
        public TileNode TileGift_top => _tileGift_top;
        public TileNode TileGift_bot => _tileGift_bot;
        public Node GiftBoxHolder_6 => _giftBoxHolder_6;
        public Node GiftBoxHolder_5 => _giftBoxHolder_5;
        public Node GiftBoxHolder_4 => _giftBoxHolder_4;
        public Node GiftBoxHolder_3 => _giftBoxHolder_3;
        public Node GiftBoxHolder_2 => _giftBoxHolder_2;
        public Node GiftBoxHolder_1 => _giftBoxHolder_1;
        public Node Machine_2 => _machine_2;
        public Node PurpureGnomeHolderTop => _purpureGnomeHolderTop;
        public Node GiftBoxHolder_0 => _giftBoxHolder_0;
        public ColorCorrectionNode Machine_2giftBoxHolder_fake => _machine_2giftBoxHolder_fake;
        public ColorCorrectionNode ItemHolder_fake => _itemHolder_fake;
        public Node PurpureGnomeHolder => _purpureGnomeHolder;
        public Node Machine_1 => _machine_1;
        /// <summary>
        /// The name is spelled as in the field and in the searched node name.
        /// </summary>
        public Node RedGmoneHolder => _redGmoneHolder;
        public TileNode TileItem_top => _tileItem_top;
        public TileNode TileItem_bot => _tileItem_bot;
        public Node ItemHolder_6 => _itemHolder_6;
        public Node ItemHolder_5 => _itemHolder_5;
        public Node ItemHolder_4 => _itemHolder_4;
        public Node ItemHolder_3 => _itemHolder_3;
        public Node ItemHolder_2 => _itemHolder_2;
        public Node ItemHolder_1 => _itemHolder_1;
        public Node ItemHolder_0 => _itemHolder_0;
		
        /// <summary>
        /// Takes the tree's Game and ContentManager for the base Node. A null root fails when the
        /// base constructor's arguments are evaluated, before any logging or lookup runs.
        /// </summary>
        public ChristmasMagicmap_2ViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            // The static Log field is initialized before the first instance constructor body runs,
            // so this trace call is always made on an initialized logger.
            Log.Trace("Constructor");
            // Copies the root's bounds onto this node before the root is attached, so the view
            // reports the same rectangle as the tree it wraps.
            BoundingRect = root.BoundingRect;
            // The root is attached before the lookups. If a lookup then throws, the exception
            // leaves the constructor after the root has already been added as a child.
            AddChild(root);

            // Runs every lookup during construction. All fields are therefore set before
            // OnInitialize or any event method can be called on this instance.
            InitializeComponent(root);
        }
		
        /// <summary>
        /// Only adds a trace line before the base call. No lookup happens here, because the
        /// constructor has already filled every field.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }
		
        /// <summary>
        /// Adds a trace line and defers to the base. Fields are not cleared, so the properties
        /// still return the same nodes afterwards.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }
		
        /// <summary>
        /// Each lookup calls BfSearch on an already assigned parent with a node name and an
        /// expected type, and turns a null result into ViewVerificationException. The message names
        /// the field, not the node name searched for. Parents are found before their children, so
        /// the statement order is required: moving a child lookup above its parent's assignment
        /// would call BfSearch on null. Repeated names such as giftsWin or giftBoxHolder_fake are
        /// resolved under different parents. Lookups stop at the first failure, so only one missing
        /// node is reported per attempt.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
			
            _modes = _root.BfSearch<Node>("Modes") ?? throw new ViewVerificationException("Can not find field _modes");
            _greenGnomeStates = _modes.BfSearch<Node>("greenGnomeStates") ?? throw new ViewVerificationException("Can not find field _greenGnomeStates");
            _greenGnomeHolder = _greenGnomeStates.BfSearch<Node>("greenGnomeHolder") ?? throw new ViewVerificationException("Can not find field _greenGnomeHolder");
            _sledStates = _modes.BfSearch<Node>("sledStates") ?? throw new ViewVerificationException("Can not find field _sledStates");
            _machine_3 = _modes.BfSearch<Node>("machine_3") ?? throw new ViewVerificationException("Can not find field _machine_3");
            _machineChallengeHolder = _machine_3.BfSearch<Node>("machineChallengeHolder") ?? throw new ViewVerificationException("Can not find field _machineChallengeHolder");
            _textStates = _machine_3.BfSearch<Node>("textStates") ?? throw new ViewVerificationException("Can not find field _textStates");
            _machineWinText = _textStates.BfSearch<BitmapTextNode>("machineWinText") ?? throw new ViewVerificationException("Can not find field _machineWinText");
            _giftBoxHolder_8 = _machine_3.BfSearch<Node>("giftBoxHolder_8") ?? throw new ViewVerificationException("Can not find field _giftBoxHolder_8");
            _bagsStates = _machine_3.BfSearch<Node>("bagsStates") ?? throw new ViewVerificationException("Can not find field _bagsStates");
            _bigBag_0 = _bagsStates.BfSearch<Node>("bigBag_0") ?? throw new ViewVerificationException("Can not find field _bigBag_0");
            _bigBag_0giftsWin = _bigBag_0.BfSearch<BitmapTextNode>("giftsWin") ?? throw new ViewVerificationException("Can not find field _bigBag_0giftsWin");
            _bigBag_0giftsCount = _bigBag_0.BfSearch<BitmapTextNode>("giftsCount") ?? throw new ViewVerificationException("Can not find field _bigBag_0giftsCount");
            _bigBag_1 = _bagsStates.BfSearch<Node>("bigBag_1") ?? throw new ViewVerificationException("Can not find field _bigBag_1");
            _bigBag_1giftsWin = _bigBag_1.BfSearch<BitmapTextNode>("giftsWin") ?? throw new ViewVerificationException("Can not find field _bigBag_1giftsWin");
            _bigBag_1giftsCount = _bigBag_1.BfSearch<BitmapTextNode>("giftsCount") ?? throw new ViewVerificationException("Can not find field _bigBag_1giftsCount");
            _bigBag_2 = _bagsStates.BfSearch<Node>("bigBag_2") ?? throw new ViewVerificationException("Can not find field _bigBag_2");
            _bigBag_2giftsWin = _bigBag_2.BfSearch<BitmapTextNode>("giftsWin") ?? throw new ViewVerificationException("Can not find field _bigBag_2giftsWin");
            _bigBag_2giftsCount = _bigBag_2.BfSearch<BitmapTextNode>("giftsCount") ?? throw new ViewVerificationException("Can not find field _bigBag_2giftsCount");
            _bigBag_3 = _bagsStates.BfSearch<Node>("bigBag_3") ?? throw new ViewVerificationException("Can not find field _bigBag_3");
            _bigBag_3giftsWin = _bigBag_3.BfSearch<BitmapTextNode>("giftsWin") ?? throw new ViewVerificationException("Can not find field _bigBag_3giftsWin");
            _bigBag_3giftsCount = _bigBag_3.BfSearch<BitmapTextNode>("giftsCount") ?? throw new ViewVerificationException("Can not find field _bigBag_3giftsCount");
            _machine_3giftBoxHolder_fake = _machine_3.BfSearch<ColorCorrectionNode>("giftBoxHolder_fake") ?? throw new ViewVerificationException("Can not find field _machine_3giftBoxHolder_fake");
            _tileGift_top = _modes.BfSearch<TileNode>("tileGift_top") ?? throw new ViewVerificationException("Can not find field _tileGift_top");
            _tileGift_bot = _modes.BfSearch<TileNode>("tileGift_bot") ?? throw new ViewVerificationException("Can not find field _tileGift_bot");
            _giftBoxHolder_6 = _modes.BfSearch<Node>("giftBoxHolder_6") ?? throw new ViewVerificationException("Can not find field _giftBoxHolder_6");
            _giftBoxHolder_5 = _modes.BfSearch<Node>("giftBoxHolder_5") ?? throw new ViewVerificationException("Can not find field _giftBoxHolder_5");
            _giftBoxHolder_4 = _modes.BfSearch<Node>("giftBoxHolder_4") ?? throw new ViewVerificationException("Can not find field _giftBoxHolder_4");
            _giftBoxHolder_3 = _modes.BfSearch<Node>("giftBoxHolder_3") ?? throw new ViewVerificationException("Can not find field _giftBoxHolder_3");
            _giftBoxHolder_2 = _modes.BfSearch<Node>("giftBoxHolder_2") ?? throw new ViewVerificationException("Can not find field _giftBoxHolder_2");
            _giftBoxHolder_1 = _modes.BfSearch<Node>("giftBoxHolder_1") ?? throw new ViewVerificationException("Can not find field _giftBoxHolder_1");
            _machine_2 = _modes.BfSearch<Node>("machine_2") ?? throw new ViewVerificationException("Can not find field _machine_2");
            _purpureGnomeHolderTop = _machine_2.BfSearch<Node>("purpureGnomeHolderTop") ?? throw new ViewVerificationException("Can not find field _purpureGnomeHolderTop");
            _giftBoxHolder_0 = _machine_2.BfSearch<Node>("giftBoxHolder_0") ?? throw new ViewVerificationException("Can not find field _giftBoxHolder_0");
            _machine_2giftBoxHolder_fake = _machine_2.BfSearch<ColorCorrectionNode>("giftBoxHolder_fake") ?? throw new ViewVerificationException("Can not find field _machine_2giftBoxHolder_fake");
            _itemHolder_fake = _machine_2.BfSearch<ColorCorrectionNode>("itemHolder_fake") ?? throw new ViewVerificationException("Can not find field _itemHolder_fake");
            _purpureGnomeHolder = _machine_2.BfSearch<Node>("purpureGnomeHolder") ?? throw new ViewVerificationException("Can not find field _purpureGnomeHolder");
            _machine_1 = _modes.BfSearch<Node>("machine_1") ?? throw new ViewVerificationException("Can not find field _machine_1");
            _redGmoneHolder = _machine_1.BfSearch<Node>("redGmoneHolder") ?? throw new ViewVerificationException("Can not find field _redGmoneHolder");
            _tileItem_top = _modes.BfSearch<TileNode>("tileItem_top") ?? throw new ViewVerificationException("Can not find field _tileItem_top");
            _tileItem_bot = _modes.BfSearch<TileNode>("tileItem_bot") ?? throw new ViewVerificationException("Can not find field _tileItem_bot");
            _itemHolder_6 = _modes.BfSearch<Node>("itemHolder_6") ?? throw new ViewVerificationException("Can not find field _itemHolder_6");
            _itemHolder_5 = _modes.BfSearch<Node>("itemHolder_5") ?? throw new ViewVerificationException("Can not find field _itemHolder_5");
            _itemHolder_4 = _modes.BfSearch<Node>("itemHolder_4") ?? throw new ViewVerificationException("Can not find field _itemHolder_4");
            _itemHolder_3 = _modes.BfSearch<Node>("itemHolder_3") ?? throw new ViewVerificationException("Can not find field _itemHolder_3");
            _itemHolder_2 = _modes.BfSearch<Node>("itemHolder_2") ?? throw new ViewVerificationException("Can not find field _itemHolder_2");
            _itemHolder_1 = _modes.BfSearch<Node>("itemHolder_1") ?? throw new ViewVerificationException("Can not find field _itemHolder_1");
            _itemHolder_0 = _modes.BfSearch<Node>("itemHolder_0") ?? throw new ViewVerificationException("Can not find field _itemHolder_0");
        }
		
        /// <summary>
        /// Logs and then hands the send to ContextMarshaller.MarshalAsync with Game. Whatever that
        /// call returns is discarded, so the caller has nothing to wait on and cannot see how the
        /// send ended.
        /// </summary>
        public void Modes_inactive()
        {
            // The log line is written on the calling thread before marshalling, so it appears even
            // if the send itself runs later.
            Log.Info("Sending event Modes inactive");
            // The lambda reads _modes and builds a new ParamEvent<string> when it runs, not when
            // this method is called. The string inactive is all that selects the reaction, and a
            // misspelling still compiles.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("inactive")));
        }
        /// <summary>
        /// marshal defaults to true, so calling Modes_inactive_Sync() with no argument goes through
        /// ContextMarshaller.Marshal. Passing false sends the event on whatever thread calls this
        /// method.
        /// </summary>
        public void Modes_inactive_Sync(bool marshal = true)
        {
            // This flag is the only thing that chooses between marshalled and direct delivery; the
            // event string is the same in both branches.
            if (marshal)
            {
                Log.Info("Sending event Modes inactive");
                // Apart from logging, this branch differs from Modes_inactive only in calling
                // Marshal instead of MarshalAsync, with the same Game and the same lambda shape.
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("inactive")));
            }
            else
            {
                // The direct path writes no log line, so events sent with marshal set to false do
                // not appear in the Info log.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("inactive"));
            }
        }
		
        /// <summary>
        /// Goes to the same _modes state machine as the inactive and show events. The class keeps
        /// no record of which Modes event was last sent.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        /// <summary>
        /// Same branch structure as Modes_inactive_Sync. With false, the hide event reaches the
        /// state machine before this method returns, on the caller's thread.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                // Unlogged direct send on the calling thread.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
		
        /// <summary>
        /// The third and last event sent to _modes. Nothing here stops show and hide from being
        /// sent in any order, or repeatedly.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        /// <summary>
        /// Logging and delivery follow the same rule as the other _Sync methods: the log line is
        /// written only when marshal is true.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
		
        /// <summary>
        /// The first of five events sent to _greenGnomeStates. The event goes to that node, not to
        /// _greenGnomeHolder, which only receives lookups.
        /// </summary>
        public void greenGnomeStates_greenGnome_hideStatic()
        {
            Log.Info("Sending event greenGnomeStates greenGnome_hideStatic");
            ContextMarshaller.MarshalAsync(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_hideStatic")));
        }
        /// <summary>
        /// Marshalled by default. Passing false calls _greenGnomeStates.StateMachine.SendEvent
        /// directly with greenGnome_hideStatic.
        /// </summary>
        public void greenGnomeStates_greenGnome_hideStatic_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event greenGnomeStates greenGnome_hideStatic");
                // The Info message and the event string are separate literals. Renaming the event
                // means changing the log text as well, or the log will name the old event.
                ContextMarshaller.Marshal(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_hideStatic")));
            }
            else
            {
                _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_hideStatic"));
            }
        }
		
        /// <summary>
        /// Sends greenGnome_anim to the same state machine. The method returns without waiting for
        /// any animation, since only the event is sent.
        /// </summary>
        public void greenGnomeStates_greenGnome_anim()
        {
            Log.Info("Sending event greenGnomeStates greenGnome_anim");
            ContextMarshaller.MarshalAsync(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_anim")));
        }
        /// <summary>
        /// Same structure as the other greenGnome _Sync methods.
        /// </summary>
        public void greenGnomeStates_greenGnome_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event greenGnomeStates greenGnome_anim");
                ContextMarshaller.Marshal(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_anim")));
            }
            else
            {
                _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_anim"));
            }
        }
		
        /// <summary>
        /// greenGnome_hide and greenGnome_hideStatic are distinct strings sent to the same state
        /// machine; which one applies is decided by that machine alone.
        /// </summary>
        public void greenGnomeStates_greenGnome_hide()
        {
            Log.Info("Sending event greenGnomeStates greenGnome_hide");
            ContextMarshaller.MarshalAsync(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_hide")));
        }
        /// <summary>
        /// Marshalled by default; the direct branch below is not logged.
        /// </summary>
        public void greenGnomeStates_greenGnome_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event greenGnomeStates greenGnome_hide");
                ContextMarshaller.Marshal(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_hide")));
            }
            else
            {
                _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_hide"));
            }
        }
		
        /// <summary>
        /// Sends greenGnome_show with the same delivery as the other fire-and-forget methods.
        /// </summary>
        public void greenGnomeStates_greenGnome_show()
        {
            Log.Info("Sending event greenGnomeStates greenGnome_show");
            ContextMarshaller.MarshalAsync(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_show")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void greenGnomeStates_greenGnome_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event greenGnomeStates greenGnome_show");
                ContextMarshaller.Marshal(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_show")));
            }
            else
            {
                _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_show"));
            }
        }
		
        /// <summary>
        /// The last greenGnome_ event. Like every event here, it carries only its name, with no
        /// extra data.
        /// </summary>
        public void greenGnomeStates_greenGnome_default()
        {
            Log.Info("Sending event greenGnomeStates greenGnome_default");
            ContextMarshaller.MarshalAsync(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_default")));
        }
        /// <summary>
        /// With marshal true, the log line is written before Marshal is called.
        /// </summary>
        public void greenGnomeStates_greenGnome_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event greenGnomeStates greenGnome_default");
                ContextMarshaller.Marshal(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_default")));
            }
            else
            {
                _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_default"));
            }
        }
		
        /// <summary>
        /// The first of nine events sent to _sledStates. Names such as sled_1_2 are plain strings;
        /// the class sets no order between them and tracks no current sled state.
        /// </summary>
        public void sledStates_sled_1_2()
        {
            Log.Info("Sending event sledStates sled_1_2");
            ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_1_2")));
        }
        /// <summary>
        /// For example, sledStates_sled_1_2_Sync(false) skips the log and calls
        /// _sledStates.StateMachine.SendEvent with a new ParamEvent&lt;string&gt; built from
        /// sled_1_2.
        /// </summary>
        public void sledStates_sled_1_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sledStates sled_1_2");
                ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_1_2")));
            }
            else
            {
                _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_1_2"));
            }
        }
		
        /// <summary>
        /// Sends sled_4 to the same node. Each numbered sled event has its own method, so there is
        /// no single method that takes the number as a parameter.
        /// </summary>
        public void sledStates_sled_4()
        {
            Log.Info("Sending event sledStates sled_4");
            ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_4")));
        }
        /// <summary>
        /// Same structure as the other sled _Sync methods.
        /// </summary>
        public void sledStates_sled_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sledStates sled_4");
                ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_4")));
            }
            else
            {
                _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_4"));
            }
        }
		
        /// <summary>
        /// Sends sled_0_1 through MarshalAsync after logging.
        /// </summary>
        public void sledStates_sled_0_1()
        {
            Log.Info("Sending event sledStates sled_0_1");
            ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_0_1")));
        }
        /// <summary>
        /// Marshalled by default; the direct branch skips logging.
        /// </summary>
        public void sledStates_sled_0_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sledStates sled_0_1");
                ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_0_1")));
            }
            else
            {
                _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_0_1"));
            }
        }
		
        /// <summary>
        /// Sends sled_3_4 to _sledStates.
        /// </summary>
        public void sledStates_sled_3_4()
        {
            Log.Info("Sending event sledStates sled_3_4");
            ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_3_4")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void sledStates_sled_3_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sledStates sled_3_4");
                ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_3_4")));
            }
            else
            {
                _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_3_4"));
            }
        }
		
        /// <summary>
        /// Sends sled_1. It is a different event from sled_1_2, even though both names start the
        /// same way.
        /// </summary>
        public void sledStates_sled_1()
        {
            Log.Info("Sending event sledStates sled_1");
            ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_1")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void sledStates_sled_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sledStates sled_1");
                ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_1")));
            }
            else
            {
                _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_1"));
            }
        }
		
        /// <summary>
        /// Sends sled_3 to _sledStates.
        /// </summary>
        public void sledStates_sled_3()
        {
            Log.Info("Sending event sledStates sled_3");
            ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_3")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void sledStates_sled_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sledStates sled_3");
                ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_3")));
            }
            else
            {
                _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_3"));
            }
        }
		
        /// <summary>
        /// Sends sled_2 to _sledStates.
        /// </summary>
        public void sledStates_sled_2()
        {
            Log.Info("Sending event sledStates sled_2");
            ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_2")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void sledStates_sled_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sledStates sled_2");
                ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_2")));
            }
            else
            {
                _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_2"));
            }
        }
		
        /// <summary>
        /// Sends sled_2_3 to _sledStates.
        /// </summary>
        public void sledStates_sled_2_3()
        {
            Log.Info("Sending event sledStates sled_2_3");
            ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_2_3")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void sledStates_sled_2_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sledStates sled_2_3");
                ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_2_3")));
            }
            else
            {
                _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_2_3"));
            }
        }
		
        /// <summary>
        /// The last of the nine sled events.
        /// </summary>
        public void sledStates_sled_0()
        {
            Log.Info("Sending event sledStates sled_0");
            ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_0")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void sledStates_sled_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sledStates sled_0");
                ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_0")));
            }
            else
            {
                _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_0"));
            }
        }
		
        /// <summary>
        /// _machine_3 receives the same four event names as _machine_2 and _machine_1. Each name
        /// goes only to the node named in its method, so the three machines are driven separately.
        /// </summary>
        public void machine_3_machine_inactive()
        {
            Log.Info("Sending event machine_3 machine_inactive");
            ContextMarshaller.MarshalAsync(Game, () => _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_inactive")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods; false sends directly to _machine_3.
        /// </summary>
        public void machine_3_machine_inactive_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event machine_3 machine_inactive");
                ContextMarshaller.Marshal(Game, () => _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_inactive")));
            }
            else
            {
                _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_inactive"));
            }
        }
		
        /// <summary>
        /// Sends machine_anim_start. Nothing here waits for an animation or sends machine_anim_end
        /// afterwards; the caller has to send that separately.
        /// </summary>
        public void machine_3_machine_anim_start()
        {
            Log.Info("Sending event machine_3 machine_anim_start");
            ContextMarshaller.MarshalAsync(Game, () => _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_start")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void machine_3_machine_anim_start_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event machine_3 machine_anim_start");
                ContextMarshaller.Marshal(Game, () => _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_start")));
            }
            else
            {
                _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_start"));
            }
        }
		
        /// <summary>
        /// Sends machine_anim_end to _machine_3 only.
        /// </summary>
        public void machine_3_machine_anim_end()
        {
            Log.Info("Sending event machine_3 machine_anim_end");
            ContextMarshaller.MarshalAsync(Game, () => _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_end")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void machine_3_machine_anim_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event machine_3 machine_anim_end");
                ContextMarshaller.Marshal(Game, () => _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_end")));
            }
            else
            {
                _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_end"));
            }
        }
		
        /// <summary>
        /// Sends machine_default to _machine_3.
        /// </summary>
        public void machine_3_machine_default()
        {
            Log.Info("Sending event machine_3 machine_default");
            ContextMarshaller.MarshalAsync(Game, () => _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_default")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void machine_3_machine_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event machine_3 machine_default");
                ContextMarshaller.Marshal(Game, () => _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_default")));
            }
            else
            {
                _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_default"));
            }
        }
		
        /// <summary>
        /// The first of four events sent to _textStates. The BitmapTextNode beneath it,
        /// _machineWinText, gets no events from this class.
        /// </summary>
        public void textStates_text_show()
        {
            Log.Info("Sending event textStates text_show");
            ContextMarshaller.MarshalAsync(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_show")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void textStates_text_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event textStates text_show");
                ContextMarshaller.Marshal(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_show")));
            }
            else
            {
                _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_show"));
            }
        }
		
        /// <summary>
        /// Sends text_hide to _textStates.
        /// </summary>
        public void textStates_text_hide()
        {
            Log.Info("Sending event textStates text_hide");
            ContextMarshaller.MarshalAsync(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_hide")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void textStates_text_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event textStates text_hide");
                ContextMarshaller.Marshal(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_hide")));
            }
            else
            {
                _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_hide"));
            }
        }
		
        /// <summary>
        /// Sends text_static to _textStates.
        /// </summary>
        public void textStates_text_static()
        {
            Log.Info("Sending event textStates text_static");
            ContextMarshaller.MarshalAsync(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_static")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void textStates_text_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event textStates text_static");
                ContextMarshaller.Marshal(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_static")));
            }
            else
            {
                _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_static"));
            }
        }
		
        /// <summary>
        /// Sends text_empty. It is an event name only; this method does not change the text of
        /// _machineWinText.
        /// </summary>
        public void textStates_text_empty()
        {
            Log.Info("Sending event textStates text_empty");
            ContextMarshaller.MarshalAsync(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_empty")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void textStates_text_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event textStates text_empty");
                ContextMarshaller.Marshal(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_empty")));
            }
            else
            {
                _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_empty"));
            }
        }
		
        /// <summary>
        /// The first of thirteen events sent to _bagsStates. The order the methods are written in,
        /// such as step_3 before step_2, has no effect on behaviour.
        /// </summary>
        public void bagsStates_step_1()
        {
            Log.Info("Sending event bagsStates step_1");
            ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void bagsStates_step_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bagsStates step_1");
                ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
            }
            else
            {
                _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_1"));
            }
        }
		
        /// <summary>
        /// Sends step_3 to _bagsStates.
        /// </summary>
        public void bagsStates_step_3()
        {
            Log.Info("Sending event bagsStates step_3");
            ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_3")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void bagsStates_step_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bagsStates step_3");
                ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_3")));
            }
            else
            {
                _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_3"));
            }
        }
		
        /// <summary>
        /// Sends step_2 to _bagsStates.
        /// </summary>
        public void bagsStates_step_2()
        {
            Log.Info("Sending event bagsStates step_2");
            ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_2")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void bagsStates_step_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bagsStates step_2");
                ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_2")));
            }
            else
            {
                _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_2"));
            }
        }
		
        /// <summary>
        /// Sends step_4 to _bagsStates.
        /// </summary>
        public void bagsStates_step_4()
        {
            Log.Info("Sending event bagsStates step_4");
            ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_4")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void bagsStates_step_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bagsStates step_4");
                ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_4")));
            }
            else
            {
                _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_4"));
            }
        }
		
        /// <summary>
        /// Sends step_0_1 to _bagsStates.
        /// </summary>
        public void bagsStates_step_0_1()
        {
            Log.Info("Sending event bagsStates step_0_1");
            ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_0_1")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void bagsStates_step_0_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bagsStates step_0_1");
                ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_0_1")));
            }
            else
            {
                _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_0_1"));
            }
        }
		
        /// <summary>
        /// Sends step_2_3 to _bagsStates.
        /// </summary>
        public void bagsStates_step_2_3()
        {
            Log.Info("Sending event bagsStates step_2_3");
            ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_2_3")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void bagsStates_step_2_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bagsStates step_2_3");
                ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_2_3")));
            }
            else
            {
                _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_2_3"));
            }
        }
		
        /// <summary>
        /// Sends step_1_anim, which is a different string from step_1 and has its own method.
        /// </summary>
        public void bagsStates_step_1_anim()
        {
            Log.Info("Sending event bagsStates step_1_anim");
            ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_1_anim")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void bagsStates_step_1_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bagsStates step_1_anim");
                ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_1_anim")));
            }
            else
            {
                _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_1_anim"));
            }
        }
		
        /// <summary>
        /// Sends step_0_anim to _bagsStates.
        /// </summary>
        public void bagsStates_step_0_anim()
        {
            Log.Info("Sending event bagsStates step_0_anim");
            ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_0_anim")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void bagsStates_step_0_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bagsStates step_0_anim");
                ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_0_anim")));
            }
            else
            {
                _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_0_anim"));
            }
        }
		
        /// <summary>
        /// Sends step_3_anim to _bagsStates.
        /// </summary>
        public void bagsStates_step_3_anim()
        {
            Log.Info("Sending event bagsStates step_3_anim");
            ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_3_anim")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void bagsStates_step_3_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bagsStates step_3_anim");
                ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_3_anim")));
            }
            else
            {
                _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_3_anim"));
            }
        }
		
        /// <summary>
        /// Sends step_2_anim to _bagsStates.
        /// </summary>
        public void bagsStates_step_2_anim()
        {
            Log.Info("Sending event bagsStates step_2_anim");
            ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_2_anim")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void bagsStates_step_2_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bagsStates step_2_anim");
                ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_2_anim")));
            }
            else
            {
                _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_2_anim"));
            }
        }
		
        /// <summary>
        /// Sends step_1_2 to _bagsStates.
        /// </summary>
        public void bagsStates_step_1_2()
        {
            Log.Info("Sending event bagsStates step_1_2");
            ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_1_2")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void bagsStates_step_1_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bagsStates step_1_2");
                ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_1_2")));
            }
            else
            {
                _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_1_2"));
            }
        }
		
        /// <summary>
        /// The last of the thirteen bagsStates events.
        /// </summary>
        public void bagsStates_step_0()
        {
            Log.Info("Sending event bagsStates step_0");
            ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_0")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void bagsStates_step_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bagsStates step_0");
                ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_0")));
            }
            else
            {
                _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_0"));
            }
        }
		
        /// <summary>
        /// Each of the four bags has its own four methods. This one sends only to _bigBag_0's state
        /// machine, so the other bags are not affected by this call.
        /// </summary>
        public void bigBag_0_bag_inactive()
        {
            Log.Info("Sending event bigBag_0 bag_inactive");
            ContextMarshaller.MarshalAsync(Game, () => _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void bigBag_0_bag_inactive_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bigBag_0 bag_inactive");
                ContextMarshaller.Marshal(Game, () => _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive")));
            }
            else
            {
                _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive"));
            }
        }
		
        /// <summary>
        /// Sends bag_text_hide to _bigBag_0. The text nodes giftsWin and giftsCount under this bag
        /// get no events of their own from this class.
        /// </summary>
        public void bigBag_0_bag_text_hide()
        {
            Log.Info("Sending event bigBag_0 bag_text_hide");
            ContextMarshaller.MarshalAsync(Game, () => _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void bigBag_0_bag_text_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bigBag_0 bag_text_hide");
                ContextMarshaller.Marshal(Game, () => _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide")));
            }
            else
            {
                _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide"));
            }
        }
		
        /// <summary>
        /// Sends bag_anim to _bigBag_0 and returns without waiting.
        /// </summary>
        public void bigBag_0_bag_anim()
        {
            Log.Info("Sending event bigBag_0 bag_anim");
            ContextMarshaller.MarshalAsync(Game, () => _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_anim")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void bigBag_0_bag_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bigBag_0 bag_anim");
                ContextMarshaller.Marshal(Game, () => _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_anim")));
            }
            else
            {
                _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_anim"));
            }
        }
		
        /// <summary>
        /// Sends bag_default to _bigBag_0.
        /// </summary>
        public void bigBag_0_bag_default()
        {
            Log.Info("Sending event bigBag_0 bag_default");
            ContextMarshaller.MarshalAsync(Game, () => _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_default")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void bigBag_0_bag_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bigBag_0 bag_default");
                ContextMarshaller.Marshal(Game, () => _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_default")));
            }
            else
            {
                _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_default"));
            }
        }
		
        /// <summary>
        /// The same four bag events as for _bigBag_0, now sent to _bigBag_1.
        /// </summary>
        public void bigBag_1_bag_inactive()
        {
            Log.Info("Sending event bigBag_1 bag_inactive");
            ContextMarshaller.MarshalAsync(Game, () => _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void bigBag_1_bag_inactive_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bigBag_1 bag_inactive");
                ContextMarshaller.Marshal(Game, () => _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive")));
            }
            else
            {
                _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive"));
            }
        }
		
        /// <summary>
        /// Sends bag_text_hide to _bigBag_1.
        /// </summary>
        public void bigBag_1_bag_text_hide()
        {
            Log.Info("Sending event bigBag_1 bag_text_hide");
            ContextMarshaller.MarshalAsync(Game, () => _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void bigBag_1_bag_text_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bigBag_1 bag_text_hide");
                ContextMarshaller.Marshal(Game, () => _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide")));
            }
            else
            {
                _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide"));
            }
        }
		
        /// <summary>
        /// Sends bag_anim to _bigBag_1.
        /// </summary>
        public void bigBag_1_bag_anim()
        {
            Log.Info("Sending event bigBag_1 bag_anim");
            ContextMarshaller.MarshalAsync(Game, () => _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_anim")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void bigBag_1_bag_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bigBag_1 bag_anim");
                ContextMarshaller.Marshal(Game, () => _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_anim")));
            }
            else
            {
                _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_anim"));
            }
        }
		
        /// <summary>
        /// Sends bag_default to _bigBag_1.
        /// </summary>
        public void bigBag_1_bag_default()
        {
            Log.Info("Sending event bigBag_1 bag_default");
            ContextMarshaller.MarshalAsync(Game, () => _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_default")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void bigBag_1_bag_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bigBag_1 bag_default");
                ContextMarshaller.Marshal(Game, () => _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_default")));
            }
            else
            {
                _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_default"));
            }
        }
		
        /// <summary>
        /// Sends bag_inactive to _bigBag_2.
        /// </summary>
        public void bigBag_2_bag_inactive()
        {
            Log.Info("Sending event bigBag_2 bag_inactive");
            ContextMarshaller.MarshalAsync(Game, () => _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void bigBag_2_bag_inactive_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bigBag_2 bag_inactive");
                ContextMarshaller.Marshal(Game, () => _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive")));
            }
            else
            {
                _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive"));
            }
        }
		
        /// <summary>
        /// Sends bag_text_hide to _bigBag_2.
        /// </summary>
        public void bigBag_2_bag_text_hide()
        {
            Log.Info("Sending event bigBag_2 bag_text_hide");
            ContextMarshaller.MarshalAsync(Game, () => _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void bigBag_2_bag_text_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bigBag_2 bag_text_hide");
                ContextMarshaller.Marshal(Game, () => _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide")));
            }
            else
            {
                _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide"));
            }
        }
		
        /// <summary>
        /// Sends bag_anim to _bigBag_2.
        /// </summary>
        public void bigBag_2_bag_anim()
        {
            Log.Info("Sending event bigBag_2 bag_anim");
            ContextMarshaller.MarshalAsync(Game, () => _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_anim")));
        }
        /// <summary>
        /// For example, bigBag_2_bag_anim_Sync(false) skips the log and calls
        /// _bigBag_2.StateMachine.SendEvent with a new ParamEvent&lt;string&gt; built from
        /// bag_anim, before it returns.
        /// </summary>
        public void bigBag_2_bag_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bigBag_2 bag_anim");
                ContextMarshaller.Marshal(Game, () => _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_anim")));
            }
            else
            {
                _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_anim"));
            }
        }
		
        /// <summary>
        /// Sends bag_default to _bigBag_2.
        /// </summary>
        public void bigBag_2_bag_default()
        {
            Log.Info("Sending event bigBag_2 bag_default");
            ContextMarshaller.MarshalAsync(Game, () => _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_default")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void bigBag_2_bag_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bigBag_2 bag_default");
                ContextMarshaller.Marshal(Game, () => _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_default")));
            }
            else
            {
                _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_default"));
            }
        }
		
        /// <summary>
        /// Sends bag_inactive to _bigBag_3, the last of the four bags.
        /// </summary>
        public void bigBag_3_bag_inactive()
        {
            Log.Info("Sending event bigBag_3 bag_inactive");
            ContextMarshaller.MarshalAsync(Game, () => _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void bigBag_3_bag_inactive_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bigBag_3 bag_inactive");
                ContextMarshaller.Marshal(Game, () => _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive")));
            }
            else
            {
                _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive"));
            }
        }
		
        /// <summary>
        /// Sends bag_text_hide to _bigBag_3.
        /// </summary>
        public void bigBag_3_bag_text_hide()
        {
            Log.Info("Sending event bigBag_3 bag_text_hide");
            ContextMarshaller.MarshalAsync(Game, () => _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void bigBag_3_bag_text_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bigBag_3 bag_text_hide");
                ContextMarshaller.Marshal(Game, () => _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide")));
            }
            else
            {
                _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide"));
            }
        }
		
        /// <summary>
        /// Sends bag_anim to _bigBag_3.
        /// </summary>
        public void bigBag_3_bag_anim()
        {
            Log.Info("Sending event bigBag_3 bag_anim");
            ContextMarshaller.MarshalAsync(Game, () => _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_anim")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void bigBag_3_bag_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bigBag_3 bag_anim");
                ContextMarshaller.Marshal(Game, () => _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_anim")));
            }
            else
            {
                _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_anim"));
            }
        }
		
        /// <summary>
        /// Sends bag_default to _bigBag_3.
        /// </summary>
        public void bigBag_3_bag_default()
        {
            Log.Info("Sending event bigBag_3 bag_default");
            ContextMarshaller.MarshalAsync(Game, () => _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_default")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void bigBag_3_bag_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bigBag_3 bag_default");
                ContextMarshaller.Marshal(Game, () => _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_default")));
            }
            else
            {
                _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_default"));
            }
        }
		
        /// <summary>
        /// Same event names as for _machine_3, sent to _machine_2's own state machine.
        /// </summary>
        public void machine_2_machine_inactive()
        {
            Log.Info("Sending event machine_2 machine_inactive");
            ContextMarshaller.MarshalAsync(Game, () => _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_inactive")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void machine_2_machine_inactive_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event machine_2 machine_inactive");
                ContextMarshaller.Marshal(Game, () => _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_inactive")));
            }
            else
            {
                _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_inactive"));
            }
        }
		
        /// <summary>
        /// Sends machine_anim_start to _machine_2.
        /// </summary>
        public void machine_2_machine_anim_start()
        {
            Log.Info("Sending event machine_2 machine_anim_start");
            ContextMarshaller.MarshalAsync(Game, () => _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_start")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void machine_2_machine_anim_start_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event machine_2 machine_anim_start");
                ContextMarshaller.Marshal(Game, () => _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_start")));
            }
            else
            {
                _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_start"));
            }
        }
		
        /// <summary>
        /// Sends machine_anim_end to _machine_2.
        /// </summary>
        public void machine_2_machine_anim_end()
        {
            Log.Info("Sending event machine_2 machine_anim_end");
            ContextMarshaller.MarshalAsync(Game, () => _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_end")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void machine_2_machine_anim_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event machine_2 machine_anim_end");
                ContextMarshaller.Marshal(Game, () => _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_end")));
            }
            else
            {
                _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_end"));
            }
        }
		
        /// <summary>
        /// Sends machine_default to _machine_2.
        /// </summary>
        public void machine_2_machine_default()
        {
            Log.Info("Sending event machine_2 machine_default");
            ContextMarshaller.MarshalAsync(Game, () => _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_default")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void machine_2_machine_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event machine_2 machine_default");
                ContextMarshaller.Marshal(Game, () => _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_default")));
            }
            else
            {
                _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_default"));
            }
        }
		
        /// <summary>
        /// Same event names again, sent to _machine_1.
        /// </summary>
        public void machine_1_machine_inactive()
        {
            Log.Info("Sending event machine_1 machine_inactive");
            ContextMarshaller.MarshalAsync(Game, () => _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_inactive")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void machine_1_machine_inactive_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event machine_1 machine_inactive");
                ContextMarshaller.Marshal(Game, () => _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_inactive")));
            }
            else
            {
                _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_inactive"));
            }
        }
		
        /// <summary>
        /// Sends machine_anim_start to _machine_1.
        /// </summary>
        public void machine_1_machine_anim_start()
        {
            Log.Info("Sending event machine_1 machine_anim_start");
            ContextMarshaller.MarshalAsync(Game, () => _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_start")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void machine_1_machine_anim_start_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event machine_1 machine_anim_start");
                ContextMarshaller.Marshal(Game, () => _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_start")));
            }
            else
            {
                _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_start"));
            }
        }
		
        /// <summary>
        /// Sends machine_anim_end to _machine_1.
        /// </summary>
        public void machine_1_machine_anim_end()
        {
            Log.Info("Sending event machine_1 machine_anim_end");
            ContextMarshaller.MarshalAsync(Game, () => _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_end")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void machine_1_machine_anim_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event machine_1 machine_anim_end");
                ContextMarshaller.Marshal(Game, () => _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_end")));
            }
            else
            {
                _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_end"));
            }
        }
		
        /// <summary>
        /// The last event method; it sends machine_default to _machine_1.
        /// </summary>
        public void machine_1_machine_default()
        {
            Log.Info("Sending event machine_1 machine_default");
            ContextMarshaller.MarshalAsync(Game, () => _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_default")));
        }
        /// <summary>
        /// Same structure as the other _Sync methods.
        /// </summary>
        public void machine_1_machine_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event machine_1 machine_default");
                ContextMarshaller.Marshal(Game, () => _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_default")));
            }
            else
            {
                _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_default"));
            }
        }

        /// <summary>
        /// One logger, named after the class, shared by all instances. Being a static initializer,
        /// it runs before the first constructor call, which logs through it.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicmap_2ViewBase");
    }
}

/*
 * Wraps a scene root in a Node, finds named parts of that scene by searching down its tree, and
 * exposes them as read-only properties. The parts are then driven by sending named string events
 * to their state machines. The constructor copies the root's bounds, adds the root as its only
 * child, and then resolves every part, parent before child, throwing on the first one it cannot
 * find. Each event target has a pair of methods: the plain one queues the send through
 * ContextMarshaller.MarshalAsync, and the _Sync one either marshals it through
 * ContextMarshaller.Marshal or sends it directly. All event methods read fields that only the
 * constructor sets, so the view must be fully built before any event is sent.
 */
using System;
using MetroLog;

using Pulse;
using Pulse.Scene;
using Pulse.Events;

using Solrivex.Common.View;
using Pulse.Components;

using _int2 = System.ValueTuple<int, int>;
using _int3 = System.ValueTuple<int, int, int>;
using _int4 = System.ValueTuple<int, int, int, int>;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
    /// <summary>
    /// Derives from Node, so the view is itself part of the scene graph and hosts the scene root as
    /// its child. Subclasses can use the protected fields directly. Other code goes through the
    /// read-only properties, which return the same references.
    /// </summary>
    public class CandylandMagicmap_0ViewBase : Node
    {
		/// <summary>
		/// All fields below are set once in the constructor and are never null afterwards, since a
		/// missing part throws.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Most other lookups search from _modes: the sled, gnome and machine nodes, the tile nodes
		/// and most numbered holders. It must resolve first, and its own state machine receives the
		/// inactive, hide and show events.
		/// </summary>
		protected Node _modes;
		/// <summary>
		/// Resolved under _modes. Its state machine receives the sled_* events sent by the
		/// sledStates_top_* methods, and by no others.
		/// </summary>
		protected Node _sledStates_top;
		/// <summary>
		/// Resolved under _modes and then used as the search scope for _greenGnomeHolder. Every
		/// greenGnome_* event goes to this node's state machine.
		/// </summary>
		protected Node _greenGnomeStates;
		/// <summary>
		/// Looked up but never sent events in this class. The search starts at _greenGnomeStates,
		/// so only that subtree is considered.
		/// </summary>
		protected Node _greenGnomeHolder;
		/// <summary>
		/// Second sled target, also found under _modes. The sledStates_* methods drive it with the
		/// same event names that the top sled uses.
		/// </summary>
		protected Node _sledStates;
		/// <summary>
		/// _machine_3 is the scope for five direct lookups: machineChallengeHolder, textStates,
		/// giftBoxHolder_8, bagsStates and giftBoxHolder_fake. The bags and their text nodes are
		/// found below it through bagsStates.
		/// </summary>
		protected Node _machine_3;
		/// <summary>
		/// Resolved under _machine_3. No event method in this class targets it.
		/// </summary>
		protected Node _machineChallengeHolder;
		/// <summary>
		/// Found under _machine_3 and used as the scope for _machineWinText. Its state machine
		/// receives the four text_* events.
		/// </summary>
		protected Node _textStates;
		/// <summary>
		/// Requested as BitmapTextNode from _textStates. The chain _modes, _machine_3, _textStates
		/// must all resolve before this lookup can run.
		/// </summary>
		protected BitmapTextNode _machineWinText;
		/// <summary>
		/// Unlike giftBoxHolder_1 to _6, which are searched from _modes, this holder is searched
		/// from _machine_3. If it were moved out of that subtree, the lookup would throw even
		/// though the node would still exist under Modes.
		/// </summary>
		protected Node _giftBoxHolder_8;
		/// <summary>
		/// Scope for the four bigBag nodes. Its own state machine receives the step_* events, and
		/// no bag receives those.
		/// </summary>
		protected Node _bagsStates;
		/// <summary>
		/// Each bigBag is found under _bagsStates. It then serves as the scope for its own giftsWin
		/// and giftsCount text nodes, which is how the four identically named pairs are kept apart.
		/// </summary>
		protected Node _bigBag_0;
		/// <summary>
		/// Named "giftsWin" in the scene under bigBag_0. Every bag uses the same child names, so
		/// the bag prefix exists only in the field.
		/// </summary>
		protected BitmapTextNode _bigBag_0giftsWin;
		/// <summary>
		/// Searched from _bigBag_0 under the shared name giftsCount, the same way as giftsWin.
		/// </summary>
		protected BitmapTextNode _bigBag_0giftsCount;
		/// <summary>
		/// Bag 1 follows bag 0's pattern: the node is found under _bagsStates, then two text nodes
		/// are searched from it.
		/// </summary>
		protected Node _bigBag_1;
		/// <summary>
		/// Found by searching "giftsWin" from _bigBag_1. Starting from _bagsStates instead could
		/// return bag 0's node.
		/// </summary>
		protected BitmapTextNode _bigBag_1giftsWin;
		protected BitmapTextNode _bigBag_1giftsCount;
		/// <summary>
		/// Bag 2, resolved the same way under _bagsStates.
		/// </summary>
		protected Node _bigBag_2;
		protected BitmapTextNode _bigBag_2giftsWin;
		protected BitmapTextNode _bigBag_2giftsCount;
		/// <summary>
		/// Bag 3 is the last bag lookup. After it, all eight gift text nodes are resolved.
		/// </summary>
		protected Node _bigBag_3;
		protected BitmapTextNode _bigBag_3giftsWin;
		protected BitmapTextNode _bigBag_3giftsCount;
		/// <summary>
		/// Found under machine_3. machine_2 has a node with the same name, held in
		/// _machine_2giftBoxHolder_fake.
		/// </summary>
		protected ColorCorrectionNode _machine_3giftBoxHolder_fake;
		/// <summary>
		/// Both tile nodes for gifts are requested as TileNode and searched from _modes, not from
		/// any machine node.
		/// </summary>
		protected TileNode _tileGift_top;
		/// <summary>
		/// Paired with _tileGift_top. If either one is missing, construction fails.
		/// </summary>
		protected TileNode _tileGift_bot;
		/// <summary>
		/// giftBoxHolder_1 through _6 are looked up from _modes, while _0 comes from _machine_2 and
		/// _8 from _machine_3. Moving a holder across those subtrees in the scene changes whether
		/// its lookup succeeds.
		/// </summary>
		protected Node _giftBoxHolder_1;
		protected Node _giftBoxHolder_2;
		protected Node _giftBoxHolder_3;
		protected Node _giftBoxHolder_4;
		protected Node _giftBoxHolder_5;
		protected Node _giftBoxHolder_6;
		/// <summary>
		/// _machine_2 is the scope for three lookups: giftBoxHolder_0, giftBoxHolder_fake and
		/// itemHolder_fake. It receives the same four machine_* events as the other machines.
		/// </summary>
		protected Node _machine_2;
		/// <summary>
		/// Found under _machine_2, unlike holders _1 to _6.
		/// </summary>
		protected Node _giftBoxHolder_0;
		/// <summary>
		/// Found under machine_2. Same name as _machine_3giftBoxHolder_fake; only the search scope
		/// separates them.
		/// </summary>
		protected ColorCorrectionNode _machine_2giftBoxHolder_fake;
		/// <summary>
		/// Requested as ColorCorrectionNode and searched from _machine_2, not from _modes.
		/// </summary>
		protected ColorCorrectionNode _itemHolder_fake;
		/// <summary>
		/// _machine_1 is the scope for one lookup, redGmoneHolder. It receives its own copies of
		/// the machine_* events.
		/// </summary>
		protected Node _machine_1;
		/// <summary>
		/// The lookup string is redGmoneHolder, exactly as the field is spelled. Renaming the field
		/// alone does not change which scene node is searched for.
		/// </summary>
		protected Node _redGmoneHolder;
		/// <summary>
		/// The item tiles, like the gift tiles, are searched from _modes.
		/// </summary>
		protected TileNode _tileItem_top;
		protected TileNode _tileItem_bot;
		/// <summary>
		/// The item holders are resolved from _6 down to _0, all under _modes. Their order does not
		/// matter, because none of them is the scope for another lookup.
		/// </summary>
		protected Node _itemHolder_6;
		protected Node _itemHolder_5;
		protected Node _itemHolder_4;
		protected Node _itemHolder_3;
		protected Node _itemHolder_2;
		protected Node _itemHolder_1;
		/// <summary>
		/// Last lookup. If it returns non-null, the constructor has finished and every field above
		/// is set.
		/// </summary>
		protected Node _itemHolder_0;

        /// <summary>
        /// Returns the root passed to the constructor. It is the only child this view adds.
        /// </summary>
        public Node SceneRoot => _root;
        /// <summary>
        /// Each property returns the live node, so a caller can change it directly without going
        /// through the event methods. The field itself cannot be replaced from outside.
        /// </summary>
        public Node Modes => _modes;
        public Node SledStates_top => _sledStates_top;
        public Node GreenGnomeStates => _greenGnomeStates;
        public Node GreenGnomeHolder => _greenGnomeHolder;
        public Node SledStates => _sledStates;
        public Node Machine_3 => _machine_3;
        public Node MachineChallengeHolder => _machineChallengeHolder;
        public Node TextStates => _textStates;
        /// <summary>
        /// The win text is set on this node directly. No method in this class writes text.
        /// </summary>
        public BitmapTextNode MachineWinText => _machineWinText;
        public Node GiftBoxHolder_8 => _giftBoxHolder_8;
        public Node BagsStates => _bagsStates;
        public Node BigBag_0 => _bigBag_0;
        /// <summary>
        /// The four bags each expose a giftsWin and giftsCount pair. The index in each property
        /// name matches the bigBag it was found under; for example, BigBag_2giftsCount comes from
        /// searching bigBag_2.
        /// </summary>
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
        /// There are two giftBoxHolder_fake properties, told apart only by their machine prefix.
        /// This one belongs to machine_3.
        /// </summary>
        public ColorCorrectionNode Machine_3giftBoxHolder_fake => _machine_3giftBoxHolder_fake;
        public TileNode TileGift_top => _tileGift_top;
        public TileNode TileGift_bot => _tileGift_bot;
        public Node GiftBoxHolder_1 => _giftBoxHolder_1;
        public Node GiftBoxHolder_2 => _giftBoxHolder_2;
        public Node GiftBoxHolder_3 => _giftBoxHolder_3;
        public Node GiftBoxHolder_4 => _giftBoxHolder_4;
        public Node GiftBoxHolder_5 => _giftBoxHolder_5;
        public Node GiftBoxHolder_6 => _giftBoxHolder_6;
        public Node Machine_2 => _machine_2;
        public Node GiftBoxHolder_0 => _giftBoxHolder_0;
        /// <summary>
        /// This one is machine_2's giftBoxHolder_fake, a different node from
        /// Machine_3giftBoxHolder_fake.
        /// </summary>
        public ColorCorrectionNode Machine_2giftBoxHolder_fake => _machine_2giftBoxHolder_fake;
        public ColorCorrectionNode ItemHolder_fake => _itemHolder_fake;
        public Node Machine_1 => _machine_1;
        /// <summary>
        /// Exposed under the same spelling as the scene name it was searched by.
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
        /// The view attaches to the root's Game and ContentManager, so the scene must already
        /// belong to a game before it is wrapped. Construction fails with ViewVerificationException
        /// if any named part is absent.
        /// </summary>
        public CandylandMagicmap_0ViewBase(Node root) : base(root.Game, root.ContentManager)
        {
			// Runs after the base constructor has taken Game and ContentManager from the root, so
			// a null root fails before this trace is written.
			Log.Trace("Constructor");
			// Copied before the root is added, so this wrapper reports the same bounds as the
			// scene it hosts.
			BoundingRect = root.BoundingRect;
			// The root becomes a child of this node. It must not be attached elsewhere when passed
			// in.
			AddChild(root);
			
			// Runs last, after the root is in place. A throw here leaves the root already added as
			// a child of a wrapper that is never returned.
			InitializeComponent(root);
        }

        /// <summary>
        /// Adds only tracing. All parts are resolved in the constructor, not here, so fields are
        /// usable before initialization.
        /// </summary>
        protected override void OnInitialize()
        {
            // The trace is written before the base call, so the log shows entry even if base
            // initialization throws.
            Log.Trace("OnInitialize");
            // The base call must stay, or Node's own initialize work would be skipped for this
            // view and its child root.
            base.OnInitialize();
        }

        /// <summary>
        /// Adds only tracing. Field references are kept after deinitialization.
        /// </summary>
        protected override void OnDeinitialize()
        {
            // The trace is written before the base call, mirroring OnInitialize.
            Log.Trace("OnDeinitialize");
            // The base call must stay, or Node's deinitialize work would be skipped.
            base.OnDeinitialize();
        }

		/// <summary>
		/// Each lookup searches below the node found just before it, so parents must be resolved
		/// before their children. Reordering these steps would dereference a null parent. The
		/// scoping also matters where names repeat. "giftsWin" and "giftsCount" exist under every
		/// bigBag, and "giftBoxHolder_fake" exists under both machine_3 and machine_2. Searching
		/// from the enclosing node picks the right copy instead of whichever one a breadth-first
		/// search from a higher node reaches first. The first missing name throws
		/// ViewVerificationException, so a scene missing any part never yields a half-filled view.
		/// </summary>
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
		/// <summary>
		/// Queues the event on the game context and returns without waiting. The field is read when
		/// the queued action runs, not when this method is called.
		/// </summary>
		public void Modes_inactive()
		{
			// The log entry is written on the calling thread right away, so the log records the
			// call even when the queued send runs later.
			Log.Info("Sending event Modes inactive");
			// A new ParamEvent is built each time the queued action runs. The string must match
			// the event name defined for Modes in the scene exactly, including case.
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("inactive")));
		}

		/// <summary>
		/// With marshal true, the send goes through ContextMarshaller.Marshal instead of being
		/// queued. With false, the event is sent on the calling thread with no marshalling and no
		/// log entry, so the caller must already be on the game context.
		/// </summary>
		public void Modes_inactive_Sync(bool marshal = true)
		{
			// marshal defaults to true, so Modes_inactive_Sync() with no argument takes this
			// branch and logs.
			if (marshal)
			{
			    // Logged on the calling thread before the marshal call, as in the async method.
			    Log.Info("Sending event Modes inactive");
				// Same lambda as Modes_inactive. Only the marshaller entry point differs.
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("inactive")));
			}
			else
			{
				// Unmarshalled path. There is no logging, unlike the other two paths.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("inactive"));
			}
		}
		/// <summary>
		/// Queued send of "hide" to the Modes state machine. The event name must match a transition
		/// defined in the scene.
		/// </summary>
		public void Modes_hide()
		{
			// Logged before queueing. The hide event reaches Modes only when the queued action
			// runs.
			Log.Info("Sending event Modes hide");
			// Sends "hide" to _modes only. The child state machines under Modes receive nothing
			// from this call.
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// Same contract as Modes_inactive_Sync: marshal false sends directly and unlogged.
		/// </summary>
		public void Modes_hide_Sync(bool marshal = true)
		{
			// With marshal false, for example Modes_hide_Sync(false), execution skips the log and
			// sends hide directly.
			if (marshal)
			{
			    Log.Info("Sending event Modes hide");
				// Marshalled counterpart of the queued send in Modes_hide.
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				// Direct send with no log entry and no marshalling.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		/// <summary>
		/// Queued send of "show" to Modes.
		/// </summary>
		public void Modes_show()
		{
			// Logged on the caller's thread before queueing.
			Log.Info("Sending event Modes show");
			// Sends "show" to _modes. Sled, gnome and machine nodes are not sent any event by this
			// call.
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		/// <summary>
		/// Same contract as Modes_inactive_Sync.
		/// </summary>
		public void Modes_show_Sync(bool marshal = true)
		{
			// The default of true takes the marshalled branch. Passing false sends show directly.
			if (marshal)
			{
			    Log.Info("Sending event Modes show");
				// Same action as Modes_show, handed to Marshal instead of MarshalAsync.
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				// Direct send with no log entry.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		/// <summary>
		/// sledStates_top and sledStates receive the same event names but are separate state
		/// machines. Sending to one does not move the other.
		/// </summary>
		public void sledStates_top_sled_1_2()
		{
			// The log names the target node and the event, which tells this call apart from
			// sledStates_sled_1_2 in the log.
			Log.Info("Sending event sledStates_top sled_1_2");
			// Goes to _sledStates_top. The lower _sledStates keeps whatever state it is in.
			ContextMarshaller.MarshalAsync(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_1_2")));
		}

		/// <summary>
		/// Same marshal contract as the other _Sync methods: false means the caller is on the game
		/// context and nothing is logged.
		/// </summary>
		public void sledStates_top_sled_1_2_Sync(bool marshal = true)
		{
			// marshal defaults to true. sledStates_top_sled_1_2_Sync(false) reaches the direct
			// send below.
			if (marshal)
			{
			    Log.Info("Sending event sledStates_top sled_1_2");
				ContextMarshaller.Marshal(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_1_2")));
			}
			else
			{
				// Direct send to the top sled with no log entry.
				_sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_1_2"));
			}
		}
		/// <summary>
		/// Queued send to sledStates_top. Only the upper sled state machine changes.
		/// </summary>
		public void sledStates_top_sled_4()
		{
			Log.Info("Sending event sledStates_top sled_4");
			// Queues sled_4 for the top sled only. Sending sled_4 to the lower sled needs a
			// separate call to sledStates_sled_4.
			ContextMarshaller.MarshalAsync(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_4")));
		}

		/// <summary>
		/// With marshal true, logs and passes the sled_4 send to ContextMarshaller.Marshal. With
		/// false, sends sled_4 to sledStates_top on the calling thread without logging.
		/// </summary>
		public void sledStates_top_sled_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
			    Log.Info("Sending event sledStates_top sled_4");
				ContextMarshaller.Marshal(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_4")));
			}
			else
			{
				_sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_4"));
			}
		}
		/// <summary>
		/// Queued send to sledStates_top.
		/// </summary>
		public void sledStates_top_sled_0_1()
		{
			Log.Info("Sending event sledStates_top sled_0_1");
			// Queues sled_0_1 for the top sled. The lower sled has its own sledStates_sled_0_1
			// method.
			ContextMarshaller.MarshalAsync(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_0_1")));
		}

		/// <summary>
		/// Marshalled or direct send of sled_0_1 to the top sled. With marshal false, nothing is
		/// logged.
		/// </summary>
		public void sledStates_top_sled_0_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
			    Log.Info("Sending event sledStates_top sled_0_1");
				ContextMarshaller.Marshal(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_0_1")));
			}
			else
			{
				_sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_0_1"));
			}
		}
		/// <summary>
		/// Queued send to sledStates_top.
		/// </summary>
		public void sledStates_top_sled_3_4()
		{
			Log.Info("Sending event sledStates_top sled_3_4");
			// Queues sled_3_4 for the top sled.
			ContextMarshaller.MarshalAsync(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_3_4")));
		}

		/// <summary>
		/// Marshalled or direct send of sled_3_4 to the top sled. Only the marshalled path logs.
		/// </summary>
		public void sledStates_top_sled_3_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
			    Log.Info("Sending event sledStates_top sled_3_4");
				ContextMarshaller.Marshal(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_3_4")));
			}
			else
			{
				_sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_3_4"));
			}
		}
		/// <summary>
		/// Queued send to sledStates_top.
		/// </summary>
		public void sledStates_top_sled_1()
		{
			Log.Info("Sending event sledStates_top sled_1");
			// Queues sled_1 for the top sled.
			ContextMarshaller.MarshalAsync(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_1")));
		}

		/// <summary>
		/// Marshalled or direct send of sled_1 to the top sled.
		/// </summary>
		public void sledStates_top_sled_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
			    Log.Info("Sending event sledStates_top sled_1");
				ContextMarshaller.Marshal(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_1")));
			}
			else
			{
				_sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_1"));
			}
		}
		/// <summary>
		/// Queued send to sledStates_top.
		/// </summary>
		public void sledStates_top_sled_3()
		{
			Log.Info("Sending event sledStates_top sled_3");
			// Queues sled_3 for the top sled.
			ContextMarshaller.MarshalAsync(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_3")));
		}

		/// <summary>
		/// Marshalled or direct send of sled_3 to the top sled. With marshal false, the caller must
		/// already be on the game context.
		/// </summary>
		public void sledStates_top_sled_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
			    Log.Info("Sending event sledStates_top sled_3");
				ContextMarshaller.Marshal(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_3")));
			}
			else
			{
				_sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_3"));
			}
		}
		/// <summary>
		/// Queued send to sledStates_top.
		/// </summary>
		public void sledStates_top_sled_2()
		{
			Log.Info("Sending event sledStates_top sled_2");
			// Queues sled_2 for the top sled.
			ContextMarshaller.MarshalAsync(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_2")));
		}

		/// <summary>
		/// Marshalled or direct send of sled_2 to the top sled.
		/// </summary>
		public void sledStates_top_sled_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
			    Log.Info("Sending event sledStates_top sled_2");
				ContextMarshaller.Marshal(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_2")));
			}
			else
			{
				_sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_2"));
			}
		}
		/// <summary>
		/// Queued send to sledStates_top.
		/// </summary>
		public void sledStates_top_sled_2_3()
		{
			Log.Info("Sending event sledStates_top sled_2_3");
			// Queues sled_2_3 for the top sled.
			ContextMarshaller.MarshalAsync(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_2_3")));
		}

		/// <summary>
		/// Marshalled or direct send of sled_2_3 to the top sled.
		/// </summary>
		public void sledStates_top_sled_2_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
			    Log.Info("Sending event sledStates_top sled_2_3");
				ContextMarshaller.Marshal(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_2_3")));
			}
			else
			{
				_sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_2_3"));
			}
		}
		/// <summary>
		/// Queued send to sledStates_top.
		/// </summary>
		public void sledStates_top_sled_0()
		{
			Log.Info("Sending event sledStates_top sled_0");
			// Queues sled_0 for the top sled. Moving both sleds needs this call and
			// sledStates_sled_0.
			ContextMarshaller.MarshalAsync(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_0")));
		}

		/// <summary>
		/// Marshalled or direct send of sled_0 to the top sled.
		/// </summary>
		public void sledStates_top_sled_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
			    Log.Info("Sending event sledStates_top sled_0");
				ContextMarshaller.Marshal(Game, () => _sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_0")));
			}
			else
			{
				_sledStates_top.StateMachine.SendEvent(new ParamEvent<string>("sled_0"));
			}
		}
		/// <summary>
		/// Targets greenGnomeStates, not greenGnomeHolder, which is only the node found beneath it.
		/// </summary>
		public void greenGnomeStates_greenGnome_hideStatic()
		{
			Log.Info("Sending event greenGnomeStates greenGnome_hideStatic");
			// The event goes to the greenGnomeStates state machine, not to the holder found under
			// it.
			ContextMarshaller.MarshalAsync(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_hideStatic")));
		}

		/// <summary>
		/// Same marshal contract as the other _Sync methods.
		/// </summary>
		public void greenGnomeStates_greenGnome_hideStatic_Sync(bool marshal = true)
		{
			if (marshal)
			{
			    Log.Info("Sending event greenGnomeStates greenGnome_hideStatic");
				// Marshalled send of greenGnome_hideStatic, logged first.
				ContextMarshaller.Marshal(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_hideStatic")));
			}
			else
			{
				// Direct send of greenGnome_hideStatic with no log entry.
				_greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_hideStatic"));
			}
		}
		/// <summary>
		/// Queued send to greenGnomeStates.
		/// </summary>
		public void greenGnomeStates_greenGnome_anim()
		{
			Log.Info("Sending event greenGnomeStates greenGnome_anim");
			// Queues greenGnome_anim for greenGnomeStates.
			ContextMarshaller.MarshalAsync(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_anim")));
		}

		/// <summary>
		/// Marshalled or direct send of greenGnome_anim to greenGnomeStates. Passing false skips
		/// both the marshaller and the log.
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
		/// Queued send to greenGnomeStates.
		/// </summary>
		public void greenGnomeStates_greenGnome_hide()
		{
			Log.Info("Sending event greenGnomeStates greenGnome_hide");
			// Queues greenGnome_hide. It is a separate event name from greenGnome_hideStatic, so
			// the scene must define each one.
			ContextMarshaller.MarshalAsync(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_hide")));
		}

		/// <summary>
		/// Marshalled or direct send of greenGnome_hide to greenGnomeStates.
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
		/// Queued send to greenGnomeStates.
		/// </summary>
		public void greenGnomeStates_greenGnome_show()
		{
			Log.Info("Sending event greenGnomeStates greenGnome_show");
			// Queues greenGnome_show for greenGnomeStates.
			ContextMarshaller.MarshalAsync(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_show")));
		}

		/// <summary>
		/// Marshalled or direct send of greenGnome_show to greenGnomeStates.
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
		/// Queued send to greenGnomeStates.
		/// </summary>
		public void greenGnomeStates_greenGnome_default()
		{
			Log.Info("Sending event greenGnomeStates greenGnome_default");
			// Queues greenGnome_default for greenGnomeStates.
			ContextMarshaller.MarshalAsync(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_default")));
		}

		/// <summary>
		/// Marshalled or direct send of greenGnome_default to greenGnomeStates.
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
		/// Targets the lower sledStates machine. Its twin with the same event name is
		/// sledStates_top_sled_0_1.
		/// </summary>
		public void sledStates_sled_0_1()
		{
			Log.Info("Sending event sledStates sled_0_1");
			// The lambda reads _sledStates, not _sledStates_top, so only the lower sled changes.
			ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_0_1")));
		}

		/// <summary>
		/// Same marshal contract as the other _Sync methods.
		/// </summary>
		public void sledStates_sled_0_1_Sync(bool marshal = true)
		{
			// marshal defaults to true. With false, the lower sled receives sled_0_1 at once on
			// the calling thread.
			if (marshal)
			{
			    Log.Info("Sending event sledStates sled_0_1");
				ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_0_1")));
			}
			else
			{
				// Direct send to the lower sled with no log entry.
				_sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_0_1"));
			}
		}
		/// <summary>
		/// Queued send to sledStates.
		/// </summary>
		public void sledStates_sled_1()
		{
			Log.Info("Sending event sledStates sled_1");
			// Queues sled_1 for the lower sled.
			ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_1")));
		}

		/// <summary>
		/// Marshalled or direct send of sled_1 to the lower sled.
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
		/// Queued send to sledStates.
		/// </summary>
		public void sledStates_sled_1_2()
		{
			Log.Info("Sending event sledStates sled_1_2");
			// Queues sled_1_2 for the lower sled.
			ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_1_2")));
		}

		/// <summary>
		/// Marshalled or direct send of sled_1_2 to the lower sled.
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
		/// Queued send to sledStates.
		/// </summary>
		public void sledStates_sled_2()
		{
			Log.Info("Sending event sledStates sled_2");
			// Queues sled_2 for the lower sled.
			ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_2")));
		}

		/// <summary>
		/// Marshalled or direct send of sled_2 to the lower sled.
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
		/// Queued send to sledStates.
		/// </summary>
		public void sledStates_sled_2_3()
		{
			Log.Info("Sending event sledStates sled_2_3");
			// Queues sled_2_3 for the lower sled.
			ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_2_3")));
		}

		/// <summary>
		/// Marshalled or direct send of sled_2_3 to the lower sled.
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
		/// Queued send to sledStates.
		/// </summary>
		public void sledStates_sled_3()
		{
			Log.Info("Sending event sledStates sled_3");
			// Queues sled_3 for the lower sled.
			ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_3")));
		}

		/// <summary>
		/// Marshalled or direct send of sled_3 to the lower sled.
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
		/// Queued send to sledStates.
		/// </summary>
		public void sledStates_sled_3_4()
		{
			Log.Info("Sending event sledStates sled_3_4");
			// Queues sled_3_4 for the lower sled.
			ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_3_4")));
		}

		/// <summary>
		/// Marshalled or direct send of sled_3_4 to the lower sled.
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
		/// Queued send to sledStates.
		/// </summary>
		public void sledStates_sled_4()
		{
			Log.Info("Sending event sledStates sled_4");
			// Queues sled_4 for the lower sled.
			ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_4")));
		}

		/// <summary>
		/// Marshalled or direct send of sled_4 to the lower sled.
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
		/// Queued send to sledStates.
		/// </summary>
		public void sledStates_sled_0()
		{
			Log.Info("Sending event sledStates sled_0");
			// Queues sled_0 for the lower sled.
			ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_0")));
		}

		/// <summary>
		/// Marshalled or direct send of sled_0 to the lower sled.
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
		/// The three machines share the same event names. The method prefix picks which node's
		/// state machine receives the event.
		/// </summary>
		public void machine_3_machine_inactive()
		{
			Log.Info("Sending event machine_3 machine_inactive");
			// The lambda reads _machine_3. For example, machine_3_machine_inactive leaves
			// machine_1 and machine_2 in whatever state they hold.
			ContextMarshaller.MarshalAsync(Game, () => _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_inactive")));
		}

		/// <summary>
		/// Same marshal contract as the other _Sync methods.
		/// </summary>
		public void machine_3_machine_inactive_Sync(bool marshal = true)
		{
			// With marshal false, for example machine_3_machine_inactive_Sync(false), the send
			// happens directly and nothing is logged.
			if (marshal)
			{
			    Log.Info("Sending event machine_3 machine_inactive");
				ContextMarshaller.Marshal(Game, () => _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_inactive")));
			}
			else
			{
				// Direct send to machine_3 with no log entry.
				_machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_inactive"));
			}
		}
		/// <summary>
		/// Queued send to machine_3 only.
		/// </summary>
		public void machine_3_machine_anim_start()
		{
			Log.Info("Sending event machine_3 machine_anim_start");
			// Queues machine_anim_start for machine_3.
			ContextMarshaller.MarshalAsync(Game, () => _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_start")));
		}

		/// <summary>
		/// Marshalled or direct send of machine_anim_start to machine_3.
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
		/// Queued send to machine_3 only.
		/// </summary>
		public void machine_3_machine_anim_end()
		{
			Log.Info("Sending event machine_3 machine_anim_end");
			// Queues machine_anim_end for machine_3. Nothing here orders it after
			// machine_anim_start, so the caller decides the sequence.
			ContextMarshaller.MarshalAsync(Game, () => _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_end")));
		}

		/// <summary>
		/// Marshalled or direct send of machine_anim_end to machine_3.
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
		/// Queued send to machine_3 only.
		/// </summary>
		public void machine_3_machine_default()
		{
			Log.Info("Sending event machine_3 machine_default");
			// Queues machine_default for machine_3.
			ContextMarshaller.MarshalAsync(Game, () => _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_default")));
		}

		/// <summary>
		/// Marshalled or direct send of machine_default to machine_3.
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
		/// Drives textStates, the parent of machineWinText. Setting the text itself is done on
		/// MachineWinText, not here.
		/// </summary>
		public void textStates_text_show()
		{
			Log.Info("Sending event textStates text_show");
			// Sends text_show to textStates. The win text's content stays as it was last set on
			// MachineWinText.
			ContextMarshaller.MarshalAsync(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_show")));
		}

		/// <summary>
		/// Same marshal contract as the other _Sync methods.
		/// </summary>
		public void textStates_text_show_Sync(bool marshal = true)
		{
			// marshal defaults to true. False sends text_show directly without logging.
			if (marshal)
			{
			    Log.Info("Sending event textStates text_show");
				ContextMarshaller.Marshal(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_show")));
			}
			else
			{
				// Direct send to textStates.
				_textStates.StateMachine.SendEvent(new ParamEvent<string>("text_show"));
			}
		}
		/// <summary>
		/// Queued send to textStates.
		/// </summary>
		public void textStates_text_hide()
		{
			Log.Info("Sending event textStates text_hide");
			// Queues text_hide for textStates.
			ContextMarshaller.MarshalAsync(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_hide")));
		}

		/// <summary>
		/// Marshalled or direct send of text_hide to textStates.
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
		/// Queued send to textStates.
		/// </summary>
		public void textStates_text_static()
		{
			Log.Info("Sending event textStates text_static");
			// Queues text_static for textStates.
			ContextMarshaller.MarshalAsync(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_static")));
		}

		/// <summary>
		/// Marshalled or direct send of text_static to textStates.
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
		/// Queued send to textStates.
		/// </summary>
		public void textStates_text_empty()
		{
			Log.Info("Sending event textStates text_empty");
			// Queues text_empty for textStates.
			ContextMarshaller.MarshalAsync(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_empty")));
		}

		/// <summary>
		/// Marshalled or direct send of text_empty to textStates.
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
		/// Drives the shared bagsStates machine. Each bigBag also has its own state machine with
		/// separate bag_* events.
		/// </summary>
		public void bagsStates_step_1()
		{
			Log.Info("Sending event bagsStates step_1");
			// The step_* events go to bagsStates only. No bigBag state machine receives them from
			// here.
			ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
		}

		/// <summary>
		/// Same marshal contract as the other _Sync methods.
		/// </summary>
		public void bagsStates_step_1_Sync(bool marshal = true)
		{
			// With marshal false, step_1 is sent directly and unlogged.
			if (marshal)
			{
			    Log.Info("Sending event bagsStates step_1");
				ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
			}
			else
			{
				// Direct send to bagsStates.
				_bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_1"));
			}
		}
		/// <summary>
		/// Queued send to bagsStates.
		/// </summary>
		public void bagsStates_step_3()
		{
			Log.Info("Sending event bagsStates step_3");
			// Queues step_3 for bagsStates.
			ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_3")));
		}

		/// <summary>
		/// Marshalled or direct send of step_3 to bagsStates.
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
		/// Queued send to bagsStates.
		/// </summary>
		public void bagsStates_step_2()
		{
			Log.Info("Sending event bagsStates step_2");
			// Queues step_2 for bagsStates.
			ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_2")));
		}

		/// <summary>
		/// Marshalled or direct send of step_2 to bagsStates.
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
		/// Queued send to bagsStates.
		/// </summary>
		public void bagsStates_step_4()
		{
			Log.Info("Sending event bagsStates step_4");
			// Queues step_4 for bagsStates.
			ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_4")));
		}

		/// <summary>
		/// Marshalled or direct send of step_4 to bagsStates.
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
		/// Queued send to bagsStates.
		/// </summary>
		public void bagsStates_step_0_1()
		{
			Log.Info("Sending event bagsStates step_0_1");
			// Queues step_0_1 for bagsStates.
			ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_0_1")));
		}

		/// <summary>
		/// Marshalled or direct send of step_0_1 to bagsStates.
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
		/// Queued send to bagsStates.
		/// </summary>
		public void bagsStates_step_2_3()
		{
			Log.Info("Sending event bagsStates step_2_3");
			// Queues step_2_3 for bagsStates.
			ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_2_3")));
		}

		/// <summary>
		/// Marshalled or direct send of step_2_3 to bagsStates.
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
		/// Queued send to bagsStates.
		/// </summary>
		public void bagsStates_step_1_anim()
		{
			Log.Info("Sending event bagsStates step_1_anim");
			// Queues step_1_anim for bagsStates. It is a different event from step_1, sent by a
			// different method.
			ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_1_anim")));
		}

		/// <summary>
		/// Marshalled or direct send of step_1_anim to bagsStates.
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
		/// Queued send to bagsStates.
		/// </summary>
		public void bagsStates_step_0_anim()
		{
			Log.Info("Sending event bagsStates step_0_anim");
			// Queues step_0_anim for bagsStates.
			ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_0_anim")));
		}

		/// <summary>
		/// Marshalled or direct send of step_0_anim to bagsStates.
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
		/// Queued send to bagsStates.
		/// </summary>
		public void bagsStates_step_3_anim()
		{
			Log.Info("Sending event bagsStates step_3_anim");
			// Queues step_3_anim for bagsStates.
			ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_3_anim")));
		}

		/// <summary>
		/// Marshalled or direct send of step_3_anim to bagsStates.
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
		/// Queued send to bagsStates.
		/// </summary>
		public void bagsStates_step_2_anim()
		{
			Log.Info("Sending event bagsStates step_2_anim");
			// Queues step_2_anim for bagsStates.
			ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_2_anim")));
		}

		/// <summary>
		/// Marshalled or direct send of step_2_anim to bagsStates.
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
		/// Queued send to bagsStates.
		/// </summary>
		public void bagsStates_step_1_2()
		{
			Log.Info("Sending event bagsStates step_1_2");
			// Queues step_1_2 for bagsStates.
			ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_1_2")));
		}

		/// <summary>
		/// Marshalled or direct send of step_1_2 to bagsStates.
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
		/// Queued send to bagsStates.
		/// </summary>
		public void bagsStates_step_0()
		{
			Log.Info("Sending event bagsStates step_0");
			// Queues step_0 for bagsStates.
			ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_0")));
		}

		/// <summary>
		/// Marshalled or direct send of step_0 to bagsStates.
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
		/// Each bigBag has its own state machine. Events sent here affect bag 0 only.
		/// </summary>
		public void bigBag_0_bag_inactive()
		{
			Log.Info("Sending event bigBag_0 bag_inactive");
			// The lambda reads _bigBag_0. Bags 1 to 3 and bagsStates are left unchanged.
			ContextMarshaller.MarshalAsync(Game, () => _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive")));
		}

		/// <summary>
		/// Same marshal contract as the other _Sync methods.
		/// </summary>
		public void bigBag_0_bag_inactive_Sync(bool marshal = true)
		{
			// marshal defaults to true. False sends bag_inactive to bag 0 directly.
			if (marshal)
			{
			    Log.Info("Sending event bigBag_0 bag_inactive");
				ContextMarshaller.Marshal(Game, () => _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive")));
			}
			else
			{
				// Direct send to bag 0 with no log entry.
				_bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive"));
			}
		}
		/// <summary>
		/// Queued send to bigBag_0.
		/// </summary>
		public void bigBag_0_bag_text_hide()
		{
			Log.Info("Sending event bigBag_0 bag_text_hide");
			// Sends bag_text_hide to bag 0's state machine. The giftsWin and giftsCount nodes are
			// not written here.
			ContextMarshaller.MarshalAsync(Game, () => _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide")));
		}

		/// <summary>
		/// Marshalled or direct send of bag_text_hide to bag 0.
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
		/// Queued send to bigBag_0.
		/// </summary>
		public void bigBag_0_bag_anim()
		{
			Log.Info("Sending event bigBag_0 bag_anim");
			// Queues bag_anim for bag 0.
			ContextMarshaller.MarshalAsync(Game, () => _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_anim")));
		}

		/// <summary>
		/// Marshalled or direct send of bag_anim to bag 0.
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
		/// Queued send to bigBag_0.
		/// </summary>
		public void bigBag_0_bag_default()
		{
			Log.Info("Sending event bigBag_0 bag_default");
			// Queues bag_default for bag 0.
			ContextMarshaller.MarshalAsync(Game, () => _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_default")));
		}

		/// <summary>
		/// Marshalled or direct send of bag_default to bag 0.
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
		/// Affects bag 1 only.
		/// </summary>
		public void bigBag_1_bag_inactive()
		{
			Log.Info("Sending event bigBag_1 bag_inactive");
			// Reads _bigBag_1 when the queued action runs.
			ContextMarshaller.MarshalAsync(Game, () => _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive")));
		}

		/// <summary>
		/// Same marshal contract as the other _Sync methods.
		/// </summary>
		public void bigBag_1_bag_inactive_Sync(bool marshal = true)
		{
			// With marshal false, bag 1 receives bag_inactive directly.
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
		/// Queued send to bigBag_1.
		/// </summary>
		public void bigBag_1_bag_text_hide()
		{
			Log.Info("Sending event bigBag_1 bag_text_hide");
			// Queues bag_text_hide for bag 1.
			ContextMarshaller.MarshalAsync(Game, () => _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide")));
		}

		/// <summary>
		/// Marshalled or direct send of bag_text_hide to bag 1.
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
		/// Queued send to bigBag_1.
		/// </summary>
		public void bigBag_1_bag_anim()
		{
			Log.Info("Sending event bigBag_1 bag_anim");
			// Queues bag_anim for bag 1.
			ContextMarshaller.MarshalAsync(Game, () => _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_anim")));
		}

		/// <summary>
		/// Marshalled or direct send of bag_anim to bag 1.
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
		/// Queued send to bigBag_1.
		/// </summary>
		public void bigBag_1_bag_default()
		{
			Log.Info("Sending event bigBag_1 bag_default");
			// Queues bag_default for bag 1.
			ContextMarshaller.MarshalAsync(Game, () => _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_default")));
		}

		/// <summary>
		/// Marshalled or direct send of bag_default to bag 1.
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
		/// Affects bag 2 only.
		/// </summary>
		public void bigBag_2_bag_inactive()
		{
			Log.Info("Sending event bigBag_2 bag_inactive");
			// Reads _bigBag_2 when the queued action runs.
			ContextMarshaller.MarshalAsync(Game, () => _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive")));
		}

		/// <summary>
		/// Same marshal contract as the other _Sync methods.
		/// </summary>
		public void bigBag_2_bag_inactive_Sync(bool marshal = true)
		{
			// With marshal false, bag 2 receives bag_inactive directly.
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
		/// Queued send to bigBag_2.
		/// </summary>
		public void bigBag_2_bag_text_hide()
		{
			Log.Info("Sending event bigBag_2 bag_text_hide");
			// Queues bag_text_hide for bag 2.
			ContextMarshaller.MarshalAsync(Game, () => _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide")));
		}

		/// <summary>
		/// Marshalled or direct send of bag_text_hide to bag 2.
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
		/// Queued send to bigBag_2.
		/// </summary>
		public void bigBag_2_bag_anim()
		{
			Log.Info("Sending event bigBag_2 bag_anim");
			// Queues bag_anim for bag 2.
			ContextMarshaller.MarshalAsync(Game, () => _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_anim")));
		}

		/// <summary>
		/// Marshalled or direct send of bag_anim to bag 2.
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
		/// Queued send to bigBag_2.
		/// </summary>
		public void bigBag_2_bag_default()
		{
			Log.Info("Sending event bigBag_2 bag_default");
			// Queues bag_default for bag 2.
			ContextMarshaller.MarshalAsync(Game, () => _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_default")));
		}

		/// <summary>
		/// Marshalled or direct send of bag_default to bag 2.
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
		/// Affects bag 3 only.
		/// </summary>
		public void bigBag_3_bag_inactive()
		{
			Log.Info("Sending event bigBag_3 bag_inactive");
			// Reads _bigBag_3 when the queued action runs.
			ContextMarshaller.MarshalAsync(Game, () => _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive")));
		}

		/// <summary>
		/// Same marshal contract as the other _Sync methods.
		/// </summary>
		public void bigBag_3_bag_inactive_Sync(bool marshal = true)
		{
			// With marshal false, bag 3 receives bag_inactive directly.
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
		/// Queued send to bigBag_3.
		/// </summary>
		public void bigBag_3_bag_text_hide()
		{
			Log.Info("Sending event bigBag_3 bag_text_hide");
			// Queues bag_text_hide for bag 3.
			ContextMarshaller.MarshalAsync(Game, () => _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide")));
		}

		/// <summary>
		/// Marshalled or direct send of bag_text_hide to bag 3.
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
		/// Queued send to bigBag_3.
		/// </summary>
		public void bigBag_3_bag_anim()
		{
			Log.Info("Sending event bigBag_3 bag_anim");
			// Queues bag_anim for bag 3. Animating all four bags takes four calls, one per bag.
			ContextMarshaller.MarshalAsync(Game, () => _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_anim")));
		}

		/// <summary>
		/// Marshalled or direct send of bag_anim to bag 3.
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
		/// Queued send to bigBag_3.
		/// </summary>
		public void bigBag_3_bag_default()
		{
			Log.Info("Sending event bigBag_3 bag_default");
			// Queues bag_default for bag 3.
			ContextMarshaller.MarshalAsync(Game, () => _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_default")));
		}

		/// <summary>
		/// Marshalled or direct send of bag_default to bag 3.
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
		/// Queued send to machine_2 only.
		/// </summary>
		public void machine_2_machine_inactive()
		{
			Log.Info("Sending event machine_2 machine_inactive");
			// The lambda reads _machine_2, the node that also holds giftBoxHolder_0 and both fake
			// holders found under it.
			ContextMarshaller.MarshalAsync(Game, () => _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_inactive")));
		}

		/// <summary>
		/// Same marshal contract as the other _Sync methods.
		/// </summary>
		public void machine_2_machine_inactive_Sync(bool marshal = true)
		{
			// With marshal false, machine_2 receives machine_inactive directly and nothing is
			// logged.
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
		/// Queued send to machine_2 only.
		/// </summary>
		public void machine_2_machine_anim_start()
		{
			Log.Info("Sending event machine_2 machine_anim_start");
			// Queues machine_anim_start for machine_2.
			ContextMarshaller.MarshalAsync(Game, () => _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_start")));
		}

		/// <summary>
		/// Marshalled or direct send of machine_anim_start to machine_2.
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
		/// Queued send to machine_2 only.
		/// </summary>
		public void machine_2_machine_anim_end()
		{
			Log.Info("Sending event machine_2 machine_anim_end");
			// Queues machine_anim_end for machine_2.
			ContextMarshaller.MarshalAsync(Game, () => _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_end")));
		}

		/// <summary>
		/// Marshalled or direct send of machine_anim_end to machine_2.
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
		/// Queued send to machine_2 only.
		/// </summary>
		public void machine_2_machine_default()
		{
			Log.Info("Sending event machine_2 machine_default");
			// Queues machine_default for machine_2.
			ContextMarshaller.MarshalAsync(Game, () => _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_default")));
		}

		/// <summary>
		/// Marshalled or direct send of machine_default to machine_2.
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
		/// Queued send to machine_1 only.
		/// </summary>
		public void machine_1_machine_inactive()
		{
			Log.Info("Sending event machine_1 machine_inactive");
			// The lambda reads _machine_1. The other two machines are left as they are.
			ContextMarshaller.MarshalAsync(Game, () => _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_inactive")));
		}

		/// <summary>
		/// Same marshal contract as the other _Sync methods.
		/// </summary>
		public void machine_1_machine_inactive_Sync(bool marshal = true)
		{
			// With marshal false, machine_1 receives machine_inactive directly and nothing is
			// logged.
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
		/// Queued send to machine_1 only.
		/// </summary>
		public void machine_1_machine_anim_start()
		{
			Log.Info("Sending event machine_1 machine_anim_start");
			// Queues machine_anim_start for machine_1.
			ContextMarshaller.MarshalAsync(Game, () => _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_start")));
		}

		/// <summary>
		/// Marshalled or direct send of machine_anim_start to machine_1.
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
		/// Queued send to machine_1 only.
		/// </summary>
		public void machine_1_machine_anim_end()
		{
			Log.Info("Sending event machine_1 machine_anim_end");
			// Queues machine_anim_end for machine_1.
			ContextMarshaller.MarshalAsync(Game, () => _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_end")));
		}

		/// <summary>
		/// Marshalled or direct send of machine_anim_end to machine_1.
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
		/// Queued send to machine_1 only.
		/// </summary>
		public void machine_1_machine_default()
		{
			Log.Info("Sending event machine_1 machine_default");
			// Queues machine_default for machine_1. Resetting all three machines takes one call
			// per machine.
			ContextMarshaller.MarshalAsync(Game, () => _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_default")));
		}

		/// <summary>
		/// Marshalled or direct send of machine_default to machine_1. This is the last event
		/// method; the static logger it uses is declared below.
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
		/// Declared last but static, so it is ready before any constructor or method logs.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicmap_0ViewBase");
    }
}

/*
 * Wraps a loaded scene tree in a node that binds forty-six named descendants once, at
 * construction, and exposes them through read-only properties. The constructor copies the root's
 * bounds, attaches the root as a child, and runs InitializeComponent. InitializeComponent throws
 * ViewVerificationException at the first missing or mistyped node, and only after every lookup
 * succeeds does it subscribe to six button clicks. Each click comes back through a virtual
 * On...Clicked method that logs and raises a matching Action event. Paired methods send fixed
 * string events to node state machines, either queued with MarshalAsync, marshalled with Marshal,
 * or sent directly. Dispose removes the click subscriptions before base disposal runs.
 */
using System;
using Solrivex.Common.Logging;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using SceneNode = Pulse.Scene.Node;
using Pulse.Utils;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.BaseViews
{
	/// <summary>
	/// View over a loaded scene tree. It looks up every named node it needs and fails construction
	/// if any is absent. It re-raises six button clicks as plain events. It sends named events to
	/// the state machines on its nodes, either queued through ContextMarshaller or sent directly.
	/// </summary>
	public class SnakesAndLaddersViewBase : SceneNode
	{
		/// <summary>
		/// One logger shared by all instances. Trace covers lifecycle calls, and Info covers every
		/// state event sent through the marshalled paths and every click.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SnakesAndLaddersViewBase");

		/// <summary>
		/// All node fields below are assigned only in InitializeComponent. Once the constructor
		/// returns, none of them is null, because any failed lookup throws before the object can be
		/// used.
		/// </summary>
		protected Pulse.Scene.Node _root;
		/// <summary>
		/// Bound by the string "Modes", capitalised unlike most names here. The string in
		/// InitializeComponent decides which node is bound, so renaming this field leaves the
		/// lookup unchanged.
		/// </summary>
		protected Pulse.Scene.Node _modes;
		/// <summary>
		/// Target of the bgSound_stop and bgSound_play events. Each bgSound_ method reads this
		/// field's StateMachine at the moment the send actually runs.
		/// </summary>
		protected Pulse.Scene.Node _bgSound;
		/// <summary>
		/// Receives timerStates_hide, timerStates_blink and timerStates_default. _timerTxt is
		/// searched from the root rather than under this node, so the two lookups do not depend on
		/// each other.
		/// </summary>
		protected Pulse.Scene.Node _timerStates;
		/// <summary>
		/// Declared as BitmapTextNode, and the lookup asks for that type, so callers of TimerTxt
		/// get the text node API without a cast.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _timerTxt;
		/// <summary>
		/// First of the six ButtonNode fields whose Clicked event InitializeComponent subscribes
		/// to. Its own state machine also takes sound_play and sound_stop.
		/// </summary>
		protected Pulse.Scene.ButtonNode _roundsBtn;
		/// <summary>
		/// The node name is "roundTxt", singular, while the button is "roundsBtn". The lookup
		/// strings must keep these exact spellings.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _roundTxt;
		/// <summary>
		/// Clicks reach infoBtnClicked through OninfoBtnClicked. The sound_play and sound_stop
		/// events go to this button's own machine, not to a shared sound node.
		/// </summary>
		protected Pulse.Scene.ButtonNode _infoBtn;
		/// <summary>
		/// Subscribed in InitializeComponent and unsubscribed in Dispose, in the same position of
		/// the same six-button order both times.
		/// </summary>
		protected Pulse.Scene.ButtonNode _closeBtn;
		/// <summary>
		/// Takes six state events in this class: dis, up, sound_play, sound_stop, btnBG_dis and
		/// btnBg_anim. It is also one of the subscribed click sources.
		/// </summary>
		protected Pulse.Scene.ButtonNode _rollBtn;
		/// <summary>
		/// Takes four events: autoRoll_show, autoRoll_hide, autoRoll_static and autoRoll_empty. Its
		/// text is driven separately through _autoRollTextStates.
		/// </summary>
		protected Pulse.Scene.Node _autoRollStates;
		/// <summary>
		/// Takes text_autoRoll and text_hold. The names carry no autoRoll_ prefix, unlike the
		/// events of _autoRollStates.
		/// </summary>
		protected Pulse.Scene.Node _autoRollTextStates;
		/// <summary>
		/// Takes more_rolls, one_roll, stop_rolls and regular_roll. Each event has its own method,
		/// so choosing a text state means choosing a method.
		/// </summary>
		protected Pulse.Scene.Node _textRollStates;
		protected Pulse.Scene.Node _rsl;
		/// <summary>
		/// Distinct from both hotDealRollsTxt fields. This node is found from the root by its own
		/// name, "rollsTxt".
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _rollsTxt;
		/// <summary>
		/// Takes five events, each prefixed "diceController_": reload, hide, throw, static and
		/// default. The face events go to _dice instead.
		/// </summary>
		protected Pulse.Scene.Node _diceController;
		/// <summary>
		/// Searched from the root by the exact name "dice". Because the search is breadth-first, if
		/// several nodes carry that name, a shallower one is bound before a deeper one.
		/// </summary>
		protected Pulse.Scene.Node _dice;
		/// <summary>
		/// Parent of three scoped lookups: amount, hotDealRollsTxt and boosterHolder. That is why
		/// it is resolved and null-checked before any of them.
		/// </summary>
		protected Pulse.Scene.Node _hotDealController;
		/// <summary>
		/// Found by a search from the root, unlike the "amount" nodes below, which are searched
		/// inside a specific parent.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _amount_1;
		/// <summary>
		/// The scene holds several nodes named "amount". This field and the other prefixed fields
		/// are searched under their own parent node, so each resolves to that parent's child and
		/// not to the first "amount" met from the root.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _hotDealControlleramount;
		/// <summary>
		/// Searched from the root as "boosterHolder_1". The unsuffixed "boosterHolder" nodes are
		/// searched inside _hotDealController, _itemFieldSize_1 and _itemFieldSize.
		/// </summary>
		protected Pulse.Scene.Node _boosterHolder_1;
		/// <summary>
		/// The search starts at _hotDealController, so the bound node comes from that parent's
		/// subtree and not from a root-wide match.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _hotDealControllerhotDealRollsTxt;
		/// <summary>
		/// One of three fields bound to a node named "boosterHolder". The parent the search starts
		/// from decides which of them this field gets.
		/// </summary>
		protected Pulse.Scene.Node _hotDealControllerboosterHolder;
		/// <summary>
		/// Target of the rollPOtextStates_ methods, and also the search parent for
		/// _rollPOtextStateshotDealRollsTxt, so it is checked before that lookup.
		/// </summary>
		protected Pulse.Scene.Node _rollPOtextStates;
		/// <summary>
		/// Same node name, "hotDealRollsTxt", as _hotDealControllerhotDealRollsTxt, but looked up
		/// under _rollPOtextStates. The two fields can therefore point at different nodes.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _rollPOtextStateshotDealRollsTxt;
		/// <summary>
		/// Looked up from the root. Unlike the hot-deal amount and rolls texts, it is not scoped to
		/// _hotDealController, so the first breadth-first match anywhere in the tree is bound.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _hotDealPrizeTxt;
		protected Pulse.Scene.BitmapTextNode _loyaltyTxt;
		/// <summary>
		/// Fifth button subscribed. Its state machine takes sound_play and sound_stop, the same
		/// strings the other buttons' sound methods send to their own machines.
		/// </summary>
		protected Pulse.Scene.ButtonNode _buyBtn;
		protected Pulse.Scene.BitmapTextNode _priceTxt;
		/// <summary>
		/// The field starts with a lowercase j, while the node name is "JPStates". The JPStates_
		/// methods send it JP_hide, JP_hide_level_0 and JP_show.
		/// </summary>
		protected Pulse.Scene.Node _jPStates;
		/// <summary>
		/// The four texts mini, minor, major and grand are separate root searches checked in that
		/// order. If two are missing, the exception names the earlier one in this list.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _miniTxt;
		protected Pulse.Scene.BitmapTextNode _minorTxt;
		protected Pulse.Scene.BitmapTextNode _majorTxt;
		protected Pulse.Scene.BitmapTextNode _grandTxt;
		/// <summary>
		/// Last button subscribed in InitializeComponent. This class has no state-event methods for
		/// it, so its click and the TooltipsBtn property are how it is reached.
		/// </summary>
		protected Pulse.Scene.ButtonNode _tooltipsBtn;
		/// <summary>
		/// Takes grandPrizeController_booster_1, grandPrizeController_booster and
		/// grandPrizeController_default, each through its own pair of methods.
		/// </summary>
		protected Pulse.Scene.Node _grandPrizeController;
		/// <summary>
		/// Parent for scoped "amount" and "boosterHolder" lookups. It is found by the suffixed
		/// name, separately from _itemFieldSize.
		/// </summary>
		protected Pulse.Scene.Node _itemFieldSize_1;
		/// <summary>
		/// Searched inside _itemFieldSize_1. This is a different lookup from _amount_1, which is a
		/// root search for the literal name "amount_1".
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _itemFieldSize_1amount;
		/// <summary>
		/// Searched inside _itemFieldSize_1 right after its amount, so a parent missing either
		/// child fails with that child's field name in the message.
		/// </summary>
		protected Pulse.Scene.Node _itemFieldSize_1boosterHolder;
		/// <summary>
		/// Looked up after _itemFieldSize_1 and its two children, so a missing "itemFieldSize" is
		/// reported only once those three have been found.
		/// </summary>
		protected Pulse.Scene.Node _itemFieldSize;
		protected Pulse.Scene.BitmapTextNode _itemFieldSizeamount;
		/// <summary>
		/// The third "boosterHolder" binding. It is scoped to _itemFieldSize, so it can be a
		/// different node from the ones under _hotDealController and _itemFieldSize_1.
		/// </summary>
		protected Pulse.Scene.Node _itemFieldSizeboosterHolder;
		/// <summary>
		/// A separate node from _grandTxt. The names "grandPrizeTxt" and "grandTxt" are looked up
		/// independently, and both must exist.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _grandPrizeTxt;
		protected Pulse.Scene.Node _bgFieldSize;
		/// <summary>
		/// Takes blackout_anim_hide, blackout_anim_show and blackout_default through the blackout_
		/// method pairs.
		/// </summary>
		protected Pulse.Scene.Node _blackout;
		/// <summary>
		/// Bound by "GameScrollArea" with a capital G, so the scene name must keep that casing
		/// whatever the field is called.
		/// </summary>
		protected Pulse.Scene.Node _gameScrollArea;
		/// <summary>
		/// Final lookup in InitializeComponent, checked only after all forty-five earlier names
		/// were found. The button subscriptions follow directly after it.
		/// </summary>
		protected Pulse.Scene.Node _levelHolder;

        /// <summary>
        /// Read-only accessors over the looked-up nodes. Callers can drive a node but cannot swap
        /// which node the view holds.
        /// </summary>
        public Pulse.Scene.Node SceneRoot { get { return _root; } }
		/// <summary>
		/// Each accessor returns the field exactly as InitializeComponent set it. None of them
		/// searches the tree, so reading them repeatedly costs no lookup.
		/// </summary>
		public Pulse.Scene.Node Modes { get { return _modes; } }
		public Pulse.Scene.Node BgSound { get { return _bgSound; } }
		public Pulse.Scene.Node TimerStates { get { return _timerStates; } }
		public Pulse.Scene.BitmapTextNode TimerTxt { get { return _timerTxt; } }
		public Pulse.Scene.ButtonNode RoundsBtn { get { return _roundsBtn; } }
		public Pulse.Scene.BitmapTextNode RoundTxt { get { return _roundTxt; } }
		public Pulse.Scene.ButtonNode InfoBtn { get { return _infoBtn; } }
		public Pulse.Scene.ButtonNode CloseBtn { get { return _closeBtn; } }
		public Pulse.Scene.ButtonNode RollBtn { get { return _rollBtn; } }
		public Pulse.Scene.Node AutoRollStates { get { return _autoRollStates; } }
		public Pulse.Scene.Node AutoRollTextStates { get { return _autoRollTextStates; } }
		public Pulse.Scene.Node TextRollStates { get { return _textRollStates; } }
		public Pulse.Scene.Node Rsl { get { return _rsl; } }
		public Pulse.Scene.BitmapTextNode RollsTxt { get { return _rollsTxt; } }
		public Pulse.Scene.Node DiceController { get { return _diceController; } }
		public Pulse.Scene.Node Dice { get { return _dice; } }
		public Pulse.Scene.Node HotDealController { get { return _hotDealController; } }
		/// <summary>
		/// Returns the root-level "amount_1" node. It is not a scoped "amount" child, which is what
		/// HotDealControlleramount and the two ItemFieldSize... properties return.
		/// </summary>
		public Pulse.Scene.BitmapTextNode Amount_1 { get { return _amount_1; } }
		/// <summary>
		/// The "amount" node found under _hotDealController. It can differ from ItemFieldSizeamount
		/// and ItemFieldSize_1amount, although all three share one node name.
		/// </summary>
		public Pulse.Scene.BitmapTextNode HotDealControlleramount { get { return _hotDealControlleramount; } }
		public Pulse.Scene.Node BoosterHolder_1 { get { return _boosterHolder_1; } }
		/// <summary>
		/// The "hotDealRollsTxt" found under _hotDealController. Compare
		/// RollPOtextStateshotDealRollsTxt, which uses the same name under another parent.
		/// </summary>
		public Pulse.Scene.BitmapTextNode HotDealControllerhotDealRollsTxt { get { return _hotDealControllerhotDealRollsTxt; } }
		public Pulse.Scene.Node HotDealControllerboosterHolder { get { return _hotDealControllerboosterHolder; } }
		public Pulse.Scene.Node RollPOtextStates { get { return _rollPOtextStates; } }
		/// <summary>
		/// The "hotDealRollsTxt" found under _rollPOtextStates. Writing to one of the two
		/// rolls-text properties does not update the other unless both lookups reached the same
		/// node.
		/// </summary>
		public Pulse.Scene.BitmapTextNode RollPOtextStateshotDealRollsTxt { get { return _rollPOtextStateshotDealRollsTxt; } }
		public Pulse.Scene.BitmapTextNode HotDealPrizeTxt { get { return _hotDealPrizeTxt; } }
		public Pulse.Scene.BitmapTextNode LoyaltyTxt { get { return _loyaltyTxt; } }
		public Pulse.Scene.ButtonNode BuyBtn { get { return _buyBtn; } }
		public Pulse.Scene.BitmapTextNode PriceTxt { get { return _priceTxt; } }
		/// <summary>
		/// The property name matches the scene name "JPStates", while the backing field is spelled
		/// _jPStates.
		/// </summary>
		public Pulse.Scene.Node JPStates { get { return _jPStates; } }
		public Pulse.Scene.BitmapTextNode MiniTxt { get { return _miniTxt; } }
		public Pulse.Scene.BitmapTextNode MinorTxt { get { return _minorTxt; } }
		public Pulse.Scene.BitmapTextNode MajorTxt { get { return _majorTxt; } }
		public Pulse.Scene.BitmapTextNode GrandTxt { get { return _grandTxt; } }
		public Pulse.Scene.ButtonNode TooltipsBtn { get { return _tooltipsBtn; } }
		public Pulse.Scene.Node GrandPrizeController { get { return _grandPrizeController; } }
		public Pulse.Scene.Node ItemFieldSize_1 { get { return _itemFieldSize_1; } }
		/// <summary>
		/// The "amount" child of _itemFieldSize_1. The property name joins the parent and child
		/// names with no separator, matching the field.
		/// </summary>
		public Pulse.Scene.BitmapTextNode ItemFieldSize_1amount { get { return _itemFieldSize_1amount; } }
		public Pulse.Scene.Node ItemFieldSize_1boosterHolder { get { return _itemFieldSize_1boosterHolder; } }
		public Pulse.Scene.Node ItemFieldSize { get { return _itemFieldSize; } }
		/// <summary>
		/// The "amount" child of _itemFieldSize, the unsuffixed parent. It is distinct from
		/// ItemFieldSize_1amount because each search starts at its own parent.
		/// </summary>
		public Pulse.Scene.BitmapTextNode ItemFieldSizeamount { get { return _itemFieldSizeamount; } }
		public Pulse.Scene.Node ItemFieldSizeboosterHolder { get { return _itemFieldSizeboosterHolder; } }
		public Pulse.Scene.BitmapTextNode GrandPrizeTxt { get { return _grandPrizeTxt; } }
		public Pulse.Scene.Node BgFieldSize { get { return _bgFieldSize; } }
		public Pulse.Scene.Node Blackout { get { return _blackout; } }
		public Pulse.Scene.Node GameScrollArea { get { return _gameScrollArea; } }
		/// <summary>
		/// Last property. Like the others, it is non-null once the constructor has returned,
		/// because InitializeComponent throws instead of leaving a field unset.
		/// </summary>
		public Pulse.Scene.Node LevelHolder { get { return _levelHolder; } }


		/// <summary>
		/// Raised on the click of the matching scene button. A handler attached here runs after the
		/// Info log line in the matching On...Clicked method.
		/// </summary>
		public event Action roundsBtnClicked;
		/// <summary>
		/// A field-like event, so outside code and subclasses can only add or remove handlers. Only
		/// this class raises it, through OninfoBtnClicked.
		/// </summary>
		public event Action infoBtnClicked;
		public event Action closeBtnClicked;
		/// <summary>
		/// Raised whatever the roll button's state machine was last sent. OnrollBtnClicked checks
		/// no state before invoking it.
		/// </summary>
		public event Action rollBtnClicked;
		public event Action buyBtnClicked;
		/// <summary>
		/// Raised from OntooltipsBtnClicked. Handlers added before construction ends are
		/// impossible, since the event only exists on a constructed view.
		/// </summary>
		public event Action tooltipsBtnClicked;
		
		/// <summary>
		/// The root must already have Game and ContentManager set, because both are read before the
		/// body runs. A null root throws here, before any logging.
		/// </summary>
		public SnakesAndLaddersViewBase(Pulse.Scene.Node root)  : base(root.Game, root.ContentManager)
		{
			// The order below matters. The bounds are copied from the root, the root is attached
			// as a child, and only then are the named nodes resolved and the click handlers
			// attached.
			Log.Trace("Constructor");
			// The view takes the root's bounding rectangle, so it occupies the same area as the
			// scene it wraps.
			BoundingRect = root.BoundingRect;
			// The lookups start from root itself, not from this node, so they do not rely on this
			// attachment. Attaching first still means that a failed lookup leaves the root already
			// parented here.
			base.AddChild(root);
			// Can throw ViewVerificationException, in which case the constructor fails. The root
			// has already been added as a child by then, but no click handler has been attached
			// yet.
			InitializeComponent(root);
		}

		/// <summary>
		/// Adds only a trace line. Any override must still call base so the node initializes.
		/// </summary>
		protected override void OnInitialize()
		{
			// Logged before base.OnInitialize runs, so the trace line marks entry into
			// initialization, not its completion.
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		/// <summary>
		/// Adds only a trace line. The click handlers are detached in Dispose, not here.
		/// </summary>
		protected override void OnDeinitialize()
		{
			// Logged before base.OnDeinitialize runs, so the trace line marks entry. The button
			// subscriptions still exist at this point.
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}

		/// <summary>
		/// Resolves each field by name with BfSearch, a breadth-first search, and throws at the
		/// first name that is missing or of the wrong node type. Child lookups such as "amount" run
		/// on a parent field, so that parent must be resolved and checked first. Keep that order
		/// when adding entries. Button handlers are attached only after every lookup succeeds, so a
		/// view that throws has no subscriptions to undo.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if(_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_bgSound = _root.BfSearch<Pulse.Scene.Node>("bgSound");
            if(_bgSound == null) throw new ViewVerificationException("Can not find field _bgSound");
			_timerStates = _root.BfSearch<Pulse.Scene.Node>("timerStates");
            if(_timerStates == null) throw new ViewVerificationException("Can not find field _timerStates");
			_timerTxt = _root.BfSearch<Pulse.Scene.BitmapTextNode>("timerTxt");
            if(_timerTxt == null) throw new ViewVerificationException("Can not find field _timerTxt");
			_roundsBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("roundsBtn");
            if(_roundsBtn == null) throw new ViewVerificationException("Can not find field _roundsBtn");
			_roundTxt = _root.BfSearch<Pulse.Scene.BitmapTextNode>("roundTxt");
            if(_roundTxt == null) throw new ViewVerificationException("Can not find field _roundTxt");
			_infoBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("infoBtn");
            if(_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");
			_closeBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("closeBtn");
            if(_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
			_rollBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("rollBtn");
            if(_rollBtn == null) throw new ViewVerificationException("Can not find field _rollBtn");
			_autoRollStates = _root.BfSearch<Pulse.Scene.Node>("autoRollStates");
            if(_autoRollStates == null) throw new ViewVerificationException("Can not find field _autoRollStates");
			_autoRollTextStates = _root.BfSearch<Pulse.Scene.Node>("autoRollTextStates");
            if(_autoRollTextStates == null) throw new ViewVerificationException("Can not find field _autoRollTextStates");
			_textRollStates = _root.BfSearch<Pulse.Scene.Node>("textRollStates");
            if(_textRollStates == null) throw new ViewVerificationException("Can not find field _textRollStates");
			_rsl = _root.BfSearch<Pulse.Scene.Node>("rsl");
            if(_rsl == null) throw new ViewVerificationException("Can not find field _rsl");
			_rollsTxt = _root.BfSearch<Pulse.Scene.BitmapTextNode>("rollsTxt");
            if(_rollsTxt == null) throw new ViewVerificationException("Can not find field _rollsTxt");
			_diceController = _root.BfSearch<Pulse.Scene.Node>("diceController");
            if(_diceController == null) throw new ViewVerificationException("Can not find field _diceController");
			_dice = _root.BfSearch<Pulse.Scene.Node>("dice");
            if(_dice == null) throw new ViewVerificationException("Can not find field _dice");
			_hotDealController = _root.BfSearch<Pulse.Scene.Node>("hotDealController");
            if(_hotDealController == null) throw new ViewVerificationException("Can not find field _hotDealController");
			_amount_1 = _root.BfSearch<Pulse.Scene.BitmapTextNode>("amount_1");
            if(_amount_1 == null) throw new ViewVerificationException("Can not find field _amount_1");
			_hotDealControlleramount = _hotDealController.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
            if(_hotDealControlleramount == null) throw new ViewVerificationException("Can not find field _hotDealControlleramount");
			_boosterHolder_1 = _root.BfSearch<Pulse.Scene.Node>("boosterHolder_1");
            if(_boosterHolder_1 == null) throw new ViewVerificationException("Can not find field _boosterHolder_1");
			_hotDealControllerhotDealRollsTxt = _hotDealController.BfSearch<Pulse.Scene.BitmapTextNode>("hotDealRollsTxt");
            if(_hotDealControllerhotDealRollsTxt == null) throw new ViewVerificationException("Can not find field _hotDealControllerhotDealRollsTxt");
			_hotDealControllerboosterHolder = _hotDealController.BfSearch<Pulse.Scene.Node>("boosterHolder");
            if(_hotDealControllerboosterHolder == null) throw new ViewVerificationException("Can not find field _hotDealControllerboosterHolder");
			_rollPOtextStates = _root.BfSearch<Pulse.Scene.Node>("rollPOtextStates");
            if(_rollPOtextStates == null) throw new ViewVerificationException("Can not find field _rollPOtextStates");
			_rollPOtextStateshotDealRollsTxt = _rollPOtextStates.BfSearch<Pulse.Scene.BitmapTextNode>("hotDealRollsTxt");
            if(_rollPOtextStateshotDealRollsTxt == null) throw new ViewVerificationException("Can not find field _rollPOtextStateshotDealRollsTxt");
			_hotDealPrizeTxt = _root.BfSearch<Pulse.Scene.BitmapTextNode>("hotDealPrizeTxt");
            if(_hotDealPrizeTxt == null) throw new ViewVerificationException("Can not find field _hotDealPrizeTxt");
			_loyaltyTxt = _root.BfSearch<Pulse.Scene.BitmapTextNode>("loyaltyTxt");
            if(_loyaltyTxt == null) throw new ViewVerificationException("Can not find field _loyaltyTxt");
			_buyBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("buyBtn");
            if(_buyBtn == null) throw new ViewVerificationException("Can not find field _buyBtn");
			_priceTxt = _root.BfSearch<Pulse.Scene.BitmapTextNode>("priceTxt");
            if(_priceTxt == null) throw new ViewVerificationException("Can not find field _priceTxt");
			_jPStates = _root.BfSearch<Pulse.Scene.Node>("JPStates");
            if(_jPStates == null) throw new ViewVerificationException("Can not find field _jPStates");
			_miniTxt = _root.BfSearch<Pulse.Scene.BitmapTextNode>("miniTxt");
            if(_miniTxt == null) throw new ViewVerificationException("Can not find field _miniTxt");
			_minorTxt = _root.BfSearch<Pulse.Scene.BitmapTextNode>("minorTxt");
            if(_minorTxt == null) throw new ViewVerificationException("Can not find field _minorTxt");
			_majorTxt = _root.BfSearch<Pulse.Scene.BitmapTextNode>("majorTxt");
            if(_majorTxt == null) throw new ViewVerificationException("Can not find field _majorTxt");
			_grandTxt = _root.BfSearch<Pulse.Scene.BitmapTextNode>("grandTxt");
            if(_grandTxt == null) throw new ViewVerificationException("Can not find field _grandTxt");
			_tooltipsBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("tooltipsBtn");
            if(_tooltipsBtn == null) throw new ViewVerificationException("Can not find field _tooltipsBtn");
			_grandPrizeController = _root.BfSearch<Pulse.Scene.Node>("grandPrizeController");
            if(_grandPrizeController == null) throw new ViewVerificationException("Can not find field _grandPrizeController");
			_itemFieldSize_1 = _root.BfSearch<Pulse.Scene.Node>("itemFieldSize_1");
            if(_itemFieldSize_1 == null) throw new ViewVerificationException("Can not find field _itemFieldSize_1");
			_itemFieldSize_1amount = _itemFieldSize_1.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
            if(_itemFieldSize_1amount == null) throw new ViewVerificationException("Can not find field _itemFieldSize_1amount");
			_itemFieldSize_1boosterHolder = _itemFieldSize_1.BfSearch<Pulse.Scene.Node>("boosterHolder");
            if(_itemFieldSize_1boosterHolder == null) throw new ViewVerificationException("Can not find field _itemFieldSize_1boosterHolder");
			_itemFieldSize = _root.BfSearch<Pulse.Scene.Node>("itemFieldSize");
            if(_itemFieldSize == null) throw new ViewVerificationException("Can not find field _itemFieldSize");
			_itemFieldSizeamount = _itemFieldSize.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
            if(_itemFieldSizeamount == null) throw new ViewVerificationException("Can not find field _itemFieldSizeamount");
			_itemFieldSizeboosterHolder = _itemFieldSize.BfSearch<Pulse.Scene.Node>("boosterHolder");
            if(_itemFieldSizeboosterHolder == null) throw new ViewVerificationException("Can not find field _itemFieldSizeboosterHolder");
			_grandPrizeTxt = _root.BfSearch<Pulse.Scene.BitmapTextNode>("grandPrizeTxt");
            if(_grandPrizeTxt == null) throw new ViewVerificationException("Can not find field _grandPrizeTxt");
			_bgFieldSize = _root.BfSearch<Pulse.Scene.Node>("bgFieldSize");
            if(_bgFieldSize == null) throw new ViewVerificationException("Can not find field _bgFieldSize");
			_blackout = _root.BfSearch<Pulse.Scene.Node>("blackout");
            if(_blackout == null) throw new ViewVerificationException("Can not find field _blackout");
			_gameScrollArea = _root.BfSearch<Pulse.Scene.Node>("GameScrollArea");
            if(_gameScrollArea == null) throw new ViewVerificationException("Can not find field _gameScrollArea");
			_levelHolder = _root.BfSearch<Pulse.Scene.Node>("levelHolder");
            if(_levelHolder == null) throw new ViewVerificationException("Can not find field _levelHolder");
			
			_roundsBtn.Clicked += OnroundsBtnClicked;
			_infoBtn.Clicked += OninfoBtnClicked;
			_closeBtn.Clicked += OncloseBtnClicked;
			_rollBtn.Clicked += OnrollBtnClicked;
			_buyBtn.Clicked += OnbuyBtnClicked;
			_tooltipsBtn.Clicked += OntooltipsBtnClicked;
		}
		
		// States
		public void bgSound_bgSound_stop()
		{
			// The event is queued through ContextMarshaller.MarshalAsync, so the state machine
			// receives it on the game's context and not inside this call. The log line means the
			// event was queued, not that it was handled.
			Log.Info("Sending event bgSound bgSound_stop");
			// The lambda captures this, so _bgSound is read when the queued work runs.
			// InitializeComponent is the only writer, so that read sees the node bound at
			// construction.
			ContextMarshaller.MarshalAsync(Game, () => _bgSound.StateMachine.SendEvent(new ParamEvent<string>("bgSound_stop")));
		}

		// Synchronous versions of states
		public void bgSound_bgSound_stop_Sync(bool marshal = true)
		{
			// With marshal true, the send goes through ContextMarshaller.Marshal, the non-async
			// counterpart. With marshal false, SendEvent runs on the calling thread with no log
			// line. That is only appropriate where the caller is already on the game's context.
			// Every _Sync method below follows this same pattern.
			if(marshal) {
				Log.Info("Sending event bgSound bgSound_stop");
				// Uses the same Game context and lambda body as bgSound_bgSound_stop. The two
				// methods differ only in whether Marshal or MarshalAsync carries the send.
				ContextMarshaller.Marshal(Game, () => _bgSound.StateMachine.SendEvent(new ParamEvent<string>("bgSound_stop")));
			} else {
				// No Info log on this branch, so direct sends do not appear in the trace of state
				// events.
				_bgSound.StateMachine.SendEvent(new ParamEvent<string>("bgSound_stop"));
			}
		}
		
		// States
		public void bgSound_bgSound_play()
		{
			Log.Info("Sending event bgSound bgSound_play");
			// A new ParamEvent is built inside the lambda, so every call queues its own event
			// object carrying the string "bgSound_play".
			ContextMarshaller.MarshalAsync(Game, () => _bgSound.StateMachine.SendEvent(new ParamEvent<string>("bgSound_play")));
		}

		// Synchronous versions of states
		public void bgSound_bgSound_play_Sync(bool marshal = true)
		{
			// The default is true, so calling bgSound_bgSound_play_Sync() with no argument takes
			// the logged, marshalled path.
			if(marshal) {
				Log.Info("Sending event bgSound bgSound_play");
				ContextMarshaller.Marshal(Game, () => _bgSound.StateMachine.SendEvent(new ParamEvent<string>("bgSound_play")));
			} else {
				// A direct call: any exception from SendEvent reaches the caller of this method,
				// unlike the queued send, whose exception arises where the lambda runs.
				_bgSound.StateMachine.SendEvent(new ParamEvent<string>("bgSound_play"));
			}
		}
		
		// States
		public void timerStates_timerStates_hide()
		{
			Log.Info("Sending event timerStates timerStates_hide");
			// An exception thrown inside the queued lambda arises where the game context runs it,
			// after this method has already returned.
			ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_hide")));
		}

		// Synchronous versions of states
		public void timerStates_timerStates_hide_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event timerStates timerStates_hide");
				// The log line is written on the calling thread before Marshal is entered, so it
				// appears even if the marshalled send later fails.
				ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_hide")));
			} else {
				_timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_hide"));
			}
		}
		
		// States
		public void timerStates_timerStates_blink()
		{
			Log.Info("Sending event timerStates timerStates_blink");
			// "timerStates_blink" sits between hide and default on the same machine. Each call
			// sends exactly one of the three strings.
			ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_blink")));
		}

		// Synchronous versions of states
		public void timerStates_timerStates_blink_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event timerStates timerStates_blink");
				ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_blink")));
			} else {
				_timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_blink"));
			}
		}
		
		// States
		public void timerStates_timerStates_default()
		{
			Log.Info("Sending event timerStates timerStates_default");
			// Sends "timerStates_default". Which state the node ends in is decided by its state
			// machine, not by this class.
			ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_default")));
		}

		// Synchronous versions of states
		public void timerStates_timerStates_default_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event timerStates timerStates_default");
				ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_default")));
			} else {
				// Unlogged direct send of "timerStates_default". Use it only when already on the
				// game's context, as the marshal flag's other branch shows.
				_timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_default"));
			}
		}
		
		// States
		public void roundsBtn_sound_play()
		{
			Log.Info("Sending event roundsBtn sound_play");
			// The event name "sound_play" is shared by several buttons. Each method sends it to
			// its own node's state machine, so the same string reaches a different machine per
			// button.
			ContextMarshaller.MarshalAsync(Game, () => _roundsBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
		}

		// Synchronous versions of states
		public void roundsBtn_sound_play_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event roundsBtn sound_play");
				// Marshals to the roundsBtn machine. infoBtn_sound_play_Sync sends the same string
				// but to the info button's machine.
				ContextMarshaller.Marshal(Game, () => _roundsBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			} else {
				_roundsBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}
		
		// States
		public void roundsBtn_sound_stop()
		{
			Log.Info("Sending event roundsBtn sound_stop");
			ContextMarshaller.MarshalAsync(Game, () => _roundsBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
		}

		// Synchronous versions of states
		public void roundsBtn_sound_stop_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event roundsBtn sound_stop");
				ContextMarshaller.Marshal(Game, () => _roundsBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			} else {
				// The direct branch skips Log.Info, so a direct sound_stop on roundsBtn leaves no
				// Info line behind.
				_roundsBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}
		
		// States
		public void infoBtn_sound_play()
		{
			Log.Info("Sending event infoBtn sound_play");
			// Same event string as roundsBtn_sound_play. The receiver is _infoBtn's machine, fixed
			// by the field read inside the lambda.
			ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
		}

		// Synchronous versions of states
		public void infoBtn_sound_play_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event infoBtn sound_play");
				ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			} else {
				// Direct send to the info button's machine, on the caller's thread and without a
				// log line.
				_infoBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}
		
		// States
		public void infoBtn_sound_stop()
		{
			Log.Info("Sending event infoBtn sound_stop");
			ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
		}

		// Synchronous versions of states
		public void infoBtn_sound_stop_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event infoBtn sound_stop");
				ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			} else {
				// Direct sound_stop to the info button. A marshalled call of the same method would
				// log first.
				_infoBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}
		
		// States
		public void closeBtn_sound_play()
		{
			Log.Info("Sending event closeBtn sound_play");
			// Queues "sound_play" for the close button. Its click handling is separate and runs
			// through OncloseBtnClicked.
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
		}

		// Synchronous versions of states
		public void closeBtn_sound_play_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event closeBtn sound_play");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			} else {
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}
		
		// States
		public void closeBtn_sound_stop()
		{
			Log.Info("Sending event closeBtn sound_stop");
			// Queues "sound_stop" for the close button. The string matches the other buttons', and
			// the machine differs.
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
		}

		// Synchronous versions of states
		public void closeBtn_sound_stop_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event closeBtn sound_stop");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			} else {
				// Direct branch for the close button's sound_stop. An exception from SendEvent
				// propagates to this method's caller.
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}
		
		// States
		public void rollBtn_dis()
		{
			Log.Info("Sending event rollBtn dis");
			// "dis" and "up" go to the roll button's own state machine. Calling them does not
			// change the button's Clicked wiring, which stays attached until Dispose.
			ContextMarshaller.MarshalAsync(Game, () => _rollBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		// Synchronous versions of states
		public void rollBtn_dis_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event rollBtn dis");
				// Marshalled "dis" with a log line. The asynchronous rollBtn_dis queues the same
				// event instead.
				ContextMarshaller.Marshal(Game, () => _rollBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			} else {
				_rollBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		// States
		public void rollBtn_up()
		{
			Log.Info("Sending event rollBtn up");
			// "up" is the counterpart event to "dis" on the same roll button machine. Both are
			// plain strings with no parameter value beyond the name.
			ContextMarshaller.MarshalAsync(Game, () => _rollBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		// Synchronous versions of states
		public void rollBtn_up_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event rollBtn up");
				ContextMarshaller.Marshal(Game, () => _rollBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			} else {
				// Direct "up" send, not logged, for callers already on the game's context.
				_rollBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		// States
		public void rollBtn_sound_play()
		{
			Log.Info("Sending event rollBtn sound_play");
			// Queues "sound_play" on the roll button, which also takes the dis, up and btnBG
			// events on this same machine.
			ContextMarshaller.MarshalAsync(Game, () => _rollBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
		}

		// Synchronous versions of states
		public void rollBtn_sound_play_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event rollBtn sound_play");
				ContextMarshaller.Marshal(Game, () => _rollBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			} else {
				_rollBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}
		
		// States
		public void rollBtn_sound_stop()
		{
			Log.Info("Sending event rollBtn sound_stop");
			ContextMarshaller.MarshalAsync(Game, () => _rollBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
		}

		// Synchronous versions of states
		public void rollBtn_sound_stop_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event rollBtn sound_stop");
				ContextMarshaller.Marshal(Game, () => _rollBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			} else {
				// Direct "sound_stop" on the roll button's machine without logging.
				_rollBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}
		
		// States
		public void rollBtn_btnBG_dis()
		{
			Log.Info("Sending event rollBtn btnBG_dis");
			// The casing differs between "btnBG_dis" here and "btnBg_anim" below. Each string must
			// match the state machine's event name exactly as written.
			ContextMarshaller.MarshalAsync(Game, () => _rollBtn.StateMachine.SendEvent(new ParamEvent<string>("btnBG_dis")));
		}

		// Synchronous versions of states
		public void rollBtn_btnBG_dis_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event rollBtn btnBG_dis");
				ContextMarshaller.Marshal(Game, () => _rollBtn.StateMachine.SendEvent(new ParamEvent<string>("btnBG_dis")));
			} else {
				_rollBtn.StateMachine.SendEvent(new ParamEvent<string>("btnBG_dis"));
			}
		}
		
		// States
		public void rollBtn_btnBg_anim()
		{
			Log.Info("Sending event rollBtn btnBg_anim");
			// Sends "btnBg_anim" with a lowercase g. For example, sending "btnBG_anim" instead
			// would be a different string to the state machine.
			ContextMarshaller.MarshalAsync(Game, () => _rollBtn.StateMachine.SendEvent(new ParamEvent<string>("btnBg_anim")));
		}

		// Synchronous versions of states
		public void rollBtn_btnBg_anim_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event rollBtn btnBg_anim");
				ContextMarshaller.Marshal(Game, () => _rollBtn.StateMachine.SendEvent(new ParamEvent<string>("btnBg_anim")));
			} else {
				_rollBtn.StateMachine.SendEvent(new ParamEvent<string>("btnBg_anim"));
			}
		}
		
		// States
		public void autoRollStates_autoRoll_show()
		{
			Log.Info("Sending event autoRollStates autoRoll_show");
			// Queues "autoRoll_show". hide, static and empty are the other three strings this node
			// receives from this class.
			ContextMarshaller.MarshalAsync(Game, () => _autoRollStates.StateMachine.SendEvent(new ParamEvent<string>("autoRoll_show")));
		}

		// Synchronous versions of states
		public void autoRollStates_autoRoll_show_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event autoRollStates autoRoll_show");
				ContextMarshaller.Marshal(Game, () => _autoRollStates.StateMachine.SendEvent(new ParamEvent<string>("autoRoll_show")));
			} else {
				_autoRollStates.StateMachine.SendEvent(new ParamEvent<string>("autoRoll_show"));
			}
		}
		
		// States
		public void autoRollStates_autoRoll_hide()
		{
			Log.Info("Sending event autoRollStates autoRoll_hide");
			// Queues "autoRoll_hide" to the same machine as autoRoll_show. When two calls are made
			// in a row, each queues its own send.
			ContextMarshaller.MarshalAsync(Game, () => _autoRollStates.StateMachine.SendEvent(new ParamEvent<string>("autoRoll_hide")));
		}

		// Synchronous versions of states
		public void autoRollStates_autoRoll_hide_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event autoRollStates autoRoll_hide");
				ContextMarshaller.Marshal(Game, () => _autoRollStates.StateMachine.SendEvent(new ParamEvent<string>("autoRoll_hide")));
			} else {
				_autoRollStates.StateMachine.SendEvent(new ParamEvent<string>("autoRoll_hide"));
			}
		}
		
		// States
		public void autoRollStates_autoRoll_static()
		{
			Log.Info("Sending event autoRollStates autoRoll_static");
			// Queues "autoRoll_static" for _autoRollStates.
			ContextMarshaller.MarshalAsync(Game, () => _autoRollStates.StateMachine.SendEvent(new ParamEvent<string>("autoRoll_static")));
		}

		// Synchronous versions of states
		public void autoRollStates_autoRoll_static_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event autoRollStates autoRoll_static");
				ContextMarshaller.Marshal(Game, () => _autoRollStates.StateMachine.SendEvent(new ParamEvent<string>("autoRoll_static")));
			} else {
				_autoRollStates.StateMachine.SendEvent(new ParamEvent<string>("autoRoll_static"));
			}
		}
		
		// States
		public void autoRollStates_autoRoll_empty()
		{
			Log.Info("Sending event autoRollStates autoRoll_empty");
			// Queues "autoRoll_empty". The name is a state-machine event string, not a check on
			// any count in this class.
			ContextMarshaller.MarshalAsync(Game, () => _autoRollStates.StateMachine.SendEvent(new ParamEvent<string>("autoRoll_empty")));
		}

		// Synchronous versions of states
		public void autoRollStates_autoRoll_empty_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event autoRollStates autoRoll_empty");
				ContextMarshaller.Marshal(Game, () => _autoRollStates.StateMachine.SendEvent(new ParamEvent<string>("autoRoll_empty")));
			} else {
				_autoRollStates.StateMachine.SendEvent(new ParamEvent<string>("autoRoll_empty"));
			}
		}
		
		// States
		public void autoRollTextStates_text_autoRoll()
		{
			Log.Info("Sending event autoRollTextStates text_autoRoll");
			// Queues "text_autoRoll" for _autoRollTextStates, a different node from
			// _autoRollStates.
			ContextMarshaller.MarshalAsync(Game, () => _autoRollTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_autoRoll")));
		}

		// Synchronous versions of states
		public void autoRollTextStates_text_autoRoll_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event autoRollTextStates text_autoRoll");
				ContextMarshaller.Marshal(Game, () => _autoRollTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_autoRoll")));
			} else {
				_autoRollTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_autoRoll"));
			}
		}
		
		// States
		public void autoRollTextStates_text_hold()
		{
			Log.Info("Sending event autoRollTextStates text_hold");
			// Queues "text_hold", the second of the two text events for this node.
			ContextMarshaller.MarshalAsync(Game, () => _autoRollTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_hold")));
		}

		// Synchronous versions of states
		public void autoRollTextStates_text_hold_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event autoRollTextStates text_hold");
				ContextMarshaller.Marshal(Game, () => _autoRollTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_hold")));
			} else {
				_autoRollTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_hold"));
			}
		}
		
		// States
		public void textRollStates_more_rolls()
		{
			Log.Info("Sending event textRollStates more_rolls");
			// Queues "more_rolls". This class holds no roll count, so the caller picks between
			// more_rolls, one_roll, stop_rolls and regular_roll.
			ContextMarshaller.MarshalAsync(Game, () => _textRollStates.StateMachine.SendEvent(new ParamEvent<string>("more_rolls")));
		}

		// Synchronous versions of states
		public void textRollStates_more_rolls_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event textRollStates more_rolls");
				ContextMarshaller.Marshal(Game, () => _textRollStates.StateMachine.SendEvent(new ParamEvent<string>("more_rolls")));
			} else {
				_textRollStates.StateMachine.SendEvent(new ParamEvent<string>("more_rolls"));
			}
		}
		
		// States
		public void textRollStates_one_roll()
		{
			Log.Info("Sending event textRollStates one_roll");
			// Queues "one_roll". For example, a caller showing a single remaining roll would call
			// this rather than textRollStates_more_rolls.
			ContextMarshaller.MarshalAsync(Game, () => _textRollStates.StateMachine.SendEvent(new ParamEvent<string>("one_roll")));
		}

		// Synchronous versions of states
		public void textRollStates_one_roll_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event textRollStates one_roll");
				ContextMarshaller.Marshal(Game, () => _textRollStates.StateMachine.SendEvent(new ParamEvent<string>("one_roll")));
			} else {
				_textRollStates.StateMachine.SendEvent(new ParamEvent<string>("one_roll"));
			}
		}
		
		// States
		public void textRollStates_stop_rolls()
		{
			Log.Info("Sending event textRollStates stop_rolls");
			// Queues "stop_rolls" to the same text machine as the other three roll text events.
			ContextMarshaller.MarshalAsync(Game, () => _textRollStates.StateMachine.SendEvent(new ParamEvent<string>("stop_rolls")));
		}

		// Synchronous versions of states
		public void textRollStates_stop_rolls_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event textRollStates stop_rolls");
				ContextMarshaller.Marshal(Game, () => _textRollStates.StateMachine.SendEvent(new ParamEvent<string>("stop_rolls")));
			} else {
				_textRollStates.StateMachine.SendEvent(new ParamEvent<string>("stop_rolls"));
			}
		}
		
		// States
		public void textRollStates_regular_roll()
		{
			Log.Info("Sending event textRollStates regular_roll");
			// Queues "regular_roll", the last of the four _textRollStates events.
			ContextMarshaller.MarshalAsync(Game, () => _textRollStates.StateMachine.SendEvent(new ParamEvent<string>("regular_roll")));
		}

		// Synchronous versions of states
		public void textRollStates_regular_roll_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event textRollStates regular_roll");
				ContextMarshaller.Marshal(Game, () => _textRollStates.StateMachine.SendEvent(new ParamEvent<string>("regular_roll")));
			} else {
				_textRollStates.StateMachine.SendEvent(new ParamEvent<string>("regular_roll"));
			}
		}
		
		// States
		public void diceController_diceController_reload()
		{
			Log.Info("Sending event diceController diceController_reload");
			// Queues "diceController_reload". The controller's events are distinct from the face
			// events on _dice.
			ContextMarshaller.MarshalAsync(Game, () => _diceController.StateMachine.SendEvent(new ParamEvent<string>("diceController_reload")));
		}

		// Synchronous versions of states
		public void diceController_diceController_reload_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event diceController diceController_reload");
				ContextMarshaller.Marshal(Game, () => _diceController.StateMachine.SendEvent(new ParamEvent<string>("diceController_reload")));
			} else {
				_diceController.StateMachine.SendEvent(new ParamEvent<string>("diceController_reload"));
			}
		}
		
		// States
		public void diceController_diceController_hide()
		{
			Log.Info("Sending event diceController diceController_hide");
			// Queues "diceController_hide" for the controller node.
			ContextMarshaller.MarshalAsync(Game, () => _diceController.StateMachine.SendEvent(new ParamEvent<string>("diceController_hide")));
		}

		// Synchronous versions of states
		public void diceController_diceController_hide_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event diceController diceController_hide");
				ContextMarshaller.Marshal(Game, () => _diceController.StateMachine.SendEvent(new ParamEvent<string>("diceController_hide")));
			} else {
				_diceController.StateMachine.SendEvent(new ParamEvent<string>("diceController_hide"));
			}
		}
		
		// States
		public void diceController_diceController_throw()
		{
			Log.Info("Sending event diceController diceController_throw");
			// Queues "diceController_throw". Which face is shown is set separately through the
			// dice_dice_N methods.
			ContextMarshaller.MarshalAsync(Game, () => _diceController.StateMachine.SendEvent(new ParamEvent<string>("diceController_throw")));
		}

		// Synchronous versions of states
		public void diceController_diceController_throw_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event diceController diceController_throw");
				ContextMarshaller.Marshal(Game, () => _diceController.StateMachine.SendEvent(new ParamEvent<string>("diceController_throw")));
			} else {
				_diceController.StateMachine.SendEvent(new ParamEvent<string>("diceController_throw"));
			}
		}
		
		// States
		public void diceController_diceController_static()
		{
			Log.Info("Sending event diceController diceController_static");
			// Queues "diceController_static" for the controller.
			ContextMarshaller.MarshalAsync(Game, () => _diceController.StateMachine.SendEvent(new ParamEvent<string>("diceController_static")));
		}

		// Synchronous versions of states
		public void diceController_diceController_static_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event diceController diceController_static");
				ContextMarshaller.Marshal(Game, () => _diceController.StateMachine.SendEvent(new ParamEvent<string>("diceController_static")));
			} else {
				_diceController.StateMachine.SendEvent(new ParamEvent<string>("diceController_static"));
			}
		}
		
		// States
		public void diceController_diceController_default()
		{
			Log.Info("Sending event diceController diceController_default");
			// Queues "diceController_default", the fifth controller event.
			ContextMarshaller.MarshalAsync(Game, () => _diceController.StateMachine.SendEvent(new ParamEvent<string>("diceController_default")));
		}

		// Synchronous versions of states
		public void diceController_diceController_default_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event diceController diceController_default");
				ContextMarshaller.Marshal(Game, () => _diceController.StateMachine.SendEvent(new ParamEvent<string>("diceController_default")));
			} else {
				// Direct send of "diceController_default" with no log line, on the calling thread.
				_diceController.StateMachine.SendEvent(new ParamEvent<string>("diceController_default"));
			}
		}
		
		// States
		public void dice_dice_2()
		{
			Log.Info("Sending event dice dice_2");
			// One method exists per dice face event, from dice_0 to dice_5. The caller picks the
			// method, and this class maps no number to an event.
			ContextMarshaller.MarshalAsync(Game, () => _dice.StateMachine.SendEvent(new ParamEvent<string>("dice_2")));
		}

		// Synchronous versions of states
		public void dice_dice_2_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event dice dice_2");
				ContextMarshaller.Marshal(Game, () => _dice.StateMachine.SendEvent(new ParamEvent<string>("dice_2")));
			} else {
				_dice.StateMachine.SendEvent(new ParamEvent<string>("dice_2"));
			}
		}
		
		// States
		public void dice_dice_3()
		{
			Log.Info("Sending event dice dice_3");
			// The face methods appear in the order 2, 3, 1, 4, 5, 0. Each sends exactly the face
			// string in its own name, so that order has no effect.
			ContextMarshaller.MarshalAsync(Game, () => _dice.StateMachine.SendEvent(new ParamEvent<string>("dice_3")));
		}

		// Synchronous versions of states
		public void dice_dice_3_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event dice dice_3");
				ContextMarshaller.Marshal(Game, () => _dice.StateMachine.SendEvent(new ParamEvent<string>("dice_3")));
			} else {
				_dice.StateMachine.SendEvent(new ParamEvent<string>("dice_3"));
			}
		}
		
		// States
		public void dice_dice_1()
		{
			Log.Info("Sending event dice dice_1");
			// Queues "dice_1". A caller mapping a rolled value of one would call this method by
			// name.
			ContextMarshaller.MarshalAsync(Game, () => _dice.StateMachine.SendEvent(new ParamEvent<string>("dice_1")));
		}

		// Synchronous versions of states
		public void dice_dice_1_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event dice dice_1");
				ContextMarshaller.Marshal(Game, () => _dice.StateMachine.SendEvent(new ParamEvent<string>("dice_1")));
			} else {
				_dice.StateMachine.SendEvent(new ParamEvent<string>("dice_1"));
			}
		}
		
		// States
		public void dice_dice_4()
		{
			Log.Info("Sending event dice dice_4");
			// Queues "dice_4" for the _dice machine.
			ContextMarshaller.MarshalAsync(Game, () => _dice.StateMachine.SendEvent(new ParamEvent<string>("dice_4")));
		}

		// Synchronous versions of states
		public void dice_dice_4_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event dice dice_4");
				ContextMarshaller.Marshal(Game, () => _dice.StateMachine.SendEvent(new ParamEvent<string>("dice_4")));
			} else {
				_dice.StateMachine.SendEvent(new ParamEvent<string>("dice_4"));
			}
		}
		
		// States
		public void dice_dice_5()
		{
			Log.Info("Sending event dice dice_5");
			// Queues "dice_5", the highest numbered face event in this class.
			ContextMarshaller.MarshalAsync(Game, () => _dice.StateMachine.SendEvent(new ParamEvent<string>("dice_5")));
		}

		// Synchronous versions of states
		public void dice_dice_5_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event dice dice_5");
				ContextMarshaller.Marshal(Game, () => _dice.StateMachine.SendEvent(new ParamEvent<string>("dice_5")));
			} else {
				_dice.StateMachine.SendEvent(new ParamEvent<string>("dice_5"));
			}
		}
		
		// States
		public void dice_dice_0()
		{
			Log.Info("Sending event dice dice_0");
			// Queues "dice_0", the lowest numbered face event. The face events run from dice_0 to
			// dice_5, six in all.
			ContextMarshaller.MarshalAsync(Game, () => _dice.StateMachine.SendEvent(new ParamEvent<string>("dice_0")));
		}

		// Synchronous versions of states
		public void dice_dice_0_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event dice dice_0");
				ContextMarshaller.Marshal(Game, () => _dice.StateMachine.SendEvent(new ParamEvent<string>("dice_0")));
			} else {
				_dice.StateMachine.SendEvent(new ParamEvent<string>("dice_0"));
			}
		}
		
		// States
		public void hotDealController_hotDealController_hide()
		{
			Log.Info("Sending event hotDealController hotDealController_hide");
			// Queues "hotDealController_hide" for the hot deal controller. The child texts found
			// under it are not touched by this call.
			ContextMarshaller.MarshalAsync(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_hide")));
		}

		// Synchronous versions of states
		public void hotDealController_hotDealController_hide_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event hotDealController hotDealController_hide");
				ContextMarshaller.Marshal(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_hide")));
			} else {
				_hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_hide"));
			}
		}
		
		// States
		public void hotDealController_hotDealController_coins()
		{
			Log.Info("Sending event hotDealController hotDealController_coins");
			// Queues "hotDealController_coins".
			ContextMarshaller.MarshalAsync(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_coins")));
		}

		// Synchronous versions of states
		public void hotDealController_hotDealController_coins_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event hotDealController hotDealController_coins");
				ContextMarshaller.Marshal(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_coins")));
			} else {
				_hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_coins"));
			}
		}
		
		// States
		public void hotDealController_hotDealController_booster_1()
		{
			Log.Info("Sending event hotDealController hotDealController_booster_1");
			// Sends "hotDealController_booster_1". This is a different string from "_booster" and
			// "_booster_0", and nothing here parses the suffix.
			ContextMarshaller.MarshalAsync(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_1")));
		}

		// Synchronous versions of states
		public void hotDealController_hotDealController_booster_1_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event hotDealController hotDealController_booster_1");
				ContextMarshaller.Marshal(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_1")));
			} else {
				_hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_1"));
			}
		}
		
		// States
		public void hotDealController_hotDealController_booster()
		{
			Log.Info("Sending event hotDealController hotDealController_booster");
			// Queues the unsuffixed "hotDealController_booster" event.
			ContextMarshaller.MarshalAsync(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster")));
		}

		// Synchronous versions of states
		public void hotDealController_hotDealController_booster_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event hotDealController hotDealController_booster");
				ContextMarshaller.Marshal(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster")));
			} else {
				_hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster"));
			}
		}
		
		// States
		public void hotDealController_hotDealController_booster_0()
		{
			Log.Info("Sending event hotDealController hotDealController_booster_0");
			// Queues "hotDealController_booster_0", the third booster variant for this controller.
			ContextMarshaller.MarshalAsync(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0")));
		}

		// Synchronous versions of states
		public void hotDealController_hotDealController_booster_0_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event hotDealController hotDealController_booster_0");
				ContextMarshaller.Marshal(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0")));
			} else {
				_hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0"));
			}
		}
		
		// States
		public void rollPOtextStates_text_roll()
		{
			Log.Info("Sending event rollPOtextStates text_roll");
			// Sends "text_roll". rollPOtextStates_text_rolls sends "text_rolls", which differs by
			// one trailing letter.
			ContextMarshaller.MarshalAsync(Game, () => _rollPOtextStates.StateMachine.SendEvent(new ParamEvent<string>("text_roll")));
		}

		// Synchronous versions of states
		public void rollPOtextStates_text_roll_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event rollPOtextStates text_roll");
				ContextMarshaller.Marshal(Game, () => _rollPOtextStates.StateMachine.SendEvent(new ParamEvent<string>("text_roll")));
			} else {
				_rollPOtextStates.StateMachine.SendEvent(new ParamEvent<string>("text_roll"));
			}
		}
		
		// States
		public void rollPOtextStates_()
		{
			Log.Info("Sending event rollPOtextStates ");
			// The event name sent here is taken as is from the method name's suffix.
			ContextMarshaller.MarshalAsync(Game, () => _rollPOtextStates.StateMachine.SendEvent(new ParamEvent<string>("")));
		}

		// Synchronous versions of states
		public void rollPOtextStates__Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event rollPOtextStates ");
				ContextMarshaller.Marshal(Game, () => _rollPOtextStates.StateMachine.SendEvent(new ParamEvent<string>("")));
			} else {
				_rollPOtextStates.StateMachine.SendEvent(new ParamEvent<string>(""));
			}
		}
		
		// States
		public void rollPOtextStates_text_rolls()
		{
			Log.Info("Sending event rollPOtextStates text_rolls");
			// Queues "text_rolls", the plural variant, to the same _rollPOtextStates machine.
			ContextMarshaller.MarshalAsync(Game, () => _rollPOtextStates.StateMachine.SendEvent(new ParamEvent<string>("text_rolls")));
		}

		// Synchronous versions of states
		public void rollPOtextStates_text_rolls_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event rollPOtextStates text_rolls");
				ContextMarshaller.Marshal(Game, () => _rollPOtextStates.StateMachine.SendEvent(new ParamEvent<string>("text_rolls")));
			} else {
				_rollPOtextStates.StateMachine.SendEvent(new ParamEvent<string>("text_rolls"));
			}
		}
		
		// States
		public void buyBtn_sound_play()
		{
			Log.Info("Sending event buyBtn sound_play");
			// Queues "sound_play" on the buy button's own machine.
			ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
		}

		// Synchronous versions of states
		public void buyBtn_sound_play_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event buyBtn sound_play");
				ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			} else {
				// Direct "sound_play" on the buy button, not logged.
				_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}
		
		// States
		public void buyBtn_sound_stop()
		{
			Log.Info("Sending event buyBtn sound_stop");
			// Queues "sound_stop" on the buy button.
			ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
		}

		// Synchronous versions of states
		public void buyBtn_sound_stop_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event buyBtn sound_stop");
				ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			} else {
				_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}
		
		// States
		public void JPStates_JP_hide()
		{
			Log.Info("Sending event JPStates JP_hide");
			// Queues "JP_hide". JP_hide_level_0 is a separate event on the same machine.
			ContextMarshaller.MarshalAsync(Game, () => _jPStates.StateMachine.SendEvent(new ParamEvent<string>("JP_hide")));
		}

		// Synchronous versions of states
		public void JPStates_JP_hide_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event JPStates JP_hide");
				ContextMarshaller.Marshal(Game, () => _jPStates.StateMachine.SendEvent(new ParamEvent<string>("JP_hide")));
			} else {
				_jPStates.StateMachine.SendEvent(new ParamEvent<string>("JP_hide"));
			}
		}
		
		// States
		public void JPStates_JP_hide_level_0()
		{
			Log.Info("Sending event JPStates JP_hide_level_0");
			// Queues "JP_hide_level_0". The whole string is the event name, and this class passes
			// no level number.
			ContextMarshaller.MarshalAsync(Game, () => _jPStates.StateMachine.SendEvent(new ParamEvent<string>("JP_hide_level_0")));
		}

		// Synchronous versions of states
		public void JPStates_JP_hide_level_0_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event JPStates JP_hide_level_0");
				ContextMarshaller.Marshal(Game, () => _jPStates.StateMachine.SendEvent(new ParamEvent<string>("JP_hide_level_0")));
			} else {
				_jPStates.StateMachine.SendEvent(new ParamEvent<string>("JP_hide_level_0"));
			}
		}
		
		// States
		public void JPStates_JP_show()
		{
			Log.Info("Sending event JPStates JP_show");
			// Queues "JP_show" for _jPStates.
			ContextMarshaller.MarshalAsync(Game, () => _jPStates.StateMachine.SendEvent(new ParamEvent<string>("JP_show")));
		}

		// Synchronous versions of states
		public void JPStates_JP_show_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event JPStates JP_show");
				ContextMarshaller.Marshal(Game, () => _jPStates.StateMachine.SendEvent(new ParamEvent<string>("JP_show")));
			} else {
				_jPStates.StateMachine.SendEvent(new ParamEvent<string>("JP_show"));
			}
		}
		
		// States
		public void grandPrizeController_grandPrizeController_booster_1()
		{
			Log.Info("Sending event grandPrizeController grandPrizeController_booster_1");
			// Queues "grandPrizeController_booster_1" for the grand prize controller.
			ContextMarshaller.MarshalAsync(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster_1")));
		}

		// Synchronous versions of states
		public void grandPrizeController_grandPrizeController_booster_1_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event grandPrizeController grandPrizeController_booster_1");
				ContextMarshaller.Marshal(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster_1")));
			} else {
				_grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster_1"));
			}
		}
		
		// States
		public void grandPrizeController_grandPrizeController_booster()
		{
			Log.Info("Sending event grandPrizeController grandPrizeController_booster");
			// Queues the unsuffixed "grandPrizeController_booster".
			ContextMarshaller.MarshalAsync(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster")));
		}

		// Synchronous versions of states
		public void grandPrizeController_grandPrizeController_booster_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event grandPrizeController grandPrizeController_booster");
				ContextMarshaller.Marshal(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster")));
			} else {
				_grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster"));
			}
		}
		
		// States
		public void grandPrizeController_grandPrizeController_default()
		{
			Log.Info("Sending event grandPrizeController grandPrizeController_default");
			// Queues "grandPrizeController_default".
			ContextMarshaller.MarshalAsync(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_default")));
		}

		// Synchronous versions of states
		public void grandPrizeController_grandPrizeController_default_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event grandPrizeController grandPrizeController_default");
				ContextMarshaller.Marshal(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_default")));
			} else {
				_grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_default"));
			}
		}
		
		// States
		public void blackout_blackout_anim_hide()
		{
			Log.Info("Sending event blackout blackout_anim_hide");
			// Queues "blackout_anim_hide" to _blackout.
			ContextMarshaller.MarshalAsync(Game, () => _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_anim_hide")));
		}

		// Synchronous versions of states
		public void blackout_blackout_anim_hide_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event blackout blackout_anim_hide");
				ContextMarshaller.Marshal(Game, () => _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_anim_hide")));
			} else {
				_blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_anim_hide"));
			}
		}
		
		// States
		public void blackout_blackout_anim_show()
		{
			Log.Info("Sending event blackout blackout_anim_show");
			// Queues "blackout_anim_show". Its pair hide uses the same machine.
			ContextMarshaller.MarshalAsync(Game, () => _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_anim_show")));
		}

		// Synchronous versions of states
		public void blackout_blackout_anim_show_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event blackout blackout_anim_show");
				ContextMarshaller.Marshal(Game, () => _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_anim_show")));
			} else {
				_blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_anim_show"));
			}
		}
		
		// States
		public void blackout_blackout_default()
		{
			Log.Info("Sending event blackout blackout_default");
			// Queues "blackout_default", the third blackout event.
			ContextMarshaller.MarshalAsync(Game, () => _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_default")));
		}

		// Synchronous versions of states
		public void blackout_blackout_default_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event blackout blackout_default");
				ContextMarshaller.Marshal(Game, () => _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_default")));
			} else {
				// Direct, unlogged send of "blackout_default". This is the last state method
				// before the click handlers.
				_blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_default"));
			}
		}
		
		/// <summary>
		/// Virtual so a subclass can react to the click. An override that skips base stops
		/// roundsBtnClicked from being raised. The same holds for the other On...Clicked methods
		/// below.
		/// </summary>
		protected virtual void OnroundsBtnClicked()
		{
			// The log line comes before any handler runs, so the click is recorded even if a
			// handler then throws.
			Log.Info("roundsBtnClicked");
			// Raising with no subscriber would throw a NullReferenceException. The check makes a
			// click with no listener a no-op apart from the log line.
			if(roundsBtnClicked != null) {
				// Handlers run in the order they were added. If one throws, the later ones do not
				// run and the exception propagates to the button's Clicked invocation.
				roundsBtnClicked();
			}
		}

		/// <summary>
		/// Subscribed second in InitializeComponent. It follows the same log-then-raise pattern as
		/// OnroundsBtnClicked.
		/// </summary>
		protected virtual void OninfoBtnClicked()
		{
			Log.Info("infoBtnClicked");
			if(infoBtnClicked != null) {
				infoBtnClicked();
			}
		}

		/// <summary>
		/// An override can run code before or after base.OncloseBtnClicked. Skipping base stops
		/// both the Info line and closeBtnClicked.
		/// </summary>
		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");
			if(closeBtnClicked != null) {
				closeBtnClicked();
			}
		}

		/// <summary>
		/// Raises rollBtnClicked whatever state events were sent to the roll button. The click path
		/// and the state path do not consult each other.
		/// </summary>
		protected virtual void OnrollBtnClicked()
		{
			Log.Info("rollBtnClicked");
			if(rollBtnClicked != null) {
				rollBtnClicked();
			}
		}

		/// <summary>
		/// Raised for the buy button, the fifth subscription. Handlers are invoked on whatever
		/// thread the button raises Clicked on.
		/// </summary>
		protected virtual void OnbuyBtnClicked()
		{
			Log.Info("buyBtnClicked");
			if(buyBtnClicked != null) {
				buyBtnClicked();
			}
		}

		/// <summary>
		/// Last click relay. Like the others, it is removed from its button in Dispose.
		/// </summary>
		protected virtual void OntooltipsBtnClicked()
		{
			Log.Info("tooltipsBtnClicked");
			if(tooltipsBtnClicked != null) {
				tooltipsBtnClicked();
			}
		}
		
		/// <summary>
		/// Detaches the six click handlers before base disposal, so a button that outlives this
		/// view no longer calls into it. The null checks let Dispose run even if
		/// InitializeComponent threw before a button field was set.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Logged before any handler is removed, so the trace shows that Dispose started even
			// if base disposal later throws.
			Log.Trace("Dispose");
			// Removing the method group matches the earlier subscription by target and method, so
			// a fresh delegate here still detaches the one added in InitializeComponent.
			if(_roundsBtn != null) _roundsBtn.Clicked -= OnroundsBtnClicked;
			if(_infoBtn != null) _infoBtn.Clicked -= OninfoBtnClicked;
			if(_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
			if(_rollBtn != null) _rollBtn.Clicked -= OnrollBtnClicked;
			if(_buyBtn != null) _buyBtn.Clicked -= OnbuyBtnClicked;
			// Last removal, in the same six-button order used when subscribing.
			if(_tooltipsBtn != null) _tooltipsBtn.Clicked -= OntooltipsBtnClicked;

			// Called last, after this class has released its own subscriptions, so base disposal
			// runs on a view that no longer receives clicks.
			base.Dispose(disposing);
		}
	}
}

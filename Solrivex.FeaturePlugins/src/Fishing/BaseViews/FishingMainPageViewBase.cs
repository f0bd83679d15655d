/*
 * Wraps a scene tree built elsewhere for the fishing main page. The constructor adopts a root
 * node, copies its bounds, attaches it as a child and resolves a long list of named descendants
 * into protected fields, throwing ViewVerificationException at the first one that is missing.
 * Read-only properties expose those nodes, and paired methods send fixed string events to the
 * state machines of state nodes, either through ContextMarshaller.MarshalAsync, through
 * ContextMarshaller.Marshal, or directly when marshal is false. Ten buttons have their Clicked
 * events forwarded through protected virtual handlers to public Action events, and Dispose
 * detaches those handlers before the base disposal.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using System;


namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
	/// <summary>
	/// Derives from Node and is a Node itself. The scene passed in is attached beneath it as a
	/// child, so this object sits one level above the content instead of being the content's own
	/// root, and every lookup starts below that level.
	/// </summary>
	public class FishingMainPageViewBase : Node
	{
		/// <summary>
		/// One static logger is shared by every instance of the class, so Trace and Info lines from
		/// two open pages carry the same logger name and cannot be told apart by instance from the
		/// logger alone.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FishingMainPageViewBase");

		/// <summary>
		/// The root must be non-null and must already carry Game and ContentManager, because the
		/// base initializer reads both before any line of this body runs. A null root fails there
		/// with a NullReferenceException, not with the ViewVerificationException that missing
		/// children produce.
		/// </summary>
		public FishingMainPageViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			// Trace level, so this line only appears when the logger is configured that verbosely;
			// the Info lines in the event methods are at a higher level.
			Log.Trace("Constructor");
			// The bounds are taken from the root before it is attached, so the wrapper reports the
			// same rectangle as the content it holds from the moment the root becomes its child.
			BoundingRect = root.BoundingRect;
			// The root is attached before the lookups run, so if InitializeComponent throws on a
			// missing node, the root has already been made a child of this wrapper by the time the
			// exception leaves the constructor.
			AddChild(root);
			// Runs last in the constructor, so when the constructor returns every field is
			// assigned and every button subscription is in place. A derived class's constructor
			// body only runs after all of this has succeeded.
			InitializeComponent(root);
		}

		/// <summary>
		/// Adds only a trace line around the base call. The lookups and button subscriptions were
		/// already done in the constructor, so nothing in this override depends on when the scene
		/// runs initialization.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		/// <summary>
		/// Button subscriptions are not removed here; they stay attached across deinitialization
		/// and are detached only in Dispose, so a deinitialized page can still raise its click
		/// events if its buttons fire.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}

		/// <summary>
		/// Resolves each name with BfSearch from a chosen parent, not always from the root: most
		/// come from _modes, while priceTxt is searched inside _buyBtn and poSaleText inside
		/// _poTypeStates. That scoping is why one name, such as fishWeightText, amount, itemBtn or
		/// flyItemHolder, yields different nodes for different fields. Each parent is assigned and
		/// null-checked before its children are searched, and the first miss throws
		/// ViewVerificationException naming the field, leaving every later field null. The ten
		/// Clicked subscriptions come last, so no handler is attached unless every lookup
		/// succeeded.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) { throw new ViewVerificationException($"Can not find field {nameof(_modes)}"); }
			_soundsStates = _modes.BfSearch<Node>("soundsStates");
			if (_soundsStates == null) { throw new ViewVerificationException($"Can not find field {nameof(_soundsStates)}"); }
			_tutorialHolder = _modes.BfSearch<Node>("tutorialHolder");
			if (_tutorialHolder == null) { throw new ViewVerificationException($"Can not find field {nameof(_tutorialHolder)}"); }
			_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
			if (_closeBtn == null) { throw new ViewVerificationException($"Can not find field {nameof(_closeBtn)}"); }
			_infoBtn = _modes.BfSearch<ButtonNode>("infoBtn");
			if (_infoBtn == null) { throw new ViewVerificationException($"Can not find field {nameof(_infoBtn)}"); }
			_offerSwitcherStates = _modes.BfSearch<Node>("offerSwitcherStates");
			if (_offerSwitcherStates == null) { throw new ViewVerificationException($"Can not find field {nameof(_offerSwitcherStates)}"); }
			_fishing_PO = _offerSwitcherStates.BfSearch<Node>("Fishing_PO");
			if (_fishing_PO == null) { throw new ViewVerificationException($"Can not find field {nameof(_fishing_PO)}"); }
			_buyBtn = _fishing_PO.BfSearch<ButtonNode>("buyBtn");
			if (_buyBtn == null) { throw new ViewVerificationException($"Can not find field {nameof(_buyBtn)}"); }
			_priceTxt = _buyBtn.BfSearch<BitmapTextNode>("priceTxt");
			if (_priceTxt == null) { throw new ViewVerificationException($"Can not find field {nameof(_priceTxt)}"); }
			_poTypeStates = _fishing_PO.BfSearch<Node>("poTypeStates");
			if (_poTypeStates == null) { throw new ViewVerificationException($"Can not find field {nameof(_poTypeStates)}"); }
			_poSaleText = _poTypeStates.BfSearch<BitmapTextNode>("poSaleText");
			if (_poSaleText == null) { throw new ViewVerificationException($"Can not find field {nameof(_poSaleText)}"); }
			_loyaltyTxt = _fishing_PO.BfSearch<BitmapTextNode>("loyaltyTxt");
			if (_loyaltyTxt == null) { throw new ViewVerificationException($"Can not find field {nameof(_loyaltyTxt)}"); }
			_poAmount = _fishing_PO.BfSearch<BitmapTextNode>("poAmount");
			if (_poAmount == null) { throw new ViewVerificationException($"Can not find field {nameof(_poAmount)}"); }
			_hook_type = _fishing_PO.BfSearch<Node>("hook_type");
			if (_hook_type == null) { throw new ViewVerificationException($"Can not find field {nameof(_hook_type)}"); }
			_piggyFeatureHolder = _offerSwitcherStates.BfSearch<Node>("piggyFeatureHolder");
			if (_piggyFeatureHolder == null) { throw new ViewVerificationException($"Can not find field {nameof(_piggyFeatureHolder)}"); }
			_albumBtn = _modes.BfSearch<ButtonNode>("albumBtn");
			if (_albumBtn == null) { throw new ViewVerificationException($"Can not find field {nameof(_albumBtn)}"); }
			_flyHolder = _albumBtn.BfSearch<Node>("flyHolder");
			if (_flyHolder == null) { throw new ViewVerificationException($"Can not find field {nameof(_flyHolder)}"); }
			_albumNotificationStates = _albumBtn.BfSearch<Node>("albumNotificationStates");
			if (_albumNotificationStates == null) { throw new ViewVerificationException($"Can not find field {nameof(_albumNotificationStates)}"); }
			_bookAnimStates = _albumBtn.BfSearch<Node>("bookAnimStates");
			if (_bookAnimStates == null) { throw new ViewVerificationException($"Can not find field {nameof(_bookAnimStates)}"); }
			_albumText = _bookAnimStates.BfSearch<BitmapTextNode>("albumText");
			if (_albumText == null) { throw new ViewVerificationException($"Can not find field {nameof(_albumText)}"); }
			_progressTooltipStates = _modes.BfSearch<Node>("progressTooltipStates");
			if (_progressTooltipStates == null) { throw new ViewVerificationException($"Can not find field {nameof(_progressTooltipStates)}"); }
			_progressTooltipBtn = _modes.BfSearch<ButtonNode>("progressTooltipBtn");
			if (_progressTooltipBtn == null) { throw new ViewVerificationException($"Can not find field {nameof(_progressTooltipBtn)}"); }
			_lbsCatchText = _modes.BfSearch<BitmapTextNode>("lbsCatchText");
			if (_lbsCatchText == null) { throw new ViewVerificationException($"Can not find field {nameof(_lbsCatchText)}"); }
			_lbsProgressText = _modes.BfSearch<BitmapTextNode>("lbsProgressText");
			if (_lbsProgressText == null) { throw new ViewVerificationException($"Can not find field {nameof(_lbsProgressText)}"); }
			_lbsFlyHolder = _modes.BfSearch<Node>("lbsFlyHolder");
			if (_lbsFlyHolder == null) { throw new ViewVerificationException($"Can not find field {nameof(_lbsFlyHolder)}"); }
			_lbsProfgressAnimStates = _modes.BfSearch<Node>("lbsProfgressAnimStates");
			if (_lbsProfgressAnimStates == null) { throw new ViewVerificationException($"Can not find field {nameof(_lbsProfgressAnimStates)}"); }
			_lbsProfgressAnimTextStates = _lbsProfgressAnimStates.BfSearch<Node>("lbsProfgressAnimTextStates");
			if (_lbsProfgressAnimTextStates == null) { throw new ViewVerificationException($"Can not find field {nameof(_lbsProfgressAnimTextStates)}"); }
			_lbsProfgressAnimTextStatesfishWeightText = _lbsProfgressAnimTextStates.BfSearch<BitmapTextNode>("fishWeightText");
			if (_lbsProfgressAnimTextStatesfishWeightText == null) { throw new ViewVerificationException($"Can not find field {nameof(_lbsProfgressAnimTextStatesfishWeightText)}"); }
			_fishPrAnimStates = _lbsProfgressAnimStates.BfSearch<Node>("fishPrAnimStates");
			if (_fishPrAnimStates == null) { throw new ViewVerificationException($"Can not find field {nameof(_fishPrAnimStates)}"); }
			_cardHolder = _lbsProfgressAnimStates.BfSearch<Node>("cardHolder");
			if (_cardHolder == null) { throw new ViewVerificationException($"Can not find field {nameof(_cardHolder)}"); }
			_lpsProgress = _modes.BfSearch<ProgressBarNode>("lpsProgress");
			if (_lpsProgress == null) { throw new ViewVerificationException($"Can not find field {nameof(_lpsProgress)}"); }
			_shineProgressAnimStates = _lpsProgress.BfSearch<Node>("shineProgressAnimStates");
			if (_shineProgressAnimStates == null) { throw new ViewVerificationException($"Can not find field {nameof(_shineProgressAnimStates)}"); }
			_roundWinText_1 = _modes.BfSearch<BitmapTextNode>("roundWinText_1");
			if (_roundWinText_1 == null) { throw new ViewVerificationException($"Can not find field {nameof(_roundWinText_1)}"); }
			_missionHolder_0 = _modes.BfSearch<Node>("missionHolder_0");
			if (_missionHolder_0 == null) { throw new ViewVerificationException($"Can not find field {nameof(_missionHolder_0)}"); }
			_missionHolder_1 = _modes.BfSearch<Node>("missionHolder_1");
			if (_missionHolder_1 == null) { throw new ViewVerificationException($"Can not find field {nameof(_missionHolder_1)}"); }
			_missionHolder_2 = _modes.BfSearch<Node>("missionHolder_2");
			if (_missionHolder_2 == null) { throw new ViewVerificationException($"Can not find field {nameof(_missionHolder_2)}"); }
			_missionHolder_3 = _modes.BfSearch<Node>("missionHolder_3");
			if (_missionHolder_3 == null) { throw new ViewVerificationException($"Can not find field {nameof(_missionHolder_3)}"); }
			_missionHolder_4 = _modes.BfSearch<Node>("missionHolder_4");
			if (_missionHolder_4 == null) { throw new ViewVerificationException($"Can not find field {nameof(_missionHolder_4)}"); }
			_missionHolder_5 = _modes.BfSearch<Node>("missionHolder_5");
			if (_missionHolder_5 == null) { throw new ViewVerificationException($"Can not find field {nameof(_missionHolder_5)}"); }
			_grandPrizeText = _modes.BfSearch<BitmapTextNode>("grandPrizeText");
			if (_grandPrizeText == null) { throw new ViewVerificationException($"Can not find field {nameof(_grandPrizeText)}"); }
			_roundText = _modes.BfSearch<BitmapTextNode>("roundText");
			if (_roundText == null) { throw new ViewVerificationException($"Can not find field {nameof(_roundText)}"); }
			_timerStates = _modes.BfSearch<Node>("timerStates");
			if (_timerStates == null) { throw new ViewVerificationException($"Can not find field {nameof(_timerStates)}"); }
			_timerText = _timerStates.BfSearch<BitmapTextNode>("timerText");
			if (_timerText == null) { throw new ViewVerificationException($"Can not find field {nameof(_timerText)}"); }
			_rodStates = _modes.BfSearch<Node>("rodStates");
			if (_rodStates == null) { throw new ViewVerificationException($"Can not find field {nameof(_rodStates)}"); }
			_rodTooltipStates = _rodStates.BfSearch<Node>("rodTooltipStates");
			if (_rodTooltipStates == null) { throw new ViewVerificationException($"Can not find field {nameof(_rodTooltipStates)}"); }
			_newNotifacationStates = _rodStates.BfSearch<Node>("newNotifacationStates");
			if (_newNotifacationStates == null) { throw new ViewVerificationException($"Can not find field {nameof(_newNotifacationStates)}"); }
			_rodStatesfishWeightText = _rodStates.BfSearch<BitmapTextNode>("fishWeightText");
			if (_rodStatesfishWeightText == null) { throw new ViewVerificationException($"Can not find field {nameof(_rodStatesfishWeightText)}"); }
			_fishHolder = _rodStates.BfSearch<Node>("fishHolder");
			if (_fishHolder == null) { throw new ViewVerificationException($"Can not find field {nameof(_fishHolder)}"); }
			_hook = _rodStates.BfSearch<Node>("hook");
			if (_hook == null) { throw new ViewVerificationException($"Can not find field {nameof(_hook)}"); }
			_fishBGStates = _rodStates.BfSearch<Node>("fishBGStates");
			if (_fishBGStates == null) { throw new ViewVerificationException($"Can not find field {nameof(_fishBGStates)}"); }
			_item_3 = _modes.BfSearch<Node>("item_3");
			if (_item_3 == null) { throw new ViewVerificationException($"Can not find field {nameof(_item_3)}"); }
			_item_3flyItemHolder = _item_3.BfSearch<Node>("flyItemHolder");
			if (_item_3flyItemHolder == null) { throw new ViewVerificationException($"Can not find field {nameof(_item_3flyItemHolder)}"); }
			_item_3itemBtn = _item_3.BfSearch<ButtonNode>("itemBtn");
			if (_item_3itemBtn == null) { throw new ViewVerificationException($"Can not find field {nameof(_item_3itemBtn)}"); }
			_item_3itemBtnbtnTypeStates = _item_3itemBtn.BfSearch<Node>("btnTypeStates");
			if (_item_3itemBtnbtnTypeStates == null) { throw new ViewVerificationException($"Can not find field {nameof(_item_3itemBtnbtnTypeStates)}"); }
			_item_3itemTextStates = _item_3.BfSearch<Node>("itemTextStates");
			if (_item_3itemTextStates == null) { throw new ViewVerificationException($"Can not find field {nameof(_item_3itemTextStates)}"); }
			_item_3itemTextStatesamount = _item_3itemTextStates.BfSearch<BitmapTextNode>("amount");
			if (_item_3itemTextStatesamount == null) { throw new ViewVerificationException($"Can not find field {nameof(_item_3itemTextStatesamount)}"); }
			_item_2 = _modes.BfSearch<Node>("item_2");
			if (_item_2 == null) { throw new ViewVerificationException($"Can not find field {nameof(_item_2)}"); }
			_item_2flyItemHolder = _item_2.BfSearch<Node>("flyItemHolder");
			if (_item_2flyItemHolder == null) { throw new ViewVerificationException($"Can not find field {nameof(_item_2flyItemHolder)}"); }
			_item_2itemBtn = _item_2.BfSearch<ButtonNode>("itemBtn");
			if (_item_2itemBtn == null) { throw new ViewVerificationException($"Can not find field {nameof(_item_2itemBtn)}"); }
			_item_2itemBtnbtnTypeStates = _item_2itemBtn.BfSearch<Node>("btnTypeStates");
			if (_item_2itemBtnbtnTypeStates == null) { throw new ViewVerificationException($"Can not find field {nameof(_item_2itemBtnbtnTypeStates)}"); }
			_item_2itemTextStates = _item_2.BfSearch<Node>("itemTextStates");
			if (_item_2itemTextStates == null) { throw new ViewVerificationException($"Can not find field {nameof(_item_2itemTextStates)}"); }
			_item_2itemTextStatesamount = _item_2itemTextStates.BfSearch<BitmapTextNode>("amount");
			if (_item_2itemTextStatesamount == null) { throw new ViewVerificationException($"Can not find field {nameof(_item_2itemTextStatesamount)}"); }
			_item_1 = _modes.BfSearch<Node>("item_1");
			if (_item_1 == null) { throw new ViewVerificationException($"Can not find field {nameof(_item_1)}"); }
			_item_1flyItemHolder = _item_1.BfSearch<Node>("flyItemHolder");
			if (_item_1flyItemHolder == null) { throw new ViewVerificationException($"Can not find field {nameof(_item_1flyItemHolder)}"); }
			_item_1itemBtn = _item_1.BfSearch<ButtonNode>("itemBtn");
			if (_item_1itemBtn == null) { throw new ViewVerificationException($"Can not find field {nameof(_item_1itemBtn)}"); }
			_item_1itemBtnbtnTypeStates = _item_1itemBtn.BfSearch<Node>("btnTypeStates");
			if (_item_1itemBtnbtnTypeStates == null) { throw new ViewVerificationException($"Can not find field {nameof(_item_1itemBtnbtnTypeStates)}"); }
			_item_1itemTextStates = _item_1.BfSearch<Node>("itemTextStates");
			if (_item_1itemTextStates == null) { throw new ViewVerificationException($"Can not find field {nameof(_item_1itemTextStates)}"); }
			_item_1itemTextStatesamount = _item_1itemTextStates.BfSearch<BitmapTextNode>("amount");
			if (_item_1itemTextStatesamount == null) { throw new ViewVerificationException($"Can not find field {nameof(_item_1itemTextStatesamount)}"); }
			_item_0 = _modes.BfSearch<Node>("item_0");
			if (_item_0 == null) { throw new ViewVerificationException($"Can not find field {nameof(_item_0)}"); }
			_item_0flyItemHolder = _item_0.BfSearch<Node>("flyItemHolder");
			if (_item_0flyItemHolder == null) { throw new ViewVerificationException($"Can not find field {nameof(_item_0flyItemHolder)}"); }
			_item_0itemBtn = _item_0.BfSearch<ButtonNode>("itemBtn");
			if (_item_0itemBtn == null) { throw new ViewVerificationException($"Can not find field {nameof(_item_0itemBtn)}"); }
			_item_0itemBtnbtnTypeStates = _item_0itemBtn.BfSearch<Node>("btnTypeStates");
			if (_item_0itemBtnbtnTypeStates == null) { throw new ViewVerificationException($"Can not find field {nameof(_item_0itemBtnbtnTypeStates)}"); }
			_item_0itemTextStates = _item_0.BfSearch<Node>("itemTextStates");
			if (_item_0itemTextStates == null) { throw new ViewVerificationException($"Can not find field {nameof(_item_0itemTextStates)}"); }
			_item_0itemTextStatesamount = _item_0itemTextStates.BfSearch<BitmapTextNode>("amount");
			if (_item_0itemTextStatesamount == null) { throw new ViewVerificationException($"Can not find field {nameof(_item_0itemTextStatesamount)}"); }
			_gotHooksTooltipBtn = _modes.BfSearch<ButtonNode>("gotHooksTooltipBtn");
			if (_gotHooksTooltipBtn == null) { throw new ViewVerificationException($"Can not find field {nameof(_gotHooksTooltipBtn)}"); }
			_bgStates = _modes.BfSearch<Node>("bgStates");
			if (_bgStates == null) { throw new ViewVerificationException($"Can not find field {nameof(_bgStates)}"); }
			_bgHolder_new = _bgStates.BfSearch<Node>("bgHolder_new");
			if (_bgHolder_new == null) { throw new ViewVerificationException($"Can not find field {nameof(_bgHolder_new)}"); }
			_bgHolder = _bgStates.BfSearch<Node>("bgHolder");
			if (_bgHolder == null) { throw new ViewVerificationException($"Can not find field {nameof(_bgHolder)}"); }
			_closeBtn.Clicked += OncloseBtnClicked;
			_infoBtn.Clicked += OninfoBtnClicked;
			_buyBtn.Clicked += OnbuyBtnClicked;
			_albumBtn.Clicked += OnalbumBtnClicked;
			_progressTooltipBtn.Clicked += OnprogressTooltipBtnClicked;
			_item_3itemBtn.Clicked += Onitem_3itemBtnClicked;
			_item_2itemBtn.Clicked += Onitem_2itemBtnClicked;
			_item_1itemBtn.Clicked += Onitem_1itemBtnClicked;
			_item_0itemBtn.Clicked += Onitem_0itemBtnClicked;
			_gotHooksTooltipBtn.Clicked += OngotHooksTooltipBtnClicked;
		}

		/// <summary>
		/// Returns the root passed to the constructor, not this wrapper. It sits one level below
		/// the wrapper in the tree, since the constructor added it as a child.
		/// </summary>
		public Node SceneRoot
		{
			get { return _root; }
		}

		/// <summary>
		/// Every other node is searched from this one, directly or through one of its descendants;
		/// only this node itself was searched from the root. It also receives the four modes_*
		/// events.
		/// </summary>
		public Node Modes
		{
			get { return _modes; }
		}

		/// <summary>
		/// Receives every soundsStates_* event in this class. Exposing the node lets callers reach
		/// its state machine for anything the wrapper methods here do not send.
		/// </summary>
		public Node SoundsStates
		{
			get { return _soundsStates; }
		}

		/// <summary>
		/// Only looked up and exposed. No method in this class sends events to it or adds anything
		/// under it, so whatever is placed there is up to the code that uses the view.
		/// </summary>
		public Node TutorialHolder
		{
			get { return _tutorialHolder; }
		}

		/// <summary>
		/// Its Clicked event is already forwarded to closeBtnClicked by the subscription made in
		/// InitializeComponent, so a caller who also subscribes to the button directly gets two
		/// callbacks for one click.
		/// </summary>
		public ButtonNode CloseBtn
		{
			get { return _closeBtn; }
		}

		/// <summary>
		/// Forwarded to infoBtnClicked. Unlike progressTooltipBtn or the item buttons, no method
		/// here sends dis or up to this button's state machine.
		/// </summary>
		public ButtonNode InfoBtn
		{
			get { return _infoBtn; }
		}

		/// <summary>
		/// Parent of both Fishing_PO and PiggyFeatureHolder, which were searched inside it. The
		/// four offerSwitcherStates_* methods send piggy, PO and the two transitions between them
		/// to this node.
		/// </summary>
		public Node OfferSwitcherStates
		{
			get { return _offerSwitcherStates; }
		}

		/// <summary>
		/// Holder for buyBtn, poTypeStates, loyaltyTxt, poAmount and hook_type, all of which were
		/// searched inside it rather than from _modes.
		/// </summary>
		public Node Fishing_PO
		{
			get { return _fishing_PO; }
		}

		/// <summary>
		/// Forwarded to buyBtnClicked. It is also the parent that priceTxt was searched in, so the
		/// price text belongs to this button.
		/// </summary>
		public ButtonNode BuyBtn
		{
			get { return _buyBtn; }
		}

		/// <summary>
		/// Found inside the buy button, not merely under Fishing_PO, so it is the text carried by
		/// that button.
		/// </summary>
		public BitmapTextNode PriceTxt
		{
			get { return _priceTxt; }
		}

		/// <summary>
		/// Receives po_sale and po_default, and is the parent that poSaleText was found in.
		/// </summary>
		public Node PoTypeStates
		{
			get { return _poTypeStates; }
		}

		/// <summary>
		/// Found inside poTypeStates, the node whose state machine receives po_sale and po_default.
		/// </summary>
		public BitmapTextNode PoSaleText
		{
			get { return _poSaleText; }
		}

		/// <summary>
		/// Searched directly inside Fishing_PO; no method here writes to it.
		/// </summary>
		public BitmapTextNode LoyaltyTxt
		{
			get { return _loyaltyTxt; }
		}

		/// <summary>
		/// Searched directly inside Fishing_PO, next to loyaltyTxt and hook_type.
		/// </summary>
		public BitmapTextNode PoAmount
		{
			get { return _poAmount; }
		}

		/// <summary>
		/// Distinct from Hook: this node was searched under Fishing_PO and the other under
		/// rodStates, and each has its own set of HOOK_1 to HOOK_4 methods.
		/// </summary>
		public Node Hook_type
		{
			get { return _hook_type; }
		}

		/// <summary>
		/// Second child of offerSwitcherStates beside Fishing_PO; nothing here adds content to it.
		/// </summary>
		public Node PiggyFeatureHolder
		{
			get { return _piggyFeatureHolder; }
		}

		/// <summary>
		/// A ButtonNode that also has children searched inside it (flyHolder,
		/// albumNotificationStates, bookAnimStates) and a state machine that receives play_sound
		/// and stop_sound. Its clicks are forwarded to albumBtnClicked.
		/// </summary>
		public ButtonNode AlbumBtn
		{
			get { return _albumBtn; }
		}

		/// <summary>
		/// Searched inside albumBtn, so it is a different node from lbsFlyHolder and from the
		/// flyItemHolder of each item group.
		/// </summary>
		public Node FlyHolder
		{
			get { return _flyHolder; }
		}

		/// <summary>
		/// Found inside albumBtn; receives the four notification_* events sent by the
		/// albumNotificationStates methods.
		/// </summary>
		public Node AlbumNotificationStates
		{
			get { return _albumNotificationStates; }
		}

		/// <summary>
		/// Found inside albumBtn and itself the parent of albumText; receives book_idle,
		/// book_add_card and book_static.
		/// </summary>
		public Node BookAnimStates
		{
			get { return _bookAnimStates; }
		}

		/// <summary>
		/// Found inside bookAnimStates, which was found inside albumBtn, so it lies two search
		/// levels below the button.
		/// </summary>
		public BitmapTextNode AlbumText
		{
			get { return _albumText; }
		}

		/// <summary>
		/// Receives tooltip_hide, tooltip_show and tooltip_empty. RodTooltipStates accepts events
		/// with the same three names, but it is a separate node with its own state machine.
		/// </summary>
		public Node ProgressTooltipStates
		{
			get { return _progressTooltipStates; }
		}

		/// <summary>
		/// Both a click source, forwarded to progressTooltipBtnClicked, and a state-machine target
		/// for the dis and up events.
		/// </summary>
		public ButtonNode ProgressTooltipBtn
		{
			get { return _progressTooltipBtn; }
		}

		/// <summary>
		/// Searched directly from _modes. No method here sets its text.
		/// </summary>
		public BitmapTextNode LbsCatchText
		{
			get { return _lbsCatchText; }
		}

		public BitmapTextNode LbsProgressText
		{
			get { return _lbsProgressText; }
		}

		/// <summary>
		/// Searched directly from _modes; not to be confused with FlyHolder, which lives under
		/// albumBtn.
		/// </summary>
		public Node LbsFlyHolder
		{
			get { return _lbsFlyHolder; }
		}

		/// <summary>
		/// Parent of lbsProfgressAnimTextStates, fishPrAnimStates and cardHolder. Its state machine
		/// receives both the lbs_* and the card_* events.
		/// </summary>
		public Node LbsProfgressAnimStates
		{
			get { return _lbsProfgressAnimStates; }
		}

		/// <summary>
		/// Found inside lbsProfgressAnimStates and parent of its own fishWeightText; receives the
		/// text_* events sent by the lbsProfgressAnimTextStates methods.
		/// </summary>
		public Node LbsProfgressAnimTextStates
		{
			get { return _lbsProfgressAnimTextStates; }
		}

		/// <summary>
		/// The fishWeightText found under lbsProfgressAnimTextStates. The field name prefixes the
		/// parent to keep it apart from the fishWeightText under rodStates.
		/// </summary>
		public BitmapTextNode LbsProfgressAnimTextStatesfishWeightText
		{
			get { return _lbsProfgressAnimTextStatesfishWeightText; }
		}

		/// <summary>
		/// Found inside lbsProfgressAnimStates; receives fish_anim_end and fish_default.
		/// </summary>
		public Node FishPrAnimStates
		{
			get { return _fishPrAnimStates; }
		}

		/// <summary>
		/// Found inside lbsProfgressAnimStates, next to fishPrAnimStates; nothing here adds content
		/// to it.
		/// </summary>
		public Node CardHolder
		{
			get { return _cardHolder; }
		}

		/// <summary>
		/// Typed as ProgressBarNode by the type argument given to BfSearch. shineProgressAnimStates
		/// was searched inside it.
		/// </summary>
		public ProgressBarNode LpsProgress
		{
			get { return _lpsProgress; }
		}

		/// <summary>
		/// Found inside the progress bar, not from _modes, and receives shine_anim_start and
		/// shine_anim_empty.
		/// </summary>
		public Node ShineProgressAnimStates
		{
			get { return _shineProgressAnimStates; }
		}

		/// <summary>
		/// The only numbered round text looked up here; there is no roundWinText_0 or
		/// roundWinText_2.
		/// </summary>
		public BitmapTextNode RoundWinText_1
		{
			get { return _roundWinText_1; }
		}

		/// <summary>
		/// One of six holders numbered 0 to 5, all searched directly from _modes. Nothing in this
		/// class places content in them.
		/// </summary>
		public Node MissionHolder_0
		{
			get { return _missionHolder_0; }
		}

		public Node MissionHolder_1
		{
			get { return _missionHolder_1; }
		}

		public Node MissionHolder_2
		{
			get { return _missionHolder_2; }
		}

		public Node MissionHolder_3
		{
			get { return _missionHolder_3; }
		}

		public Node MissionHolder_4
		{
			get { return _missionHolder_4; }
		}

		public Node MissionHolder_5
		{
			get { return _missionHolder_5; }
		}

		/// <summary>
		/// Searched directly from _modes. No method here writes to it.
		/// </summary>
		public BitmapTextNode GrandPrizeText
		{
			get { return _grandPrizeText; }
		}

		public BitmapTextNode RoundText
		{
			get { return _roundText; }
		}

		/// <summary>
		/// Parent of timerText; receives last_day_timer, hide_timer and default_timer.
		/// </summary>
		public Node TimerStates
		{
			get { return _timerStates; }
		}

		/// <summary>
		/// Searched inside timerStates, so it sits under the node that receives the three timer
		/// events.
		/// </summary>
		public BitmapTextNode TimerText
		{
			get { return _timerText; }
		}

		/// <summary>
		/// Parent of rodTooltipStates, newNotifacationStates, fishWeightText, fishHolder, hook and
		/// fishBGStates, all of which were searched inside it. It receives the five rod_* events.
		/// </summary>
		public Node RodStates
		{
			get { return _rodStates; }
		}

		public Node RodTooltipStates
		{
			get { return _rodTooltipStates; }
		}

		/// <summary>
		/// The name is spelled as in the scene, and the lookup string must match that spelling
		/// exactly for BfSearch to find the node.
		/// </summary>
		public Node NewNotifacationStates
		{
			get { return _newNotifacationStates; }
		}

		/// <summary>
		/// The fishWeightText found under rodStates; a different node from
		/// LbsProfgressAnimTextStatesfishWeightText despite the shared scene name.
		/// </summary>
		public BitmapTextNode RodStatesfishWeightText
		{
			get { return _rodStatesfishWeightText; }
		}

		public Node FishHolder
		{
			get { return _fishHolder; }
		}

		/// <summary>
		/// Searched under rodStates and sent its own HOOK_1 to HOOK_4 events, separately from
		/// Hook_type under Fishing_PO.
		/// </summary>
		public Node Hook
		{
			get { return _hook; }
		}

		/// <summary>
		/// Receives the thirty fish_0 to fish_29 events; found inside rodStates.
		/// </summary>
		public Node FishBGStates
		{
			get { return _fishBGStates; }
		}

		/// <summary>
		/// The four item groups are resolved in the order 3, 2, 1, 0, each with the same child
		/// names searched inside its own group node, so the exposed nodes of one group never belong
		/// to another.
		/// </summary>
		public Node Item_3
		{
			get { return _item_3; }
		}

		/// <summary>
		/// The flyItemHolder found inside item_3; each group has its own node with this name.
		/// </summary>
		public Node Item_3flyItemHolder
		{
			get { return _item_3flyItemHolder; }
		}

		/// <summary>
		/// Forwarded to item_3itemBtnClicked. It is also the parent of btnTypeStates for this
		/// group.
		/// </summary>
		public ButtonNode Item_3itemBtn
		{
			get { return _item_3itemBtn; }
		}

		/// <summary>
		/// Found inside the item button of group 3, not directly under item_3; receives type_get
		/// and type_cast.
		/// </summary>
		public Node Item_3itemBtnbtnTypeStates
		{
			get { return _item_3itemBtnbtnTypeStates; }
		}

		/// <summary>
		/// Found inside item_3 and parent of the amount text; receives text_show, text_hide,
		/// text_static and text_empty.
		/// </summary>
		public Node Item_3itemTextStates
		{
			get { return _item_3itemTextStates; }
		}

		/// <summary>
		/// The amount text two levels down: inside itemTextStates, inside item_3.
		/// </summary>
		public BitmapTextNode Item_3itemTextStatesamount
		{
			get { return _item_3itemTextStatesamount; }
		}

		/// <summary>
		/// Second of the four groups to be resolved; it has the same child structure as item_3.
		/// </summary>
		public Node Item_2
		{
			get { return _item_2; }
		}

		public Node Item_2flyItemHolder
		{
			get { return _item_2flyItemHolder; }
		}

		/// <summary>
		/// Forwarded to item_2itemBtnClicked.
		/// </summary>
		public ButtonNode Item_2itemBtn
		{
			get { return _item_2itemBtn; }
		}

		public Node Item_2itemBtnbtnTypeStates
		{
			get { return _item_2itemBtnbtnTypeStates; }
		}

		public Node Item_2itemTextStates
		{
			get { return _item_2itemTextStates; }
		}

		public BitmapTextNode Item_2itemTextStatesamount
		{
			get { return _item_2itemTextStatesamount; }
		}

		/// <summary>
		/// Third group to be resolved, laid out like the other three.
		/// </summary>
		public Node Item_1
		{
			get { return _item_1; }
		}

		public Node Item_1flyItemHolder
		{
			get { return _item_1flyItemHolder; }
		}

		/// <summary>
		/// Forwarded to item_1itemBtnClicked.
		/// </summary>
		public ButtonNode Item_1itemBtn
		{
			get { return _item_1itemBtn; }
		}

		public Node Item_1itemBtnbtnTypeStates
		{
			get { return _item_1itemBtnbtnTypeStates; }
		}

		public Node Item_1itemTextStates
		{
			get { return _item_1itemTextStates; }
		}

		public BitmapTextNode Item_1itemTextStatesamount
		{
			get { return _item_1itemTextStatesamount; }
		}

		/// <summary>
		/// Last group resolved; its lookups run after the other three groups have all been found.
		/// </summary>
		public Node Item_0
		{
			get { return _item_0; }
		}

		public Node Item_0flyItemHolder
		{
			get { return _item_0flyItemHolder; }
		}

		/// <summary>
		/// Forwarded to item_0itemBtnClicked.
		/// </summary>
		public ButtonNode Item_0itemBtn
		{
			get { return _item_0itemBtn; }
		}

		public Node Item_0itemBtnbtnTypeStates
		{
			get { return _item_0itemBtnbtnTypeStates; }
		}

		public Node Item_0itemTextStates
		{
			get { return _item_0itemTextStates; }
		}

		public BitmapTextNode Item_0itemTextStatesamount
		{
			get { return _item_0itemTextStatesamount; }
		}

		/// <summary>
		/// Clicks are forwarded to gotHooksTooltipBtnClicked; the button also receives dis and up.
		/// </summary>
		public ButtonNode GotHooksTooltipBtn
		{
			get { return _gotHooksTooltipBtn; }
		}

		/// <summary>
		/// Parent of bgHolder_new and bgHolder; receives bg_switch and bg_default.
		/// </summary>
		public Node BgStates
		{
			get { return _bgStates; }
		}

		/// <summary>
		/// Sibling of BgHolder; both were searched inside bgStates, not from _modes.
		/// </summary>
		public Node BgHolder_new
		{
			get { return _bgHolder_new; }
		}

		public Node BgHolder
		{
			get { return _bgHolder; }
		}

		#region EnterExitMethods

		/// <summary>
		/// Logs, then hands a lambda to ContextMarshaller.MarshalAsync together with Game. The log
		/// line is written at the call, before MarshalAsync is reached.
		/// </summary>
		public void Modes_modes_static()
		{
			Log.Info("Sending event {0} {1}", "Modes", "modes_static");

			// The lambda captures this rather than the node, so it reads _modes when it executes;
			// if a derived class reassigns the protected field in between, the newly assigned node
			// is the one that receives the event.
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_static")));
		}

		/// <summary>
		/// With marshal true, which is the default, the send goes through ContextMarshaller.Marshal
		/// instead of MarshalAsync. With marshal false, SendEvent is called directly in the
		/// caller's context.
		/// </summary>
		public void Modes_modes_static_Sync(bool marshal = true)
		{
			// Only the marshalled branch logs, so a call with marshal false leaves no Info line
			// for this event.
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "Modes", "modes_static");

				ContextMarshaller.Marshal(Game, () =>
					_modes.StateMachine.SendEvent(new ParamEvent<string>("modes_static")));
			}
			else
			{
				// The unmarshalled branch sends in the current call, so it suits callers already
				// running where the scene can be touched, such as inside another marshalled
				// action.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("modes_static"));
			}
		}

		/// <summary>
		/// One of four Modes events (static, show, hide, empty). Each call builds a fresh
		/// ParamEvent, so repeated calls send separate event objects.
		/// </summary>
		public void Modes_modes_show()
		{
			Log.Info("Sending event {0} {1}", "Modes", "modes_show");

			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show")));
		}

		/// <summary>
		/// Same two-path pattern as the other _Sync methods; the string is identical in both
		/// branches, so only the delivery route differs.
		/// </summary>
		public void Modes_modes_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "Modes", "modes_show");

				ContextMarshaller.Marshal(Game, () =>
					_modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show"));
			}
		}

		/// <summary>
		/// Sends modes_hide through MarshalAsync. The string must match the state machine's event
		/// name exactly, including case.
		/// </summary>
		public void Modes_modes_hide()
		{
			Log.Info("Sending event {0} {1}", "Modes", "modes_hide");

			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide")));
		}

		/// <summary>
		/// Marshal and MarshalAsync both receive Game as their first argument, so delivery is tied
		/// to the game this view was built with in the constructor.
		/// </summary>
		public void Modes_modes_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "Modes", "modes_hide");

				ContextMarshaller.Marshal(Game, () =>
					_modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide"));
			}
		}

		/// <summary>
		/// The fourth Modes event. Like every wrapper here it targets the _modes node found from
		/// the root, not the wrapper's own state machine.
		/// </summary>
		public void Modes_modes_empty()
		{
			Log.Info("Sending event {0} {1}", "Modes", "modes_empty");

			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty")));
		}

		/// <summary>
		/// The default of true makes the plain call marshalled; pass false only when already in the
		/// right context.
		/// </summary>
		public void Modes_modes_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "Modes", "modes_empty");

				ContextMarshaller.Marshal(Game, () =>
					_modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty"));
			}
		}

		/// <summary>
		/// First of the soundsStates events. Every soundsStates_* method targets the same node,
		/// found from _modes in the constructor.
		/// </summary>
		public void soundsStates_btn_sound_play()
		{
			Log.Info("Sending event {0} {1}", "soundsStates", "btn_sound_play");

			ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play")));
		}

		/// <summary>
		/// Marshal variant for btn_sound_play. With marshal false the event reaches _soundsStates
		/// in this call and nothing is logged.
		/// </summary>
		public void soundsStates_btn_sound_play_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "soundsStates", "btn_sound_play");

				ContextMarshaller.Marshal(Game, () =>
					_soundsStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play")));
			}
			else
			{
				_soundsStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play"));
			}
		}

		/// <summary>
		/// Sends btn_sound_stop to the same state machine that receives btn_sound_play.
		/// </summary>
		public void soundsStates_btn_sound_stop()
		{
			Log.Info("Sending event {0} {1}", "soundsStates", "btn_sound_stop");

			ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop")));
		}

		/// <summary>
		/// Mirrors the method above it; the flag only chooses the route, never the event.
		/// </summary>
		public void soundsStates_btn_sound_stop_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "soundsStates", "btn_sound_stop");

				ContextMarshaller.Marshal(Game, () =>
					_soundsStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop")));
			}
			else
			{
				_soundsStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop"));
			}
		}

		/// <summary>
		/// flyPart_sound_play goes to soundsStates like every other sound event here; no sound
		/// event is sent to any other node in this class.
		/// </summary>
		public void soundsStates_flyPart_sound_play()
		{
			Log.Info("Sending event {0} {1}", "soundsStates", "flyPart_sound_play");

			ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("flyPart_sound_play")));
		}

		/// <summary>
		/// Marshal variant for flyPart_sound_play.
		/// </summary>
		public void soundsStates_flyPart_sound_play_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "soundsStates", "flyPart_sound_play");

				ContextMarshaller.Marshal(Game, () =>
					_soundsStates.StateMachine.SendEvent(new ParamEvent<string>("flyPart_sound_play")));
			}
			else
			{
				_soundsStates.StateMachine.SendEvent(new ParamEvent<string>("flyPart_sound_play"));
			}
		}

		/// <summary>
		/// Sends flyPart_sound_stop; the view provides play and stop for this part only, with no
		/// fade events.
		/// </summary>
		public void soundsStates_flyPart_sound_stop()
		{
			Log.Info("Sending event {0} {1}", "soundsStates", "flyPart_sound_stop");

			ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("flyPart_sound_stop")));
		}

		/// <summary>
		/// Marshal variant for flyPart_sound_stop.
		/// </summary>
		public void soundsStates_flyPart_sound_stop_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "soundsStates", "flyPart_sound_stop");

				ContextMarshaller.Marshal(Game, () =>
					_soundsStates.StateMachine.SendEvent(new ParamEvent<string>("flyPart_sound_stop")));
			}
			else
			{
				_soundsStates.StateMachine.SendEvent(new ParamEvent<string>("flyPart_sound_stop"));
			}
		}

		/// <summary>
		/// One of six bg_sound events: fadeOutStop, stop, fadeIn, fadeOut, pause and play.
		/// </summary>
		public void soundsStates_bg_sound_fadeOutStop()
		{
			Log.Info("Sending event {0} {1}", "soundsStates", "bg_sound_fadeOutStop");

			ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_fadeOutStop")));
		}

		/// <summary>
		/// The log arguments repeat the node and event names as literals; they are not read from
		/// the node, so renaming one without the other makes the log disagree with what is sent.
		/// </summary>
		public void soundsStates_bg_sound_fadeOutStop_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "soundsStates", "bg_sound_fadeOutStop");

				ContextMarshaller.Marshal(Game, () =>
					_soundsStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_fadeOutStop")));
			}
			else
			{
				_soundsStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_fadeOutStop"));
			}
		}

		/// <summary>
		/// Sends bg_sound_stop, distinct from bg_sound_fadeOutStop above.
		/// </summary>
		public void soundsStates_bg_sound_stop()
		{
			Log.Info("Sending event {0} {1}", "soundsStates", "bg_sound_stop");

			ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_stop")));
		}

		/// <summary>
		/// Marshal variant for bg_sound_stop.
		/// </summary>
		public void soundsStates_bg_sound_stop_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "soundsStates", "bg_sound_stop");

				ContextMarshaller.Marshal(Game, () =>
					_soundsStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_stop")));
			}
			else
			{
				_soundsStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_stop"));
			}
		}

		/// <summary>
		/// Sends bg_sound_fadeIn. Unlike the ambience event of the same kind, this name has a
		/// single underscore before fadeIn.
		/// </summary>
		public void soundsStates_bg_sound_fadeIn()
		{
			Log.Info("Sending event {0} {1}", "soundsStates", "bg_sound_fadeIn");

			ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_fadeIn")));
		}

		/// <summary>
		/// Marshal variant for bg_sound_fadeIn.
		/// </summary>
		public void soundsStates_bg_sound_fadeIn_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "soundsStates", "bg_sound_fadeIn");

				ContextMarshaller.Marshal(Game, () =>
					_soundsStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_fadeIn")));
			}
			else
			{
				_soundsStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_fadeIn"));
			}
		}

		/// <summary>
		/// Sends bg_sound_fadeOut to soundsStates.
		/// </summary>
		public void soundsStates_bg_sound_fadeOut()
		{
			Log.Info("Sending event {0} {1}", "soundsStates", "bg_sound_fadeOut");

			ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_fadeOut")));
		}

		/// <summary>
		/// Marshal variant for bg_sound_fadeOut.
		/// </summary>
		public void soundsStates_bg_sound_fadeOut_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "soundsStates", "bg_sound_fadeOut");

				ContextMarshaller.Marshal(Game, () =>
					_soundsStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_fadeOut")));
			}
			else
			{
				_soundsStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_fadeOut"));
			}
		}

		/// <summary>
		/// Sends bg_sound_pause; bg_sound_play is a separate method.
		/// </summary>
		public void soundsStates_bg_sound_pause()
		{
			Log.Info("Sending event {0} {1}", "soundsStates", "bg_sound_pause");

			ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_pause")));
		}

		/// <summary>
		/// Marshal variant for bg_sound_pause.
		/// </summary>
		public void soundsStates_bg_sound_pause_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "soundsStates", "bg_sound_pause");

				ContextMarshaller.Marshal(Game, () =>
					_soundsStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_pause")));
			}
			else
			{
				_soundsStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_pause"));
			}
		}

		/// <summary>
		/// Sends bg_sound_play through MarshalAsync.
		/// </summary>
		public void soundsStates_bg_sound_play()
		{
			Log.Info("Sending event {0} {1}", "soundsStates", "bg_sound_play");

			ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_play")));
		}

		/// <summary>
		/// Marshal variant for bg_sound_play.
		/// </summary>
		public void soundsStates_bg_sound_play_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "soundsStates", "bg_sound_play");

				ContextMarshaller.Marshal(Game, () =>
					_soundsStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_play")));
			}
			else
			{
				_soundsStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_play"));
			}
		}

		/// <summary>
		/// First of the six ambience_sound events: stop, pause, fadeOutStop, fadeOut, fadeIn and
		/// play.
		/// </summary>
		public void soundsStates_ambience_sound_stop()
		{
			Log.Info("Sending event {0} {1}", "soundsStates", "ambience_sound_stop");

			ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("ambience_sound_stop")));
		}

		/// <summary>
		/// Marshal variant for ambience_sound_stop.
		/// </summary>
		public void soundsStates_ambience_sound_stop_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "soundsStates", "ambience_sound_stop");

				ContextMarshaller.Marshal(Game, () =>
					_soundsStates.StateMachine.SendEvent(new ParamEvent<string>("ambience_sound_stop")));
			}
			else
			{
				_soundsStates.StateMachine.SendEvent(new ParamEvent<string>("ambience_sound_stop"));
			}
		}

		/// <summary>
		/// Sends ambience_sound_pause.
		/// </summary>
		public void soundsStates_ambience_sound_pause()
		{
			Log.Info("Sending event {0} {1}", "soundsStates", "ambience_sound_pause");

			ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("ambience_sound_pause")));
		}

		/// <summary>
		/// Marshal variant for ambience_sound_pause.
		/// </summary>
		public void soundsStates_ambience_sound_pause_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "soundsStates", "ambience_sound_pause");

				ContextMarshaller.Marshal(Game, () =>
					_soundsStates.StateMachine.SendEvent(new ParamEvent<string>("ambience_sound_pause")));
			}
			else
			{
				_soundsStates.StateMachine.SendEvent(new ParamEvent<string>("ambience_sound_pause"));
			}
		}

		/// <summary>
		/// Sends ambience_sound_fadeOutStop.
		/// </summary>
		public void soundsStates_ambience_sound_fadeOutStop()
		{
			Log.Info("Sending event {0} {1}", "soundsStates", "ambience_sound_fadeOutStop");

			ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("ambience_sound_fadeOutStop")));
		}

		/// <summary>
		/// Marshal variant for ambience_sound_fadeOutStop.
		/// </summary>
		public void soundsStates_ambience_sound_fadeOutStop_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "soundsStates", "ambience_sound_fadeOutStop");

				ContextMarshaller.Marshal(Game, () =>
					_soundsStates.StateMachine.SendEvent(new ParamEvent<string>("ambience_sound_fadeOutStop")));
			}
			else
			{
				_soundsStates.StateMachine.SendEvent(new ParamEvent<string>("ambience_sound_fadeOutStop"));
			}
		}

		/// <summary>
		/// Sends ambience_sound_fadeOut.
		/// </summary>
		public void soundsStates_ambience_sound_fadeOut()
		{
			Log.Info("Sending event {0} {1}", "soundsStates", "ambience_sound_fadeOut");

			ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("ambience_sound_fadeOut")));
		}

		/// <summary>
		/// Marshal variant for ambience_sound_fadeOut.
		/// </summary>
		public void soundsStates_ambience_sound_fadeOut_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "soundsStates", "ambience_sound_fadeOut");

				ContextMarshaller.Marshal(Game, () =>
					_soundsStates.StateMachine.SendEvent(new ParamEvent<string>("ambience_sound_fadeOut")));
			}
			else
			{
				_soundsStates.StateMachine.SendEvent(new ParamEvent<string>("ambience_sound_fadeOut"));
			}
		}

		/// <summary>
		/// The method name and the event string both carry a double underscore before fadeIn; the
		/// string is sent exactly as written, so the state machine only reacts if its event name
		/// has the same spelling.
		/// </summary>
		public void soundsStates_ambience_sound__fadeIn()
		{
			Log.Info("Sending event {0} {1}", "soundsStates", "ambience_sound__fadeIn");

			ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("ambience_sound__fadeIn")));
		}

		/// <summary>
		/// Marshal variant; the same double-underscore string is used in both branches.
		/// </summary>
		public void soundsStates_ambience_sound__fadeIn_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "soundsStates", "ambience_sound__fadeIn");

				ContextMarshaller.Marshal(Game, () =>
					_soundsStates.StateMachine.SendEvent(new ParamEvent<string>("ambience_sound__fadeIn")));
			}
			else
			{
				_soundsStates.StateMachine.SendEvent(new ParamEvent<string>("ambience_sound__fadeIn"));
			}
		}

		/// <summary>
		/// Last of the ambience events, sent to the same soundsStates node as all the others.
		/// </summary>
		public void soundsStates_ambience_sound_play()
		{
			Log.Info("Sending event {0} {1}", "soundsStates", "ambience_sound_play");

			ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("ambience_sound_play")));
		}

		/// <summary>
		/// Marshal variant for ambience_sound_play.
		/// </summary>
		public void soundsStates_ambience_sound_play_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "soundsStates", "ambience_sound_play");

				ContextMarshaller.Marshal(Game, () =>
					_soundsStates.StateMachine.SendEvent(new ParamEvent<string>("ambience_sound_play")));
			}
			else
			{
				_soundsStates.StateMachine.SendEvent(new ParamEvent<string>("ambience_sound_play"));
			}
		}

		/// <summary>
		/// First of four offerSwitcherStates events: piggy_to_PO, PO_to_piggy, piggy and PO. The
		/// uppercase PO is part of each string and must match in case.
		/// </summary>
		public void offerSwitcherStates_piggy_to_PO()
		{
			Log.Info("Sending event {0} {1}", "offerSwitcherStates", "piggy_to_PO");

			ContextMarshaller.MarshalAsync(Game, () => _offerSwitcherStates.StateMachine.SendEvent(new ParamEvent<string>("piggy_to_PO")));
		}

		/// <summary>
		/// Marshal variant for piggy_to_PO.
		/// </summary>
		public void offerSwitcherStates_piggy_to_PO_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "offerSwitcherStates", "piggy_to_PO");

				ContextMarshaller.Marshal(Game, () =>
					_offerSwitcherStates.StateMachine.SendEvent(new ParamEvent<string>("piggy_to_PO")));
			}
			else
			{
				_offerSwitcherStates.StateMachine.SendEvent(new ParamEvent<string>("piggy_to_PO"));
			}
		}

		/// <summary>
		/// Sends PO_to_piggy, the transition opposite to piggy_to_PO.
		/// </summary>
		public void offerSwitcherStates_PO_to_piggy()
		{
			Log.Info("Sending event {0} {1}", "offerSwitcherStates", "PO_to_piggy");

			ContextMarshaller.MarshalAsync(Game, () => _offerSwitcherStates.StateMachine.SendEvent(new ParamEvent<string>("PO_to_piggy")));
		}

		/// <summary>
		/// Marshal variant for PO_to_piggy.
		/// </summary>
		public void offerSwitcherStates_PO_to_piggy_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "offerSwitcherStates", "PO_to_piggy");

				ContextMarshaller.Marshal(Game, () =>
					_offerSwitcherStates.StateMachine.SendEvent(new ParamEvent<string>("PO_to_piggy")));
			}
			else
			{
				_offerSwitcherStates.StateMachine.SendEvent(new ParamEvent<string>("PO_to_piggy"));
			}
		}

		/// <summary>
		/// Sends piggy, which differs from piggy_to_PO in naming no source state.
		/// </summary>
		public void offerSwitcherStates_piggy()
		{
			Log.Info("Sending event {0} {1}", "offerSwitcherStates", "piggy");

			ContextMarshaller.MarshalAsync(Game, () => _offerSwitcherStates.StateMachine.SendEvent(new ParamEvent<string>("piggy")));
		}

		/// <summary>
		/// Marshal variant for piggy.
		/// </summary>
		public void offerSwitcherStates_piggy_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "offerSwitcherStates", "piggy");

				ContextMarshaller.Marshal(Game, () =>
					_offerSwitcherStates.StateMachine.SendEvent(new ParamEvent<string>("piggy")));
			}
			else
			{
				_offerSwitcherStates.StateMachine.SendEvent(new ParamEvent<string>("piggy"));
			}
		}

		/// <summary>
		/// Sends the two-letter event PO to offerSwitcherStates.
		/// </summary>
		public void offerSwitcherStates_PO()
		{
			Log.Info("Sending event {0} {1}", "offerSwitcherStates", "PO");

			ContextMarshaller.MarshalAsync(Game, () => _offerSwitcherStates.StateMachine.SendEvent(new ParamEvent<string>("PO")));
		}

		/// <summary>
		/// Marshal variant for PO.
		/// </summary>
		public void offerSwitcherStates_PO_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "offerSwitcherStates", "PO");

				ContextMarshaller.Marshal(Game, () =>
					_offerSwitcherStates.StateMachine.SendEvent(new ParamEvent<string>("PO")));
			}
			else
			{
				_offerSwitcherStates.StateMachine.SendEvent(new ParamEvent<string>("PO"));
			}
		}

		/// <summary>
		/// Sends po_sale to poTypeStates; the lowercase po here differs from the uppercase PO used
		/// by offerSwitcherStates.
		/// </summary>
		public void poTypeStates_po_sale()
		{
			Log.Info("Sending event {0} {1}", "poTypeStates", "po_sale");

			ContextMarshaller.MarshalAsync(Game, () => _poTypeStates.StateMachine.SendEvent(new ParamEvent<string>("po_sale")));
		}

		/// <summary>
		/// Marshal variant for po_sale.
		/// </summary>
		public void poTypeStates_po_sale_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "poTypeStates", "po_sale");

				ContextMarshaller.Marshal(Game, () =>
					_poTypeStates.StateMachine.SendEvent(new ParamEvent<string>("po_sale")));
			}
			else
			{
				_poTypeStates.StateMachine.SendEvent(new ParamEvent<string>("po_sale"));
			}
		}

		/// <summary>
		/// The other poTypeStates event; po_sale and po_default are the only two sent to that node.
		/// </summary>
		public void poTypeStates_po_default()
		{
			Log.Info("Sending event {0} {1}", "poTypeStates", "po_default");

			ContextMarshaller.MarshalAsync(Game, () => _poTypeStates.StateMachine.SendEvent(new ParamEvent<string>("po_default")));
		}

		/// <summary>
		/// Marshal variant for po_default.
		/// </summary>
		public void poTypeStates_po_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "poTypeStates", "po_default");

				ContextMarshaller.Marshal(Game, () =>
					_poTypeStates.StateMachine.SendEvent(new ParamEvent<string>("po_default")));
			}
			else
			{
				_poTypeStates.StateMachine.SendEvent(new ParamEvent<string>("po_default"));
			}
		}

		/// <summary>
		/// hook_type receives HOOK_1 to HOOK_4, declared here in the order 4, 2, 3, 1. There is no
		/// method taking a number, so callers pick the method by name.
		/// </summary>
		public void hook_type_HOOK_4()
		{
			Log.Info("Sending event {0} {1}", "hook_type", "HOOK_4");

			ContextMarshaller.MarshalAsync(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4")));
		}

		/// <summary>
		/// Marshal variant for HOOK_4 on hook_type.
		/// </summary>
		public void hook_type_HOOK_4_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "hook_type", "HOOK_4");

				ContextMarshaller.Marshal(Game, () =>
					_hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4")));
			}
			else
			{
				_hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4"));
			}
		}

		/// <summary>
		/// Sends HOOK_2 to the hook_type node under Fishing_PO, not to the hook node under
		/// rodStates.
		/// </summary>
		public void hook_type_HOOK_2()
		{
			Log.Info("Sending event {0} {1}", "hook_type", "HOOK_2");

			ContextMarshaller.MarshalAsync(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_2")));
		}

		/// <summary>
		/// Marshal variant for HOOK_2 on hook_type.
		/// </summary>
		public void hook_type_HOOK_2_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "hook_type", "HOOK_2");

				ContextMarshaller.Marshal(Game, () =>
					_hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_2")));
			}
			else
			{
				_hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_2"));
			}
		}

		/// <summary>
		/// Sends HOOK_3 to hook_type.
		/// </summary>
		public void hook_type_HOOK_3()
		{
			Log.Info("Sending event {0} {1}", "hook_type", "HOOK_3");

			ContextMarshaller.MarshalAsync(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_3")));
		}

		/// <summary>
		/// Marshal variant for HOOK_3 on hook_type.
		/// </summary>
		public void hook_type_HOOK_3_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "hook_type", "HOOK_3");

				ContextMarshaller.Marshal(Game, () =>
					_hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_3")));
			}
			else
			{
				_hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_3"));
			}
		}

		/// <summary>
		/// Sends HOOK_1 to hook_type, the last of its four events.
		/// </summary>
		public void hook_type_HOOK_1()
		{
			Log.Info("Sending event {0} {1}", "hook_type", "HOOK_1");

			ContextMarshaller.MarshalAsync(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_1")));
		}

		/// <summary>
		/// Marshal variant for HOOK_1 on hook_type.
		/// </summary>
		public void hook_type_HOOK_1_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "hook_type", "HOOK_1");

				ContextMarshaller.Marshal(Game, () =>
					_hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_1")));
			}
			else
			{
				_hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_1"));
			}
		}

		/// <summary>
		/// Sends play_sound to the album button's own state machine; albumBtn is both this target
		/// and a click source.
		/// </summary>
		public void albumBtn_play_sound()
		{
			Log.Info("Sending event {0} {1}", "albumBtn", "play_sound");

			ContextMarshaller.MarshalAsync(Game, () => _albumBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
		}

		/// <summary>
		/// Marshal variant for play_sound on albumBtn.
		/// </summary>
		public void albumBtn_play_sound_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "albumBtn", "play_sound");

				ContextMarshaller.Marshal(Game, () =>
					_albumBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
			}
			else
			{
				_albumBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}

		/// <summary>
		/// Sends stop_sound; the wording is the reverse of the soundsStates names such as
		/// btn_sound_stop, and each string is used only with its own node.
		/// </summary>
		public void albumBtn_stop_sound()
		{
			Log.Info("Sending event {0} {1}", "albumBtn", "stop_sound");

			ContextMarshaller.MarshalAsync(Game, () => _albumBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
		}

		/// <summary>
		/// Marshal variant for stop_sound on albumBtn.
		/// </summary>
		public void albumBtn_stop_sound_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "albumBtn", "stop_sound");

				ContextMarshaller.Marshal(Game, () =>
					_albumBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
			}
			else
			{
				_albumBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}

		/// <summary>
		/// First of four albumNotificationStates events: notification_show, hide, static and empty.
		/// </summary>
		public void albumNotificationStates_notification_show()
		{
			Log.Info("Sending event {0} {1}", "albumNotificationStates", "notification_show");

			ContextMarshaller.MarshalAsync(Game, () => _albumNotificationStates.StateMachine.SendEvent(new ParamEvent<string>("notification_show")));
		}

		/// <summary>
		/// Marshal variant for notification_show.
		/// </summary>
		public void albumNotificationStates_notification_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "albumNotificationStates", "notification_show");

				ContextMarshaller.Marshal(Game, () =>
					_albumNotificationStates.StateMachine.SendEvent(new ParamEvent<string>("notification_show")));
			}
			else
			{
				_albumNotificationStates.StateMachine.SendEvent(new ParamEvent<string>("notification_show"));
			}
		}

		/// <summary>
		/// Sends notification_hide to the node found inside albumBtn.
		/// </summary>
		public void albumNotificationStates_notification_hide()
		{
			Log.Info("Sending event {0} {1}", "albumNotificationStates", "notification_hide");

			ContextMarshaller.MarshalAsync(Game, () => _albumNotificationStates.StateMachine.SendEvent(new ParamEvent<string>("notification_hide")));
		}

		/// <summary>
		/// Marshal variant for notification_hide.
		/// </summary>
		public void albumNotificationStates_notification_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "albumNotificationStates", "notification_hide");

				ContextMarshaller.Marshal(Game, () =>
					_albumNotificationStates.StateMachine.SendEvent(new ParamEvent<string>("notification_hide")));
			}
			else
			{
				_albumNotificationStates.StateMachine.SendEvent(new ParamEvent<string>("notification_hide"));
			}
		}

		/// <summary>
		/// Sends notification_static.
		/// </summary>
		public void albumNotificationStates_notification_static()
		{
			Log.Info("Sending event {0} {1}", "albumNotificationStates", "notification_static");

			ContextMarshaller.MarshalAsync(Game, () => _albumNotificationStates.StateMachine.SendEvent(new ParamEvent<string>("notification_static")));
		}

		/// <summary>
		/// Marshal variant for notification_static.
		/// </summary>
		public void albumNotificationStates_notification_static_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "albumNotificationStates", "notification_static");

				ContextMarshaller.Marshal(Game, () =>
					_albumNotificationStates.StateMachine.SendEvent(new ParamEvent<string>("notification_static")));
			}
			else
			{
				_albumNotificationStates.StateMachine.SendEvent(new ParamEvent<string>("notification_static"));
			}
		}

		/// <summary>
		/// Sends notification_empty.
		/// </summary>
		public void albumNotificationStates_notification_empty()
		{
			Log.Info("Sending event {0} {1}", "albumNotificationStates", "notification_empty");

			ContextMarshaller.MarshalAsync(Game, () => _albumNotificationStates.StateMachine.SendEvent(new ParamEvent<string>("notification_empty")));
		}

		/// <summary>
		/// Marshal variant for notification_empty.
		/// </summary>
		public void albumNotificationStates_notification_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "albumNotificationStates", "notification_empty");

				ContextMarshaller.Marshal(Game, () =>
					_albumNotificationStates.StateMachine.SendEvent(new ParamEvent<string>("notification_empty")));
			}
			else
			{
				_albumNotificationStates.StateMachine.SendEvent(new ParamEvent<string>("notification_empty"));
			}
		}

		/// <summary>
		/// First of three bookAnimStates events: book_idle, book_add_card and book_static.
		/// </summary>
		public void bookAnimStates_book_idle()
		{
			Log.Info("Sending event {0} {1}", "bookAnimStates", "book_idle");

			ContextMarshaller.MarshalAsync(Game, () => _bookAnimStates.StateMachine.SendEvent(new ParamEvent<string>("book_idle")));
		}

		/// <summary>
		/// Marshal variant for book_idle.
		/// </summary>
		public void bookAnimStates_book_idle_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "bookAnimStates", "book_idle");

				ContextMarshaller.Marshal(Game, () =>
					_bookAnimStates.StateMachine.SendEvent(new ParamEvent<string>("book_idle")));
			}
			else
			{
				_bookAnimStates.StateMachine.SendEvent(new ParamEvent<string>("book_idle"));
			}
		}

		/// <summary>
		/// Sends book_add_card to the node that also holds albumText.
		/// </summary>
		public void bookAnimStates_book_add_card()
		{
			Log.Info("Sending event {0} {1}", "bookAnimStates", "book_add_card");

			ContextMarshaller.MarshalAsync(Game, () => _bookAnimStates.StateMachine.SendEvent(new ParamEvent<string>("book_add_card")));
		}

		/// <summary>
		/// Marshal variant for book_add_card.
		/// </summary>
		public void bookAnimStates_book_add_card_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "bookAnimStates", "book_add_card");

				ContextMarshaller.Marshal(Game, () =>
					_bookAnimStates.StateMachine.SendEvent(new ParamEvent<string>("book_add_card")));
			}
			else
			{
				_bookAnimStates.StateMachine.SendEvent(new ParamEvent<string>("book_add_card"));
			}
		}

		/// <summary>
		/// Sends book_static.
		/// </summary>
		public void bookAnimStates_book_static()
		{
			Log.Info("Sending event {0} {1}", "bookAnimStates", "book_static");

			ContextMarshaller.MarshalAsync(Game, () => _bookAnimStates.StateMachine.SendEvent(new ParamEvent<string>("book_static")));
		}

		/// <summary>
		/// Marshal variant for book_static.
		/// </summary>
		public void bookAnimStates_book_static_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "bookAnimStates", "book_static");

				ContextMarshaller.Marshal(Game, () =>
					_bookAnimStates.StateMachine.SendEvent(new ParamEvent<string>("book_static")));
			}
			else
			{
				_bookAnimStates.StateMachine.SendEvent(new ParamEvent<string>("book_static"));
			}
		}

		/// <summary>
		/// Sends tooltip_hide to progressTooltipStates. rodTooltipStates_tooltip_hide sends the
		/// same string to a different node, so neither call affects the other tooltip.
		/// </summary>
		public void progressTooltipStates_tooltip_hide()
		{
			Log.Info("Sending event {0} {1}", "progressTooltipStates", "tooltip_hide");

			ContextMarshaller.MarshalAsync(Game, () => _progressTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")));
		}

		/// <summary>
		/// Marshal variant for tooltip_hide on progressTooltipStates.
		/// </summary>
		public void progressTooltipStates_tooltip_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "progressTooltipStates", "tooltip_hide");

				ContextMarshaller.Marshal(Game, () =>
					_progressTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")));
			}
			else
			{
				_progressTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide"));
			}
		}

		/// <summary>
		/// Sends tooltip_show to progressTooltipStates.
		/// </summary>
		public void progressTooltipStates_tooltip_show()
		{
			Log.Info("Sending event {0} {1}", "progressTooltipStates", "tooltip_show");

			ContextMarshaller.MarshalAsync(Game, () => _progressTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
		}

		/// <summary>
		/// Marshal variant for tooltip_show on progressTooltipStates.
		/// </summary>
		public void progressTooltipStates_tooltip_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "progressTooltipStates", "tooltip_show");

				ContextMarshaller.Marshal(Game, () =>
					_progressTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
			}
			else
			{
				_progressTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"));
			}
		}

		/// <summary>
		/// Sends tooltip_empty to progressTooltipStates.
		/// </summary>
		public void progressTooltipStates_tooltip_empty()
		{
			Log.Info("Sending event {0} {1}", "progressTooltipStates", "tooltip_empty");

			ContextMarshaller.MarshalAsync(Game, () => _progressTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
		}

		/// <summary>
		/// Marshal variant for tooltip_empty on progressTooltipStates.
		/// </summary>
		public void progressTooltipStates_tooltip_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "progressTooltipStates", "tooltip_empty");

				ContextMarshaller.Marshal(Game, () =>
					_progressTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
			}
			else
			{
				_progressTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
			}
		}

		/// <summary>
		/// Sends dis to the button's state machine. The event only goes to the state machine; the
		/// button's Clicked subscription made in InitializeComponent is not touched by this call.
		/// </summary>
		public void progressTooltipBtn_dis()
		{
			Log.Info("Sending event {0} {1}", "progressTooltipBtn", "dis");

			ContextMarshaller.MarshalAsync(Game, () => _progressTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		/// <summary>
		/// Marshal variant for dis on progressTooltipBtn.
		/// </summary>
		public void progressTooltipBtn_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "progressTooltipBtn", "dis");

				ContextMarshaller.Marshal(Game, () =>
					_progressTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_progressTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// Sends up, the counterpart of dis, to progressTooltipBtn; the item buttons and
		/// gotHooksTooltipBtn have the same pair.
		/// </summary>
		public void progressTooltipBtn_up()
		{
			Log.Info("Sending event {0} {1}", "progressTooltipBtn", "up");

			ContextMarshaller.MarshalAsync(Game, () => _progressTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		/// <summary>
		/// Marshal variant for up on progressTooltipBtn.
		/// </summary>
		public void progressTooltipBtn_up_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "progressTooltipBtn", "up");

				ContextMarshaller.Marshal(Game, () =>
					_progressTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_progressTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		/// <summary>
		/// One of six events for lbsProfgressAnimStates: three lbs_* (start, end, default) and
		/// three card_* with the same suffixes, all on one state machine.
		/// </summary>
		public void lbsProfgressAnimStates_lbs_anim_start()
		{
			Log.Info("Sending event {0} {1}", "lbsProfgressAnimStates", "lbs_anim_start");

			ContextMarshaller.MarshalAsync(Game, () => _lbsProfgressAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lbs_anim_start")));
		}

		/// <summary>
		/// Marshal variant for lbs_anim_start.
		/// </summary>
		public void lbsProfgressAnimStates_lbs_anim_start_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "lbsProfgressAnimStates", "lbs_anim_start");

				ContextMarshaller.Marshal(Game, () =>
					_lbsProfgressAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lbs_anim_start")));
			}
			else
			{
				_lbsProfgressAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lbs_anim_start"));
			}
		}

		/// <summary>
		/// Sends lbs_anim_end.
		/// </summary>
		public void lbsProfgressAnimStates_lbs_anim_end()
		{
			Log.Info("Sending event {0} {1}", "lbsProfgressAnimStates", "lbs_anim_end");

			ContextMarshaller.MarshalAsync(Game, () => _lbsProfgressAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lbs_anim_end")));
		}

		/// <summary>
		/// Marshal variant for lbs_anim_end.
		/// </summary>
		public void lbsProfgressAnimStates_lbs_anim_end_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "lbsProfgressAnimStates", "lbs_anim_end");

				ContextMarshaller.Marshal(Game, () =>
					_lbsProfgressAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lbs_anim_end")));
			}
			else
			{
				_lbsProfgressAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lbs_anim_end"));
			}
		}

		/// <summary>
		/// Sends lbs_default.
		/// </summary>
		public void lbsProfgressAnimStates_lbs_default()
		{
			Log.Info("Sending event {0} {1}", "lbsProfgressAnimStates", "lbs_default");

			ContextMarshaller.MarshalAsync(Game, () => _lbsProfgressAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lbs_default")));
		}

		/// <summary>
		/// Marshal variant for lbs_default.
		/// </summary>
		public void lbsProfgressAnimStates_lbs_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "lbsProfgressAnimStates", "lbs_default");

				ContextMarshaller.Marshal(Game, () =>
					_lbsProfgressAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lbs_default")));
			}
			else
			{
				_lbsProfgressAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lbs_default"));
			}
		}

		/// <summary>
		/// Sends card_anim_start to lbsProfgressAnimStates, the parent of cardHolder, not to
		/// cardHolder itself.
		/// </summary>
		public void lbsProfgressAnimStates_card_anim_start()
		{
			Log.Info("Sending event {0} {1}", "lbsProfgressAnimStates", "card_anim_start");

			ContextMarshaller.MarshalAsync(Game, () => _lbsProfgressAnimStates.StateMachine.SendEvent(new ParamEvent<string>("card_anim_start")));
		}

		/// <summary>
		/// Marshal variant for card_anim_start.
		/// </summary>
		public void lbsProfgressAnimStates_card_anim_start_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "lbsProfgressAnimStates", "card_anim_start");

				ContextMarshaller.Marshal(Game, () =>
					_lbsProfgressAnimStates.StateMachine.SendEvent(new ParamEvent<string>("card_anim_start")));
			}
			else
			{
				_lbsProfgressAnimStates.StateMachine.SendEvent(new ParamEvent<string>("card_anim_start"));
			}
		}

		/// <summary>
		/// Sends card_anim_end.
		/// </summary>
		public void lbsProfgressAnimStates_card_anim_end()
		{
			Log.Info("Sending event {0} {1}", "lbsProfgressAnimStates", "card_anim_end");

			ContextMarshaller.MarshalAsync(Game, () => _lbsProfgressAnimStates.StateMachine.SendEvent(new ParamEvent<string>("card_anim_end")));
		}

		/// <summary>
		/// Marshal variant for card_anim_end.
		/// </summary>
		public void lbsProfgressAnimStates_card_anim_end_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "lbsProfgressAnimStates", "card_anim_end");

				ContextMarshaller.Marshal(Game, () =>
					_lbsProfgressAnimStates.StateMachine.SendEvent(new ParamEvent<string>("card_anim_end")));
			}
			else
			{
				_lbsProfgressAnimStates.StateMachine.SendEvent(new ParamEvent<string>("card_anim_end"));
			}
		}

		/// <summary>
		/// Sends card_default.
		/// </summary>
		public void lbsProfgressAnimStates_card_default()
		{
			Log.Info("Sending event {0} {1}", "lbsProfgressAnimStates", "card_default");

			ContextMarshaller.MarshalAsync(Game, () => _lbsProfgressAnimStates.StateMachine.SendEvent(new ParamEvent<string>("card_default")));
		}

		/// <summary>
		/// Marshal variant for card_default.
		/// </summary>
		public void lbsProfgressAnimStates_card_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "lbsProfgressAnimStates", "card_default");

				ContextMarshaller.Marshal(Game, () =>
					_lbsProfgressAnimStates.StateMachine.SendEvent(new ParamEvent<string>("card_default")));
			}
			else
			{
				_lbsProfgressAnimStates.StateMachine.SendEvent(new ParamEvent<string>("card_default"));
			}
		}

		/// <summary>
		/// First of five events for lbsProfgressAnimTextStates: text_anim_end, text_anim_start,
		/// text_anim, text_static and text_empty.
		/// </summary>
		public void lbsProfgressAnimTextStates_text_anim_end()
		{
			Log.Info("Sending event {0} {1}", "lbsProfgressAnimTextStates", "text_anim_end");

			ContextMarshaller.MarshalAsync(Game, () => _lbsProfgressAnimTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_anim_end")));
		}

		/// <summary>
		/// Marshal variant for text_anim_end.
		/// </summary>
		public void lbsProfgressAnimTextStates_text_anim_end_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "lbsProfgressAnimTextStates", "text_anim_end");

				ContextMarshaller.Marshal(Game, () =>
					_lbsProfgressAnimTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_anim_end")));
			}
			else
			{
				_lbsProfgressAnimTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_anim_end"));
			}
		}

		/// <summary>
		/// Sends text_anim_start.
		/// </summary>
		public void lbsProfgressAnimTextStates_text_anim_start()
		{
			Log.Info("Sending event {0} {1}", "lbsProfgressAnimTextStates", "text_anim_start");

			ContextMarshaller.MarshalAsync(Game, () => _lbsProfgressAnimTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_anim_start")));
		}

		/// <summary>
		/// Marshal variant for text_anim_start.
		/// </summary>
		public void lbsProfgressAnimTextStates_text_anim_start_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "lbsProfgressAnimTextStates", "text_anim_start");

				ContextMarshaller.Marshal(Game, () =>
					_lbsProfgressAnimTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_anim_start")));
			}
			else
			{
				_lbsProfgressAnimTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_anim_start"));
			}
		}

		/// <summary>
		/// Sends text_anim, a separate event from text_anim_start and text_anim_end.
		/// </summary>
		public void lbsProfgressAnimTextStates_text_anim()
		{
			Log.Info("Sending event {0} {1}", "lbsProfgressAnimTextStates", "text_anim");

			ContextMarshaller.MarshalAsync(Game, () => _lbsProfgressAnimTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_anim")));
		}

		/// <summary>
		/// Marshal variant for text_anim.
		/// </summary>
		public void lbsProfgressAnimTextStates_text_anim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "lbsProfgressAnimTextStates", "text_anim");

				ContextMarshaller.Marshal(Game, () =>
					_lbsProfgressAnimTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_anim")));
			}
			else
			{
				_lbsProfgressAnimTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_anim"));
			}
		}

		/// <summary>
		/// Sends text_static. The item text nodes accept a text_static event of the same name, but
		/// this one goes only to lbsProfgressAnimTextStates.
		/// </summary>
		public void lbsProfgressAnimTextStates_text_static()
		{
			Log.Info("Sending event {0} {1}", "lbsProfgressAnimTextStates", "text_static");

			ContextMarshaller.MarshalAsync(Game, () => _lbsProfgressAnimTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_static")));
		}

		/// <summary>
		/// Marshal variant for text_static.
		/// </summary>
		public void lbsProfgressAnimTextStates_text_static_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "lbsProfgressAnimTextStates", "text_static");

				ContextMarshaller.Marshal(Game, () =>
					_lbsProfgressAnimTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_static")));
			}
			else
			{
				_lbsProfgressAnimTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_static"));
			}
		}

		/// <summary>
		/// Sends text_empty.
		/// </summary>
		public void lbsProfgressAnimTextStates_text_empty()
		{
			Log.Info("Sending event {0} {1}", "lbsProfgressAnimTextStates", "text_empty");

			ContextMarshaller.MarshalAsync(Game, () => _lbsProfgressAnimTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_empty")));
		}

		/// <summary>
		/// Marshal variant for text_empty.
		/// </summary>
		public void lbsProfgressAnimTextStates_text_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "lbsProfgressAnimTextStates", "text_empty");

				ContextMarshaller.Marshal(Game, () =>
					_lbsProfgressAnimTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_empty")));
			}
			else
			{
				_lbsProfgressAnimTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_empty"));
			}
		}

		/// <summary>
		/// fishPrAnimStates receives only fish_anim_end and fish_default; the view offers no start
		/// event for it.
		/// </summary>
		public void fishPrAnimStates_fish_anim_end()
		{
			Log.Info("Sending event {0} {1}", "fishPrAnimStates", "fish_anim_end");

			ContextMarshaller.MarshalAsync(Game, () => _fishPrAnimStates.StateMachine.SendEvent(new ParamEvent<string>("fish_anim_end")));
		}

		/// <summary>
		/// Marshal variant for fish_anim_end.
		/// </summary>
		public void fishPrAnimStates_fish_anim_end_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "fishPrAnimStates", "fish_anim_end");

				ContextMarshaller.Marshal(Game, () =>
					_fishPrAnimStates.StateMachine.SendEvent(new ParamEvent<string>("fish_anim_end")));
			}
			else
			{
				_fishPrAnimStates.StateMachine.SendEvent(new ParamEvent<string>("fish_anim_end"));
			}
		}

		/// <summary>
		/// Sends fish_default; fishBGStates uses numbered fish_N names instead, so the two nodes
		/// share no event strings.
		/// </summary>
		public void fishPrAnimStates_fish_default()
		{
			Log.Info("Sending event {0} {1}", "fishPrAnimStates", "fish_default");

			ContextMarshaller.MarshalAsync(Game, () => _fishPrAnimStates.StateMachine.SendEvent(new ParamEvent<string>("fish_default")));
		}

		/// <summary>
		/// Marshal variant for fish_default.
		/// </summary>
		public void fishPrAnimStates_fish_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "fishPrAnimStates", "fish_default");

				ContextMarshaller.Marshal(Game, () =>
					_fishPrAnimStates.StateMachine.SendEvent(new ParamEvent<string>("fish_default")));
			}
			else
			{
				_fishPrAnimStates.StateMachine.SendEvent(new ParamEvent<string>("fish_default"));
			}
		}

		/// <summary>
		/// Sends shine_anim_start to the node found inside the progress bar.
		/// </summary>
		public void shineProgressAnimStates_shine_anim_start()
		{
			Log.Info("Sending event {0} {1}", "shineProgressAnimStates", "shine_anim_start");

			ContextMarshaller.MarshalAsync(Game, () => _shineProgressAnimStates.StateMachine.SendEvent(new ParamEvent<string>("shine_anim_start")));
		}

		/// <summary>
		/// Marshal variant for shine_anim_start.
		/// </summary>
		public void shineProgressAnimStates_shine_anim_start_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "shineProgressAnimStates", "shine_anim_start");

				ContextMarshaller.Marshal(Game, () =>
					_shineProgressAnimStates.StateMachine.SendEvent(new ParamEvent<string>("shine_anim_start")));
			}
			else
			{
				_shineProgressAnimStates.StateMachine.SendEvent(new ParamEvent<string>("shine_anim_start"));
			}
		}

		/// <summary>
		/// Sends shine_anim_empty, the second of the two shine events.
		/// </summary>
		public void shineProgressAnimStates_shine_anim_empty()
		{
			Log.Info("Sending event {0} {1}", "shineProgressAnimStates", "shine_anim_empty");

			ContextMarshaller.MarshalAsync(Game, () => _shineProgressAnimStates.StateMachine.SendEvent(new ParamEvent<string>("shine_anim_empty")));
		}

		/// <summary>
		/// Marshal variant for shine_anim_empty.
		/// </summary>
		public void shineProgressAnimStates_shine_anim_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "shineProgressAnimStates", "shine_anim_empty");

				ContextMarshaller.Marshal(Game, () =>
					_shineProgressAnimStates.StateMachine.SendEvent(new ParamEvent<string>("shine_anim_empty")));
			}
			else
			{
				_shineProgressAnimStates.StateMachine.SendEvent(new ParamEvent<string>("shine_anim_empty"));
			}
		}

		/// <summary>
		/// First of three timerStates events: last_day_timer, hide_timer and default_timer.
		/// </summary>
		public void timerStates_last_day_timer()
		{
			Log.Info("Sending event {0} {1}", "timerStates", "last_day_timer");

			ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
		}

		/// <summary>
		/// Marshal variant for last_day_timer.
		/// </summary>
		public void timerStates_last_day_timer_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "timerStates", "last_day_timer");

				ContextMarshaller.Marshal(Game, () =>
					_timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
			}
			else
			{
				_timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
			}
		}

		/// <summary>
		/// Sends hide_timer.
		/// </summary>
		public void timerStates_hide_timer()
		{
			Log.Info("Sending event {0} {1}", "timerStates", "hide_timer");

			ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer")));
		}

		/// <summary>
		/// Marshal variant for hide_timer.
		/// </summary>
		public void timerStates_hide_timer_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "timerStates", "hide_timer");

				ContextMarshaller.Marshal(Game, () =>
					_timerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer")));
			}
			else
			{
				_timerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer"));
			}
		}

		/// <summary>
		/// Sends default_timer.
		/// </summary>
		public void timerStates_default_timer()
		{
			Log.Info("Sending event {0} {1}", "timerStates", "default_timer");

			ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
		}

		/// <summary>
		/// Marshal variant for default_timer.
		/// </summary>
		public void timerStates_default_timer_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "timerStates", "default_timer");

				ContextMarshaller.Marshal(Game, () =>
					_timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
			}
			else
			{
				_timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
			}
		}

		/// <summary>
		/// First of five rodStates events: rod_anticipation, rod_start, rod_anticipation_2,
		/// rod_finish and rod_idle.
		/// </summary>
		public void rodStates_rod_anticipation()
		{
			Log.Info("Sending event {0} {1}", "rodStates", "rod_anticipation");

			ContextMarshaller.MarshalAsync(Game, () => _rodStates.StateMachine.SendEvent(new ParamEvent<string>("rod_anticipation")));
		}

		/// <summary>
		/// Marshal variant for rod_anticipation.
		/// </summary>
		public void rodStates_rod_anticipation_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "rodStates", "rod_anticipation");

				ContextMarshaller.Marshal(Game, () =>
					_rodStates.StateMachine.SendEvent(new ParamEvent<string>("rod_anticipation")));
			}
			else
			{
				_rodStates.StateMachine.SendEvent(new ParamEvent<string>("rod_anticipation"));
			}
		}

		/// <summary>
		/// Sends rod_start to rodStates.
		/// </summary>
		public void rodStates_rod_start()
		{
			Log.Info("Sending event {0} {1}", "rodStates", "rod_start");

			ContextMarshaller.MarshalAsync(Game, () => _rodStates.StateMachine.SendEvent(new ParamEvent<string>("rod_start")));
		}

		/// <summary>
		/// Marshal variant for rod_start.
		/// </summary>
		public void rodStates_rod_start_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "rodStates", "rod_start");

				ContextMarshaller.Marshal(Game, () =>
					_rodStates.StateMachine.SendEvent(new ParamEvent<string>("rod_start")));
			}
			else
			{
				_rodStates.StateMachine.SendEvent(new ParamEvent<string>("rod_start"));
			}
		}

		/// <summary>
		/// Sends rod_anticipation_2, a separate string from rod_anticipation; neither is a prefix
		/// match for the other at SendEvent.
		/// </summary>
		public void rodStates_rod_anticipation_2()
		{
			Log.Info("Sending event {0} {1}", "rodStates", "rod_anticipation_2");

			ContextMarshaller.MarshalAsync(Game, () => _rodStates.StateMachine.SendEvent(new ParamEvent<string>("rod_anticipation_2")));
		}

		/// <summary>
		/// Marshal variant for rod_anticipation_2.
		/// </summary>
		public void rodStates_rod_anticipation_2_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "rodStates", "rod_anticipation_2");

				ContextMarshaller.Marshal(Game, () =>
					_rodStates.StateMachine.SendEvent(new ParamEvent<string>("rod_anticipation_2")));
			}
			else
			{
				_rodStates.StateMachine.SendEvent(new ParamEvent<string>("rod_anticipation_2"));
			}
		}

		/// <summary>
		/// Sends rod_finish.
		/// </summary>
		public void rodStates_rod_finish()
		{
			Log.Info("Sending event {0} {1}", "rodStates", "rod_finish");

			ContextMarshaller.MarshalAsync(Game, () => _rodStates.StateMachine.SendEvent(new ParamEvent<string>("rod_finish")));
		}

		/// <summary>
		/// Marshal variant for rod_finish.
		/// </summary>
		public void rodStates_rod_finish_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "rodStates", "rod_finish");

				ContextMarshaller.Marshal(Game, () =>
					_rodStates.StateMachine.SendEvent(new ParamEvent<string>("rod_finish")));
			}
			else
			{
				_rodStates.StateMachine.SendEvent(new ParamEvent<string>("rod_finish"));
			}
		}

		/// <summary>
		/// Sends rod_idle.
		/// </summary>
		public void rodStates_rod_idle()
		{
			Log.Info("Sending event {0} {1}", "rodStates", "rod_idle");

			ContextMarshaller.MarshalAsync(Game, () => _rodStates.StateMachine.SendEvent(new ParamEvent<string>("rod_idle")));
		}

		/// <summary>
		/// Marshal variant for rod_idle.
		/// </summary>
		public void rodStates_rod_idle_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "rodStates", "rod_idle");

				ContextMarshaller.Marshal(Game, () =>
					_rodStates.StateMachine.SendEvent(new ParamEvent<string>("rod_idle")));
			}
			else
			{
				_rodStates.StateMachine.SendEvent(new ParamEvent<string>("rod_idle"));
			}
		}

		/// <summary>
		/// Sends tooltip_hide to rodTooltipStates, found inside rodStates; the progress tooltip has
		/// its own method with the same event name.
		/// </summary>
		public void rodTooltipStates_tooltip_hide()
		{
			Log.Info("Sending event {0} {1}", "rodTooltipStates", "tooltip_hide");

			ContextMarshaller.MarshalAsync(Game, () => _rodTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")));
		}

		/// <summary>
		/// Marshal variant for tooltip_hide on rodTooltipStates.
		/// </summary>
		public void rodTooltipStates_tooltip_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "rodTooltipStates", "tooltip_hide");

				ContextMarshaller.Marshal(Game, () =>
					_rodTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")));
			}
			else
			{
				_rodTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide"));
			}
		}

		/// <summary>
		/// Sends tooltip_show to rodTooltipStates.
		/// </summary>
		public void rodTooltipStates_tooltip_show()
		{
			Log.Info("Sending event {0} {1}", "rodTooltipStates", "tooltip_show");

			ContextMarshaller.MarshalAsync(Game, () => _rodTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
		}

		/// <summary>
		/// Marshal variant for tooltip_show on rodTooltipStates.
		/// </summary>
		public void rodTooltipStates_tooltip_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "rodTooltipStates", "tooltip_show");

				ContextMarshaller.Marshal(Game, () =>
					_rodTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
			}
			else
			{
				_rodTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"));
			}
		}

		/// <summary>
		/// Sends tooltip_empty to rodTooltipStates.
		/// </summary>
		public void rodTooltipStates_tooltip_empty()
		{
			Log.Info("Sending event {0} {1}", "rodTooltipStates", "tooltip_empty");

			ContextMarshaller.MarshalAsync(Game, () => _rodTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
		}

		/// <summary>
		/// Marshal variant for tooltip_empty on rodTooltipStates.
		/// </summary>
		public void rodTooltipStates_tooltip_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "rodTooltipStates", "tooltip_empty");

				ContextMarshaller.Marshal(Game, () =>
					_rodTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
			}
			else
			{
				_rodTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
			}
		}

		/// <summary>
		/// Sends notification_on; this node's events are on and off, unlike
		/// albumNotificationStates, which takes show, hide, static and empty.
		/// </summary>
		public void newNotifacationStates_notification_on()
		{
			Log.Info("Sending event {0} {1}", "newNotifacationStates", "notification_on");

			ContextMarshaller.MarshalAsync(Game, () => _newNotifacationStates.StateMachine.SendEvent(new ParamEvent<string>("notification_on")));
		}

		/// <summary>
		/// Marshal variant for notification_on.
		/// </summary>
		public void newNotifacationStates_notification_on_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "newNotifacationStates", "notification_on");

				ContextMarshaller.Marshal(Game, () =>
					_newNotifacationStates.StateMachine.SendEvent(new ParamEvent<string>("notification_on")));
			}
			else
			{
				_newNotifacationStates.StateMachine.SendEvent(new ParamEvent<string>("notification_on"));
			}
		}

		/// <summary>
		/// Sends notification_off.
		/// </summary>
		public void newNotifacationStates_notification_off()
		{
			Log.Info("Sending event {0} {1}", "newNotifacationStates", "notification_off");

			ContextMarshaller.MarshalAsync(Game, () => _newNotifacationStates.StateMachine.SendEvent(new ParamEvent<string>("notification_off")));
		}

		/// <summary>
		/// Marshal variant for notification_off.
		/// </summary>
		public void newNotifacationStates_notification_off_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "newNotifacationStates", "notification_off");

				ContextMarshaller.Marshal(Game, () =>
					_newNotifacationStates.StateMachine.SendEvent(new ParamEvent<string>("notification_off")));
			}
			else
			{
				_newNotifacationStates.StateMachine.SendEvent(new ParamEvent<string>("notification_off"));
			}
		}

		/// <summary>
		/// Sends HOOK_4 to the hook node under rodStates; hook_type_HOOK_4 sends the same string to
		/// the node under Fishing_PO, so keeping both in step takes two calls.
		/// </summary>
		public void hook_HOOK_4()
		{
			Log.Info("Sending event {0} {1}", "hook", "HOOK_4");

			ContextMarshaller.MarshalAsync(Game, () => _hook.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4")));
		}

		/// <summary>
		/// Marshal variant for HOOK_4 on hook.
		/// </summary>
		public void hook_HOOK_4_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "hook", "HOOK_4");

				ContextMarshaller.Marshal(Game, () =>
					_hook.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4")));
			}
			else
			{
				_hook.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4"));
			}
		}

		/// <summary>
		/// Sends HOOK_2 to hook.
		/// </summary>
		public void hook_HOOK_2()
		{
			Log.Info("Sending event {0} {1}", "hook", "HOOK_2");

			ContextMarshaller.MarshalAsync(Game, () => _hook.StateMachine.SendEvent(new ParamEvent<string>("HOOK_2")));
		}

		/// <summary>
		/// Marshal variant for HOOK_2 on hook.
		/// </summary>
		public void hook_HOOK_2_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "hook", "HOOK_2");

				ContextMarshaller.Marshal(Game, () =>
					_hook.StateMachine.SendEvent(new ParamEvent<string>("HOOK_2")));
			}
			else
			{
				_hook.StateMachine.SendEvent(new ParamEvent<string>("HOOK_2"));
			}
		}

		/// <summary>
		/// Sends HOOK_3 to hook.
		/// </summary>
		public void hook_HOOK_3()
		{
			Log.Info("Sending event {0} {1}", "hook", "HOOK_3");

			ContextMarshaller.MarshalAsync(Game, () => _hook.StateMachine.SendEvent(new ParamEvent<string>("HOOK_3")));
		}

		/// <summary>
		/// Marshal variant for HOOK_3 on hook.
		/// </summary>
		public void hook_HOOK_3_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "hook", "HOOK_3");

				ContextMarshaller.Marshal(Game, () =>
					_hook.StateMachine.SendEvent(new ParamEvent<string>("HOOK_3")));
			}
			else
			{
				_hook.StateMachine.SendEvent(new ParamEvent<string>("HOOK_3"));
			}
		}

		/// <summary>
		/// Sends HOOK_1 to hook.
		/// </summary>
		public void hook_HOOK_1()
		{
			Log.Info("Sending event {0} {1}", "hook", "HOOK_1");

			ContextMarshaller.MarshalAsync(Game, () => _hook.StateMachine.SendEvent(new ParamEvent<string>("HOOK_1")));
		}

		/// <summary>
		/// Marshal variant for HOOK_1 on hook.
		/// </summary>
		public void hook_HOOK_1_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "hook", "HOOK_1");

				ContextMarshaller.Marshal(Game, () =>
					_hook.StateMachine.SendEvent(new ParamEvent<string>("HOOK_1")));
			}
			else
			{
				_hook.StateMachine.SendEvent(new ParamEvent<string>("HOOK_1"));
			}
		}

		/// <summary>
		/// fishBGStates has thirty events, fish_0 through fish_29, declared out of numeric order
		/// starting with fish_9; no method here sends a name outside that range, and none takes an
		/// index.
		/// </summary>
		public void fishBGStates_fish_9()
		{
			Log.Info("Sending event {0} {1}", "fishBGStates", "fish_9");

			ContextMarshaller.MarshalAsync(Game, () => _fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_9")));
		}

		/// <summary>
		/// Marshal variant for fish_9.
		/// </summary>
		public void fishBGStates_fish_9_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "fishBGStates", "fish_9");

				ContextMarshaller.Marshal(Game, () =>
					_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_9")));
			}
			else
			{
				_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_9"));
			}
		}

		/// <summary>
		/// Sends fish_8.
		/// </summary>
		public void fishBGStates_fish_8()
		{
			Log.Info("Sending event {0} {1}", "fishBGStates", "fish_8");

			ContextMarshaller.MarshalAsync(Game, () => _fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_8")));
		}

		/// <summary>
		/// Marshal variant for fish_8.
		/// </summary>
		public void fishBGStates_fish_8_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "fishBGStates", "fish_8");

				ContextMarshaller.Marshal(Game, () =>
					_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_8")));
			}
			else
			{
				_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_8"));
			}
		}

		/// <summary>
		/// Sends fish_1.
		/// </summary>
		public void fishBGStates_fish_1()
		{
			Log.Info("Sending event {0} {1}", "fishBGStates", "fish_1");

			ContextMarshaller.MarshalAsync(Game, () => _fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_1")));
		}

		/// <summary>
		/// Marshal variant for fish_1.
		/// </summary>
		public void fishBGStates_fish_1_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "fishBGStates", "fish_1");

				ContextMarshaller.Marshal(Game, () =>
					_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_1")));
			}
			else
			{
				_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_1"));
			}
		}

		/// <summary>
		/// Sends fish_3.
		/// </summary>
		public void fishBGStates_fish_3()
		{
			Log.Info("Sending event {0} {1}", "fishBGStates", "fish_3");

			ContextMarshaller.MarshalAsync(Game, () => _fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_3")));
		}

		/// <summary>
		/// Marshal variant for fish_3.
		/// </summary>
		public void fishBGStates_fish_3_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "fishBGStates", "fish_3");

				ContextMarshaller.Marshal(Game, () =>
					_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_3")));
			}
			else
			{
				_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_3"));
			}
		}

		/// <summary>
		/// Sends fish_2.
		/// </summary>
		public void fishBGStates_fish_2()
		{
			Log.Info("Sending event {0} {1}", "fishBGStates", "fish_2");

			ContextMarshaller.MarshalAsync(Game, () => _fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_2")));
		}

		/// <summary>
		/// Marshal variant for fish_2.
		/// </summary>
		public void fishBGStates_fish_2_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "fishBGStates", "fish_2");

				ContextMarshaller.Marshal(Game, () =>
					_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_2")));
			}
			else
			{
				_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_2"));
			}
		}

		/// <summary>
		/// Sends fish_5.
		/// </summary>
		public void fishBGStates_fish_5()
		{
			Log.Info("Sending event {0} {1}", "fishBGStates", "fish_5");

			ContextMarshaller.MarshalAsync(Game, () => _fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_5")));
		}

		/// <summary>
		/// Marshal variant for fish_5.
		/// </summary>
		public void fishBGStates_fish_5_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "fishBGStates", "fish_5");

				ContextMarshaller.Marshal(Game, () =>
					_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_5")));
			}
			else
			{
				_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_5"));
			}
		}

		/// <summary>
		/// Sends fish_4.
		/// </summary>
		public void fishBGStates_fish_4()
		{
			Log.Info("Sending event {0} {1}", "fishBGStates", "fish_4");

			ContextMarshaller.MarshalAsync(Game, () => _fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_4")));
		}

		/// <summary>
		/// Marshal variant for fish_4.
		/// </summary>
		public void fishBGStates_fish_4_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "fishBGStates", "fish_4");

				ContextMarshaller.Marshal(Game, () =>
					_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_4")));
			}
			else
			{
				_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_4"));
			}
		}

		/// <summary>
		/// Sends fish_7.
		/// </summary>
		public void fishBGStates_fish_7()
		{
			Log.Info("Sending event {0} {1}", "fishBGStates", "fish_7");

			ContextMarshaller.MarshalAsync(Game, () => _fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_7")));
		}

		/// <summary>
		/// Marshal variant for fish_7.
		/// </summary>
		public void fishBGStates_fish_7_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "fishBGStates", "fish_7");

				ContextMarshaller.Marshal(Game, () =>
					_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_7")));
			}
			else
			{
				_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_7"));
			}
		}

		/// <summary>
		/// Sends fish_6.
		/// </summary>
		public void fishBGStates_fish_6()
		{
			Log.Info("Sending event {0} {1}", "fishBGStates", "fish_6");

			ContextMarshaller.MarshalAsync(Game, () => _fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_6")));
		}

		/// <summary>
		/// Marshal variant for fish_6.
		/// </summary>
		public void fishBGStates_fish_6_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "fishBGStates", "fish_6");

				ContextMarshaller.Marshal(Game, () =>
					_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_6")));
			}
			else
			{
				_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_6"));
			}
		}

		/// <summary>
		/// Sends fish_19; the teens are declared in the order 19, 18, 15, 14, 17, 16, 11, 10, 13,
		/// 12.
		/// </summary>
		public void fishBGStates_fish_19()
		{
			Log.Info("Sending event {0} {1}", "fishBGStates", "fish_19");

			ContextMarshaller.MarshalAsync(Game, () => _fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_19")));
		}

		/// <summary>
		/// Marshal variant for fish_19.
		/// </summary>
		public void fishBGStates_fish_19_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "fishBGStates", "fish_19");

				ContextMarshaller.Marshal(Game, () =>
					_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_19")));
			}
			else
			{
				_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_19"));
			}
		}

		/// <summary>
		/// Sends fish_18.
		/// </summary>
		public void fishBGStates_fish_18()
		{
			Log.Info("Sending event {0} {1}", "fishBGStates", "fish_18");

			ContextMarshaller.MarshalAsync(Game, () => _fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_18")));
		}

		/// <summary>
		/// Marshal variant for fish_18.
		/// </summary>
		public void fishBGStates_fish_18_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "fishBGStates", "fish_18");

				ContextMarshaller.Marshal(Game, () =>
					_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_18")));
			}
			else
			{
				_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_18"));
			}
		}

		/// <summary>
		/// Sends fish_15.
		/// </summary>
		public void fishBGStates_fish_15()
		{
			Log.Info("Sending event {0} {1}", "fishBGStates", "fish_15");

			ContextMarshaller.MarshalAsync(Game, () => _fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_15")));
		}

		/// <summary>
		/// Marshal variant for fish_15.
		/// </summary>
		public void fishBGStates_fish_15_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "fishBGStates", "fish_15");

				ContextMarshaller.Marshal(Game, () =>
					_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_15")));
			}
			else
			{
				_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_15"));
			}
		}

		/// <summary>
		/// Sends fish_14.
		/// </summary>
		public void fishBGStates_fish_14()
		{
			Log.Info("Sending event {0} {1}", "fishBGStates", "fish_14");

			ContextMarshaller.MarshalAsync(Game, () => _fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_14")));
		}

		/// <summary>
		/// Marshal variant for fish_14.
		/// </summary>
		public void fishBGStates_fish_14_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "fishBGStates", "fish_14");

				ContextMarshaller.Marshal(Game, () =>
					_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_14")));
			}
			else
			{
				_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_14"));
			}
		}

		/// <summary>
		/// Sends fish_17.
		/// </summary>
		public void fishBGStates_fish_17()
		{
			Log.Info("Sending event {0} {1}", "fishBGStates", "fish_17");

			ContextMarshaller.MarshalAsync(Game, () => _fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_17")));
		}

		/// <summary>
		/// Marshal variant for fish_17.
		/// </summary>
		public void fishBGStates_fish_17_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "fishBGStates", "fish_17");

				ContextMarshaller.Marshal(Game, () =>
					_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_17")));
			}
			else
			{
				_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_17"));
			}
		}

		/// <summary>
		/// Sends fish_16.
		/// </summary>
		public void fishBGStates_fish_16()
		{
			Log.Info("Sending event {0} {1}", "fishBGStates", "fish_16");

			ContextMarshaller.MarshalAsync(Game, () => _fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_16")));
		}

		/// <summary>
		/// Marshal variant for fish_16.
		/// </summary>
		public void fishBGStates_fish_16_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "fishBGStates", "fish_16");

				ContextMarshaller.Marshal(Game, () =>
					_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_16")));
			}
			else
			{
				_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_16"));
			}
		}

		/// <summary>
		/// Sends fish_11.
		/// </summary>
		public void fishBGStates_fish_11()
		{
			Log.Info("Sending event {0} {1}", "fishBGStates", "fish_11");

			ContextMarshaller.MarshalAsync(Game, () => _fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_11")));
		}

		/// <summary>
		/// Marshal variant for fish_11.
		/// </summary>
		public void fishBGStates_fish_11_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "fishBGStates", "fish_11");

				ContextMarshaller.Marshal(Game, () =>
					_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_11")));
			}
			else
			{
				_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_11"));
			}
		}

		/// <summary>
		/// Sends fish_10.
		/// </summary>
		public void fishBGStates_fish_10()
		{
			Log.Info("Sending event {0} {1}", "fishBGStates", "fish_10");

			ContextMarshaller.MarshalAsync(Game, () => _fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_10")));
		}

		/// <summary>
		/// Marshal variant for fish_10.
		/// </summary>
		public void fishBGStates_fish_10_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "fishBGStates", "fish_10");

				ContextMarshaller.Marshal(Game, () =>
					_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_10")));
			}
			else
			{
				_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_10"));
			}
		}

		/// <summary>
		/// Sends fish_13.
		/// </summary>
		public void fishBGStates_fish_13()
		{
			Log.Info("Sending event {0} {1}", "fishBGStates", "fish_13");

			ContextMarshaller.MarshalAsync(Game, () => _fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_13")));
		}

		/// <summary>
		/// Marshal variant for fish_13.
		/// </summary>
		public void fishBGStates_fish_13_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "fishBGStates", "fish_13");

				ContextMarshaller.Marshal(Game, () =>
					_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_13")));
			}
			else
			{
				_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_13"));
			}
		}

		/// <summary>
		/// Sends fish_12.
		/// </summary>
		public void fishBGStates_fish_12()
		{
			Log.Info("Sending event {0} {1}", "fishBGStates", "fish_12");

			ContextMarshaller.MarshalAsync(Game, () => _fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_12")));
		}

		/// <summary>
		/// Marshal variant for fish_12.
		/// </summary>
		public void fishBGStates_fish_12_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "fishBGStates", "fish_12");

				ContextMarshaller.Marshal(Game, () =>
					_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_12")));
			}
			else
			{
				_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_12"));
			}
		}

		/// <summary>
		/// Sends fish_20; from here to fish_29 the declarations run in numeric order.
		/// </summary>
		public void fishBGStates_fish_20()
		{
			Log.Info("Sending event {0} {1}", "fishBGStates", "fish_20");

			ContextMarshaller.MarshalAsync(Game, () => _fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_20")));
		}

		/// <summary>
		/// Marshal variant for fish_20.
		/// </summary>
		public void fishBGStates_fish_20_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "fishBGStates", "fish_20");

				ContextMarshaller.Marshal(Game, () =>
					_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_20")));
			}
			else
			{
				_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_20"));
			}
		}

		/// <summary>
		/// Sends fish_21.
		/// </summary>
		public void fishBGStates_fish_21()
		{
			Log.Info("Sending event {0} {1}", "fishBGStates", "fish_21");

			ContextMarshaller.MarshalAsync(Game, () => _fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_21")));
		}

		public void fishBGStates_fish_21_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "fishBGStates", "fish_21");

				ContextMarshaller.Marshal(Game, () =>
					_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_21")));
			}
			else
			{
				_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_21"));
			}
		}

		/// <summary>
		/// Sends fish_22.
		/// </summary>
		public void fishBGStates_fish_22()
		{
			Log.Info("Sending event {0} {1}", "fishBGStates", "fish_22");

			ContextMarshaller.MarshalAsync(Game, () => _fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_22")));
		}

		public void fishBGStates_fish_22_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "fishBGStates", "fish_22");

				ContextMarshaller.Marshal(Game, () =>
					_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_22")));
			}
			else
			{
				_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_22"));
			}
		}

		/// <summary>
		/// Sends fish_23.
		/// </summary>
		public void fishBGStates_fish_23()
		{
			Log.Info("Sending event {0} {1}", "fishBGStates", "fish_23");

			ContextMarshaller.MarshalAsync(Game, () => _fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_23")));
		}

		public void fishBGStates_fish_23_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "fishBGStates", "fish_23");

				ContextMarshaller.Marshal(Game, () =>
					_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_23")));
			}
			else
			{
				_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_23"));
			}
		}

		/// <summary>
		/// Sends fish_24.
		/// </summary>
		public void fishBGStates_fish_24()
		{
			Log.Info("Sending event {0} {1}", "fishBGStates", "fish_24");

			ContextMarshaller.MarshalAsync(Game, () => _fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_24")));
		}

		public void fishBGStates_fish_24_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "fishBGStates", "fish_24");

				ContextMarshaller.Marshal(Game, () =>
					_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_24")));
			}
			else
			{
				_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_24"));
			}
		}

		/// <summary>
		/// Sends fish_25.
		/// </summary>
		public void fishBGStates_fish_25()
		{
			Log.Info("Sending event {0} {1}", "fishBGStates", "fish_25");

			ContextMarshaller.MarshalAsync(Game, () => _fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_25")));
		}

		public void fishBGStates_fish_25_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "fishBGStates", "fish_25");

				ContextMarshaller.Marshal(Game, () =>
					_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_25")));
			}
			else
			{
				_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_25"));
			}
		}

		/// <summary>
		/// Sends fish_26.
		/// </summary>
		public void fishBGStates_fish_26()
		{
			Log.Info("Sending event {0} {1}", "fishBGStates", "fish_26");

			ContextMarshaller.MarshalAsync(Game, () => _fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_26")));
		}

		public void fishBGStates_fish_26_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "fishBGStates", "fish_26");

				ContextMarshaller.Marshal(Game, () =>
					_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_26")));
			}
			else
			{
				_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_26"));
			}
		}

		/// <summary>
		/// Sends fish_27.
		/// </summary>
		public void fishBGStates_fish_27()
		{
			Log.Info("Sending event {0} {1}", "fishBGStates", "fish_27");

			ContextMarshaller.MarshalAsync(Game, () => _fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_27")));
		}

		public void fishBGStates_fish_27_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "fishBGStates", "fish_27");

				ContextMarshaller.Marshal(Game, () =>
					_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_27")));
			}
			else
			{
				_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_27"));
			}
		}

		/// <summary>
		/// Sends fish_28.
		/// </summary>
		public void fishBGStates_fish_28()
		{
			Log.Info("Sending event {0} {1}", "fishBGStates", "fish_28");

			ContextMarshaller.MarshalAsync(Game, () => _fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_28")));
		}

		public void fishBGStates_fish_28_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "fishBGStates", "fish_28");

				ContextMarshaller.Marshal(Game, () =>
					_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_28")));
			}
			else
			{
				_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_28"));
			}
		}

		/// <summary>
		/// Sends fish_29, the highest numbered fish event this view offers.
		/// </summary>
		public void fishBGStates_fish_29()
		{
			Log.Info("Sending event {0} {1}", "fishBGStates", "fish_29");

			ContextMarshaller.MarshalAsync(Game, () => _fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_29")));
		}

		public void fishBGStates_fish_29_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "fishBGStates", "fish_29");

				ContextMarshaller.Marshal(Game, () =>
					_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_29")));
			}
			else
			{
				_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_29"));
			}
		}

		/// <summary>
		/// Sends fish_0, declared last although it is the lowest number.
		/// </summary>
		public void fishBGStates_fish_0()
		{
			Log.Info("Sending event {0} {1}", "fishBGStates", "fish_0");

			ContextMarshaller.MarshalAsync(Game, () => _fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_0")));
		}

		/// <summary>
		/// Marshal variant for fish_0; like every _Sync method it logs only when marshal is true.
		/// </summary>
		public void fishBGStates_fish_0_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "fishBGStates", "fish_0");

				ContextMarshaller.Marshal(Game, () =>
					_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_0")));
			}
			else
			{
				_fishBGStates.StateMachine.SendEvent(new ParamEvent<string>("fish_0"));
			}
		}

		/// <summary>
		/// Each item group node receives item_pick, item_idle and item_default; this one targets
		/// item_3.
		/// </summary>
		public void item_3_item_pick()
		{
			Log.Info("Sending event {0} {1}", "item_3", "item_pick");

			ContextMarshaller.MarshalAsync(Game, () => _item_3.StateMachine.SendEvent(new ParamEvent<string>("item_pick")));
		}

		/// <summary>
		/// Marshal variant for item_pick on item_3.
		/// </summary>
		public void item_3_item_pick_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_3", "item_pick");

				ContextMarshaller.Marshal(Game, () =>
					_item_3.StateMachine.SendEvent(new ParamEvent<string>("item_pick")));
			}
			else
			{
				_item_3.StateMachine.SendEvent(new ParamEvent<string>("item_pick"));
			}
		}

		/// <summary>
		/// Sends item_idle to item_3.
		/// </summary>
		public void item_3_item_idle()
		{
			Log.Info("Sending event {0} {1}", "item_3", "item_idle");

			ContextMarshaller.MarshalAsync(Game, () => _item_3.StateMachine.SendEvent(new ParamEvent<string>("item_idle")));
		}

		/// <summary>
		/// Marshal variant for item_idle on item_3.
		/// </summary>
		public void item_3_item_idle_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_3", "item_idle");

				ContextMarshaller.Marshal(Game, () =>
					_item_3.StateMachine.SendEvent(new ParamEvent<string>("item_idle")));
			}
			else
			{
				_item_3.StateMachine.SendEvent(new ParamEvent<string>("item_idle"));
			}
		}

		/// <summary>
		/// Sends item_default to item_3.
		/// </summary>
		public void item_3_item_default()
		{
			Log.Info("Sending event {0} {1}", "item_3", "item_default");

			ContextMarshaller.MarshalAsync(Game, () => _item_3.StateMachine.SendEvent(new ParamEvent<string>("item_default")));
		}

		/// <summary>
		/// Marshal variant for item_default on item_3.
		/// </summary>
		public void item_3_item_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_3", "item_default");

				ContextMarshaller.Marshal(Game, () =>
					_item_3.StateMachine.SendEvent(new ParamEvent<string>("item_default")));
			}
			else
			{
				_item_3.StateMachine.SendEvent(new ParamEvent<string>("item_default"));
			}
		}

		/// <summary>
		/// Sends dis to the item button of group 3, the button whose clicks raise
		/// item_3itemBtnClicked.
		/// </summary>
		public void item_3itemBtn_dis()
		{
			Log.Info("Sending event {0} {1}", "item_3itemBtn", "dis");

			ContextMarshaller.MarshalAsync(Game, () => _item_3itemBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		/// <summary>
		/// Marshal variant for dis on item_3itemBtn.
		/// </summary>
		public void item_3itemBtn_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_3itemBtn", "dis");

				ContextMarshaller.Marshal(Game, () =>
					_item_3itemBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_item_3itemBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// Sends up to the item button of group 3.
		/// </summary>
		public void item_3itemBtn_up()
		{
			Log.Info("Sending event {0} {1}", "item_3itemBtn", "up");

			ContextMarshaller.MarshalAsync(Game, () => _item_3itemBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		/// <summary>
		/// Marshal variant for up on item_3itemBtn.
		/// </summary>
		public void item_3itemBtn_up_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_3itemBtn", "up");

				ContextMarshaller.Marshal(Game, () =>
					_item_3itemBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_item_3itemBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		/// <summary>
		/// Sends type_get to the btnTypeStates found inside item_3's button; the only other event
		/// for it is type_cast.
		/// </summary>
		public void item_3itemBtnbtnTypeStates_type_get()
		{
			Log.Info("Sending event {0} {1}", "item_3itemBtnbtnTypeStates", "type_get");

			ContextMarshaller.MarshalAsync(Game, () => _item_3itemBtnbtnTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_get")));
		}

		/// <summary>
		/// Marshal variant for type_get on group 3.
		/// </summary>
		public void item_3itemBtnbtnTypeStates_type_get_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_3itemBtnbtnTypeStates", "type_get");

				ContextMarshaller.Marshal(Game, () =>
					_item_3itemBtnbtnTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_get")));
			}
			else
			{
				_item_3itemBtnbtnTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_get"));
			}
		}

		/// <summary>
		/// Sends type_cast to group 3's btnTypeStates.
		/// </summary>
		public void item_3itemBtnbtnTypeStates_type_cast()
		{
			Log.Info("Sending event {0} {1}", "item_3itemBtnbtnTypeStates", "type_cast");

			ContextMarshaller.MarshalAsync(Game, () => _item_3itemBtnbtnTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_cast")));
		}

		/// <summary>
		/// Marshal variant for type_cast on group 3.
		/// </summary>
		public void item_3itemBtnbtnTypeStates_type_cast_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_3itemBtnbtnTypeStates", "type_cast");

				ContextMarshaller.Marshal(Game, () =>
					_item_3itemBtnbtnTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_cast")));
			}
			else
			{
				_item_3itemBtnbtnTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_cast"));
			}
		}

		/// <summary>
		/// Sends text_show to itemTextStates of group 3, the parent of that group's amount text.
		/// </summary>
		public void item_3itemTextStates_text_show()
		{
			Log.Info("Sending event {0} {1}", "item_3itemTextStates", "text_show");

			ContextMarshaller.MarshalAsync(Game, () => _item_3itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_show")));
		}

		/// <summary>
		/// Marshal variant for text_show on group 3.
		/// </summary>
		public void item_3itemTextStates_text_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_3itemTextStates", "text_show");

				ContextMarshaller.Marshal(Game, () =>
					_item_3itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_show")));
			}
			else
			{
				_item_3itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_show"));
			}
		}

		/// <summary>
		/// Sends text_hide to group 3's itemTextStates.
		/// </summary>
		public void item_3itemTextStates_text_hide()
		{
			Log.Info("Sending event {0} {1}", "item_3itemTextStates", "text_hide");

			ContextMarshaller.MarshalAsync(Game, () => _item_3itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_hide")));
		}

		/// <summary>
		/// Marshal variant for text_hide on group 3.
		/// </summary>
		public void item_3itemTextStates_text_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_3itemTextStates", "text_hide");

				ContextMarshaller.Marshal(Game, () =>
					_item_3itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_hide")));
			}
			else
			{
				_item_3itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_hide"));
			}
		}

		/// <summary>
		/// Sends text_static to group 3's itemTextStates.
		/// </summary>
		public void item_3itemTextStates_text_static()
		{
			Log.Info("Sending event {0} {1}", "item_3itemTextStates", "text_static");

			ContextMarshaller.MarshalAsync(Game, () => _item_3itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_static")));
		}

		/// <summary>
		/// Marshal variant for text_static on group 3.
		/// </summary>
		public void item_3itemTextStates_text_static_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_3itemTextStates", "text_static");

				ContextMarshaller.Marshal(Game, () =>
					_item_3itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_static")));
			}
			else
			{
				_item_3itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_static"));
			}
		}

		/// <summary>
		/// Sends text_empty to group 3's itemTextStates.
		/// </summary>
		public void item_3itemTextStates_text_empty()
		{
			Log.Info("Sending event {0} {1}", "item_3itemTextStates", "text_empty");

			ContextMarshaller.MarshalAsync(Game, () => _item_3itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_empty")));
		}

		/// <summary>
		/// Marshal variant for text_empty on group 3.
		/// </summary>
		public void item_3itemTextStates_text_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_3itemTextStates", "text_empty");

				ContextMarshaller.Marshal(Game, () =>
					_item_3itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_empty")));
			}
			else
			{
				_item_3itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_empty"));
			}
		}

		/// <summary>
		/// Group 2 repeats group 3's methods one for one; only the target fields differ.
		/// </summary>
		public void item_2_item_pick()
		{
			Log.Info("Sending event {0} {1}", "item_2", "item_pick");

			ContextMarshaller.MarshalAsync(Game, () => _item_2.StateMachine.SendEvent(new ParamEvent<string>("item_pick")));
		}

		/// <summary>
		/// Marshal variant for item_pick on item_2.
		/// </summary>
		public void item_2_item_pick_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_2", "item_pick");

				ContextMarshaller.Marshal(Game, () =>
					_item_2.StateMachine.SendEvent(new ParamEvent<string>("item_pick")));
			}
			else
			{
				_item_2.StateMachine.SendEvent(new ParamEvent<string>("item_pick"));
			}
		}

		/// <summary>
		/// Sends item_idle to item_2.
		/// </summary>
		public void item_2_item_idle()
		{
			Log.Info("Sending event {0} {1}", "item_2", "item_idle");

			ContextMarshaller.MarshalAsync(Game, () => _item_2.StateMachine.SendEvent(new ParamEvent<string>("item_idle")));
		}

		public void item_2_item_idle_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_2", "item_idle");

				ContextMarshaller.Marshal(Game, () =>
					_item_2.StateMachine.SendEvent(new ParamEvent<string>("item_idle")));
			}
			else
			{
				_item_2.StateMachine.SendEvent(new ParamEvent<string>("item_idle"));
			}
		}

		/// <summary>
		/// Sends item_default to item_2.
		/// </summary>
		public void item_2_item_default()
		{
			Log.Info("Sending event {0} {1}", "item_2", "item_default");

			ContextMarshaller.MarshalAsync(Game, () => _item_2.StateMachine.SendEvent(new ParamEvent<string>("item_default")));
		}

		public void item_2_item_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_2", "item_default");

				ContextMarshaller.Marshal(Game, () =>
					_item_2.StateMachine.SendEvent(new ParamEvent<string>("item_default")));
			}
			else
			{
				_item_2.StateMachine.SendEvent(new ParamEvent<string>("item_default"));
			}
		}

		/// <summary>
		/// Sends dis to item_2itemBtn.
		/// </summary>
		public void item_2itemBtn_dis()
		{
			Log.Info("Sending event {0} {1}", "item_2itemBtn", "dis");

			ContextMarshaller.MarshalAsync(Game, () => _item_2itemBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void item_2itemBtn_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_2itemBtn", "dis");

				ContextMarshaller.Marshal(Game, () =>
					_item_2itemBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_item_2itemBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// Sends up to item_2itemBtn.
		/// </summary>
		public void item_2itemBtn_up()
		{
			Log.Info("Sending event {0} {1}", "item_2itemBtn", "up");

			ContextMarshaller.MarshalAsync(Game, () => _item_2itemBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void item_2itemBtn_up_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_2itemBtn", "up");

				ContextMarshaller.Marshal(Game, () =>
					_item_2itemBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_item_2itemBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		/// <summary>
		/// Sends type_get to group 2's btnTypeStates.
		/// </summary>
		public void item_2itemBtnbtnTypeStates_type_get()
		{
			Log.Info("Sending event {0} {1}", "item_2itemBtnbtnTypeStates", "type_get");

			ContextMarshaller.MarshalAsync(Game, () => _item_2itemBtnbtnTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_get")));
		}

		public void item_2itemBtnbtnTypeStates_type_get_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_2itemBtnbtnTypeStates", "type_get");

				ContextMarshaller.Marshal(Game, () =>
					_item_2itemBtnbtnTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_get")));
			}
			else
			{
				_item_2itemBtnbtnTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_get"));
			}
		}

		/// <summary>
		/// Sends type_cast to group 2's btnTypeStates.
		/// </summary>
		public void item_2itemBtnbtnTypeStates_type_cast()
		{
			Log.Info("Sending event {0} {1}", "item_2itemBtnbtnTypeStates", "type_cast");

			ContextMarshaller.MarshalAsync(Game, () => _item_2itemBtnbtnTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_cast")));
		}

		public void item_2itemBtnbtnTypeStates_type_cast_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_2itemBtnbtnTypeStates", "type_cast");

				ContextMarshaller.Marshal(Game, () =>
					_item_2itemBtnbtnTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_cast")));
			}
			else
			{
				_item_2itemBtnbtnTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_cast"));
			}
		}

		/// <summary>
		/// Sends text_show to group 2's itemTextStates.
		/// </summary>
		public void item_2itemTextStates_text_show()
		{
			Log.Info("Sending event {0} {1}", "item_2itemTextStates", "text_show");

			ContextMarshaller.MarshalAsync(Game, () => _item_2itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_show")));
		}

		public void item_2itemTextStates_text_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_2itemTextStates", "text_show");

				ContextMarshaller.Marshal(Game, () =>
					_item_2itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_show")));
			}
			else
			{
				_item_2itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_show"));
			}
		}

		/// <summary>
		/// Sends text_hide to group 2's itemTextStates.
		/// </summary>
		public void item_2itemTextStates_text_hide()
		{
			Log.Info("Sending event {0} {1}", "item_2itemTextStates", "text_hide");

			ContextMarshaller.MarshalAsync(Game, () => _item_2itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_hide")));
		}

		public void item_2itemTextStates_text_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_2itemTextStates", "text_hide");

				ContextMarshaller.Marshal(Game, () =>
					_item_2itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_hide")));
			}
			else
			{
				_item_2itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_hide"));
			}
		}

		/// <summary>
		/// Sends text_static to group 2's itemTextStates.
		/// </summary>
		public void item_2itemTextStates_text_static()
		{
			Log.Info("Sending event {0} {1}", "item_2itemTextStates", "text_static");

			ContextMarshaller.MarshalAsync(Game, () => _item_2itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_static")));
		}

		public void item_2itemTextStates_text_static_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_2itemTextStates", "text_static");

				ContextMarshaller.Marshal(Game, () =>
					_item_2itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_static")));
			}
			else
			{
				_item_2itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_static"));
			}
		}

		/// <summary>
		/// Sends text_empty to group 2's itemTextStates.
		/// </summary>
		public void item_2itemTextStates_text_empty()
		{
			Log.Info("Sending event {0} {1}", "item_2itemTextStates", "text_empty");

			ContextMarshaller.MarshalAsync(Game, () => _item_2itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_empty")));
		}

		public void item_2itemTextStates_text_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_2itemTextStates", "text_empty");

				ContextMarshaller.Marshal(Game, () =>
					_item_2itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_empty")));
			}
			else
			{
				_item_2itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_empty"));
			}
		}

		/// <summary>
		/// Group 1 repeats the same set of methods against its own fields.
		/// </summary>
		public void item_1_item_pick()
		{
			Log.Info("Sending event {0} {1}", "item_1", "item_pick");

			ContextMarshaller.MarshalAsync(Game, () => _item_1.StateMachine.SendEvent(new ParamEvent<string>("item_pick")));
		}

		/// <summary>
		/// Marshal variant for item_pick on item_1.
		/// </summary>
		public void item_1_item_pick_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_1", "item_pick");

				ContextMarshaller.Marshal(Game, () =>
					_item_1.StateMachine.SendEvent(new ParamEvent<string>("item_pick")));
			}
			else
			{
				_item_1.StateMachine.SendEvent(new ParamEvent<string>("item_pick"));
			}
		}

		/// <summary>
		/// Sends item_idle to item_1.
		/// </summary>
		public void item_1_item_idle()
		{
			Log.Info("Sending event {0} {1}", "item_1", "item_idle");

			ContextMarshaller.MarshalAsync(Game, () => _item_1.StateMachine.SendEvent(new ParamEvent<string>("item_idle")));
		}

		public void item_1_item_idle_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_1", "item_idle");

				ContextMarshaller.Marshal(Game, () =>
					_item_1.StateMachine.SendEvent(new ParamEvent<string>("item_idle")));
			}
			else
			{
				_item_1.StateMachine.SendEvent(new ParamEvent<string>("item_idle"));
			}
		}

		/// <summary>
		/// Sends item_default to item_1.
		/// </summary>
		public void item_1_item_default()
		{
			Log.Info("Sending event {0} {1}", "item_1", "item_default");

			ContextMarshaller.MarshalAsync(Game, () => _item_1.StateMachine.SendEvent(new ParamEvent<string>("item_default")));
		}

		public void item_1_item_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_1", "item_default");

				ContextMarshaller.Marshal(Game, () =>
					_item_1.StateMachine.SendEvent(new ParamEvent<string>("item_default")));
			}
			else
			{
				_item_1.StateMachine.SendEvent(new ParamEvent<string>("item_default"));
			}
		}

		/// <summary>
		/// Sends dis to item_1itemBtn.
		/// </summary>
		public void item_1itemBtn_dis()
		{
			Log.Info("Sending event {0} {1}", "item_1itemBtn", "dis");

			ContextMarshaller.MarshalAsync(Game, () => _item_1itemBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void item_1itemBtn_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_1itemBtn", "dis");

				ContextMarshaller.Marshal(Game, () =>
					_item_1itemBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_item_1itemBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// Sends up to item_1itemBtn.
		/// </summary>
		public void item_1itemBtn_up()
		{
			Log.Info("Sending event {0} {1}", "item_1itemBtn", "up");

			ContextMarshaller.MarshalAsync(Game, () => _item_1itemBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void item_1itemBtn_up_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_1itemBtn", "up");

				ContextMarshaller.Marshal(Game, () =>
					_item_1itemBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_item_1itemBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		/// <summary>
		/// Sends type_get to group 1's btnTypeStates.
		/// </summary>
		public void item_1itemBtnbtnTypeStates_type_get()
		{
			Log.Info("Sending event {0} {1}", "item_1itemBtnbtnTypeStates", "type_get");

			ContextMarshaller.MarshalAsync(Game, () => _item_1itemBtnbtnTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_get")));
		}

		public void item_1itemBtnbtnTypeStates_type_get_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_1itemBtnbtnTypeStates", "type_get");

				ContextMarshaller.Marshal(Game, () =>
					_item_1itemBtnbtnTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_get")));
			}
			else
			{
				_item_1itemBtnbtnTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_get"));
			}
		}

		/// <summary>
		/// Sends type_cast to group 1's btnTypeStates.
		/// </summary>
		public void item_1itemBtnbtnTypeStates_type_cast()
		{
			Log.Info("Sending event {0} {1}", "item_1itemBtnbtnTypeStates", "type_cast");

			ContextMarshaller.MarshalAsync(Game, () => _item_1itemBtnbtnTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_cast")));
		}

		public void item_1itemBtnbtnTypeStates_type_cast_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_1itemBtnbtnTypeStates", "type_cast");

				ContextMarshaller.Marshal(Game, () =>
					_item_1itemBtnbtnTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_cast")));
			}
			else
			{
				_item_1itemBtnbtnTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_cast"));
			}
		}

		/// <summary>
		/// Sends text_show to group 1's itemTextStates.
		/// </summary>
		public void item_1itemTextStates_text_show()
		{
			Log.Info("Sending event {0} {1}", "item_1itemTextStates", "text_show");

			ContextMarshaller.MarshalAsync(Game, () => _item_1itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_show")));
		}

		public void item_1itemTextStates_text_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_1itemTextStates", "text_show");

				ContextMarshaller.Marshal(Game, () =>
					_item_1itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_show")));
			}
			else
			{
				_item_1itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_show"));
			}
		}

		/// <summary>
		/// Sends text_hide to group 1's itemTextStates.
		/// </summary>
		public void item_1itemTextStates_text_hide()
		{
			Log.Info("Sending event {0} {1}", "item_1itemTextStates", "text_hide");

			ContextMarshaller.MarshalAsync(Game, () => _item_1itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_hide")));
		}

		public void item_1itemTextStates_text_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_1itemTextStates", "text_hide");

				ContextMarshaller.Marshal(Game, () =>
					_item_1itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_hide")));
			}
			else
			{
				_item_1itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_hide"));
			}
		}

		/// <summary>
		/// Sends text_static to group 1's itemTextStates.
		/// </summary>
		public void item_1itemTextStates_text_static()
		{
			Log.Info("Sending event {0} {1}", "item_1itemTextStates", "text_static");

			ContextMarshaller.MarshalAsync(Game, () => _item_1itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_static")));
		}

		public void item_1itemTextStates_text_static_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_1itemTextStates", "text_static");

				ContextMarshaller.Marshal(Game, () =>
					_item_1itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_static")));
			}
			else
			{
				_item_1itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_static"));
			}
		}

		/// <summary>
		/// Sends text_empty to group 1's itemTextStates.
		/// </summary>
		public void item_1itemTextStates_text_empty()
		{
			Log.Info("Sending event {0} {1}", "item_1itemTextStates", "text_empty");

			ContextMarshaller.MarshalAsync(Game, () => _item_1itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_empty")));
		}

		public void item_1itemTextStates_text_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_1itemTextStates", "text_empty");

				ContextMarshaller.Marshal(Game, () =>
					_item_1itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_empty")));
			}
			else
			{
				_item_1itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_empty"));
			}
		}

		/// <summary>
		/// Group 0, the last resolved in InitializeComponent, gets the same methods as the other
		/// three.
		/// </summary>
		public void item_0_item_pick()
		{
			Log.Info("Sending event {0} {1}", "item_0", "item_pick");

			ContextMarshaller.MarshalAsync(Game, () => _item_0.StateMachine.SendEvent(new ParamEvent<string>("item_pick")));
		}

		/// <summary>
		/// Marshal variant for item_pick on item_0.
		/// </summary>
		public void item_0_item_pick_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_0", "item_pick");

				ContextMarshaller.Marshal(Game, () =>
					_item_0.StateMachine.SendEvent(new ParamEvent<string>("item_pick")));
			}
			else
			{
				_item_0.StateMachine.SendEvent(new ParamEvent<string>("item_pick"));
			}
		}

		/// <summary>
		/// Sends item_idle to item_0.
		/// </summary>
		public void item_0_item_idle()
		{
			Log.Info("Sending event {0} {1}", "item_0", "item_idle");

			ContextMarshaller.MarshalAsync(Game, () => _item_0.StateMachine.SendEvent(new ParamEvent<string>("item_idle")));
		}

		public void item_0_item_idle_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_0", "item_idle");

				ContextMarshaller.Marshal(Game, () =>
					_item_0.StateMachine.SendEvent(new ParamEvent<string>("item_idle")));
			}
			else
			{
				_item_0.StateMachine.SendEvent(new ParamEvent<string>("item_idle"));
			}
		}

		/// <summary>
		/// Sends item_default to item_0.
		/// </summary>
		public void item_0_item_default()
		{
			Log.Info("Sending event {0} {1}", "item_0", "item_default");

			ContextMarshaller.MarshalAsync(Game, () => _item_0.StateMachine.SendEvent(new ParamEvent<string>("item_default")));
		}

		public void item_0_item_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_0", "item_default");

				ContextMarshaller.Marshal(Game, () =>
					_item_0.StateMachine.SendEvent(new ParamEvent<string>("item_default")));
			}
			else
			{
				_item_0.StateMachine.SendEvent(new ParamEvent<string>("item_default"));
			}
		}

		/// <summary>
		/// Sends dis to item_0itemBtn.
		/// </summary>
		public void item_0itemBtn_dis()
		{
			Log.Info("Sending event {0} {1}", "item_0itemBtn", "dis");

			ContextMarshaller.MarshalAsync(Game, () => _item_0itemBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void item_0itemBtn_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_0itemBtn", "dis");

				ContextMarshaller.Marshal(Game, () =>
					_item_0itemBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_item_0itemBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// Sends up to item_0itemBtn.
		/// </summary>
		public void item_0itemBtn_up()
		{
			Log.Info("Sending event {0} {1}", "item_0itemBtn", "up");

			ContextMarshaller.MarshalAsync(Game, () => _item_0itemBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void item_0itemBtn_up_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_0itemBtn", "up");

				ContextMarshaller.Marshal(Game, () =>
					_item_0itemBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_item_0itemBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		/// <summary>
		/// Sends type_get to group 0's btnTypeStates.
		/// </summary>
		public void item_0itemBtnbtnTypeStates_type_get()
		{
			Log.Info("Sending event {0} {1}", "item_0itemBtnbtnTypeStates", "type_get");

			ContextMarshaller.MarshalAsync(Game, () => _item_0itemBtnbtnTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_get")));
		}

		public void item_0itemBtnbtnTypeStates_type_get_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_0itemBtnbtnTypeStates", "type_get");

				ContextMarshaller.Marshal(Game, () =>
					_item_0itemBtnbtnTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_get")));
			}
			else
			{
				_item_0itemBtnbtnTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_get"));
			}
		}

		/// <summary>
		/// Sends type_cast to group 0's btnTypeStates.
		/// </summary>
		public void item_0itemBtnbtnTypeStates_type_cast()
		{
			Log.Info("Sending event {0} {1}", "item_0itemBtnbtnTypeStates", "type_cast");

			ContextMarshaller.MarshalAsync(Game, () => _item_0itemBtnbtnTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_cast")));
		}

		public void item_0itemBtnbtnTypeStates_type_cast_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_0itemBtnbtnTypeStates", "type_cast");

				ContextMarshaller.Marshal(Game, () =>
					_item_0itemBtnbtnTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_cast")));
			}
			else
			{
				_item_0itemBtnbtnTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_cast"));
			}
		}

		/// <summary>
		/// Sends text_show to group 0's itemTextStates.
		/// </summary>
		public void item_0itemTextStates_text_show()
		{
			Log.Info("Sending event {0} {1}", "item_0itemTextStates", "text_show");

			ContextMarshaller.MarshalAsync(Game, () => _item_0itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_show")));
		}

		public void item_0itemTextStates_text_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_0itemTextStates", "text_show");

				ContextMarshaller.Marshal(Game, () =>
					_item_0itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_show")));
			}
			else
			{
				_item_0itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_show"));
			}
		}

		/// <summary>
		/// Sends text_hide to group 0's itemTextStates.
		/// </summary>
		public void item_0itemTextStates_text_hide()
		{
			Log.Info("Sending event {0} {1}", "item_0itemTextStates", "text_hide");

			ContextMarshaller.MarshalAsync(Game, () => _item_0itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_hide")));
		}

		public void item_0itemTextStates_text_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_0itemTextStates", "text_hide");

				ContextMarshaller.Marshal(Game, () =>
					_item_0itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_hide")));
			}
			else
			{
				_item_0itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_hide"));
			}
		}

		/// <summary>
		/// Sends text_static to group 0's itemTextStates.
		/// </summary>
		public void item_0itemTextStates_text_static()
		{
			Log.Info("Sending event {0} {1}", "item_0itemTextStates", "text_static");

			ContextMarshaller.MarshalAsync(Game, () => _item_0itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_static")));
		}

		public void item_0itemTextStates_text_static_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_0itemTextStates", "text_static");

				ContextMarshaller.Marshal(Game, () =>
					_item_0itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_static")));
			}
			else
			{
				_item_0itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_static"));
			}
		}

		/// <summary>
		/// Sends text_empty to group 0's itemTextStates.
		/// </summary>
		public void item_0itemTextStates_text_empty()
		{
			Log.Info("Sending event {0} {1}", "item_0itemTextStates", "text_empty");

			ContextMarshaller.MarshalAsync(Game, () => _item_0itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_empty")));
		}

		public void item_0itemTextStates_text_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "item_0itemTextStates", "text_empty");

				ContextMarshaller.Marshal(Game, () =>
					_item_0itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_empty")));
			}
			else
			{
				_item_0itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_empty"));
			}
		}

		/// <summary>
		/// Sends dis to gotHooksTooltipBtn, whose clicks are forwarded to
		/// gotHooksTooltipBtnClicked.
		/// </summary>
		public void gotHooksTooltipBtn_dis()
		{
			Log.Info("Sending event {0} {1}", "gotHooksTooltipBtn", "dis");

			ContextMarshaller.MarshalAsync(Game, () => _gotHooksTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		/// <summary>
		/// Marshal variant for dis on gotHooksTooltipBtn.
		/// </summary>
		public void gotHooksTooltipBtn_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "gotHooksTooltipBtn", "dis");

				ContextMarshaller.Marshal(Game, () =>
					_gotHooksTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_gotHooksTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// Sends up to gotHooksTooltipBtn.
		/// </summary>
		public void gotHooksTooltipBtn_up()
		{
			Log.Info("Sending event {0} {1}", "gotHooksTooltipBtn", "up");

			ContextMarshaller.MarshalAsync(Game, () => _gotHooksTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		/// <summary>
		/// Marshal variant for up on gotHooksTooltipBtn.
		/// </summary>
		public void gotHooksTooltipBtn_up_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "gotHooksTooltipBtn", "up");

				ContextMarshaller.Marshal(Game, () =>
					_gotHooksTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_gotHooksTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		/// <summary>
		/// Sends bg_switch to bgStates, the parent of bgHolder and bgHolder_new.
		/// </summary>
		public void bgStates_bg_switch()
		{
			Log.Info("Sending event {0} {1}", "bgStates", "bg_switch");

			ContextMarshaller.MarshalAsync(Game, () => _bgStates.StateMachine.SendEvent(new ParamEvent<string>("bg_switch")));
		}

		/// <summary>
		/// Marshal variant for bg_switch.
		/// </summary>
		public void bgStates_bg_switch_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "bgStates", "bg_switch");

				ContextMarshaller.Marshal(Game, () =>
					_bgStates.StateMachine.SendEvent(new ParamEvent<string>("bg_switch")));
			}
			else
			{
				_bgStates.StateMachine.SendEvent(new ParamEvent<string>("bg_switch"));
			}
		}

		/// <summary>
		/// Sends bg_default, the other bgStates event.
		/// </summary>
		public void bgStates_bg_default()
		{
			Log.Info("Sending event {0} {1}", "bgStates", "bg_default");

			ContextMarshaller.MarshalAsync(Game, () => _bgStates.StateMachine.SendEvent(new ParamEvent<string>("bg_default")));
		}

		/// <summary>
		/// Marshal variant for bg_default; the last wrapper method, built the same way as all the
		/// others.
		/// </summary>
		public void bgStates_bg_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event {0} {1}", "bgStates", "bg_default");

				ContextMarshaller.Marshal(Game, () =>
					_bgStates.StateMachine.SendEvent(new ParamEvent<string>("bg_default")));
			}
			else
			{
				_bgStates.StateMachine.SendEvent(new ParamEvent<string>("bg_default"));
			}
		}
		#endregion

		#region ButtonHandlers

		/// <summary>
		/// Virtual so a derived view can react to the click itself; an override that skips the base
		/// call also stops closeBtnClicked from being raised and stops the log line.
		/// </summary>
		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");
			// With no subscribers the event field is null, so the check turns a click nobody
			// listens to into a logged no-op instead of a NullReferenceException.
			if (closeBtnClicked != null)
			{
				closeBtnClicked();
			}
		}
		/// <summary>
		/// Forwards infoBtn clicks; same shape as the close handler, logging before the event is
		/// raised.
		/// </summary>
		protected virtual void OninfoBtnClicked()
		{
			Log.Info("infoBtnClicked");
			if (infoBtnClicked != null)
			{
				infoBtnClicked();
			}
		}
		/// <summary>
		/// Forwards buyBtn clicks to buyBtnClicked. Nothing here checks offer state first; any
		/// click on the button reaches subscribers.
		/// </summary>
		protected virtual void OnbuyBtnClicked()
		{
			Log.Info("buyBtnClicked");
			if (buyBtnClicked != null)
			{
				buyBtnClicked();
			}
		}
		/// <summary>
		/// Forwards albumBtn clicks; the play_sound and stop_sound events for the same button are
		/// separate and are not sent from here.
		/// </summary>
		protected virtual void OnalbumBtnClicked()
		{
			Log.Info("albumBtnClicked");
			if (albumBtnClicked != null)
			{
				albumBtnClicked();
			}
		}
		/// <summary>
		/// Forwards progressTooltipBtn clicks. Sending dis to the button does not unsubscribe this
		/// handler; it stays attached until Dispose.
		/// </summary>
		protected virtual void OnprogressTooltipBtnClicked()
		{
			Log.Info("progressTooltipBtnClicked");
			if (progressTooltipBtnClicked != null)
			{
				progressTooltipBtnClicked();
			}
		}
		/// <summary>
		/// Each item group has its own handler and event, so subscribers learn which of the four
		/// buttons was pressed from the event they chose, not from an argument.
		/// </summary>
		protected virtual void Onitem_3itemBtnClicked()
		{
			Log.Info("item_3itemBtnClicked");
			if (item_3itemBtnClicked != null)
			{
				item_3itemBtnClicked();
			}
		}
		/// <summary>
		/// Forwards group 2's item button clicks.
		/// </summary>
		protected virtual void Onitem_2itemBtnClicked()
		{
			Log.Info("item_2itemBtnClicked");
			if (item_2itemBtnClicked != null)
			{
				item_2itemBtnClicked();
			}
		}
		/// <summary>
		/// Forwards group 1's item button clicks.
		/// </summary>
		protected virtual void Onitem_1itemBtnClicked()
		{
			Log.Info("item_1itemBtnClicked");
			if (item_1itemBtnClicked != null)
			{
				item_1itemBtnClicked();
			}
		}
		/// <summary>
		/// Forwards group 0's item button clicks.
		/// </summary>
		protected virtual void Onitem_0itemBtnClicked()
		{
			Log.Info("item_0itemBtnClicked");
			if (item_0itemBtnClicked != null)
			{
				item_0itemBtnClicked();
			}
		}
		/// <summary>
		/// Forwards gotHooksTooltipBtn clicks, the last of the ten subscriptions made in
		/// InitializeComponent.
		/// </summary>
		protected virtual void OngotHooksTooltipBtnClicked()
		{
			Log.Info("gotHooksTooltipBtnClicked");
			if (gotHooksTooltipBtnClicked != null)
			{
				gotHooksTooltipBtnClicked();
			}
		}		
		/// <summary>
		/// Raised with no arguments from OncloseBtnClicked. Subscribers are not cleared in Dispose,
		/// so they stay attached to the event after disposal.
		/// </summary>
		public event Action closeBtnClicked;
		public event Action infoBtnClicked;
		public event Action buyBtnClicked;
		public event Action albumBtnClicked;
		public event Action progressTooltipBtnClicked;
		/// <summary>
		/// The four item events are raised one per group and carry nothing to identify the group
		/// beyond which event fired.
		/// </summary>
		public event Action item_3itemBtnClicked;
		public event Action item_2itemBtnClicked;
		public event Action item_1itemBtnClicked;
		public event Action item_0itemBtnClicked;
		public event Action gotHooksTooltipBtnClicked;
		#endregion

		/// <summary>
		/// Detaches the ten forwarding handlers before the base disposal, while the button fields
		/// still refer to their nodes. The null checks keep this from throwing when a field was
		/// never assigned, as happens when a lookup threw before reaching it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
			if (_infoBtn != null) _infoBtn.Clicked -= OninfoBtnClicked;
			if (_buyBtn != null) _buyBtn.Clicked -= OnbuyBtnClicked;
			if (_albumBtn != null) _albumBtn.Clicked -= OnalbumBtnClicked;
			if (_progressTooltipBtn != null) _progressTooltipBtn.Clicked -= OnprogressTooltipBtnClicked;
			if (_item_3itemBtn != null) _item_3itemBtn.Clicked -= Onitem_3itemBtnClicked;
			if (_item_2itemBtn != null) _item_2itemBtn.Clicked -= Onitem_2itemBtnClicked;
			if (_item_1itemBtn != null) _item_1itemBtn.Clicked -= Onitem_1itemBtnClicked;
			if (_item_0itemBtn != null) _item_0itemBtn.Clicked -= Onitem_0itemBtnClicked;
			if (_gotHooksTooltipBtn != null) _gotHooksTooltipBtn.Clicked -= OngotHooksTooltipBtnClicked;
			// Called last so the base class disposes after the button subscriptions are gone.
			base.Dispose(disposing);
		}
		/// <summary>
		/// Set from the constructor argument in InitializeComponent; the same node the constructor
		/// attached as a child.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Protected fields let derived views reach nodes directly; the properties above return
		/// these same fields.
		/// </summary>
		protected Node _modes;
		protected Node _soundsStates;
		protected Node _tutorialHolder;
		/// <summary>
		/// The ten ButtonNode fields that get Clicked subscriptions are the ones Dispose detaches;
		/// if a derived class reassigns one, Dispose detaches from whatever node the field then
		/// holds.
		/// </summary>
		protected ButtonNode _closeBtn;
		protected ButtonNode _infoBtn;
		protected Node _offerSwitcherStates;
		protected Node _fishing_PO;
		protected ButtonNode _buyBtn;
		protected BitmapTextNode _priceTxt;
		protected Node _poTypeStates;
		protected BitmapTextNode _poSaleText;
		protected BitmapTextNode _loyaltyTxt;
		protected BitmapTextNode _poAmount;
		protected Node _hook_type;
		protected Node _piggyFeatureHolder;
		protected ButtonNode _albumBtn;
		protected Node _flyHolder;
		protected Node _albumNotificationStates;
		protected Node _bookAnimStates;
		protected BitmapTextNode _albumText;
		protected Node _progressTooltipStates;
		protected ButtonNode _progressTooltipBtn;
		protected BitmapTextNode _lbsCatchText;
		protected BitmapTextNode _lbsProgressText;
		protected Node _lbsFlyHolder;
		protected Node _lbsProfgressAnimStates;
		protected Node _lbsProfgressAnimTextStates;
		/// <summary>
		/// The long name joins the parent name and fishWeightText, since two fields would otherwise
		/// share the scene name.
		/// </summary>
		protected BitmapTextNode _lbsProfgressAnimTextStatesfishWeightText;
		protected Node _fishPrAnimStates;
		protected Node _cardHolder;
		/// <summary>
		/// Typed ProgressBarNode, the only field of that type; the others are Node, ButtonNode or
		/// BitmapTextNode.
		/// </summary>
		protected ProgressBarNode _lpsProgress;
		protected Node _shineProgressAnimStates;
		protected BitmapTextNode _roundWinText_1;
		protected Node _missionHolder_0;
		protected Node _missionHolder_1;
		protected Node _missionHolder_2;
		protected Node _missionHolder_3;
		protected Node _missionHolder_4;
		protected Node _missionHolder_5;
		protected BitmapTextNode _grandPrizeText;
		protected BitmapTextNode _roundText;
		protected Node _timerStates;
		protected BitmapTextNode _timerText;
		protected Node _rodStates;
		protected Node _rodTooltipStates;
		protected Node _newNotifacationStates;
		/// <summary>
		/// The rodStates fishWeightText, kept apart from the lbs one by its prefix.
		/// </summary>
		protected BitmapTextNode _rodStatesfishWeightText;
		protected Node _fishHolder;
		protected Node _hook;
		protected Node _fishBGStates;
		/// <summary>
		/// Six fields per item group follow, in the same order for groups 3, 2, 1 and 0.
		/// </summary>
		protected Node _item_3;
		protected Node _item_3flyItemHolder;
		protected ButtonNode _item_3itemBtn;
		protected Node _item_3itemBtnbtnTypeStates;
		protected Node _item_3itemTextStates;
		protected BitmapTextNode _item_3itemTextStatesamount;
		protected Node _item_2;
		protected Node _item_2flyItemHolder;
		protected ButtonNode _item_2itemBtn;
		protected Node _item_2itemBtnbtnTypeStates;
		protected Node _item_2itemTextStates;
		protected BitmapTextNode _item_2itemTextStatesamount;
		protected Node _item_1;
		protected Node _item_1flyItemHolder;
		protected ButtonNode _item_1itemBtn;
		protected Node _item_1itemBtnbtnTypeStates;
		protected Node _item_1itemTextStates;
		protected BitmapTextNode _item_1itemTextStatesamount;
		protected Node _item_0;
		protected Node _item_0flyItemHolder;
		protected ButtonNode _item_0itemBtn;
		protected Node _item_0itemBtnbtnTypeStates;
		protected Node _item_0itemTextStates;
		protected BitmapTextNode _item_0itemTextStatesamount;
		protected ButtonNode _gotHooksTooltipBtn;
		/// <summary>
		/// Last of the lookups in InitializeComponent together with its two holders; reaching these
		/// means every earlier lookup succeeded.
		/// </summary>
		protected Node _bgStates;
		protected Node _bgHolder_new;
		protected Node _bgHolder;
	}
}

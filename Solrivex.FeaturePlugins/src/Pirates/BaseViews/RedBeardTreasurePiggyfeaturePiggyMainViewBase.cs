/*
 * Wraps a loaded scene subtree as a view. The constructor adopts the given root as a child and
 * resolves every named node into a protected field, using breadth-first searches scoped to parents
 * found earlier. It then binds five button Clicked events to virtual relays that raise public
 * events. Read-only properties hand those nodes to callers and subclasses. The generated senders
 * push named string events into the state machines of Modes, the two gift groups, the tooltip,
 * flag 0, the maxed-out and sale-badge nodes and four buttons, either posted to the game context
 * or run through it in place. Dispose detaches the click relays before the base node is torn down.
 */
using System;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
	/// <summary>
	/// Wraps a scene subtree: the given root becomes this node's only added child, and every named
	/// node below it is looked up once at construction. A missing node throws
	/// ViewVerificationException, so the class never runs with a null field from that lookup.
	/// </summary>
	public class RedBeardTreasurePiggyfeaturePiggyMainViewBase : Node
	{
		 #region fields
		#region structure
		/// <summary>
		/// Holds the same node passed to the constructor and added as this view's child. Every
		/// lookup chain starts from it, and SceneRoot returns it rather than this wrapper.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Parent scope for most lookups and the receiver of the break and default events. It is
		/// found first, because every other search runs from it or from a node found under it.
		/// </summary>
		protected Node _modes;
		/// <summary>
		/// Searched from _modes. It scopes the amount_n and itemHolder_n lookups, for n from 0 to
		/// 4, that fill the giftsCollect fields.
		/// </summary>
		protected Node _giftsCollect;
		/// <summary>
		/// Field names join the parent group and the node name, so amount_0 under giftsCollect
		/// lands here, while amount_0 under gifts lands in _giftsamount_0.
		/// </summary>
		protected BitmapTextNode _giftsCollectamount_0;
		protected Node _giftsCollectitemHolder_0;
		/// <summary>
		/// Found from _modes. Its Clicked drives collectBtnClicked, and it receives the spund_play
		/// and spund_stop events.
		/// </summary>
		protected ButtonNode _collectBtn;
		protected ButtonNode _pigBtn;
		/// <summary>
		/// Found under _modes like the other buttons. It receives no state-machine events from this
		/// class; only its Clicked is relayed.
		/// </summary>
		protected Node _maxedOutStates;
		/// <summary>
		/// Searched from _modes. It is the scope for the tooltip, for this group's amount_n and
		/// itemHolder_n nodes and for the five multiplierFlagStates_n nodes.
		/// </summary>
		protected Node _gifts;
		/// <summary>
		/// Searched under _gifts. The three tooltip senders target this node's state machine.
		/// </summary>
		protected Node _toturialTooltip;
		protected BitmapTextNode _giftsamount_0;
		protected Node _giftsitemHolder_0;
		protected Node _multiplierFlagStates_0;
		/// <summary>
		/// Text found under multiplierFlagStates_0. Unlike indices 1 to 4, its field name carries
		/// no parent prefix, so the index-0 flag text is this field.
		/// </summary>
		protected BitmapTextNode _multiplierFlagText;
		protected BitmapTextNode _giftsCollectamount_1;
		protected Node _giftsCollectitemHolder_1;
		protected BitmapTextNode _giftsamount_1;
		protected Node _giftsitemHolder_1;
		protected Node _multiplierFlagStates_1;
		/// <summary>
		/// Searched under _multiplierFlagStates_1, not under _gifts, so each node named
		/// multiplierFlagText resolves to its own parent's copy. The same pattern holds for indices
		/// 2 to 4.
		/// </summary>
		protected BitmapTextNode _multiplierFlagStates_1multiplierFlagText;
		protected BitmapTextNode _giftsCollectamount_2;
		protected Node _giftsCollectitemHolder_2;
		protected BitmapTextNode _giftsamount_2;
		protected Node _giftsitemHolder_2;
		protected Node _multiplierFlagStates_2;
		protected BitmapTextNode _multiplierFlagStates_2multiplierFlagText;
		protected BitmapTextNode _giftsCollectamount_3;
		protected Node _giftsCollectitemHolder_3;
		protected BitmapTextNode _giftsamount_3;
		protected Node _giftsitemHolder_3;
		protected Node _multiplierFlagStates_3;
		protected BitmapTextNode _multiplierFlagStates_3multiplierFlagText;
		protected BitmapTextNode _giftsCollectamount_4;
		protected Node _giftsCollectitemHolder_4;
		protected BitmapTextNode _giftsamount_4;
		protected Node _giftsitemHolder_4;
		protected Node _multiplierFlagStates_4;
		protected BitmapTextNode _multiplierFlagStates_4multiplierFlagText;
		/// <summary>
		/// The close and info buttons are searched straight from _modes, not from a subgroup.
		/// </summary>
		protected ButtonNode _closeBtn;
		protected ButtonNode _infoBtn;
		/// <summary>
		/// Searched from _modes. It has no state-machine sender, so callers reach it only through
		/// the LoyaltyPointsText property.
		/// </summary>
		protected BitmapTextNode _loyaltyPointsText;
		protected ButtonNode _buyBtn;
		/// <summary>
		/// Searched under _buyBtn, so it lies inside the buy button's subtree. It must be found
		/// before _oldPriceText, which is searched from it.
		/// </summary>
		protected Node _saleBadgeStates;
		protected BitmapTextNode _oldPriceText;
		/// <summary>
		/// Searched from _buyBtn directly rather than from _saleBadgeStates, so it is resolved
		/// independently of the badge node.
		/// </summary>
		protected BitmapTextNode _priceText;
		#endregion // structure
		#endregion // fields
		#region properties
		
		/// <summary>
		/// Returns _root, the wrapped scene node, not this wrapper. The wrapper is the node that
		/// holds the copied bounding rect.
		/// </summary>
		public Node SceneRoot
		{
			get
			{
				return _root;
			}
		}
		
		public Node Modes
		{
			get
			{
				return _modes;
			}
		}
		
		public Node GiftsCollect
		{
			get
			{
				return _giftsCollect;
			}
		}
		
		public BitmapTextNode GiftsCollectamount_0
		{
			get
			{
				return _giftsCollectamount_0;
			}
		}
		
		public Node GiftsCollectitemHolder_0
		{
			get
			{
				return _giftsCollectitemHolder_0;
			}
		}
		
		public ButtonNode CollectBtn
		{
			get
			{
				return _collectBtn;
			}
		}
		
		public ButtonNode PigBtn
		{
			get
			{
				return _pigBtn;
			}
		}
		
		public Node MaxedOutStates
		{
			get
			{
				return _maxedOutStates;
			}
		}
		
		public Node Gifts
		{
			get
			{
				return _gifts;
			}
		}
		
		public Node ToturialTooltip
		{
			get
			{
				return _toturialTooltip;
			}
		}
		
		public BitmapTextNode Giftsamount_0
		{
			get
			{
				return _giftsamount_0;
			}
		}
		
		public Node GiftsitemHolder_0
		{
			get
			{
				return _giftsitemHolder_0;
			}
		}
		
		public Node MultiplierFlagStates_0
		{
			get
			{
				return _multiplierFlagStates_0;
			}
		}
		
		/// <summary>
		/// These expression-bodied getters behave the same as the block getters above. Each returns
		/// its field with no check, so a subclass that overwrites a protected field changes what
		/// the property returns.
		/// </summary>
		public BitmapTextNode GiftsCollectamount_1 => _giftsCollectamount_1;
		public Node GiftsCollectitemHolder_1 => _giftsCollectitemHolder_1;
		public BitmapTextNode Giftsamount_1 => _giftsamount_1;
		public Node GiftsitemHolder_1 => _giftsitemHolder_1;
		public Node MultiplierFlagStates_1 => _multiplierFlagStates_1;
		public BitmapTextNode MultiplierFlagStates_1multiplierFlagText => _multiplierFlagStates_1multiplierFlagText;
		public BitmapTextNode GiftsCollectamount_2 => _giftsCollectamount_2;
		public Node GiftsCollectitemHolder_2 => _giftsCollectitemHolder_2;
		public BitmapTextNode Giftsamount_2 => _giftsamount_2;
		public Node GiftsitemHolder_2 => _giftsitemHolder_2;
		public Node MultiplierFlagStates_2 => _multiplierFlagStates_2;
		public BitmapTextNode MultiplierFlagStates_2multiplierFlagText => _multiplierFlagStates_2multiplierFlagText;
		public BitmapTextNode GiftsCollectamount_3 => _giftsCollectamount_3;
		public Node GiftsCollectitemHolder_3 => _giftsCollectitemHolder_3;
		public BitmapTextNode Giftsamount_3 => _giftsamount_3;
		public Node GiftsitemHolder_3 => _giftsitemHolder_3;
		public Node MultiplierFlagStates_3 => _multiplierFlagStates_3;
		public BitmapTextNode MultiplierFlagStates_3multiplierFlagText => _multiplierFlagStates_3multiplierFlagText;
		public BitmapTextNode GiftsCollectamount_4 => _giftsCollectamount_4;
		public Node GiftsCollectitemHolder_4 => _giftsCollectitemHolder_4;
		public BitmapTextNode Giftsamount_4 => _giftsamount_4;
		public Node GiftsitemHolder_4 => _giftsitemHolder_4;
		public Node MultiplierFlagStates_4 => _multiplierFlagStates_4;
		public BitmapTextNode MultiplierFlagStates_4multiplierFlagText => _multiplierFlagStates_4multiplierFlagText;
		/// <summary>
		/// This is the index-0 flag text. The matching texts for indices 1 to 4 are the
		/// MultiplierFlagStates_nmultiplierFlagText properties above.
		/// </summary>
		public BitmapTextNode MultiplierFlagText
		{
			get
			{
				return _multiplierFlagText;
			}
		}
		
		public ButtonNode CloseBtn
		{
			get
			{
				return _closeBtn;
			}
		}
		
		public ButtonNode InfoBtn
		{
			get
			{
				return _infoBtn;
			}
		}
		
		public BitmapTextNode LoyaltyPointsText
		{
			get
			{
				return _loyaltyPointsText;
			}
		}
		
		public ButtonNode BuyBtn
		{
			get
			{
				return _buyBtn;
			}
		}
		
		public Node SaleBadgeStates
		{
			get
			{
				return _saleBadgeStates;
			}
		}
		
		public BitmapTextNode OldPriceText
		{
			get
			{
				return _oldPriceText;
			}
		}
		
		public BitmapTextNode PriceText
		{
			get
			{
				return _priceText;
			}
		}
		#endregion // properties
		#region events
		/// <summary>
		/// Raised only by OncollectBtnClicked, which the constructor attaches to the collect
		/// button's Clicked. Subscribers run on whatever thread calls that relay; nothing here
		/// marshals them.
		/// </summary>
		public event Action collectBtnClicked;
		/// <summary>
		/// Event names keep the casing of the scene node names. PigBtnClicked and BuyBtnClicked
		/// start upper case, while the other three start lower case.
		/// </summary>
		public event Action PigBtnClicked;
		public event Action closeBtnClicked;
		public event Action infoBtnClicked;
		public event Action BuyBtnClicked;
		#endregion // events
		
		/// <summary>
		/// The root's Game and ContentManager are passed to the base, and the root is adopted as a
		/// child before any lookup. InitializeComponent runs last, so subclasses see every field
		/// set and every button click already wired once their own constructor body runs.
		/// </summary>
		public RedBeardTreasurePiggyfeaturePiggyMainViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			
			// The bounding rect is copied from the root so this wrapper takes the same area as the
			// scene it holds. It is copied once, so a later change to the root's rect is not
			// carried over.
			BoundingRect = root.BoundingRect;
			// The root is added before the lookups, so the nodes InitializeComponent stores are
			// already part of this view's tree.
			AddChild(root);
			
			// If this throws ViewVerificationException, the constructor fails after the root has
			// already been added as a child. Fields found before the missing node stay set.
			InitializeComponent(root);
		}
		
		/// <summary>
		/// Adds only a trace line around the base behaviour. A subclass overriding it should still
		/// call base.OnInitialize.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}
		
		/// <summary>
		/// Mirror of OnInitialize: it logs, then defers to the base. It does not touch the click
		/// bindings, which stay attached until Dispose.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}
		
		/// <summary>
		/// The lookups are breadth-first and scoped to a parent found before, so the order matters.
		/// Modes must be found before its children, gifts before toturialTooltip and the multiplier
		/// flag, and BuyBtn before saleBadgeStates and PriceText. Both giftsCollect and gifts hold
		/// nodes named amount_0 and itemHolder_0, and only the narrower search scope tells them
		/// apart. If these lookups were done from Modes, the breadth-first search could return
		/// whichever copy it meets first. Button handlers are attached only after every lookup
		/// succeeds. If any lookup throws, no handler is left bound on a half-built view.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if(_modes == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
			_giftsCollect = _modes.BfSearch<Node>("giftsCollect");
			if(_giftsCollect == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsCollect");
			_giftsCollectamount_0 = _giftsCollect.BfSearch<BitmapTextNode>("amount_0");
			if(_giftsCollectamount_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsCollectamount_0");
			_giftsCollectitemHolder_0 = _giftsCollect.BfSearch<Node>("itemHolder_0");
			if(_giftsCollectitemHolder_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsCollectitemHolder_0");
			_collectBtn = _modes.BfSearch<ButtonNode>("collectBtn");
			if(_collectBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _collectBtn");
			_pigBtn = _modes.BfSearch<ButtonNode>("PigBtn");
			if(_pigBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _pigBtn");
			_maxedOutStates = _modes.BfSearch<Node>("maxedOutStates");
			if(_maxedOutStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _maxedOutStates");
			_gifts = _modes.BfSearch<Node>("gifts");
			if(_gifts == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _gifts");
			_toturialTooltip = _gifts.BfSearch<Node>("toturialTooltip");
			if(_toturialTooltip == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _toturialTooltip");
			_giftsamount_0 = _gifts.BfSearch<BitmapTextNode>("amount_0");
			if(_giftsamount_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsamount_0");
			_giftsitemHolder_0 = _gifts.BfSearch<Node>("itemHolder_0");
			if(_giftsitemHolder_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsitemHolder_0");
			_multiplierFlagStates_0 = _gifts.BfSearch<Node>("multiplierFlagStates_0");
			if(_multiplierFlagStates_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplierFlagStates_0");
			_multiplierFlagText = _multiplierFlagStates_0.BfSearch<BitmapTextNode>("multiplierFlagText");
			if(_multiplierFlagText == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplierFlagText");
			_giftsCollectamount_1 = _giftsCollect.BfSearch<BitmapTextNode>("amount_1");
			if(_giftsCollectamount_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsCollectamount_1");
			_giftsCollectitemHolder_1 = _giftsCollect.BfSearch<Node>("itemHolder_1");
			if(_giftsCollectitemHolder_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsCollectitemHolder_1");
			_giftsamount_1 = _gifts.BfSearch<BitmapTextNode>("amount_1");
			if(_giftsamount_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsamount_1");
			_giftsitemHolder_1 = _gifts.BfSearch<Node>("itemHolder_1");
			if(_giftsitemHolder_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsitemHolder_1");
			_multiplierFlagStates_1 = _gifts.BfSearch<Node>("multiplierFlagStates_1");
			if(_multiplierFlagStates_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplierFlagStates_1");
			_multiplierFlagStates_1multiplierFlagText = _multiplierFlagStates_1.BfSearch<BitmapTextNode>("multiplierFlagText");
			if(_multiplierFlagStates_1multiplierFlagText == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplierFlagStates_1multiplierFlagText");
			_giftsCollectamount_2 = _giftsCollect.BfSearch<BitmapTextNode>("amount_2");
			if(_giftsCollectamount_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsCollectamount_2");
			_giftsCollectitemHolder_2 = _giftsCollect.BfSearch<Node>("itemHolder_2");
			if(_giftsCollectitemHolder_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsCollectitemHolder_2");
			_giftsamount_2 = _gifts.BfSearch<BitmapTextNode>("amount_2");
			if(_giftsamount_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsamount_2");
			_giftsitemHolder_2 = _gifts.BfSearch<Node>("itemHolder_2");
			if(_giftsitemHolder_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsitemHolder_2");
			_multiplierFlagStates_2 = _gifts.BfSearch<Node>("multiplierFlagStates_2");
			if(_multiplierFlagStates_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplierFlagStates_2");
			_multiplierFlagStates_2multiplierFlagText = _multiplierFlagStates_2.BfSearch<BitmapTextNode>("multiplierFlagText");
			if(_multiplierFlagStates_2multiplierFlagText == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplierFlagStates_2multiplierFlagText");
			_giftsCollectamount_3 = _giftsCollect.BfSearch<BitmapTextNode>("amount_3");
			if(_giftsCollectamount_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsCollectamount_3");
			_giftsCollectitemHolder_3 = _giftsCollect.BfSearch<Node>("itemHolder_3");
			if(_giftsCollectitemHolder_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsCollectitemHolder_3");
			_giftsamount_3 = _gifts.BfSearch<BitmapTextNode>("amount_3");
			if(_giftsamount_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsamount_3");
			_giftsitemHolder_3 = _gifts.BfSearch<Node>("itemHolder_3");
			if(_giftsitemHolder_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsitemHolder_3");
			_multiplierFlagStates_3 = _gifts.BfSearch<Node>("multiplierFlagStates_3");
			if(_multiplierFlagStates_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplierFlagStates_3");
			_multiplierFlagStates_3multiplierFlagText = _multiplierFlagStates_3.BfSearch<BitmapTextNode>("multiplierFlagText");
			if(_multiplierFlagStates_3multiplierFlagText == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplierFlagStates_3multiplierFlagText");
			_giftsCollectamount_4 = _giftsCollect.BfSearch<BitmapTextNode>("amount_4");
			if(_giftsCollectamount_4 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsCollectamount_4");
			_giftsCollectitemHolder_4 = _giftsCollect.BfSearch<Node>("itemHolder_4");
			if(_giftsCollectitemHolder_4 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsCollectitemHolder_4");
			_giftsamount_4 = _gifts.BfSearch<BitmapTextNode>("amount_4");
			if(_giftsamount_4 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsamount_4");
			_giftsitemHolder_4 = _gifts.BfSearch<Node>("itemHolder_4");
			if(_giftsitemHolder_4 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsitemHolder_4");
			_multiplierFlagStates_4 = _gifts.BfSearch<Node>("multiplierFlagStates_4");
			if(_multiplierFlagStates_4 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplierFlagStates_4");
			_multiplierFlagStates_4multiplierFlagText = _multiplierFlagStates_4.BfSearch<BitmapTextNode>("multiplierFlagText");
			if(_multiplierFlagStates_4multiplierFlagText == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplierFlagStates_4multiplierFlagText");
			_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
			if(_closeBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
			_infoBtn = _modes.BfSearch<ButtonNode>("infoBtn");
			if(_infoBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _infoBtn");
			_loyaltyPointsText = _modes.BfSearch<BitmapTextNode>("LoyaltyPointsText");
			if(_loyaltyPointsText == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _loyaltyPointsText");
			_buyBtn = _modes.BfSearch<ButtonNode>("BuyBtn");
			if(_buyBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _buyBtn");
			_saleBadgeStates = _buyBtn.BfSearch<Node>("saleBadgeStates");
			if(_saleBadgeStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _saleBadgeStates");
			_oldPriceText = _saleBadgeStates.BfSearch<BitmapTextNode>("OldPriceText");
			if(_oldPriceText == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _oldPriceText");
			_priceText = _buyBtn.BfSearch<BitmapTextNode>("PriceText");
			if(_priceText == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _priceText");
			
			_collectBtn.Clicked += OncollectBtnClicked;
			_pigBtn.Clicked += OnPigBtnClicked;
			_closeBtn.Clicked += OncloseBtnClicked;
			_infoBtn.Clicked += OninfoBtnClicked;
			_buyBtn.Clicked += OnBuyBtnClicked;
		}
		
		#region generated
		/// <summary>
		/// Each event sender has two forms. The plain method posts the state-machine event to the
		/// game context through MarshalAsync and returns before it is handled. The _Sync form uses
		/// Marshal instead. Callers that need the new state in place before going on should use the
		/// _Sync form.
		/// </summary>
		public void Modes_break_anim_0()
		{
			Log.Info("Sending event Modes break_anim_0");
			// The lambda reads _modes, and builds the ParamEvent, when the game context runs it,
			// not when it is posted. If the field is reassigned in between, the new node receives
			// the event.
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0")));
		}
		/// <summary>
		/// Pass marshal false only when the caller is already on the game context. In that case the
		/// event is sent directly and nothing is logged, unlike the marshalled path, which logs
		/// first.
		/// </summary>
		public void Modes_break_anim_0_Sync(bool marshal = true)
		{
			// The default of true keeps a call with no arguments on the marshalled path.
			if(marshal)
			{
				Log.Info("Sending event Modes break_anim_0");
				// The log line is written before the marshal, so it appears even if sending the
				// event then fails inside the game context.
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0")));
			}
			else
			{
				// Runs right away on the caller's thread. Calling it from another thread skips the
				// hop to the game context that the other branch makes.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0"));
			}
		}
		
		/// <summary>
		/// The Modes senders differ only in the event string: break_anim_0, break_anim_1, their
		/// _auto forms, break_auto, break and default. A string the state machine does not know is
		/// still sent, since this class makes no check of its own.
		/// </summary>
		public void Modes_break_anim_1()
		{
			Log.Info("Sending event Modes break_anim_1");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1")));
		}
		public void Modes_break_anim_1_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes break_anim_1");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1"));
			}
		}
		
		public void Modes_break_auto()
		{
			Log.Info("Sending event Modes break_auto");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_auto")));
		}
		public void Modes_break_auto_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes break_auto");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_auto")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("break_auto"));
			}
		}
		
		/// <summary>
		/// break is a separate event string from break_auto and the break_anim variants. Sending
		/// one does not send the others.
		/// </summary>
		public void Modes_break()
		{
			Log.Info("Sending event Modes break");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break")));
		}
		public void Modes_break_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes break");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("break"));
			}
		}
		
		public void Modes_break_anim_1_auto()
		{
			Log.Info("Sending event Modes break_anim_1_auto");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1_auto")));
		}
		public void Modes_break_anim_1_auto_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes break_anim_1_auto");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1_auto")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1_auto"));
			}
		}
		
		public void Modes_break_anim_0_auto()
		{
			Log.Info("Sending event Modes break_anim_0_auto");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0_auto")));
		}
		public void Modes_break_anim_0_auto_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes break_anim_0_auto");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0_auto")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0_auto"));
			}
		}
		
		/// <summary>
		/// Sends default to the Modes state machine only. No field of this class is reset along
		/// with it.
		/// </summary>
		public void Modes_default()
		{
			Log.Info("Sending event Modes default");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}
		public void Modes_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes default");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}
		
		/// <summary>
		/// giftsCollect and gifts accept the same event names, gifts_1 and gifts_default. Each
		/// method sends its event only to its own node's state machine, so updating both displays
		/// takes two calls.
		/// </summary>
		public void giftsCollect_gifts_1()
		{
			Log.Info("Sending event giftsCollect gifts_1");
			ContextMarshaller.MarshalAsync(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_1")));
		}
		/// <summary>
		/// As with the Modes _Sync senders, false skips both the log and the marshal and sends the
		/// event on the caller's thread.
		/// </summary>
		public void giftsCollect_gifts_1_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event giftsCollect gifts_1");
				ContextMarshaller.Marshal(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_1")));
			}
			else
			{
				_giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_1"));
			}
		}
		
		public void giftsCollect_gifts_default()
		{
			Log.Info("Sending event giftsCollect gifts_default");
			ContextMarshaller.MarshalAsync(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_default")));
		}
		public void giftsCollect_gifts_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event giftsCollect gifts_default");
				ContextMarshaller.Marshal(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_default")));
			}
			else
			{
				_giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_default"));
			}
		}
		
		/// <summary>
		/// The event name is spelled spund_play and it must match the state machine's event name
		/// exactly, so the spelling here and in the scene has to change together. The same holds
		/// for spund_stop on every button.
		/// </summary>
		public void collectBtn_spund_play()
		{
			Log.Info("Sending event collectBtn spund_play");
			ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
		}
		public void collectBtn_spund_play_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event collectBtn spund_play");
				ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
			}
			else
			{
				_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play"));
			}
		}
		
		public void collectBtn_spund_stop()
		{
			Log.Info("Sending event collectBtn spund_stop");
			ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
		}
		public void collectBtn_spund_stop_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event collectBtn spund_stop");
				ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
			}
			else
			{
				_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop"));
			}
		}
		
		/// <summary>
		/// maxedOutStates has a show sender and a hide sender. This class keeps no flag recording
		/// which was sent last, so callers that need the current state must track it.
		/// </summary>
		public void maxedOutStates_maxedOut_show()
		{
			Log.Info("Sending event maxedOutStates maxedOut_show");
			ContextMarshaller.MarshalAsync(Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show")));
		}
		public void maxedOutStates_maxedOut_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event maxedOutStates maxedOut_show");
				ContextMarshaller.Marshal(Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show")));
			}
			else
			{
				_maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show"));
			}
		}
		
		public void maxedOutStates_maxedOut_hide()
		{
			Log.Info("Sending event maxedOutStates maxedOut_hide");
			ContextMarshaller.MarshalAsync(Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide")));
		}
		public void maxedOutStates_maxedOut_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event maxedOutStates maxedOut_hide");
				ContextMarshaller.Marshal(Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide")));
			}
			else
			{
				_maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide"));
			}
		}
		
		/// <summary>
		/// Sends to _gifts only. giftsCollect receives its own copy of the event through
		/// giftsCollect_gifts_1.
		/// </summary>
		public void gifts_gifts_1()
		{
			Log.Info("Sending event gifts gifts_1");
			ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_1")));
		}
		public void gifts_gifts_1_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event gifts gifts_1");
				ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_1")));
			}
			else
			{
				_gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_1"));
			}
		}
		
		public void gifts_gifts_default()
		{
			Log.Info("Sending event gifts gifts_default");
			ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_default")));
		}
		public void gifts_gifts_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event gifts gifts_default");
				ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_default")));
			}
			else
			{
				_gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_default"));
			}
		}
		
		public void toturialTooltip_tooltip_hide()
		{
			Log.Info("Sending event toturialTooltip tooltip_hide");
			ContextMarshaller.MarshalAsync(Game, () => _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")));
		}
		public void toturialTooltip_tooltip_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event toturialTooltip tooltip_hide");
				ContextMarshaller.Marshal(Game, () => _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")));
			}
			else
			{
				_toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide"));
			}
		}
		
		public void toturialTooltip_tooltip_show()
		{
			Log.Info("Sending event toturialTooltip tooltip_show");
			ContextMarshaller.MarshalAsync(Game, () => _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
		}
		public void toturialTooltip_tooltip_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event toturialTooltip tooltip_show");
				ContextMarshaller.Marshal(Game, () => _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
			}
			else
			{
				_toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"));
			}
		}
		
		/// <summary>
		/// tooltip_empty is a distinct event from tooltip_hide. Separate methods send the two, and
		/// neither calls the other.
		/// </summary>
		public void toturialTooltip_tooltip_empty()
		{
			Log.Info("Sending event toturialTooltip tooltip_empty");
			ContextMarshaller.MarshalAsync(Game, () => _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
		}
		public void toturialTooltip_tooltip_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event toturialTooltip tooltip_empty");
				ContextMarshaller.Marshal(Game, () => _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
			}
			else
			{
				_toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
			}
		}
		
		/// <summary>
		/// Only the index-0 flag has senders in this class. The flags at indices 1 to 4 are reached
		/// only through their MultiplierFlagStates_n properties.
		/// </summary>
		public void multiplierFlagStates_0_flag_show()
		{
			Log.Info("Sending event multiplierFlagStates_0 flag_show");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
		}
		public void multiplierFlagStates_0_flag_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event multiplierFlagStates_0 flag_show");
				ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
			}
			else
			{
				_multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
			}
		}
		
		public void multiplierFlagStates_0_flag_hide()
		{
			Log.Info("Sending event multiplierFlagStates_0 flag_hide");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
		}
		public void multiplierFlagStates_0_flag_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event multiplierFlagStates_0 flag_hide");
				ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
			}
			else
			{
				_multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
			}
		}
		
		/// <summary>
		/// The dis and up events change the button's state-machine state only. Nothing in this
		/// class removes the Clicked handler, so clicks are still raised unless the button itself
		/// ignores them in that state.
		/// </summary>
		public void closeBtn_dis()
		{
			Log.Info("Sending event closeBtn dis");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		public void closeBtn_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event closeBtn dis");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		/// <summary>
		/// up is the counterpart of dis. This class keeps no record of which was last sent to the
		/// close button.
		/// </summary>
		public void closeBtn_up()
		{
			Log.Info("Sending event closeBtn up");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		public void closeBtn_up_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event closeBtn up");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		/// <summary>
		/// The close button shares the spund_play and spund_stop names with the collect, info and
		/// buy buttons. Each sender still targets one button's own state machine.
		/// </summary>
		public void closeBtn_spund_play()
		{
			Log.Info("Sending event closeBtn spund_play");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
		}
		public void closeBtn_spund_play_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event closeBtn spund_play");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play"));
			}
		}
		
		public void closeBtn_spund_stop()
		{
			Log.Info("Sending event closeBtn spund_stop");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
		}
		public void closeBtn_spund_stop_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event closeBtn spund_stop");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop"));
			}
		}
		
		/// <summary>
		/// The same dis and up pair as on the close button, sent here to the info button's state
		/// machine.
		/// </summary>
		public void infoBtn_dis()
		{
			Log.Info("Sending event infoBtn dis");
			ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		public void infoBtn_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event infoBtn dis");
				ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_infoBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		public void infoBtn_up()
		{
			Log.Info("Sending event infoBtn up");
			ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		public void infoBtn_up_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event infoBtn up");
				ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_infoBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		public void infoBtn_spund_play()
		{
			Log.Info("Sending event infoBtn spund_play");
			ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
		}
		public void infoBtn_spund_play_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event infoBtn spund_play");
				ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
			}
			else
			{
				_infoBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play"));
			}
		}
		
		public void infoBtn_spund_stop()
		{
			Log.Info("Sending event infoBtn spund_stop");
			ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
		}
		public void infoBtn_spund_stop_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event infoBtn spund_stop");
				ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
			}
			else
			{
				_infoBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop"));
			}
		}
		
		/// <summary>
		/// BuyBtn is also the search scope for the sale badge and the price text. These senders
		/// reach only the button's own state machine, not those of its children.
		/// </summary>
		public void BuyBtn_spund_play()
		{
			Log.Info("Sending event BuyBtn spund_play");
			ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
		}
		public void BuyBtn_spund_play_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BuyBtn spund_play");
				ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
			}
			else
			{
				_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play"));
			}
		}
		
		public void BuyBtn_spund_stop()
		{
			Log.Info("Sending event BuyBtn spund_stop");
			ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
		}
		public void BuyBtn_spund_stop_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BuyBtn spund_stop");
				ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
			}
			else
			{
				_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop"));
			}
		}
		
		/// <summary>
		/// saleBadgeStates is searched under BuyBtn, and OldPriceText sits beneath it. Showing or
		/// hiding the badge goes through this state machine. PriceText is a sibling under BuyBtn
		/// and is not part of that search scope.
		/// </summary>
		public void saleBadgeStates_sale_show()
		{
			Log.Info("Sending event saleBadgeStates sale_show");
			ContextMarshaller.MarshalAsync(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show")));
		}
		public void saleBadgeStates_sale_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event saleBadgeStates sale_show");
				ContextMarshaller.Marshal(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show")));
			}
			else
			{
				_saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show"));
			}
		}
		
		/// <summary>
		/// The badge is shown and hidden only through these two senders in this class. Neither
		/// sender touches OldPriceText or PriceText.
		/// </summary>
		public void saleBadgeStates_sale_hide()
		{
			Log.Info("Sending event saleBadgeStates sale_hide");
			ContextMarshaller.MarshalAsync(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide")));
		}
		public void saleBadgeStates_sale_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event saleBadgeStates sale_hide");
				ContextMarshaller.Marshal(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide")));
			}
			else
			{
				_saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide"));
			}
		}
		
		#endregion // generated

		
	    #region event senders
		
		/// <summary>
		/// The click relays are virtual. A subclass that overrides one should call the base
		/// version, or the public event will not fire for that button. Each relay checks for no
		/// subscribers, so a click with no handlers attached only logs.
		/// </summary>
		protected virtual void OncollectBtnClicked()
		{
			// The log runs before the null check, so every click is logged even when nothing is
			// subscribed.
			Log.Info("collectBtnClicked");
			// The event field is read twice, once for the null check and once for the call. If a
			// handler is removed on another thread between the two reads, the call can meet a null
			// delegate.
			if(collectBtnClicked != null)
			{
				// Subscribers run synchronously inside this relay. An exception thrown by one
				// propagates back through the relay into the button's Clicked call.
				collectBtnClicked();
			}
		}
		
		/// <summary>
		/// Same relay pattern for PigBtn: log, check for subscribers, raise.
		/// </summary>
		protected virtual void OnPigBtnClicked()
		{
			Log.Info("PigBtnClicked");
			if(PigBtnClicked != null)
			{
				PigBtnClicked();
			}
		}
		
		/// <summary>
		/// Relay for the close button. It is bound in InitializeComponent and unbound in Dispose.
		/// </summary>
		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");
			if(closeBtnClicked != null)
			{
				closeBtnClicked();
			}
		}
		
		/// <summary>
		/// Relay for the info button. Like the others, it is virtual and raises its event with no
		/// arguments.
		/// </summary>
		protected virtual void OninfoBtnClicked()
		{
			Log.Info("infoBtnClicked");
			if(infoBtnClicked != null)
			{
				infoBtnClicked();
			}
		}
		
		/// <summary>
		/// Relay for BuyBtn. Raising it does not itself send any state-machine event such as
		/// spund_play.
		/// </summary>
		protected virtual void OnBuyBtnClicked()
		{
			Log.Info("BuyBtnClicked");
			if(BuyBtnClicked != null)
			{
				BuyBtnClicked();
			}
		}
		#endregion // event senders
		
		/// <summary>
		/// The handlers are unbound before the base dispose, while the buttons are still alive, so
		/// a disposed view cannot be called back by a button. Null checks are kept because a
		/// constructor that threw part-way may have left some buttons unassigned.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Logged before the unbinding, at trace level like the constructor.
			Log.Trace("Dispose");
			
			#region event unbinding
			// The method group builds a new delegate equal to the one added, since both point at
			// the same method on this instance. That is why the removal matches the subscription
			// made in InitializeComponent.
			if(_collectBtn != null) _collectBtn.Clicked -= OncollectBtnClicked;
			if(_pigBtn != null) _pigBtn.Clicked -= OnPigBtnClicked;
			if(_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
			if(_infoBtn != null) _infoBtn.Clicked -= OninfoBtnClicked;
			// Each removal is independent of the others, so the order of these five lines does not
			// change the result.
			if(_buyBtn != null) _buyBtn.Clicked -= OnBuyBtnClicked;
			#endregion // event unbinding
			
			// Runs only after the unbinding, so the handlers are detached first whatever value
			// disposing has.
			base.Dispose(disposing);
		}
		
		#region logger
		/// <summary>
		/// The logger is one static shared by all instances and named after the class. Constructor
		/// and dispose messages go out at trace level, while events and clicks are logged at info
		/// level.
		/// </summary>
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasurePiggyfeaturePiggyMainViewBase");
		#endregion // logger
	}
		
}

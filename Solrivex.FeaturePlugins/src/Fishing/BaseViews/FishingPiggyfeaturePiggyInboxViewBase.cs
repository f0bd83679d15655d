/*
 * Wraps an already-built scene node tree as a view: the constructor adopts the given root, finds a
 * fixed set of named descendants by type and name, and throws ViewVerificationException if any is
 * missing. The found nodes are exposed through getter-only properties. Each state-carrying node
 * gets paired methods that send a named string event to its StateMachine, either through
 * ContextMarshaller or, in the _Sync form with marshal false, directly. Button clicks are relayed
 * through virtual handlers to public Action events, and Dispose detaches those handlers before the
 * base class disposes.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
using MetroLog.Layouts;
using MetroLog.Targets;
using System;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
	/// <summary>
	/// Every found node is kept in a protected field, so a subclass can reach it without the
	/// property, and the two click handlers are protected virtual, so a subclass can override them.
	/// </summary>
	public class FishingPiggyfeaturePiggyInboxViewBase : Node
	{
		/// <summary>
		/// One static logger is shared by all instances; Trace marks lifecycle calls, and Info
		/// marks each marshalled event send and each click.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FishingPiggyfeaturePiggyInboxViewBase");

		/// <summary>
		/// Holds the root passed to the constructor, which is also added as this node's child, so
		/// SceneRoot returns that inner node rather than this view.
		/// </summary>
		protected Node _root;
		protected ButtonNode _closeBtn;
		protected BitmapTextNode _loyaltyPointsText;
		protected ButtonNode _buyBtn;
		/// <summary>
		/// Searched under _buyBtn, not under _root, so the sale badge must sit inside the buy
		/// button; _oldPriceText is in turn searched under this node.
		/// </summary>
		protected Node _saleBadgeStates;
		protected BitmapTextNode _oldPriceText;
		protected BitmapTextNode _priceText;
		/// <summary>
		/// Container for the four numbered gift slots: amount_N, itemHolder_N and
		/// multiplierFlagStates_N, for N from 0 to 3, are all searched under this node, which also
		/// receives the gifts_1 to gifts_4 and gifts_default events.
		/// </summary>
		protected Node _gifts;
		protected BitmapTextNode _amount_3;
		protected BitmapTextNode _amount_2;
		protected Node _itemHolder_3;
		protected Node _itemHolder_2;
		protected BitmapTextNode _amount_1;
		protected Node _multiplierFlagStates_3;
		/// <summary>
		/// Each of the four slot flags and the logo flag has a child named multiplierFlagText;
		/// because the name repeats, each lookup starts from its own parent flag node, and the
		/// field name joins the parent and child names.
		/// </summary>
		protected BitmapTextNode _multiplierFlagStates_3multiplierFlagText;
		protected Node _itemHolder_1;
		protected Node _multiplierFlagStates_2;
		protected BitmapTextNode _multiplierFlagStates_2multiplierFlagText;
		protected BitmapTextNode _amount_0;
		protected Node _multiplierFlagStates_1;
		protected BitmapTextNode _multiplierFlagStates_1multiplierFlagText;
		protected Node _itemHolder_0;
		protected Node _multiplierFlagStates_0;
		protected BitmapTextNode _multiplierFlagStates_0multiplierFlagText;
		/// <summary>
		/// Searched under _root; the logo flag is then searched under this node, so moving that
		/// flag out of it makes construction throw.
		/// </summary>
		protected Node _logoTextStates;
		protected Node _multiplierFlagStatesLogo;
		protected BitmapTextNode _multiplierFlagStatesLogomultiplierFlagText;
		protected Node _maxedOutStates;

		/// <summary>
		/// Properties are getter-only and return the fields directly, so callers can change what
		/// the nodes show but cannot replace the nodes.
		/// </summary>
		public Node SceneRoot { get => _root; }
		public ButtonNode CloseBtn { get => _closeBtn; }
		public BitmapTextNode LoyaltyPointsText { get => _loyaltyPointsText; }
		public ButtonNode BuyBtn { get => _buyBtn; }
		public Node SaleBadgeStates { get => _saleBadgeStates; }
		public BitmapTextNode OldPriceText { get => _oldPriceText; }
		public BitmapTextNode PriceText { get => _priceText; }
		public Node Gifts { get => _gifts; }
		public BitmapTextNode Amount_3 { get => _amount_3; }
		public BitmapTextNode Amount_2 { get => _amount_2; }
		public Node ItemHolder_3 { get => _itemHolder_3; }
		public Node ItemHolder_2 { get => _itemHolder_2; }
		public BitmapTextNode Amount_1 { get => _amount_1; }
		public Node MultiplierFlagStates_3 { get => _multiplierFlagStates_3; }
		public BitmapTextNode MultiplierFlagStates_3multiplierFlagText { get => _multiplierFlagStates_3multiplierFlagText; }
		public Node ItemHolder_1 { get => _itemHolder_1; }
		public Node MultiplierFlagStates_2 { get => _multiplierFlagStates_2; }
		public BitmapTextNode MultiplierFlagStates_2multiplierFlagText { get => _multiplierFlagStates_2multiplierFlagText; }
		public BitmapTextNode Amount_0 { get => _amount_0; }
		public Node MultiplierFlagStates_1 { get => _multiplierFlagStates_1; }
		public BitmapTextNode MultiplierFlagStates_1multiplierFlagText { get => _multiplierFlagStates_1multiplierFlagText; }
		public Node ItemHolder_0 { get => _itemHolder_0; }
		public Node MultiplierFlagStates_0 { get => _multiplierFlagStates_0; }
		public BitmapTextNode MultiplierFlagStates_0multiplierFlagText { get => _multiplierFlagStates_0multiplierFlagText; }
		public Node LogoTextStates { get => _logoTextStates; }
		public Node MultiplierFlagStatesLogo { get => _multiplierFlagStatesLogo; }
		public BitmapTextNode MultiplierFlagStatesLogomultiplierFlagText { get => _multiplierFlagStatesLogomultiplierFlagText; }
		public Node MaxedOutStates { get => _maxedOutStates; }

		/// <summary>
		/// A null root fails with NullReferenceException before any lookup, because root.Game is
		/// read in the base constructor call; a missing named node fails later with
		/// ViewVerificationException.
		/// </summary>
		public FishingPiggyfeaturePiggyInboxViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// Copies the root's bounds so this wrapper covers the same rectangle as its content;
			// this happens before the search, so the bounds are already set if a lookup then
			// throws.
			BoundingRect = root.BoundingRect;
			// The root becomes a child before InitializeComponent runs, but the lookups search
			// from root itself, not from this node.
			AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// Adds only a trace line around the base call; none of the found nodes is touched here.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		/// <summary>
		/// Mirrors OnInitialize by tracing and deferring to the base; the click handlers stay
		/// attached until Dispose removes them.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}

		/// <summary>
		/// Looks up each node with BfSearch and throws ViewVerificationException naming the field
		/// as soon as one is missing, so construction either finds every node or fails. Order
		/// follows nesting: _buyBtn before _saleBadgeStates and _priceText, _saleBadgeStates before
		/// _oldPriceText, _gifts before its slot nodes, each multiplierFlagStates node before its
		/// text, and _logoTextStates before the logo flag. The Clicked handlers are attached last,
		/// so a failed lookup leaves no subscription. Names are matched exactly as written,
		/// including lowercase ones such as buyBtn and gifts.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if(_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
			_loyaltyPointsText = _root.BfSearch<BitmapTextNode>("LoyaltyPointsText");
			if(_loyaltyPointsText == null) throw new ViewVerificationException("Can not find field _loyaltyPointsText");
			_buyBtn = _root.BfSearch<ButtonNode>("buyBtn");
			if(_buyBtn == null) throw new ViewVerificationException("Can not find field _buyBtn");
			_saleBadgeStates = _buyBtn.BfSearch<Node>("saleBadgeStates");
			if(_saleBadgeStates == null) throw new ViewVerificationException("Can not find field _saleBadgeStates");
			_oldPriceText = _saleBadgeStates.BfSearch<BitmapTextNode>("OldPriceText");
			if(_oldPriceText == null) throw new ViewVerificationException("Can not find field _oldPriceText");
			_priceText = _buyBtn.BfSearch<BitmapTextNode>("PriceText");
			if(_priceText == null) throw new ViewVerificationException("Can not find field _priceText");
			_gifts = _root.BfSearch<Node>("gifts");
			if(_gifts == null) throw new ViewVerificationException("Can not find field _gifts");
			_amount_3 = _gifts.BfSearch<BitmapTextNode>("amount_3");
			if(_amount_3 == null) throw new ViewVerificationException("Can not find field _amount_3");
			_amount_2 = _gifts.BfSearch<BitmapTextNode>("amount_2");
			if(_amount_2 == null) throw new ViewVerificationException("Can not find field _amount_2");
			_itemHolder_3 = _gifts.BfSearch<Node>("itemHolder_3");
			if(_itemHolder_3 == null) throw new ViewVerificationException("Can not find field _itemHolder_3");
			_itemHolder_2 = _gifts.BfSearch<Node>("itemHolder_2");
			if(_itemHolder_2 == null) throw new ViewVerificationException("Can not find field _itemHolder_2");
			_amount_1 = _gifts.BfSearch<BitmapTextNode>("amount_1");
			if(_amount_1 == null) throw new ViewVerificationException("Can not find field _amount_1");
			_multiplierFlagStates_3 = _gifts.BfSearch<Node>("multiplierFlagStates_3");
			if(_multiplierFlagStates_3 == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_3");
			_multiplierFlagStates_3multiplierFlagText = _multiplierFlagStates_3.BfSearch<BitmapTextNode>("multiplierFlagText");
			if(_multiplierFlagStates_3multiplierFlagText == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_3multiplierFlagText");
			_itemHolder_1 = _gifts.BfSearch<Node>("itemHolder_1");
			if(_itemHolder_1 == null) throw new ViewVerificationException("Can not find field _itemHolder_1");
			_multiplierFlagStates_2 = _gifts.BfSearch<Node>("multiplierFlagStates_2");
			if(_multiplierFlagStates_2 == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_2");
			_multiplierFlagStates_2multiplierFlagText = _multiplierFlagStates_2.BfSearch<BitmapTextNode>("multiplierFlagText");
			if(_multiplierFlagStates_2multiplierFlagText == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_2multiplierFlagText");
			_amount_0 = _gifts.BfSearch<BitmapTextNode>("amount_0");
			if(_amount_0 == null) throw new ViewVerificationException("Can not find field _amount_0");
			_multiplierFlagStates_1 = _gifts.BfSearch<Node>("multiplierFlagStates_1");
			if(_multiplierFlagStates_1 == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_1");
			_multiplierFlagStates_1multiplierFlagText = _multiplierFlagStates_1.BfSearch<BitmapTextNode>("multiplierFlagText");
			if(_multiplierFlagStates_1multiplierFlagText == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_1multiplierFlagText");
			_itemHolder_0 = _gifts.BfSearch<Node>("itemHolder_0");
			if(_itemHolder_0 == null) throw new ViewVerificationException("Can not find field _itemHolder_0");
			_multiplierFlagStates_0 = _gifts.BfSearch<Node>("multiplierFlagStates_0");
			if(_multiplierFlagStates_0 == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_0");
			_multiplierFlagStates_0multiplierFlagText = _multiplierFlagStates_0.BfSearch<BitmapTextNode>("multiplierFlagText");
			if(_multiplierFlagStates_0multiplierFlagText == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_0multiplierFlagText");
			_logoTextStates = _root.BfSearch<Node>("logoTextStates");
			if(_logoTextStates == null) throw new ViewVerificationException("Can not find field _logoTextStates");
			_multiplierFlagStatesLogo = _logoTextStates.BfSearch<Node>("multiplierFlagStatesLogo");
			if(_multiplierFlagStatesLogo == null) throw new ViewVerificationException("Can not find field _multiplierFlagStatesLogo");
			_multiplierFlagStatesLogomultiplierFlagText = _multiplierFlagStatesLogo.BfSearch<BitmapTextNode>("multiplierFlagText");
			if(_multiplierFlagStatesLogomultiplierFlagText == null) throw new ViewVerificationException("Can not find field _multiplierFlagStatesLogomultiplierFlagText");
			_maxedOutStates = _root.BfSearch<Node>("maxedOutStates");
			if(_maxedOutStates == null) throw new ViewVerificationException("Can not find field _maxedOutStates");

			_closeBtn.Clicked += OnCloseBtnClicked;
			_buyBtn.Clicked += OnbuyBtnClicked;
		}

		/// <summary>
		/// Each non-Sync sender logs, then passes a closure to ContextMarshaller.MarshalAsync with
		/// Game; the closure reads the field only when it runs and sends a ParamEvent&lt;string&gt;
		/// carrying the event name, here hide, to that node's StateMachine.
		/// </summary>
		public void CloseBtn_hide()
		{
			Log.Info("Sending event CloseBtn hide");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// Each _Sync sender, with marshal left at its default of true, logs and goes through
		/// ContextMarshaller.Marshal instead of MarshalAsync; otherwise it sends the same event as
		/// its non-Sync partner.
		/// </summary>
		public void CloseBtn_hide_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event CloseBtn hide");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			} else {
				// With marshal false there is no log line and no ContextMarshaller call, so
				// SendEvent is called on the calling thread before this method returns.
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		/// <summary>
		/// Sends up to the same close-button state machine as hide; which state each event leads to
		/// is defined by that state machine, not in this class.
		/// </summary>
		public void CloseBtn_up()
		{
			Log.Info("Sending event CloseBtn up");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void CloseBtn_up_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event CloseBtn up");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			} else {
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		/// <summary>
		/// click_sound_play and click_sound_default also go to the close button's state machine,
		/// next to hide and up, through the same marshalled and direct paths.
		/// </summary>
		public void CloseBtn_click_sound_play()
		{
			Log.Info("Sending event CloseBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}

		public void CloseBtn_click_sound_play_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event CloseBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			} else {
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}

		public void CloseBtn_click_sound_default()
		{
			Log.Info("Sending event CloseBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}

		public void CloseBtn_click_sound_default_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event CloseBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			} else {
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}

		/// <summary>
		/// Targets _saleBadgeStates inside the buy button; sale_show and sale_hide are separate
		/// events rather than one toggle, so the caller chooses which one to send.
		/// </summary>
		public void saleBadgeStates_sale_show()
		{
			Log.Info("Sending event saleBadgeStates sale_show");
			ContextMarshaller.MarshalAsync(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show")));
		}

		public void saleBadgeStates_sale_show_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event saleBadgeStates sale_show");
				ContextMarshaller.Marshal(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show")));
			} else {
				_saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show"));
			}
		}

		public void saleBadgeStates_sale_hide()
		{
			Log.Info("Sending event saleBadgeStates sale_hide");
			ContextMarshaller.MarshalAsync(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide")));
		}

		public void saleBadgeStates_sale_hide_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event saleBadgeStates sale_hide");
				ContextMarshaller.Marshal(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide")));
			} else {
				_saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide"));
			}
		}

		/// <summary>
		/// The gifts senders differ only in the event name, gifts_4 down to gifts_1 plus
		/// gifts_default; none of them touches the amount_N or itemHolder_N nodes directly.
		/// </summary>
		public void gifts_gifts_4()
		{
			Log.Info("Sending event gifts gifts_4");
			ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_4")));
		}

		public void gifts_gifts_4_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event gifts gifts_4");
				ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_4")));
			} else {
				_gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_4"));
			}
		}

		public void gifts_gifts_3()
		{
			Log.Info("Sending event gifts gifts_3");
			ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_3")));
		}

		public void gifts_gifts_3_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event gifts gifts_3");
				ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_3")));
			} else {
				_gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_3"));
			}
		}

		/// <summary>
		/// Same pattern with gifts_2; every gifts event goes to the one _gifts state machine, so
		/// the last event processed decides its state.
		/// </summary>
		public void gifts_gifts_2()
		{
			Log.Info("Sending event gifts gifts_2");
			ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_2")));
		}

		public void gifts_gifts_2_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event gifts gifts_2");
				ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_2")));
			} else {
				_gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_2"));
			}
		}

		public void gifts_gifts_1()
		{
			Log.Info("Sending event gifts gifts_1");
			ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_1")));
		}

		public void gifts_gifts_1_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event gifts gifts_1");
				ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_1")));
			} else {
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
			if(marshal) {
				Log.Info("Sending event gifts gifts_default");
				ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_default")));
			} else {
				_gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_default"));
			}
		}

		/// <summary>
		/// The four slot flags and the logo flag each take flag_show and flag_hide; the event
		/// strings repeat across nodes, so the method name, not the string, picks the target state
		/// machine.
		/// </summary>
		public void multiplierFlagStates_3_flag_show()
		{
			Log.Info("Sending event multiplierFlagStates_3 flag_show");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_3.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
		}

		public void multiplierFlagStates_3_flag_show_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event multiplierFlagStates_3 flag_show");
				ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_3.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
			} else {
				_multiplierFlagStates_3.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
			}
		}

		public void multiplierFlagStates_3_flag_hide()
		{
			Log.Info("Sending event multiplierFlagStates_3 flag_hide");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_3.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
		}

		public void multiplierFlagStates_3_flag_hide_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event multiplierFlagStates_3 flag_hide");
				ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_3.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
			} else {
				_multiplierFlagStates_3.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
			}
		}

		public void multiplierFlagStates_2_flag_show()
		{
			Log.Info("Sending event multiplierFlagStates_2 flag_show");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_2.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
		}

		public void multiplierFlagStates_2_flag_show_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event multiplierFlagStates_2 flag_show");
				ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_2.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
			} else {
				_multiplierFlagStates_2.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
			}
		}

		public void multiplierFlagStates_2_flag_hide()
		{
			Log.Info("Sending event multiplierFlagStates_2 flag_hide");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_2.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
		}

		public void multiplierFlagStates_2_flag_hide_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event multiplierFlagStates_2 flag_hide");
				ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_2.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
			} else {
				_multiplierFlagStates_2.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
			}
		}

		public void multiplierFlagStates_1_flag_show()
		{
			Log.Info("Sending event multiplierFlagStates_1 flag_show");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
		}

		public void multiplierFlagStates_1_flag_show_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event multiplierFlagStates_1 flag_show");
				ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
			} else {
				_multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
			}
		}

		public void multiplierFlagStates_1_flag_hide()
		{
			Log.Info("Sending event multiplierFlagStates_1 flag_hide");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
		}

		public void multiplierFlagStates_1_flag_hide_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event multiplierFlagStates_1 flag_hide");
				ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
			} else {
				_multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
			}
		}

		public void multiplierFlagStates_0_flag_show()
		{
			Log.Info("Sending event multiplierFlagStates_0 flag_show");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
		}

		public void multiplierFlagStates_0_flag_show_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event multiplierFlagStates_0 flag_show");
				ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
			} else {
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
			if(marshal) {
				Log.Info("Sending event multiplierFlagStates_0 flag_hide");
				ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
			} else {
				_multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
			}
		}

		/// <summary>
		/// text_sale and text_regular go to _logoTextStates, while the flag found under it has its
		/// own flag_show and flag_hide senders further down.
		/// </summary>
		public void logoTextStates_text_sale()
		{
			Log.Info("Sending event logoTextStates text_sale");
			ContextMarshaller.MarshalAsync(Game, () => _logoTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_sale")));
		}

		public void logoTextStates_text_sale_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event logoTextStates text_sale");
				ContextMarshaller.Marshal(Game, () => _logoTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_sale")));
			} else {
				_logoTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_sale"));
			}
		}

		public void logoTextStates_text_regular()
		{
			Log.Info("Sending event logoTextStates text_regular");
			ContextMarshaller.MarshalAsync(Game, () => _logoTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_regular")));
		}

		public void logoTextStates_text_regular_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event logoTextStates text_regular");
				ContextMarshaller.Marshal(Game, () => _logoTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_regular")));
			} else {
				_logoTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_regular"));
			}
		}

		/// <summary>
		/// Targets the logo flag found under _logoTextStates, a separate state machine from the
		/// four slot flags under _gifts even though the event names match.
		/// </summary>
		public void multiplierFlagStatesLogo_flag_show()
		{
			Log.Info("Sending event multiplierFlagStatesLogo flag_show");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStatesLogo.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
		}

		public void multiplierFlagStatesLogo_flag_show_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event multiplierFlagStatesLogo flag_show");
				ContextMarshaller.Marshal(Game, () => _multiplierFlagStatesLogo.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
			} else {
				_multiplierFlagStatesLogo.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
			}
		}

		public void multiplierFlagStatesLogo_flag_hide()
		{
			Log.Info("Sending event multiplierFlagStatesLogo flag_hide");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStatesLogo.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
		}

		public void multiplierFlagStatesLogo_flag_hide_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event multiplierFlagStatesLogo flag_hide");
				ContextMarshaller.Marshal(Game, () => _multiplierFlagStatesLogo.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
			} else {
				_multiplierFlagStatesLogo.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
			}
		}

		/// <summary>
		/// maxedOut_show and maxedOut_hide target _maxedOutStates, which is found directly under
		/// _root rather than inside the buy button.
		/// </summary>
		public void maxedOutStates_maxedOut_show()
		{
			Log.Info("Sending event maxedOutStates maxedOut_show");
			ContextMarshaller.MarshalAsync(Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show")));
		}

		public void maxedOutStates_maxedOut_show_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event maxedOutStates maxedOut_show");
				ContextMarshaller.Marshal(Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show")));
			} else {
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
			if(marshal) {
				Log.Info("Sending event maxedOutStates maxedOut_hide");
				ContextMarshaller.Marshal(Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide")));
			} else {
				_maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide"));
			}
		}

		/// <summary>
		/// Raised from OnCloseBtnClicked, so subscribers run synchronously inside the close
		/// button's Clicked callback and receive no arguments.
		/// </summary>
		public event Action CloseBtnClicked;
		/// <summary>
		/// Attached to _closeBtn.Clicked at the end of InitializeComponent; an override that skips
		/// the base call stops CloseBtnClicked from being raised.
		/// </summary>
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");
			// Invoking an event with no subscribers would throw NullReferenceException, so the
			// call is skipped when nothing is attached.
			if(CloseBtnClicked != null) {
				CloseBtnClicked();
			}
		}

		/// <summary>
		/// Raised from OnbuyBtnClicked in the same way as CloseBtnClicked; subscribers learn only
		/// that the buy button was clicked, with no price or gift data passed along.
		/// </summary>
		public event Action buyBtnClicked;
		protected virtual void OnbuyBtnClicked()
		{
			Log.Info("buyBtnClicked");
			if(buyBtnClicked != null) {
				buyBtnClicked();
			}
		}

		/// <summary>
		/// Detaches this view's click handlers from both buttons so they no longer call back into a
		/// disposed view, then hands over to the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			// The null checks cover button fields that were never set; removing a handler that was
			// never added leaves a C# event unchanged.
			if(_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
			if(_buyBtn != null) _buyBtn.Clicked -= OnbuyBtnClicked;
			// Runs after both handlers are removed, whatever the value of disposing, because the
			// unsubscription above does not check that flag.
			base.Dispose(disposing);
		}
	}
}

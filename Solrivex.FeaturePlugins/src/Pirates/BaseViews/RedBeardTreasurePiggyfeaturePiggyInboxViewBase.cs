/*
 * Wraps a scene subtree as a view. The constructor adopts the given root as a child, then
 * InitializeComponent finds named descendants by breadth-first search and throws
 * ViewVerificationException at the first one that is missing. Read-only properties expose the
 * found nodes. Method pairs send fixed string events to the state machines of some of those nodes,
 * through ContextMarshaller.MarshalAsync, through ContextMarshaller.Marshal, or directly. Clicks
 * on the close and buy buttons are raised again as CloseBtnClicked and buyBtnClicked, and Dispose
 * removes those button handlers.
 */
using System;
using System.Xml.Serialization;
using Autofac;
using Facebook.Common;
using Solrivex.Network;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Utils;
using MetroLog;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
	/// <summary>
	/// Derives from Node, so the view is itself a scene node that holds the loaded root as its only
	/// added child.
	/// </summary>
	public class RedBeardTreasurePiggyfeaturePiggyInboxViewBase : Node
	{			
		/// <summary>
		/// Assigned first in InitializeComponent and used as the origin for the top-level searches;
		/// the other fields are set from it or from nodes found under it.
		/// </summary>
		protected Node _root;
		protected ButtonNode _closeBtn;
		protected BitmapTextNode _loyaltyPointsText;
		protected ButtonNode _buyBtn;
		/// <summary>
		/// Searched under _buyBtn rather than _root, so the sale badge must sit inside the buy
		/// button's subtree; _oldPriceText is then searched under this node, and _priceText under
		/// _buyBtn.
		/// </summary>
		protected Node _saleBadgeStates;
		protected BitmapTextNode _oldPriceText;
		protected BitmapTextNode _priceText;
		/// <summary>
		/// Container for five gift slots, indices 0 to 4, each with an amount text, an item holder
		/// and a multiplier flag node. Each slot's flag text is searched under its own
		/// multiplierFlagStates node, so the shared child name "multiplierFlagText" resolves to a
		/// different node per slot.
		/// </summary>
		protected Node _gifts;
		protected BitmapTextNode _amount_0;
		protected Node _itemHolder_0;
		protected Node _multiplierFlagStates_0;
		protected BitmapTextNode _multiplierFlagStates_0multiplierFlagText;
		protected BitmapTextNode _amount_1;
		protected Node _itemHolder_1;
		protected Node _multiplierFlagStates_1;
		protected BitmapTextNode _multiplierFlagStates_1multiplierFlagText;
		protected BitmapTextNode _amount_2;
		protected Node _itemHolder_2;
		protected Node _multiplierFlagStates_2;
		protected BitmapTextNode _multiplierFlagStates_2multiplierFlagText;
		protected BitmapTextNode _amount_3;
		protected Node _itemHolder_3;
		protected Node _multiplierFlagStates_3;
		protected BitmapTextNode _multiplierFlagStates_3multiplierFlagText;
		protected BitmapTextNode _amount_4;
		protected Node _itemHolder_4;
		protected Node _multiplierFlagStates_4;
		protected BitmapTextNode _multiplierFlagStates_4multiplierFlagText;
		/// <summary>
		/// Parent of _multiplierFlagStatesLogo, which holds a fifth "multiplierFlagText" node
		/// separate from the ones in the gift slots.
		/// </summary>
		protected Node _logoTextStates;
		protected Node _multiplierFlagStatesLogo;
		protected BitmapTextNode _multiplierFlagStatesLogomultiplierFlagText;
		protected Node _maxedOutStates;

		/// <summary>
		/// Returns the root passed to the constructor, which is a child of this view and not the
		/// view itself.
		/// </summary>
		public Node SceneRoot
		{
			get { return _root; }
		}
		public ButtonNode CloseBtn
		{
			get { return _closeBtn; }
		}
		public BitmapTextNode LoyaltyPointsText
		{
			get { return _loyaltyPointsText; }
		}
		public ButtonNode BuyBtn
		{
			get { return _buyBtn; }
		}
		public Node SaleBadgeStates
		{
			get { return _saleBadgeStates; }
		}
		public BitmapTextNode OldPriceText
		{
			get { return _oldPriceText; }
		}
		public BitmapTextNode PriceText
		{
			get { return _priceText; }
		}
		public Node Gifts
		{
			get { return _gifts; }
		}
		/// <summary>
		/// Expression-bodied getters; they behave the same as the block-bodied getters used for
		/// slot 0 and the other nodes.
		/// </summary>
		public BitmapTextNode Amount_1 => _amount_1;
		public Node ItemHolder_1 => _itemHolder_1;
		public Node MultiplierFlagStates_1 => _multiplierFlagStates_1;
		public BitmapTextNode MultiplierFlagStates_1multiplierFlagText => _multiplierFlagStates_1multiplierFlagText;
		public BitmapTextNode Amount_2 => _amount_2;
		public Node ItemHolder_2 => _itemHolder_2;
		public Node MultiplierFlagStates_2 => _multiplierFlagStates_2;
		public BitmapTextNode MultiplierFlagStates_2multiplierFlagText => _multiplierFlagStates_2multiplierFlagText;
		public BitmapTextNode Amount_3 => _amount_3;
		public Node ItemHolder_3 => _itemHolder_3;
		public Node MultiplierFlagStates_3 => _multiplierFlagStates_3;
		public BitmapTextNode MultiplierFlagStates_3multiplierFlagText => _multiplierFlagStates_3multiplierFlagText;
		public BitmapTextNode Amount_4 => _amount_4;
		public Node ItemHolder_4 => _itemHolder_4;
		public Node MultiplierFlagStates_4 => _multiplierFlagStates_4;
		public BitmapTextNode MultiplierFlagStates_4multiplierFlagText => _multiplierFlagStates_4multiplierFlagText;
		public BitmapTextNode Amount_0
		{
			get { return _amount_0; }
		}
		public Node ItemHolder_0
		{
			get { return _itemHolder_0; }
		}
		public Node MultiplierFlagStates_0
		{
			get { return _multiplierFlagStates_0; }
		}
		public BitmapTextNode MultiplierFlagStates_0multiplierFlagText
		{
			get { return _multiplierFlagStates_0multiplierFlagText; }
		}
		public Node LogoTextStates
		{
			get { return _logoTextStates; }
		}
		public Node MultiplierFlagStatesLogo
		{
			get { return _multiplierFlagStatesLogo; }
		}
		public BitmapTextNode MultiplierFlagStatesLogomultiplierFlagText
		{
			get { return _multiplierFlagStatesLogomultiplierFlagText; }
		}
		public Node MaxedOutStates
		{
			get { return _maxedOutStates; }
		}

		/// <summary>
		/// Static, so one logger is shared by every instance of this view.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<RedBeardTreasurePiggyfeaturePiggyInboxViewBase>();

		/// <summary>
		/// Raised only by OnCloseBtnClicked and OnbuyBtnClicked, and only while the handlers
		/// attached in InitializeComponent are still in place.
		/// </summary>
		public event Action CloseBtnClicked;
		public event Action buyBtnClicked;

		/// <summary>
		/// Reads root.Game and root.ContentManager in the base call, so a null root fails before
		/// any other step. The bounding rectangle is copied before the root is added, so the view
		/// covers the same area as its content. If InitializeComponent throws, construction fails
		/// after the root has already been added as a child.
		/// </summary>
		public RedBeardTreasurePiggyfeaturePiggyInboxViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}
		/// <summary>
		/// Adds only a trace line before the base behaviour.
		/// </summary>
		protected override void OnInitialize()	
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}
		/// <summary>
		/// Adds only a trace line before the base behaviour.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}

		/// <summary>
		/// The lookup order matters, because later searches start from nodes found earlier
		/// (saleBadgeStates under buyBtn, each flag text under its flag node). The search names do
		/// not always match the field casing; for example "buyBtn" and "gifts" are lower case while
		/// "CloseBtn" is not. Click handlers are attached only after every lookup succeeds, so a
		/// failed verification attaches none.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;

			_closeBtn	= _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null)	throw new ViewVerificationException("Can not find field _closeBtn");

			_loyaltyPointsText	= _root.BfSearch<BitmapTextNode>("LoyaltyPointsText");
			if (_loyaltyPointsText == null)	throw new ViewVerificationException("Can not find field _loyaltyPointsText");

			_buyBtn	= _root.BfSearch<ButtonNode>("buyBtn");
			if (_buyBtn == null)	throw new ViewVerificationException("Can not find field _buyBtn");

			_saleBadgeStates	= _buyBtn.BfSearch<Node>("saleBadgeStates");
			if (_saleBadgeStates == null)	throw new ViewVerificationException("Can not find field _saleBadgeStates");

			_oldPriceText	= _saleBadgeStates.BfSearch<BitmapTextNode>("OldPriceText");
			if (_oldPriceText == null)	throw new ViewVerificationException("Can not find field _oldPriceText");

			_priceText	= _buyBtn.BfSearch<BitmapTextNode>("PriceText");
			if (_priceText == null)	throw new ViewVerificationException("Can not find field _priceText");

			_gifts	= _root.BfSearch<Node>("gifts");
			if (_gifts == null)	throw new ViewVerificationException("Can not find field _gifts");

			_amount_0	= _gifts.BfSearch<BitmapTextNode>("amount_0");
			if (_amount_0 == null)	throw new ViewVerificationException("Can not find field _amount_0");

			_itemHolder_0	= _gifts.BfSearch<Node>("itemHolder_0");
			if (_itemHolder_0 == null)	throw new ViewVerificationException("Can not find field _itemHolder_0");

			_multiplierFlagStates_0	= _gifts.BfSearch<Node>("multiplierFlagStates_0");
			if (_multiplierFlagStates_0 == null)	throw new ViewVerificationException("Can not find field _multiplierFlagStates_0");

			_multiplierFlagStates_0multiplierFlagText	= _multiplierFlagStates_0.BfSearch<BitmapTextNode>("multiplierFlagText");
			if (_multiplierFlagStates_0multiplierFlagText == null)	throw new ViewVerificationException("Can not find field _multiplierFlagStates_0multiplierFlagText");
			_amount_1	= _gifts.BfSearch<BitmapTextNode>("amount_1");
			if (_amount_1 == null)	throw new ViewVerificationException("Can not find field _amount_1");
			_itemHolder_1	= _gifts.BfSearch<Node>("itemHolder_1");
			if (_itemHolder_1 == null)	throw new ViewVerificationException("Can not find field _itemHolder_1");
			_multiplierFlagStates_1	= _gifts.BfSearch<Node>("multiplierFlagStates_1");
			if (_multiplierFlagStates_1 == null)	throw new ViewVerificationException("Can not find field _multiplierFlagStates_1");
			_multiplierFlagStates_1multiplierFlagText	= _multiplierFlagStates_1.BfSearch<BitmapTextNode>("multiplierFlagText");
			if (_multiplierFlagStates_1multiplierFlagText == null)	throw new ViewVerificationException("Can not find field _multiplierFlagStates_1multiplierFlagText");
			_amount_2	= _gifts.BfSearch<BitmapTextNode>("amount_2");
			if (_amount_2 == null)	throw new ViewVerificationException("Can not find field _amount_2");
			_itemHolder_2	= _gifts.BfSearch<Node>("itemHolder_2");
			if (_itemHolder_2 == null)	throw new ViewVerificationException("Can not find field _itemHolder_2");
			_multiplierFlagStates_2	= _gifts.BfSearch<Node>("multiplierFlagStates_2");
			if (_multiplierFlagStates_2 == null)	throw new ViewVerificationException("Can not find field _multiplierFlagStates_2");
			_multiplierFlagStates_2multiplierFlagText	= _multiplierFlagStates_2.BfSearch<BitmapTextNode>("multiplierFlagText");
			if (_multiplierFlagStates_2multiplierFlagText == null)	throw new ViewVerificationException("Can not find field _multiplierFlagStates_2multiplierFlagText");
			_amount_3	= _gifts.BfSearch<BitmapTextNode>("amount_3");
			if (_amount_3 == null)	throw new ViewVerificationException("Can not find field _amount_3");
			_itemHolder_3	= _gifts.BfSearch<Node>("itemHolder_3");
			if (_itemHolder_3 == null)	throw new ViewVerificationException("Can not find field _itemHolder_3");
			_multiplierFlagStates_3	= _gifts.BfSearch<Node>("multiplierFlagStates_3");
			if (_multiplierFlagStates_3 == null)	throw new ViewVerificationException("Can not find field _multiplierFlagStates_3");
			_multiplierFlagStates_3multiplierFlagText	= _multiplierFlagStates_3.BfSearch<BitmapTextNode>("multiplierFlagText");
			if (_multiplierFlagStates_3multiplierFlagText == null)	throw new ViewVerificationException("Can not find field _multiplierFlagStates_3multiplierFlagText");
			_amount_4	= _gifts.BfSearch<BitmapTextNode>("amount_4");
			if (_amount_4 == null)	throw new ViewVerificationException("Can not find field _amount_4");
			_itemHolder_4	= _gifts.BfSearch<Node>("itemHolder_4");
			if (_itemHolder_4 == null)	throw new ViewVerificationException("Can not find field _itemHolder_4");
			_multiplierFlagStates_4	= _gifts.BfSearch<Node>("multiplierFlagStates_4");
			if (_multiplierFlagStates_4 == null)	throw new ViewVerificationException("Can not find field _multiplierFlagStates_4");
			_multiplierFlagStates_4multiplierFlagText	= _multiplierFlagStates_4.BfSearch<BitmapTextNode>("multiplierFlagText");
			if (_multiplierFlagStates_4multiplierFlagText == null)	throw new ViewVerificationException("Can not find field _multiplierFlagStates_4multiplierFlagText");

			_logoTextStates	= _root.BfSearch<Node>("logoTextStates");
			if (_logoTextStates == null)	throw new ViewVerificationException("Can not find field _logoTextStates");

			_multiplierFlagStatesLogo	= _logoTextStates.BfSearch<Node>("multiplierFlagStatesLogo");
			if (_multiplierFlagStatesLogo == null)	throw new ViewVerificationException("Can not find field _multiplierFlagStatesLogo");

			_multiplierFlagStatesLogomultiplierFlagText	= _multiplierFlagStatesLogo.BfSearch<BitmapTextNode>("multiplierFlagText");
			if (_multiplierFlagStatesLogomultiplierFlagText == null)	throw new ViewVerificationException("Can not find field _multiplierFlagStatesLogomultiplierFlagText");

			_maxedOutStates	= _root.BfSearch<Node>("maxedOutStates");
			if (_maxedOutStates == null)	throw new ViewVerificationException("Can not find field _maxedOutStates");


			_closeBtn.Clicked +=OnCloseBtnClicked;
			_buyBtn.Clicked +=OnbuyBtnClicked;

		}
		/// <summary>
		/// Logs, then passes the "hide" send to ContextMarshaller.MarshalAsync with this view's
		/// Game. The event string has to match an event defined in the close button's state
		/// machine.
		/// </summary>
		public void CloseBtn_hide() 
		{
			Log.Info("Sending event CloseBtn hide");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// With marshal true, the send goes through ContextMarshaller.Marshal instead of
		/// MarshalAsync. With marshal false, the event is sent on the calling thread and the log
		/// line is skipped; for example, CloseBtn_hide_Sync(false) sends "hide" straight to
		/// _closeBtn.StateMachine and writes nothing to the log.
		/// </summary>
		public void CloseBtn_hide_Sync(bool marshal = true) 
		{
			if (marshal) 
			{
				Log.Info("Sending event CloseBtn hide");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else 
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		/// <summary>
		/// Same three-way pattern as the hide pair, sending "up" to the close button's state
		/// machine.
		/// </summary>
		public void CloseBtn_up() 
		{
			Log.Info("Sending event CloseBtn up");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void CloseBtn_up_Sync(bool marshal = true) 
		{
			if (marshal) 
			{
				Log.Info("Sending event CloseBtn up");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else 
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		/// <summary>
		/// Sends "click_sound_play" to the close button's state machine; "click_sound_default"
		/// below is a separate event on the same machine.
		/// </summary>
		public void CloseBtn_click_sound_play() 
		{
			Log.Info("Sending event CloseBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}

		public void CloseBtn_click_sound_play_Sync(bool marshal = true) 
		{
			if (marshal) 
			{
				Log.Info("Sending event CloseBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			}
			else 
			{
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
			if (marshal) 
			{
				Log.Info("Sending event CloseBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			}
			else 
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}
		/// <summary>
		/// Targets the badge node found inside the buy button, so these events change that nested
		/// node's state and not the button's own state.
		/// </summary>
		public void saleBadgeStates_sale_show() 
		{
			Log.Info("Sending event saleBadgeStates sale_show");
			ContextMarshaller.MarshalAsync(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show")));
		}

		public void saleBadgeStates_sale_show_Sync(bool marshal = true) 
		{
			if (marshal) 
			{
				Log.Info("Sending event saleBadgeStates sale_show");
				ContextMarshaller.Marshal(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show")));
			}
			else 
			{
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
			if (marshal) 
			{
				Log.Info("Sending event saleBadgeStates sale_hide");
				ContextMarshaller.Marshal(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide")));
			}
			else 
			{
				_saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide"));
			}
		}
		/// <summary>
		/// Sends "gifts_1" or "gifts_default" to the state machine of the gifts container as a
		/// whole, not to any single slot.
		/// </summary>
		public void gifts_gifts_1() 
		{
			Log.Info("Sending event gifts gifts_1");
			ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_1")));
		}

		public void gifts_gifts_1_Sync(bool marshal = true) 
		{
			if (marshal) 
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
			if (marshal) 
			{
				Log.Info("Sending event gifts gifts_default");
				ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_default")));
			}
			else 
			{
				_gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_default"));
			}
		}
		/// <summary>
		/// Slot 0 is the only gift slot with flag show and hide methods here; the flag nodes of
		/// slots 1 to 4 can be reached only through their properties.
		/// </summary>
		public void multiplierFlagStates_0_flag_show() 
		{
			Log.Info("Sending event multiplierFlagStates_0 flag_show");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
		}

		public void multiplierFlagStates_0_flag_show_Sync(bool marshal = true) 
		{
			if (marshal) 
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
			if (marshal) 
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
		/// The "text_sale" and "text_regular" pair drives the logo text node, independent of the
		/// badge events sent to saleBadgeStates.
		/// </summary>
		public void logoTextStates_text_sale() 
		{
			Log.Info("Sending event logoTextStates text_sale");
			ContextMarshaller.MarshalAsync(Game, () => _logoTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_sale")));
		}

		public void logoTextStates_text_sale_Sync(bool marshal = true) 
		{
			if (marshal) 
			{
				Log.Info("Sending event logoTextStates text_sale");
				ContextMarshaller.Marshal(Game, () => _logoTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_sale")));
			}
			else 
			{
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
			if (marshal) 
			{
				Log.Info("Sending event logoTextStates text_regular");
				ContextMarshaller.Marshal(Game, () => _logoTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_regular")));
			}
			else 
			{
				_logoTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_regular"));
			}
		}
		/// <summary>
		/// Uses the same "flag_show" and "flag_hide" names as slot 0, but sends them to the logo's
		/// own flag state machine.
		/// </summary>
		public void multiplierFlagStatesLogo_flag_show() 
		{
			Log.Info("Sending event multiplierFlagStatesLogo flag_show");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStatesLogo.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
		}

		public void multiplierFlagStatesLogo_flag_show_Sync(bool marshal = true) 
		{
			if (marshal) 
			{
				Log.Info("Sending event multiplierFlagStatesLogo flag_show");
				ContextMarshaller.Marshal(Game, () => _multiplierFlagStatesLogo.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
			}
			else 
			{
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
			if (marshal) 
			{
				Log.Info("Sending event multiplierFlagStatesLogo flag_hide");
				ContextMarshaller.Marshal(Game, () => _multiplierFlagStatesLogo.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
			}
			else 
			{
				_multiplierFlagStatesLogo.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
			}
		}
		/// <summary>
		/// The "maxedOut_show" and "maxedOut_hide" pair drives the maxedOutStates node found
		/// directly under the root.
		/// </summary>
		public void maxedOutStates_maxedOut_show() 
		{
			Log.Info("Sending event maxedOutStates maxedOut_show");
			ContextMarshaller.MarshalAsync(Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show")));
		}

		public void maxedOutStates_maxedOut_show_Sync(bool marshal = true) 
		{
			if (marshal) 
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
			if (marshal) 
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
		/// Virtual so a subclass can react to the click. An override that does not call the base
		/// stops CloseBtnClicked from being raised. The null check skips raising when nothing is
		/// subscribed.
		/// </summary>
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");

			if (CloseBtnClicked != null)
			{
				CloseBtnClicked();
					
			}
		}

		/// <summary>
		/// Forwards the buy button click in the same way; an override that does not call the base
		/// stops buyBtnClicked from being raised.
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
		/// The null checks let Dispose run on a view whose construction stopped before the buttons
		/// were found. Handlers are removed before base.Dispose, so later clicks on those buttons
		/// no longer reach this view.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_closeBtn != null)	_closeBtn.Clicked -=OnCloseBtnClicked;
			if (_buyBtn != null)	_buyBtn.Clicked -=OnbuyBtnClicked;
			base.Dispose(disposing);
		}
	}
}

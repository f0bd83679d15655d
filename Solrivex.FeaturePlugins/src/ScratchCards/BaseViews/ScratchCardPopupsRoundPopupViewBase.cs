/*
 * Wraps a loaded scene subtree as a popup view. The constructor adopts the given root node, then
 * resolves a fixed set of named child nodes. It throws ViewVerificationException at the first node
 * it cannot find, so every instance that is built has all of them. Callers read those nodes
 * through read-only properties and drive the popup with methods that each send one fixed string
 * event to one node's StateMachine. Those sends go through ContextMarshaller with Game, or
 * directly for a _Sync call with marshal false. Clicks on the two buttons are forwarded as
 * closeBtnClicked and collectBtnClicked until Dispose unhooks them.
 */
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.ScratchCards.BaseViews
{
	public class ScratchCardPopupsRoundPopupViewBase : Node
	{
		/// <summary>
		/// One logger is shared by every instance and every subclass under the same fixed name.
		/// Trace marks lifecycle steps, and Info marks each event send that goes through
		/// ContextMarshaller and each button click.
		/// </summary>
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ScratchCardPopupsRoundPopupViewBase");
		
		/// <summary>
		/// Holds the root passed to the constructor, which is the only node this class adds as a
		/// child; every other field below is found inside its subtree. The fields are protected, so
		/// a subclass can reassign them. The properties, and the event methods' lambdas, read each
		/// field at the moment they run, so they follow any reassignment.
		/// </summary>
		protected Node _root;
		protected Node _modes;
		/// <summary>
		/// Found under _modes, not directly under _root, and then used as the search scope for
		/// _durationTextAnim and _balanceText. If the scene moves this node out of the Modes
		/// subtree, construction throws.
		/// </summary>
		protected Node _cocktailBalanceStates;
		protected BitmapTextNode _durationTextAnim;
		protected BitmapTextNode _balanceText;
		/// <summary>
		/// Its Clicked event is subscribed in InitializeComponent and unsubscribed in Dispose.
		/// Those two places must stay in step, or a disposed view would keep receiving clicks.
		/// </summary>
		protected ButtonNode _closeBtn;
		protected ButtonNode _collectBtn;
		/// <summary>
		/// Parent scope for the four item nodes. The itemMode_1 to itemMode_4 methods send the
		/// strings "1" to "4" to this node's state machine, not to any item node.
		/// </summary>
		protected Node _itemMode;
		/// <summary>
		/// Each item node is looked up under _itemMode, and its text is then looked up by searching
		/// from that item node. All four text nodes share the name "amount", so starting the search
		/// at item_0 rather than at _itemMode is what pairs _item_0amount with item_0.
		/// </summary>
		protected Node _item_0;
		protected BitmapTextNode _item_0amount;
		protected Node _item_1;
		protected BitmapTextNode _item_1amount;
		protected Node _item_2;
		protected BitmapTextNode _item_2amount;
		protected Node _item_3;
		protected BitmapTextNode _item_3amount;
		/// <summary>
		/// Found under _modes, like _prizeTxt, and not under _cocktailBalanceStates where
		/// _balanceText is found. The two cocktail-related texts therefore come from different
		/// branches of the scene.
		/// </summary>
		protected BitmapTextNode _cocktailAmount;
		protected BitmapTextNode _prizeTxt;

		/// <summary>
		/// Returns the same node that was passed to the constructor. Like every property below, it
		/// only reads its field, so after a successful constructor none of them return null unless
		/// a subclass has overwritten the field.
		/// </summary>
		public Node SceneRoot
		{
			get { return _root; }
		}
		
		public Node Modes
		{
			get { return _modes; }
		}
		
		public Node CocktailBalanceStates
		{
			get { return _cocktailBalanceStates; }
		}
		
		public BitmapTextNode DurationTextAnim
		{
			get { return _durationTextAnim; }
		}
		
		public BitmapTextNode BalanceText
		{
			get { return _balanceText; }
		}
		
		public ButtonNode CloseBtn
		{
			get { return _closeBtn; }
		}
		
		public ButtonNode CollectBtn
		{
			get { return _collectBtn; }
		}
		
		public Node ItemMode
		{
			get { return _itemMode; }
		}
		
		public Node Item_0
		{
			get { return _item_0; }
		}
		
		/// <summary>
		/// This is the text node found inside Item_0, not the item node itself. State events for
		/// that slot go to Item_0 through the item_0_ methods, not to this node.
		/// </summary>
		public BitmapTextNode Item_0amount
		{
			get { return _item_0amount; }
		}
		
		public Node Item_1
		{
			get { return _item_1; }
		}
		
		public BitmapTextNode Item_1amount
		{
			get { return _item_1amount; }
		}
		
		public Node Item_2
		{
			get { return _item_2; }
		}
		
		public BitmapTextNode Item_2amount
		{
			get { return _item_2amount; }
		}
		
		public Node Item_3
		{
			get { return _item_3; }
		}
		
		public BitmapTextNode Item_3amount
		{
			get { return _item_3amount; }
		}
		
		public BitmapTextNode CocktailAmount
		{
			get { return _cocktailAmount; }
		}
		
		public BitmapTextNode PrizeTxt
		{
			get { return _prizeTxt; }
		}

		/// <summary>
		/// Raised from OncloseBtnClicked on each Clicked of _closeBtn. The forwarding does not go
		/// through ContextMarshaller, so handlers run wherever the button raises Clicked.
		/// </summary>
		public event Action closeBtnClicked;
		/// <summary>
		/// Same forwarding as closeBtnClicked, but for _collectBtn.
		/// </summary>
		public event Action collectBtnClicked;

		/// <summary>
		/// Builds this node from root's Game and ContentManager. A null root therefore throws
		/// NullReferenceException in the base call, before any logging.
		/// </summary>
		public ScratchCardPopupsRoundPopupViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// Copies root's bounds so this wrapper covers the same rectangle as the content it
			// wraps.
			BoundingRect = root.BoundingRect;
			// Root becomes this node's child before the lookups run. If InitializeComponent then
			// throws, the constructor fails and the caller never receives this instance.
			AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// Only logs and defers to Node. No lookup or subscription happens here, because all of
		/// that is done once in the constructor.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		/// <summary>
		/// Logs and defers to Node. The button handlers stay subscribed at this point and are
		/// removed only in Dispose.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}
		
		/// <summary>
		/// Resolves each field by calling BfSearch on its parent scope: _root for Modes, then
		/// _modes, _cocktailBalanceStates, _itemMode or an item node. Every result is checked for
		/// null at once, throwing ViewVerificationException that names the field. A parent must be
		/// assigned before its children are searched, so the order of these steps matters. The
		/// Clicked handlers are attached only after the last check passes, so a missing node leaves
		/// no subscription behind. For example, a scene without prizeTxt assigns every earlier
		/// field and then throws.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null)
				throw new ViewVerificationException("Can not find field _modes");
			_cocktailBalanceStates = _modes.BfSearch<Node>("cocktailBalanceStates");
			if (_cocktailBalanceStates == null)
				throw new ViewVerificationException("Can not find field _cocktailBalanceStates");
			_durationTextAnim = _cocktailBalanceStates.BfSearch<BitmapTextNode>("durationTextAnim");
			if (_durationTextAnim == null)
				throw new ViewVerificationException("Can not find field _durationTextAnim");
			_balanceText = _cocktailBalanceStates.BfSearch<BitmapTextNode>("balanceText");
			if (_balanceText == null)
				throw new ViewVerificationException("Can not find field _balanceText");
			_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
			if (_closeBtn == null)
				throw new ViewVerificationException("Can not find field _closeBtn");
			_collectBtn = _modes.BfSearch<ButtonNode>("collectBtn");
			if (_collectBtn == null)
				throw new ViewVerificationException("Can not find field _collectBtn");
			_itemMode = _modes.BfSearch<Node>("itemMode");
			if (_itemMode == null)
				throw new ViewVerificationException("Can not find field _itemMode");
			_item_0 = _itemMode.BfSearch<Node>("item_0");
			if (_item_0 == null)
				throw new ViewVerificationException("Can not find field _item_0");
			_item_0amount = _item_0.BfSearch<BitmapTextNode>("amount");
			if (_item_0amount == null)
				throw new ViewVerificationException("Can not find field _item_0amount");
			_item_1 = _itemMode.BfSearch<Node>("item_1");
			if (_item_1 == null)
				throw new ViewVerificationException("Can not find field _item_1");
			_item_1amount = _item_1.BfSearch<BitmapTextNode>("amount");
			if (_item_1amount == null)
				throw new ViewVerificationException("Can not find field _item_1amount");
			_item_2 = _itemMode.BfSearch<Node>("item_2");
			if (_item_2 == null)
				throw new ViewVerificationException("Can not find field _item_2");
			_item_2amount = _item_2.BfSearch<BitmapTextNode>("amount");
			if (_item_2amount == null)
				throw new ViewVerificationException("Can not find field _item_2amount");
			_item_3 = _itemMode.BfSearch<Node>("item_3");
			if (_item_3 == null)
				throw new ViewVerificationException("Can not find field _item_3");
			_item_3amount = _item_3.BfSearch<BitmapTextNode>("amount");
			if (_item_3amount == null)
				throw new ViewVerificationException("Can not find field _item_3amount");
			_cocktailAmount = _modes.BfSearch<BitmapTextNode>("cocktailAmount");
			if (_cocktailAmount == null)
				throw new ViewVerificationException("Can not find field _cocktailAmount");
			_prizeTxt = _modes.BfSearch<BitmapTextNode>("prizeTxt");
			if (_prizeTxt == null)
				throw new ViewVerificationException("Can not find field _prizeTxt");
			_closeBtn.Clicked += OncloseBtnClicked;
			_collectBtn.Clicked += OncollectBtnClicked;
		}
		
		/// <summary>
		/// Sends "show_cocktails" to the Modes state machine through MarshalAsync on Game. A new
		/// ParamEvent is built for each call, so two calls send two separate event objects.
		/// </summary>
		public void Modes_show_cocktails()
		{
			Log.Info("Sending event Modes show_cocktails");
			// Only the lambda is handed to ContextMarshaller. The Log.Info above it runs on the
			// caller's thread, so the log records the request, not the moment the state machine
			// handles it.
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_cocktails")));
		}
		
		/// <summary>
		/// The _Sync twin of Modes_show_cocktails. With marshal true, it logs and passes the same
		/// lambda to ContextMarshaller.Marshal instead of MarshalAsync. With marshal false, it
		/// sends directly and writes no log line. Every _Sync method in this class follows this
		/// pattern.
		/// </summary>
		public void Modes_show_cocktails_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes show_cocktails");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_cocktails")));
			}
			else
			{
				// Unlike the branch above, nothing here goes through ContextMarshaller or Game, so
				// SendEvent runs at once on the caller's thread, before this method returns.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show_cocktails"));
			}
		}
		
		/// <summary>
		/// The Modes node is sent five event names by this class: show, hide, show_cocktails,
		/// hide_cocktails and empty. This method sends "hide".
		/// </summary>
		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		
		public void Modes_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes hide");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		
		/// <summary>
		/// Each method and its _Sync twin repeat the same string literal, three times per pair.
		/// Renaming an event such as "hide_cocktails" in the scene means changing all three.
		/// </summary>
		public void Modes_hide_cocktails()
		{
			Log.Info("Sending event Modes hide_cocktails");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_cocktails")));
		}
		
		public void Modes_hide_cocktails_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes hide_cocktails");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_cocktails")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide_cocktails"));
			}
		}
		
		/// <summary>
		/// Sends "show" through MarshalAsync. As with every method here, the caller gets nothing
		/// back from SendEvent.
		/// </summary>
		public void Modes_show()
		{
			Log.Info("Sending event Modes show");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		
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
		/// Sends "empty" to _modes, the same node that receives show and hide.
		/// _cocktailBalanceStates has its own separate event, coctailBalance_empty, sent by a
		/// different method.
		/// </summary>
		public void Modes_empty()
		{
			Log.Info("Sending event Modes empty");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}
		
		public void Modes_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes empty");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}
		
		/// <summary>
		/// Sends "coctailBalance_anim" to the StateMachine of the _cocktailBalanceStates node. That
		/// node is found under Modes, so this event goes to its own StateMachine, not to the one
		/// the Modes_ methods use.
		/// </summary>
		public void cocktailBalanceStates_coctailBalance_anim()
		{
			Log.Info("Sending event cocktailBalanceStates coctailBalance_anim");
			// The lambda reads _cocktailBalanceStates when it runs, not when this method is
			// called.
			ContextMarshaller.MarshalAsync(Game, () => _cocktailBalanceStates.StateMachine.SendEvent(new ParamEvent<string>("coctailBalance_anim")));
		}
		
		public void cocktailBalanceStates_coctailBalance_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cocktailBalanceStates coctailBalance_anim");
				ContextMarshaller.Marshal(Game, () => _cocktailBalanceStates.StateMachine.SendEvent(new ParamEvent<string>("coctailBalance_anim")));
			}
			else
			{
				_cocktailBalanceStates.StateMachine.SendEvent(new ParamEvent<string>("coctailBalance_anim"));
			}
		}
		
		/// <summary>
		/// The second of the two events for _cocktailBalanceStates, sending "coctailBalance_empty"
		/// in the same way.
		/// </summary>
		public void cocktailBalanceStates_coctailBalance_empty()
		{
			Log.Info("Sending event cocktailBalanceStates coctailBalance_empty");
			ContextMarshaller.MarshalAsync(Game, () => _cocktailBalanceStates.StateMachine.SendEvent(new ParamEvent<string>("coctailBalance_empty")));
		}
		
		public void cocktailBalanceStates_coctailBalance_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cocktailBalanceStates coctailBalance_empty");
				ContextMarshaller.Marshal(Game, () => _cocktailBalanceStates.StateMachine.SendEvent(new ParamEvent<string>("coctailBalance_empty")));
			}
			else
			{
				_cocktailBalanceStates.StateMachine.SendEvent(new ParamEvent<string>("coctailBalance_empty"));
			}
		}
		
		/// <summary>
		/// Sends "sound_play" to the close button's own state machine. Nothing in this class calls
		/// it on a click, so callers or subclasses decide when to send it.
		/// </summary>
		public void closeBtn_sound_play()
		{
			Log.Info("Sending event closeBtn sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
		}
		
		public void closeBtn_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn sound_play");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}
		
		/// <summary>
		/// Pairs with closeBtn_sound_play, sending "sound_stop" to the same button node.
		/// </summary>
		public void closeBtn_sound_stop()
		{
			Log.Info("Sending event closeBtn sound_stop");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
		}
		
		public void closeBtn_sound_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn sound_stop");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}
		
		/// <summary>
		/// Uses the same "sound_play" string as the close button, but delivers it to _collectBtn.
		/// Each button's state machine receives only the sound events sent to it.
		/// </summary>
		public void collectBtn_sound_play()
		{
			Log.Info("Sending event collectBtn sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
		}
		
		public void collectBtn_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event collectBtn sound_play");
				ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			}
			else
			{
				_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}
		
		public void collectBtn_sound_stop()
		{
			Log.Info("Sending event collectBtn sound_stop");
			ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
		}
		
		public void collectBtn_sound_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event collectBtn sound_stop");
				ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			}
			else
			{
				_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}
		
		/// <summary>
		/// Sends the string "3" to _itemMode. The four itemMode_ methods differ only in this string
		/// and are declared in the order 3, 2, 4, 1. No method takes the number as a parameter, so
		/// each value has its own method.
		/// </summary>
		public void itemMode_3()
		{
			Log.Info("Sending event itemMode 3");
			// The event parameter is the text "3", not an integer.
			ContextMarshaller.MarshalAsync(Game, () => _itemMode.StateMachine.SendEvent(new ParamEvent<string>("3")));
		}
		
		public void itemMode_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event itemMode 3");
				ContextMarshaller.Marshal(Game, () => _itemMode.StateMachine.SendEvent(new ParamEvent<string>("3")));
			}
			else
			{
				_itemMode.StateMachine.SendEvent(new ParamEvent<string>("3"));
			}
		}
		
		public void itemMode_2()
		{
			Log.Info("Sending event itemMode 2");
			ContextMarshaller.MarshalAsync(Game, () => _itemMode.StateMachine.SendEvent(new ParamEvent<string>("2")));
		}
		
		public void itemMode_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event itemMode 2");
				ContextMarshaller.Marshal(Game, () => _itemMode.StateMachine.SendEvent(new ParamEvent<string>("2")));
			}
			else
			{
				_itemMode.StateMachine.SendEvent(new ParamEvent<string>("2"));
			}
		}
		
		public void itemMode_4()
		{
			Log.Info("Sending event itemMode 4");
			ContextMarshaller.MarshalAsync(Game, () => _itemMode.StateMachine.SendEvent(new ParamEvent<string>("4")));
		}
		
		public void itemMode_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event itemMode 4");
				ContextMarshaller.Marshal(Game, () => _itemMode.StateMachine.SendEvent(new ParamEvent<string>("4")));
			}
			else
			{
				_itemMode.StateMachine.SendEvent(new ParamEvent<string>("4"));
			}
		}
		
		/// <summary>
		/// Sends "1". Together with itemMode_2 to itemMode_4, these are the only strings this class
		/// sends to _itemMode.
		/// </summary>
		public void itemMode_1()
		{
			Log.Info("Sending event itemMode 1");
			ContextMarshaller.MarshalAsync(Game, () => _itemMode.StateMachine.SendEvent(new ParamEvent<string>("1")));
		}
		
		public void itemMode_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event itemMode 1");
				ContextMarshaller.Marshal(Game, () => _itemMode.StateMachine.SendEvent(new ParamEvent<string>("1")));
			}
			else
			{
				_itemMode.StateMachine.SendEvent(new ParamEvent<string>("1"));
			}
		}
		
		/// <summary>
		/// First of eleven event methods per item node. Each of item_0 to item_3 gets the same
		/// eleven names: coin2_1, cat2_3, coin2_2, coin3_1, coin3_2, bag_1, cat4_3, coin4_2,
		/// coin4_1, cat3_3 and cat1_3. Each name has an async form and a _Sync form, and only the
		/// target field changes between items.
		/// </summary>
		public void item_0_coin2_1()
		{
			Log.Info("Sending event item_0 coin2_1");
			ContextMarshaller.MarshalAsync(Game, () => _item_0.StateMachine.SendEvent(new ParamEvent<string>("coin2_1")));
		}
		
		/// <summary>
		/// With marshal false, this sends on the caller's thread and skips logging, so a burst of
		/// direct calls leaves no trace in the log. The marshalled form writes one Info line per
		/// call.
		/// </summary>
		public void item_0_coin2_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_0 coin2_1");
				ContextMarshaller.Marshal(Game, () => _item_0.StateMachine.SendEvent(new ParamEvent<string>("coin2_1")));
			}
			else
			{
				_item_0.StateMachine.SendEvent(new ParamEvent<string>("coin2_1"));
			}
		}
		
		public void item_0_cat2_3()
		{
			Log.Info("Sending event item_0 cat2_3");
			ContextMarshaller.MarshalAsync(Game, () => _item_0.StateMachine.SendEvent(new ParamEvent<string>("cat2_3")));
		}
		
		public void item_0_cat2_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_0 cat2_3");
				ContextMarshaller.Marshal(Game, () => _item_0.StateMachine.SendEvent(new ParamEvent<string>("cat2_3")));
			}
			else
			{
				_item_0.StateMachine.SendEvent(new ParamEvent<string>("cat2_3"));
			}
		}
		
		public void item_0_coin2_2()
		{
			Log.Info("Sending event item_0 coin2_2");
			ContextMarshaller.MarshalAsync(Game, () => _item_0.StateMachine.SendEvent(new ParamEvent<string>("coin2_2")));
		}
		
		public void item_0_coin2_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_0 coin2_2");
				ContextMarshaller.Marshal(Game, () => _item_0.StateMachine.SendEvent(new ParamEvent<string>("coin2_2")));
			}
			else
			{
				_item_0.StateMachine.SendEvent(new ParamEvent<string>("coin2_2"));
			}
		}
		
		public void item_0_coin3_1()
		{
			Log.Info("Sending event item_0 coin3_1");
			ContextMarshaller.MarshalAsync(Game, () => _item_0.StateMachine.SendEvent(new ParamEvent<string>("coin3_1")));
		}
		
		public void item_0_coin3_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_0 coin3_1");
				ContextMarshaller.Marshal(Game, () => _item_0.StateMachine.SendEvent(new ParamEvent<string>("coin3_1")));
			}
			else
			{
				_item_0.StateMachine.SendEvent(new ParamEvent<string>("coin3_1"));
			}
		}
		
		public void item_0_coin3_2()
		{
			Log.Info("Sending event item_0 coin3_2");
			ContextMarshaller.MarshalAsync(Game, () => _item_0.StateMachine.SendEvent(new ParamEvent<string>("coin3_2")));
		}
		
		public void item_0_coin3_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_0 coin3_2");
				ContextMarshaller.Marshal(Game, () => _item_0.StateMachine.SendEvent(new ParamEvent<string>("coin3_2")));
			}
			else
			{
				_item_0.StateMachine.SendEvent(new ParamEvent<string>("coin3_2"));
			}
		}
		
		/// <summary>
		/// Sends "bag_1" to _item_0. Apart from the event name, it works exactly like the coin and
		/// cat methods around it.
		/// </summary>
		public void item_0_bag_1()
		{
			Log.Info("Sending event item_0 bag_1");
			ContextMarshaller.MarshalAsync(Game, () => _item_0.StateMachine.SendEvent(new ParamEvent<string>("bag_1")));
		}
		
		public void item_0_bag_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_0 bag_1");
				ContextMarshaller.Marshal(Game, () => _item_0.StateMachine.SendEvent(new ParamEvent<string>("bag_1")));
			}
			else
			{
				_item_0.StateMachine.SendEvent(new ParamEvent<string>("bag_1"));
			}
		}
		
		public void item_0_cat4_3()
		{
			Log.Info("Sending event item_0 cat4_3");
			ContextMarshaller.MarshalAsync(Game, () => _item_0.StateMachine.SendEvent(new ParamEvent<string>("cat4_3")));
		}
		
		public void item_0_cat4_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_0 cat4_3");
				ContextMarshaller.Marshal(Game, () => _item_0.StateMachine.SendEvent(new ParamEvent<string>("cat4_3")));
			}
			else
			{
				_item_0.StateMachine.SendEvent(new ParamEvent<string>("cat4_3"));
			}
		}
		
		public void item_0_coin4_2()
		{
			Log.Info("Sending event item_0 coin4_2");
			ContextMarshaller.MarshalAsync(Game, () => _item_0.StateMachine.SendEvent(new ParamEvent<string>("coin4_2")));
		}
		
		public void item_0_coin4_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_0 coin4_2");
				ContextMarshaller.Marshal(Game, () => _item_0.StateMachine.SendEvent(new ParamEvent<string>("coin4_2")));
			}
			else
			{
				_item_0.StateMachine.SendEvent(new ParamEvent<string>("coin4_2"));
			}
		}
		
		public void item_0_coin4_1()
		{
			Log.Info("Sending event item_0 coin4_1");
			ContextMarshaller.MarshalAsync(Game, () => _item_0.StateMachine.SendEvent(new ParamEvent<string>("coin4_1")));
		}
		
		public void item_0_coin4_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_0 coin4_1");
				ContextMarshaller.Marshal(Game, () => _item_0.StateMachine.SendEvent(new ParamEvent<string>("coin4_1")));
			}
			else
			{
				_item_0.StateMachine.SendEvent(new ParamEvent<string>("coin4_1"));
			}
		}
		
		public void item_0_cat3_3()
		{
			Log.Info("Sending event item_0 cat3_3");
			ContextMarshaller.MarshalAsync(Game, () => _item_0.StateMachine.SendEvent(new ParamEvent<string>("cat3_3")));
		}
		
		public void item_0_cat3_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_0 cat3_3");
				ContextMarshaller.Marshal(Game, () => _item_0.StateMachine.SendEvent(new ParamEvent<string>("cat3_3")));
			}
			else
			{
				_item_0.StateMachine.SendEvent(new ParamEvent<string>("cat3_3"));
			}
		}
		
		/// <summary>
		/// Last of item_0's eleven events. The item_1 set that follows repeats them against
		/// _item_1.
		/// </summary>
		public void item_0_cat1_3()
		{
			Log.Info("Sending event item_0 cat1_3");
			ContextMarshaller.MarshalAsync(Game, () => _item_0.StateMachine.SendEvent(new ParamEvent<string>("cat1_3")));
		}
		
		public void item_0_cat1_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_0 cat1_3");
				ContextMarshaller.Marshal(Game, () => _item_0.StateMachine.SendEvent(new ParamEvent<string>("cat1_3")));
			}
			else
			{
				_item_0.StateMachine.SendEvent(new ParamEvent<string>("cat1_3"));
			}
		}
		
		/// <summary>
		/// The same eleven-event set as item_0, but every lambda reads _item_1, so coin2_1 sent
		/// here goes only to item_1's state machine.
		/// </summary>
		public void item_1_coin2_1()
		{
			Log.Info("Sending event item_1 coin2_1");
			ContextMarshaller.MarshalAsync(Game, () => _item_1.StateMachine.SendEvent(new ParamEvent<string>("coin2_1")));
		}
		
		public void item_1_coin2_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_1 coin2_1");
				ContextMarshaller.Marshal(Game, () => _item_1.StateMachine.SendEvent(new ParamEvent<string>("coin2_1")));
			}
			else
			{
				_item_1.StateMachine.SendEvent(new ParamEvent<string>("coin2_1"));
			}
		}
		
		public void item_1_cat2_3()
		{
			Log.Info("Sending event item_1 cat2_3");
			ContextMarshaller.MarshalAsync(Game, () => _item_1.StateMachine.SendEvent(new ParamEvent<string>("cat2_3")));
		}
		
		public void item_1_cat2_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_1 cat2_3");
				ContextMarshaller.Marshal(Game, () => _item_1.StateMachine.SendEvent(new ParamEvent<string>("cat2_3")));
			}
			else
			{
				_item_1.StateMachine.SendEvent(new ParamEvent<string>("cat2_3"));
			}
		}
		
		public void item_1_coin2_2()
		{
			Log.Info("Sending event item_1 coin2_2");
			ContextMarshaller.MarshalAsync(Game, () => _item_1.StateMachine.SendEvent(new ParamEvent<string>("coin2_2")));
		}
		
		public void item_1_coin2_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_1 coin2_2");
				ContextMarshaller.Marshal(Game, () => _item_1.StateMachine.SendEvent(new ParamEvent<string>("coin2_2")));
			}
			else
			{
				_item_1.StateMachine.SendEvent(new ParamEvent<string>("coin2_2"));
			}
		}
		
		public void item_1_coin3_1()
		{
			Log.Info("Sending event item_1 coin3_1");
			ContextMarshaller.MarshalAsync(Game, () => _item_1.StateMachine.SendEvent(new ParamEvent<string>("coin3_1")));
		}
		
		public void item_1_coin3_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_1 coin3_1");
				ContextMarshaller.Marshal(Game, () => _item_1.StateMachine.SendEvent(new ParamEvent<string>("coin3_1")));
			}
			else
			{
				_item_1.StateMachine.SendEvent(new ParamEvent<string>("coin3_1"));
			}
		}
		
		public void item_1_coin3_2()
		{
			Log.Info("Sending event item_1 coin3_2");
			ContextMarshaller.MarshalAsync(Game, () => _item_1.StateMachine.SendEvent(new ParamEvent<string>("coin3_2")));
		}
		
		public void item_1_coin3_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_1 coin3_2");
				ContextMarshaller.Marshal(Game, () => _item_1.StateMachine.SendEvent(new ParamEvent<string>("coin3_2")));
			}
			else
			{
				_item_1.StateMachine.SendEvent(new ParamEvent<string>("coin3_2"));
			}
		}
		
		public void item_1_bag_1()
		{
			Log.Info("Sending event item_1 bag_1");
			ContextMarshaller.MarshalAsync(Game, () => _item_1.StateMachine.SendEvent(new ParamEvent<string>("bag_1")));
		}
		
		public void item_1_bag_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_1 bag_1");
				ContextMarshaller.Marshal(Game, () => _item_1.StateMachine.SendEvent(new ParamEvent<string>("bag_1")));
			}
			else
			{
				_item_1.StateMachine.SendEvent(new ParamEvent<string>("bag_1"));
			}
		}
		
		public void item_1_cat4_3()
		{
			Log.Info("Sending event item_1 cat4_3");
			ContextMarshaller.MarshalAsync(Game, () => _item_1.StateMachine.SendEvent(new ParamEvent<string>("cat4_3")));
		}
		
		public void item_1_cat4_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_1 cat4_3");
				ContextMarshaller.Marshal(Game, () => _item_1.StateMachine.SendEvent(new ParamEvent<string>("cat4_3")));
			}
			else
			{
				_item_1.StateMachine.SendEvent(new ParamEvent<string>("cat4_3"));
			}
		}
		
		public void item_1_coin4_2()
		{
			Log.Info("Sending event item_1 coin4_2");
			ContextMarshaller.MarshalAsync(Game, () => _item_1.StateMachine.SendEvent(new ParamEvent<string>("coin4_2")));
		}
		
		public void item_1_coin4_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_1 coin4_2");
				ContextMarshaller.Marshal(Game, () => _item_1.StateMachine.SendEvent(new ParamEvent<string>("coin4_2")));
			}
			else
			{
				_item_1.StateMachine.SendEvent(new ParamEvent<string>("coin4_2"));
			}
		}
		
		public void item_1_coin4_1()
		{
			Log.Info("Sending event item_1 coin4_1");
			ContextMarshaller.MarshalAsync(Game, () => _item_1.StateMachine.SendEvent(new ParamEvent<string>("coin4_1")));
		}
		
		public void item_1_coin4_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_1 coin4_1");
				ContextMarshaller.Marshal(Game, () => _item_1.StateMachine.SendEvent(new ParamEvent<string>("coin4_1")));
			}
			else
			{
				_item_1.StateMachine.SendEvent(new ParamEvent<string>("coin4_1"));
			}
		}
		
		public void item_1_cat3_3()
		{
			Log.Info("Sending event item_1 cat3_3");
			ContextMarshaller.MarshalAsync(Game, () => _item_1.StateMachine.SendEvent(new ParamEvent<string>("cat3_3")));
		}
		
		public void item_1_cat3_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_1 cat3_3");
				ContextMarshaller.Marshal(Game, () => _item_1.StateMachine.SendEvent(new ParamEvent<string>("cat3_3")));
			}
			else
			{
				_item_1.StateMachine.SendEvent(new ParamEvent<string>("cat3_3"));
			}
		}
		
		public void item_1_cat1_3()
		{
			Log.Info("Sending event item_1 cat1_3");
			ContextMarshaller.MarshalAsync(Game, () => _item_1.StateMachine.SendEvent(new ParamEvent<string>("cat1_3")));
		}
		
		public void item_1_cat1_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_1 cat1_3");
				ContextMarshaller.Marshal(Game, () => _item_1.StateMachine.SendEvent(new ParamEvent<string>("cat1_3")));
			}
			else
			{
				_item_1.StateMachine.SendEvent(new ParamEvent<string>("cat1_3"));
			}
		}
		
		/// <summary>
		/// Start of item_2's set. A slot is chosen by method name, so code that picks a slot by
		/// index must map 0 to 3 onto the item_0_ to item_3_ methods itself.
		/// </summary>
		public void item_2_coin2_1()
		{
			Log.Info("Sending event item_2 coin2_1");
			ContextMarshaller.MarshalAsync(Game, () => _item_2.StateMachine.SendEvent(new ParamEvent<string>("coin2_1")));
		}
		
		public void item_2_coin2_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_2 coin2_1");
				ContextMarshaller.Marshal(Game, () => _item_2.StateMachine.SendEvent(new ParamEvent<string>("coin2_1")));
			}
			else
			{
				_item_2.StateMachine.SendEvent(new ParamEvent<string>("coin2_1"));
			}
		}
		
		public void item_2_cat2_3()
		{
			Log.Info("Sending event item_2 cat2_3");
			ContextMarshaller.MarshalAsync(Game, () => _item_2.StateMachine.SendEvent(new ParamEvent<string>("cat2_3")));
		}
		
		public void item_2_cat2_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_2 cat2_3");
				ContextMarshaller.Marshal(Game, () => _item_2.StateMachine.SendEvent(new ParamEvent<string>("cat2_3")));
			}
			else
			{
				_item_2.StateMachine.SendEvent(new ParamEvent<string>("cat2_3"));
			}
		}
		
		public void item_2_coin2_2()
		{
			Log.Info("Sending event item_2 coin2_2");
			ContextMarshaller.MarshalAsync(Game, () => _item_2.StateMachine.SendEvent(new ParamEvent<string>("coin2_2")));
		}
		
		public void item_2_coin2_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_2 coin2_2");
				ContextMarshaller.Marshal(Game, () => _item_2.StateMachine.SendEvent(new ParamEvent<string>("coin2_2")));
			}
			else
			{
				_item_2.StateMachine.SendEvent(new ParamEvent<string>("coin2_2"));
			}
		}
		
		public void item_2_coin3_1()
		{
			Log.Info("Sending event item_2 coin3_1");
			ContextMarshaller.MarshalAsync(Game, () => _item_2.StateMachine.SendEvent(new ParamEvent<string>("coin3_1")));
		}
		
		public void item_2_coin3_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_2 coin3_1");
				ContextMarshaller.Marshal(Game, () => _item_2.StateMachine.SendEvent(new ParamEvent<string>("coin3_1")));
			}
			else
			{
				_item_2.StateMachine.SendEvent(new ParamEvent<string>("coin3_1"));
			}
		}
		
		public void item_2_coin3_2()
		{
			Log.Info("Sending event item_2 coin3_2");
			ContextMarshaller.MarshalAsync(Game, () => _item_2.StateMachine.SendEvent(new ParamEvent<string>("coin3_2")));
		}
		
		public void item_2_coin3_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_2 coin3_2");
				ContextMarshaller.Marshal(Game, () => _item_2.StateMachine.SendEvent(new ParamEvent<string>("coin3_2")));
			}
			else
			{
				_item_2.StateMachine.SendEvent(new ParamEvent<string>("coin3_2"));
			}
		}
		
		public void item_2_bag_1()
		{
			Log.Info("Sending event item_2 bag_1");
			ContextMarshaller.MarshalAsync(Game, () => _item_2.StateMachine.SendEvent(new ParamEvent<string>("bag_1")));
		}
		
		public void item_2_bag_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_2 bag_1");
				ContextMarshaller.Marshal(Game, () => _item_2.StateMachine.SendEvent(new ParamEvent<string>("bag_1")));
			}
			else
			{
				_item_2.StateMachine.SendEvent(new ParamEvent<string>("bag_1"));
			}
		}
		
		public void item_2_cat4_3()
		{
			Log.Info("Sending event item_2 cat4_3");
			ContextMarshaller.MarshalAsync(Game, () => _item_2.StateMachine.SendEvent(new ParamEvent<string>("cat4_3")));
		}
		
		public void item_2_cat4_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_2 cat4_3");
				ContextMarshaller.Marshal(Game, () => _item_2.StateMachine.SendEvent(new ParamEvent<string>("cat4_3")));
			}
			else
			{
				_item_2.StateMachine.SendEvent(new ParamEvent<string>("cat4_3"));
			}
		}
		
		public void item_2_coin4_2()
		{
			Log.Info("Sending event item_2 coin4_2");
			ContextMarshaller.MarshalAsync(Game, () => _item_2.StateMachine.SendEvent(new ParamEvent<string>("coin4_2")));
		}
		
		public void item_2_coin4_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_2 coin4_2");
				ContextMarshaller.Marshal(Game, () => _item_2.StateMachine.SendEvent(new ParamEvent<string>("coin4_2")));
			}
			else
			{
				_item_2.StateMachine.SendEvent(new ParamEvent<string>("coin4_2"));
			}
		}
		
		public void item_2_coin4_1()
		{
			Log.Info("Sending event item_2 coin4_1");
			ContextMarshaller.MarshalAsync(Game, () => _item_2.StateMachine.SendEvent(new ParamEvent<string>("coin4_1")));
		}
		
		public void item_2_coin4_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_2 coin4_1");
				ContextMarshaller.Marshal(Game, () => _item_2.StateMachine.SendEvent(new ParamEvent<string>("coin4_1")));
			}
			else
			{
				_item_2.StateMachine.SendEvent(new ParamEvent<string>("coin4_1"));
			}
		}
		
		public void item_2_cat3_3()
		{
			Log.Info("Sending event item_2 cat3_3");
			ContextMarshaller.MarshalAsync(Game, () => _item_2.StateMachine.SendEvent(new ParamEvent<string>("cat3_3")));
		}
		
		public void item_2_cat3_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_2 cat3_3");
				ContextMarshaller.Marshal(Game, () => _item_2.StateMachine.SendEvent(new ParamEvent<string>("cat3_3")));
			}
			else
			{
				_item_2.StateMachine.SendEvent(new ParamEvent<string>("cat3_3"));
			}
		}
		
		public void item_2_cat1_3()
		{
			Log.Info("Sending event item_2 cat1_3");
			ContextMarshaller.MarshalAsync(Game, () => _item_2.StateMachine.SendEvent(new ParamEvent<string>("cat1_3")));
		}
		
		public void item_2_cat1_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_2 cat1_3");
				ContextMarshaller.Marshal(Game, () => _item_2.StateMachine.SendEvent(new ParamEvent<string>("cat1_3")));
			}
			else
			{
				_item_2.StateMachine.SendEvent(new ParamEvent<string>("cat1_3"));
			}
		}
		
		/// <summary>
		/// Start of item_3's set, the last item node that InitializeComponent finds. There is no
		/// item_4 field, so slot 3 is the highest one these methods reach.
		/// </summary>
		public void item_3_coin2_1()
		{
			Log.Info("Sending event item_3 coin2_1");
			ContextMarshaller.MarshalAsync(Game, () => _item_3.StateMachine.SendEvent(new ParamEvent<string>("coin2_1")));
		}
		
		public void item_3_coin2_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_3 coin2_1");
				ContextMarshaller.Marshal(Game, () => _item_3.StateMachine.SendEvent(new ParamEvent<string>("coin2_1")));
			}
			else
			{
				_item_3.StateMachine.SendEvent(new ParamEvent<string>("coin2_1"));
			}
		}
		
		public void item_3_cat2_3()
		{
			Log.Info("Sending event item_3 cat2_3");
			ContextMarshaller.MarshalAsync(Game, () => _item_3.StateMachine.SendEvent(new ParamEvent<string>("cat2_3")));
		}
		
		public void item_3_cat2_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_3 cat2_3");
				ContextMarshaller.Marshal(Game, () => _item_3.StateMachine.SendEvent(new ParamEvent<string>("cat2_3")));
			}
			else
			{
				_item_3.StateMachine.SendEvent(new ParamEvent<string>("cat2_3"));
			}
		}
		
		public void item_3_coin2_2()
		{
			Log.Info("Sending event item_3 coin2_2");
			ContextMarshaller.MarshalAsync(Game, () => _item_3.StateMachine.SendEvent(new ParamEvent<string>("coin2_2")));
		}
		
		public void item_3_coin2_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_3 coin2_2");
				ContextMarshaller.Marshal(Game, () => _item_3.StateMachine.SendEvent(new ParamEvent<string>("coin2_2")));
			}
			else
			{
				_item_3.StateMachine.SendEvent(new ParamEvent<string>("coin2_2"));
			}
		}
		
		public void item_3_coin3_1()
		{
			Log.Info("Sending event item_3 coin3_1");
			ContextMarshaller.MarshalAsync(Game, () => _item_3.StateMachine.SendEvent(new ParamEvent<string>("coin3_1")));
		}
		
		public void item_3_coin3_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_3 coin3_1");
				ContextMarshaller.Marshal(Game, () => _item_3.StateMachine.SendEvent(new ParamEvent<string>("coin3_1")));
			}
			else
			{
				_item_3.StateMachine.SendEvent(new ParamEvent<string>("coin3_1"));
			}
		}
		
		public void item_3_coin3_2()
		{
			Log.Info("Sending event item_3 coin3_2");
			ContextMarshaller.MarshalAsync(Game, () => _item_3.StateMachine.SendEvent(new ParamEvent<string>("coin3_2")));
		}
		
		public void item_3_coin3_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_3 coin3_2");
				ContextMarshaller.Marshal(Game, () => _item_3.StateMachine.SendEvent(new ParamEvent<string>("coin3_2")));
			}
			else
			{
				_item_3.StateMachine.SendEvent(new ParamEvent<string>("coin3_2"));
			}
		}
		
		public void item_3_bag_1()
		{
			Log.Info("Sending event item_3 bag_1");
			ContextMarshaller.MarshalAsync(Game, () => _item_3.StateMachine.SendEvent(new ParamEvent<string>("bag_1")));
		}
		
		public void item_3_bag_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_3 bag_1");
				ContextMarshaller.Marshal(Game, () => _item_3.StateMachine.SendEvent(new ParamEvent<string>("bag_1")));
			}
			else
			{
				_item_3.StateMachine.SendEvent(new ParamEvent<string>("bag_1"));
			}
		}
		
		public void item_3_cat4_3()
		{
			Log.Info("Sending event item_3 cat4_3");
			ContextMarshaller.MarshalAsync(Game, () => _item_3.StateMachine.SendEvent(new ParamEvent<string>("cat4_3")));
		}
		
		public void item_3_cat4_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_3 cat4_3");
				ContextMarshaller.Marshal(Game, () => _item_3.StateMachine.SendEvent(new ParamEvent<string>("cat4_3")));
			}
			else
			{
				_item_3.StateMachine.SendEvent(new ParamEvent<string>("cat4_3"));
			}
		}
		
		public void item_3_coin4_2()
		{
			Log.Info("Sending event item_3 coin4_2");
			ContextMarshaller.MarshalAsync(Game, () => _item_3.StateMachine.SendEvent(new ParamEvent<string>("coin4_2")));
		}
		
		public void item_3_coin4_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_3 coin4_2");
				ContextMarshaller.Marshal(Game, () => _item_3.StateMachine.SendEvent(new ParamEvent<string>("coin4_2")));
			}
			else
			{
				_item_3.StateMachine.SendEvent(new ParamEvent<string>("coin4_2"));
			}
		}
		
		public void item_3_coin4_1()
		{
			Log.Info("Sending event item_3 coin4_1");
			ContextMarshaller.MarshalAsync(Game, () => _item_3.StateMachine.SendEvent(new ParamEvent<string>("coin4_1")));
		}
		
		public void item_3_coin4_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_3 coin4_1");
				ContextMarshaller.Marshal(Game, () => _item_3.StateMachine.SendEvent(new ParamEvent<string>("coin4_1")));
			}
			else
			{
				_item_3.StateMachine.SendEvent(new ParamEvent<string>("coin4_1"));
			}
		}
		
		public void item_3_cat3_3()
		{
			Log.Info("Sending event item_3 cat3_3");
			ContextMarshaller.MarshalAsync(Game, () => _item_3.StateMachine.SendEvent(new ParamEvent<string>("cat3_3")));
		}
		
		public void item_3_cat3_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_3 cat3_3");
				ContextMarshaller.Marshal(Game, () => _item_3.StateMachine.SendEvent(new ParamEvent<string>("cat3_3")));
			}
			else
			{
				_item_3.StateMachine.SendEvent(new ParamEvent<string>("cat3_3"));
			}
		}
		
		public void item_3_cat1_3()
		{
			Log.Info("Sending event item_3 cat1_3");
			ContextMarshaller.MarshalAsync(Game, () => _item_3.StateMachine.SendEvent(new ParamEvent<string>("cat1_3")));
		}
		
		/// <summary>
		/// As in every _Sync method, marshal defaults to true, so a call with no argument logs and
		/// goes through ContextMarshaller.Marshal. Only an explicit false takes the direct branch.
		/// </summary>
		public void item_3_cat1_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_3 cat1_3");
				ContextMarshaller.Marshal(Game, () => _item_3.StateMachine.SendEvent(new ParamEvent<string>("cat1_3")));
			}
			else
			{
				// In this direct branch, _item_3 is read right away on the caller's thread rather
				// than later inside a lambda.
				_item_3.StateMachine.SendEvent(new ParamEvent<string>("cat1_3"));
			}
		}
		
		/// <summary>
		/// Handler attached to _closeBtn.Clicked in InitializeComponent. It is virtual, so a
		/// subclass can react to the click, but an override that does not call base stops
		/// closeBtnClicked from being raised.
		/// </summary>
		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");
			// With no subscribers the event field is null, so this check keeps a click from
			// throwing; the click is then only logged.
			if (closeBtnClicked != null)
			{
				closeBtnClicked();
			}
		}
		
		/// <summary>
		/// Mirror of OncloseBtnClicked for _collectBtn and collectBtnClicked. The two handlers
		/// share no state, so each button's click raises only its own event.
		/// </summary>
		protected virtual void OncollectBtnClicked()
		{
			Log.Info("collectBtnClicked");
			if (collectBtnClicked != null)
			{
				collectBtnClicked();
			}
		}

		/// <summary>
		/// Unhooks both Clicked handlers before Node's own disposal, so the buttons' Clicked events
		/// no longer point at this view. After this, clicks no longer raise closeBtnClicked or
		/// collectBtnClicked.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			// The null checks let Dispose finish without a NullReferenceException even when a
			// button field is null, for example after a subclass has cleared it.
			if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
			if (_collectBtn != null) _collectBtn.Clicked -= OncollectBtnClicked;
			// Runs whether or not either button was unhooked, passing on the same disposing flag
			// this method received.
			base.Dispose(disposing);
		}
	}
}

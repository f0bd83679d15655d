/*
 * Wraps a loaded scene subtree as a popup view. The constructor attaches the given root node, then
 * resolves a fixed set of named descendants into fields, and throws ViewVerificationException if
 * any of them is missing. Each public event method sends one fixed string event to the state
 * machine of one resolved node. That send is handed to ContextMarshaller with Game, or, in a _Sync
 * variant called with marshal false, made directly. Clicks on the share checkbox and the OK button
 * go to virtual handlers, which log and raise the public ShareChbClicked and okBtnClicked events.
 * Dispose detaches those two click subscriptions before base disposal.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.ScratchCards.BaseViews
{
/// <summary>
/// Derives from Node, so the view is itself a scene node that holds the supplied root as its child.
/// Every field below is set once, in InitializeComponent, during construction. The fields are
/// protected, so a subclass can read them directly; the get-only properties give other code the
/// same nodes without a setter.
/// </summary>
public class ScratchCardPopupsPremiumCardViewBase : Node
{
	/// <summary>
	/// The subtree passed to the constructor. Every other lookup starts from it, directly or
	/// through a node found under it.
	/// </summary>
	protected   Node   _root;

	/// <summary>
	/// Returns the same node the constructor received, not this wrapper node.
	/// </summary>
	public Node SceneRoot => _root;

	/// <summary>
	/// Found by searching from _root. It is the parent scope for the balance states, share
	/// checkbox, OK button, item mode and prize text lookups, so a node of the same name outside
	/// "Modes" is never picked up. Its state machine receives "hide", "show" and "empty".
	/// </summary>
	protected   Node   _modes;

	public Node Modes => _modes;

	/// <summary>
	/// Found under _modes. It is the scope for the duration and balance text lookups, and its state
	/// machine receives the two events spelled "coctailBalance_anim" and "coctailBalance_empty".
	/// </summary>
	protected   Node   _cocktailBalanceStates;

	public Node CocktailBalanceStates => _cocktailBalanceStates;

	/// <summary>
	/// Found by name "durationTextAnim" under _cocktailBalanceStates, not under the whole tree.
	/// </summary>
	protected   BitmapTextNode   _durationTextAnim;

	public BitmapTextNode DurationTextAnim => _durationTextAnim;

	/// <summary>
	/// Found by name "balanceText" under _cocktailBalanceStates. No method here writes its text, so
	/// callers reach it through BalanceText.
	/// </summary>
	protected   BitmapTextNode   _balanceText;

	public BitmapTextNode BalanceText => _balanceText;

	/// <summary>
	/// The checkbox found as "ShareChb" under _modes. Its Clicked event is subscribed in
	/// InitializeComponent and unsubscribed in Dispose, and its state machine receives "up" and
	/// "hide".
	/// </summary>
	protected   CheckBoxNode   _shareChb;

	public CheckBoxNode ShareChb => _shareChb;

	/// <summary>
	/// The button found as "okBtn" under _modes. Its Clicked is forwarded to okBtnClicked, and its
	/// state machine receives "sound_play" and "sound_stop".
	/// </summary>
	protected   ButtonNode   _okBtn;

	public ButtonNode OkBtn => _okBtn;

	/// <summary>
	/// Found under _modes. It is the parent scope for the four item slots, and its state machine
	/// receives the string events "1", "2", "3" and "4".
	/// </summary>
	protected   Node   _itemMode;

	public Node ItemMode => _itemMode;

	/// <summary>
	/// The first of four item slot nodes, item_0 to item_3, each found by its own name under
	/// _itemMode. Each slot has its own state machine that accepts the same eleven event names.
	/// </summary>
	protected   Node   _item_0;

	public Node Item_0 => _item_0;

	/// <summary>
	/// Found by the name "amount" searched under _item_0 only. All four slots use that same child
	/// name, so the lookup scope alone decides which text node each field gets.
	/// </summary>
	protected   BitmapTextNode   _item_0amount;

	public BitmapTextNode Item_0amount => _item_0amount;

	protected   Node   _item_1;

	public Node Item_1 => _item_1;

	protected   BitmapTextNode   _item_1amount;

	public BitmapTextNode Item_1amount => _item_1amount;

	protected   Node   _item_2;

	public Node Item_2 => _item_2;

	protected   BitmapTextNode   _item_2amount;

	public BitmapTextNode Item_2amount => _item_2amount;

	protected   Node   _item_3;

	public Node Item_3 => _item_3;

	protected   BitmapTextNode   _item_3amount;

	public BitmapTextNode Item_3amount => _item_3amount;

	/// <summary>
	/// Found as "prizeTxt" directly under _modes, outside the item slots. It is the last lookup
	/// before the click handlers are attached.
	/// </summary>
	protected   BitmapTextNode   _prizeTxt;

	public BitmapTextNode PrizeTxt => _prizeTxt;


	/// <summary>
	/// One logger shared by all instances, created once when the type is first used. Constructor
	/// and lifecycle calls log at Trace level; event sends and clicks log at Info level.
	/// </summary>
	private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ScratchCardPopupsPremiumCardViewBase");

	
		/// <summary>
		/// The game and content manager for the base Node come from the supplied root, so root must
		/// not be null and must already belong to a game. The steps run in a fixed order: copy
		/// bounds, attach root, then resolve the named nodes. A missing node throws out of the
		/// constructor, so the caller never receives an instance.
		/// </summary>
		public ScratchCardPopupsPremiumCardViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// Copies the root's bounds onto this wrapper, so the wrapper reports the same
			// rectangle as the content it holds.
			BoundingRect = root.BoundingRect;
			// Root is attached before the lookups run. If a lookup later throws, the root has
			// already been added as a child of this half-built node.
			AddChild(root);
			// Runs last, so every field and both click subscriptions are in place once the
			// constructor returns normally.
			InitializeComponent(root);
		}

		/// <summary>
		/// Only adds a trace line. All setup already happened in the constructor, so initialization
		/// here relies entirely on the base class.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		/// <summary>
		/// Mirrors OnInitialize: logs, then defers to the base. It does not detach the click
		/// handlers; only Dispose does that.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}

		

    	/// <summary>
    	/// Resolves each field with BfSearch, called on a node already found, so lookups nest as
    	/// root, then Modes, then itemMode, then item_N, then amount. After each lookup, a null
    	/// result throws ViewVerificationException naming the field, and the steps after it never
    	/// run. For example, if "item_2" is absent, _item_0 through _item_1amount are set, while
    	/// _item_2 onward, _prizeTxt and both Clicked subscriptions stay unset. The Clicked
    	/// handlers are attached only after every lookup has succeeded.
    	/// </summary>
    	private void InitializeComponent(Node root)
    	{
			_root = root;
			
			_modes = _root.BfSearch<Node>("Modes");
			if(_modes == null) throw new ViewVerificationException("Can not find field _modes");
			
			_cocktailBalanceStates = _modes.BfSearch<Node>("cocktailBalanceStates");
			if(_cocktailBalanceStates == null) throw new ViewVerificationException("Can not find field _cocktailBalanceStates");
			
			_durationTextAnim = _cocktailBalanceStates.BfSearch<BitmapTextNode>("durationTextAnim");
			if(_durationTextAnim == null) throw new ViewVerificationException("Can not find field _durationTextAnim");
			_balanceText = _cocktailBalanceStates.BfSearch<BitmapTextNode>("balanceText");
			if(_balanceText == null) throw new ViewVerificationException("Can not find field _balanceText");
			_shareChb = _modes.BfSearch<CheckBoxNode>("ShareChb");
			if(_shareChb == null) throw new ViewVerificationException("Can not find field _shareChb");
			_okBtn = _modes.BfSearch<ButtonNode>("okBtn");
			if(_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
			
			_itemMode = _modes.BfSearch<Node>("itemMode");
			if(_itemMode == null) throw new ViewVerificationException("Can not find field _itemMode");
			
			_item_0 = _itemMode.BfSearch<Node>("item_0");
			if(_item_0 == null) throw new ViewVerificationException("Can not find field _item_0");
			
			_item_0amount = _item_0.BfSearch<BitmapTextNode>("amount");
			if(_item_0amount == null) throw new ViewVerificationException("Can not find field _item_0amount");
			
			_item_1 = _itemMode.BfSearch<Node>("item_1");
			if(_item_1 == null) throw new ViewVerificationException("Can not find field _item_1");
			
			_item_1amount = _item_1.BfSearch<BitmapTextNode>("amount");
			if(_item_1amount == null) throw new ViewVerificationException("Can not find field _item_1amount");
			
			_item_2 = _itemMode.BfSearch<Node>("item_2");
			if(_item_2 == null) throw new ViewVerificationException("Can not find field _item_2");
			
			_item_2amount = _item_2.BfSearch<BitmapTextNode>("amount");
			if(_item_2amount == null) throw new ViewVerificationException("Can not find field _item_2amount");
			
			_item_3 = _itemMode.BfSearch<Node>("item_3");
			if(_item_3 == null) throw new ViewVerificationException("Can not find field _item_3");
			
			_item_3amount = _item_3.BfSearch<BitmapTextNode>("amount");
			if(_item_3amount == null) throw new ViewVerificationException("Can not find field _item_3amount");
			_prizeTxt = _modes.BfSearch<BitmapTextNode>("prizeTxt");
			if(_prizeTxt == null) throw new ViewVerificationException("Can not find field _prizeTxt");
			_shareChb.Clicked += OnShareChbClicked;
			_okBtn.Clicked += OnokBtnClicked;
    	}
		
		/// <summary>
		/// The lambda reads the _modes field when ContextMarshaller runs it, not when this method
		/// is called. This method returns once the work has been handed to MarshalAsync, and the
		/// log line is written before that hand-off.
		/// </summary>
		public void Modes_hide()
        {
			Log.Info("Sending event Modes hide");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
		
		/// <summary>
		/// With marshal true, the send goes through ContextMarshaller.Marshal instead of
		/// MarshalAsync. With marshal false, the marshaller is skipped entirely. Every _Sync method
		/// in this class follows this same shape for its own node and event name.
		/// </summary>
		public void Modes_hide_Sync(bool marshal = true)
        {
			// The log line is written only on the marshalled path. Calling Modes_hide_Sync(false)
			// sends "hide" immediately on the caller's thread and leaves nothing in the log.
			if (marshal)
			{
				Log.Info("Sending event Modes hide");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				// This direct send does not go through Game's marshaller. It runs on whichever
				// thread called the method.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
        }
		/// <summary>
		/// Sends "show" to the same state machine as Modes_hide. If a caller needs the two sends to
		/// reach the state machine in call order, it can use the _Sync forms.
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
		/// The third and last event wired for the Modes state machine. Its name is "empty", the
		/// same word as the suffix of the cocktail balance event below, but it goes to a different
		/// node.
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
		/// The event name is "coctailBalance_anim", spelled as shown. It must match the name the
		/// state machine of _cocktailBalanceStates is set up with, not the spelling of the field.
		/// </summary>
		public void cocktailBalanceStates_coctailBalance_anim()
        {
			Log.Info("Sending event cocktailBalanceStates coctailBalance_anim");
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
		/// Targets the same node as the animation event above, with the name
		/// "coctailBalance_empty".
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
		/// Sends "up" to the checkbox's state machine. This is separate from its Clicked event,
		/// which this class only listens to.
		/// </summary>
		public void ShareChb_up()
        {
			Log.Info("Sending event ShareChb up");
			ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
		
		public void ShareChb_up_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event ShareChb up");
				ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
        }
		/// <summary>
		/// The checkbox keeps its Clicked subscription after this "hide" event. Only Dispose
		/// removes that subscription.
		/// </summary>
		public void ShareChb_hide()
        {
			Log.Info("Sending event ShareChb hide");
			ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
		
		public void ShareChb_hide_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event ShareChb hide");
				ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
        }
		/// <summary>
		/// Drives the OK button's state machine with "sound_play". Sending it does not raise
		/// okBtnClicked, which only the button's own Clicked event triggers.
		/// </summary>
		public void okBtn_sound_play()
        {
			Log.Info("Sending event okBtn sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }
		
		public void okBtn_sound_play_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event okBtn sound_play");
				ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
        }
		/// <summary>
		/// Counterpart to okBtn_sound_play, with the event name "sound_stop". Each event is a
		/// separate send, and no code in this class sends one of them automatically after the
		/// other.
		/// </summary>
		public void okBtn_sound_stop()
        {
			Log.Info("Sending event okBtn sound_stop");
			ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }
		
		public void okBtn_sound_stop_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event okBtn sound_stop");
				ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
        }
		/// <summary>
		/// The item mode events are plain digit strings. This method sends "3", and the methods are
		/// declared in the order 3, 2, 4, 1. Only those four digits are wired; no method sends any
		/// other value.
		/// </summary>
		public void itemMode_3()
        {
			Log.Info("Sending event itemMode 3");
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
		/// <summary>
		/// Sends "2" to _itemMode. It is the same pattern as itemMode_3, with a different digit.
		/// </summary>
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
		/// <summary>
		/// Sends "4", the highest of the digit events wired for _itemMode.
		/// </summary>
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
		/// Sends "1", the lowest of the digit events wired for _itemMode.
		/// </summary>
		public void itemMode_1()
        {
			Log.Info("Sending event itemMode 1");
			ContextMarshaller.MarshalAsync(Game, () => _itemMode.StateMachine.SendEvent(new ParamEvent<string>("1")));
        }
		
		/// <summary>
		/// Like the other _Sync methods, the default marshal true gives a marshalled send. Only an
		/// explicit false takes the direct path.
		/// </summary>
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
		/// Start of the eleven per-slot event methods for _item_0: coin2_1, cat2_3, coin2_2,
		/// coin3_1, coin3_2, bag_1, cat4_3, coin4_2, coin4_1, cat3_3 and cat1_3. The same eleven
		/// names repeat, in the same order, for item_1, item_2 and item_3, each sent to that slot's
		/// own state machine.
		/// </summary>
		public void item_0_coin2_1()
        {
			Log.Info("Sending event item_0 coin2_1");
			ContextMarshaller.MarshalAsync(Game, () => _item_0.StateMachine.SendEvent(new ParamEvent<string>("coin2_1")));
        }
		
		/// <summary>
		/// Each slot's event affects only that slot's state machine. Calling this for item_0 leaves
		/// item_1 to item_3 unchanged.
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
		/// bag_1 is the only one of the eleven slot events without a coin or cat prefix.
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
		/// Same eleven events as item_0, but the lambda reads _item_1. Renaming or reordering the
		/// nodes under itemMode changes which slot each method drives.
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
		
		/// <summary>
		/// Like every _Sync method, this returns without a result. The caller gets no sign of
		/// whether the state machine accepted "bag_1".
		/// </summary>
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
		/// The third slot's event set. It is resolved from the "item_2" node under _itemMode, and
		/// its amount text is the separate "amount" child under that node.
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
		
		/// <summary>
		/// With marshal false, the direct send runs even if the caller is not on the context Game's
		/// marshaller targets. Only the marshalled path goes through ContextMarshaller.
		/// </summary>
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
		/// The fourth and last slot, _item_3. Its methods use the same event strings as the other
		/// three slots.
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
		/// <summary>
		/// The last of the generated event senders. After it, the class declares only the click
		/// events, their handlers and Dispose.
		/// </summary>
		public void item_3_cat1_3()
        {
			Log.Info("Sending event item_3 cat1_3");
			ContextMarshaller.MarshalAsync(Game, () => _item_3.StateMachine.SendEvent(new ParamEvent<string>("cat1_3")));
        }
		
		/// <summary>
		/// With marshal true, logs and sends "cat1_3" through ContextMarshaller.Marshal. With
		/// false, sends it directly without logging.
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
				_item_3.StateMachine.SendEvent(new ParamEvent<string>("cat1_3"));
			}
        }

		/// <summary>
		/// Public notifications re-raised from the node-level Clicked events. Dispose does not
		/// clear them, so subscribers stay attached to these events after Dispose; only the link
		/// from the underlying nodes is cut.
		/// </summary>
		public event Action ShareChbClicked;
		public event Action okBtnClicked;

		/// <summary>
		/// Subscribed to _shareChb.Clicked in InitializeComponent. An override that does not call
		/// this base method also stops ShareChbClicked from being raised.
		/// </summary>
		protected virtual void OnShareChbClicked()
		{
			Log.Info("ShareChbClicked");
			// The null-conditional call means a click with no subscribers still logs and then does
			// nothing else.
			ShareChbClicked?.Invoke();
		}
		/// <summary>
		/// Same forwarding as OnShareChbClicked, for _okBtn.Clicked into okBtnClicked, and the same
		/// rule applies to overrides.
		/// </summary>
		protected virtual void OnokBtnClicked()
		{
			Log.Info("okBtnClicked");
			okBtnClicked?.Invoke();
		}

		/// <summary>
		/// Detaches this instance's handlers from the two child nodes, so clicks arriving after
		/// disposal no longer reach the handlers above. The handlers are removed before
		/// base.Dispose runs, while the child nodes are still referenced by the fields.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			// The field is null when a lookup threw before it was assigned. This check skips
			// removing a handler from a node that was never found.
			if (_shareChb != null) 
				_shareChb.Clicked -= OnShareChbClicked;
			// _okBtn is found after _shareChb, so a lookup that throws between the two leaves
			// _shareChb set and this field null.
			if (_okBtn != null) 
				_okBtn.Clicked -= OnokBtnClicked;

			// Always reached, whether or not either field was set, so base cleanup runs for both a
			// fully built and a partly built view.
			base.Dispose(disposing);
		}
		

    }
}

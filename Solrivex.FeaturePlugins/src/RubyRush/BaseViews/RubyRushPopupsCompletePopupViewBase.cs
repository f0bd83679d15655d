/*
 * Wraps an already built popup scene tree and gives typed access to its named nodes. The
 * constructor adopts the given root as a child, then InitializeComponent looks up each named
 * descendant with BfSearch, subscribes to the Clicked events of the share checkbox and the close
 * and ok buttons, and throws ViewVerificationException at the first name it cannot find. Each pair
 * of send methods posts one fixed string event to one node's StateMachine. The plain variant
 * passes the send to ContextMarshaller.MarshalAsync with Game; the _Sync variant passes it to
 * ContextMarshaller.Marshal, or calls SendEvent directly when marshal is false. Clicks come back
 * through the protected handlers as this class's public events, and Dispose removes the three
 * subscriptions.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse.Scene;
using Pulse.Events;
using Pulse;

namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{
	/// <summary>
	/// Extends Node rather than being the scene root itself, so the whole loaded tree hangs below
	/// this object and moves with it.
	/// </summary>
	public class RubyRushPopupsCompletePopupViewBase : Node
	{
		/// <summary>
		/// One shared logger for every instance; constructor and lifecycle calls log at Trace
		/// level, while sent events and clicks log at Info level.
		/// </summary>
		private static readonly ILogger Log =
			LogManagerFactory.DefaultLogManager.GetLogger("RubyRushPopupsCompletePopupViewBase");
		/// <summary>
		/// Every node field stays null until InitializeComponent assigns it from the constructor.
		/// The fields are protected so subclasses can reach the nodes directly as well as through
		/// the read-only properties below.
		/// </summary>
		protected Node _root = null;
		protected Node _modes = null;
		protected CheckBoxNode _shareChb = null;
		protected ButtonNode _closeBtn = null;
		protected Node _grandPrizeController = null;
		/// <summary>
		/// The booster state fields come in two parallel sets, suffixed 1 and 0, that are found
		/// under grandPrizeController. Their amount, boosterHolder and MachineIconHolder children
		/// share the same names in both sets and differ only in the parent node that is searched.
		/// </summary>
		protected Node _boosterStates_1 = null;
		protected BitmapTextNode _boosterStates_1amount = null;
		protected Node _boosterStates_1boosterHolder = null;
		protected Node _boosterStates_1MachineIconHolder = null;
		protected BitmapTextNode _grandPrize = null;
		protected Node _boosterStates_0 = null;
		protected BitmapTextNode _boosterStates_0amount = null;
		protected Node _boosterStates_0boosterHolder = null;
		protected Node _boosterStates_0MachineIconHolder = null;
		protected ButtonNode _okBtn = null;

		// Root of scene
		public Node SceneRoot => _root;

		// Names 
		public Node Modes => _modes;
		/// <summary>
		/// Read-only getters return the fields as they stand, so they return null if read before
		/// InitializeComponent has run.
		/// </summary>
		public CheckBoxNode ShareChb => _shareChb;
		public ButtonNode CloseBtn => _closeBtn;
		public Node GrandPrizeController => _grandPrizeController;
		public Node BoosterStates_1 => _boosterStates_1;
		public BitmapTextNode BoosterStates_1amount => _boosterStates_1amount;
		public Node BoosterStates_1boosterHolder => _boosterStates_1boosterHolder;
		public Node BoosterStates_1MachineIconHolder => _boosterStates_1MachineIconHolder;
		public BitmapTextNode GrandPrize => _grandPrize;
		public Node BoosterStates_0 => _boosterStates_0;
		public BitmapTextNode BoosterStates_0amount => _boosterStates_0amount;
		public Node BoosterStates_0boosterHolder => _boosterStates_0boosterHolder;
		public Node BoosterStates_0MachineIconHolder => _boosterStates_0MachineIconHolder;
		public ButtonNode OkBtn => _okBtn;

		// Events 
		public event Action ShareChbClicked;
		/// <summary>
		/// Each event is raised with no arguments by its matching protected handler, and only when
		/// at least one subscriber is attached.
		/// </summary>
		public event Action closeBtnClicked;
		public event Action okBtnClicked;

		/// <summary>
		/// The steps run in order: the base call reads Game and ContentManager from root, so a null
		/// root fails before anything else happens. BoundingRect is copied so this wrapper covers
		/// the same area as the tree. The root is added as a child before any lookup, which means
		/// it is already attached if a lookup throws.
		/// </summary>
		public RubyRushPopupsCompletePopupViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// Adds only a trace entry; all setup work is in the constructor, so initialization needs
		/// no extra step here.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		/// <summary>
		/// Adds only a trace entry; the click subscriptions are removed in Dispose, not here.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}

		/// <summary>
		/// Each lookup is scoped to a parent found earlier. Modes is searched from the root; the
		/// checkbox, the close and ok buttons and grandPrizeController are searched inside Modes.
		/// The two booster state nodes and grandPrize are searched inside grandPrizeController, and
		/// each booster state's children inside that state node. Each result is checked
		/// immediately, so the first missing name throws and every later field stays null. Handlers
		/// are attached only after every lookup has succeeded.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null)
				throw new ViewVerificationException("Can not find field _modes");
			_shareChb = _modes.BfSearch<CheckBoxNode>("ShareChb");
			if (_shareChb == null)
				throw new ViewVerificationException("Can not find field _shareChb");
			_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
			if (_closeBtn == null)
				throw new ViewVerificationException("Can not find field _closeBtn");
			_grandPrizeController = _modes.BfSearch<Node>("grandPrizeController");
			if (_grandPrizeController == null)
				throw new ViewVerificationException("Can not find field _grandPrizeController");
			_boosterStates_1 = _grandPrizeController.BfSearch<Node>("boosterStates_1");
			if (_boosterStates_1 == null)
				throw new ViewVerificationException("Can not find field _boosterStates_1");
			_boosterStates_1amount = _boosterStates_1.BfSearch<BitmapTextNode>("amount");
			if (_boosterStates_1amount == null)
				throw new ViewVerificationException("Can not find field _boosterStates_1amount");
			_boosterStates_1boosterHolder = _boosterStates_1.BfSearch<Node>("boosterHolder");
			if (_boosterStates_1boosterHolder == null)
				throw new ViewVerificationException("Can not find field _boosterStates_1boosterHolder");
			_boosterStates_1MachineIconHolder = _boosterStates_1.BfSearch<Node>("MachineIconHolder");
			if (_boosterStates_1MachineIconHolder == null)
				throw new ViewVerificationException("Can not find field _boosterStates_1MachineIconHolder");
			_grandPrize = _grandPrizeController.BfSearch<BitmapTextNode>("grandPrize");
			if (_grandPrize == null)
				throw new ViewVerificationException("Can not find field _grandPrize");
			_boosterStates_0 = _grandPrizeController.BfSearch<Node>("boosterStates_0");
			if (_boosterStates_0 == null)
				throw new ViewVerificationException("Can not find field _boosterStates_0");
			_boosterStates_0amount = _boosterStates_0.BfSearch<BitmapTextNode>("amount");
			if (_boosterStates_0amount == null)
				throw new ViewVerificationException("Can not find field _boosterStates_0amount");
			_boosterStates_0boosterHolder = _boosterStates_0.BfSearch<Node>("boosterHolder");
			if (_boosterStates_0boosterHolder == null)
				throw new ViewVerificationException("Can not find field _boosterStates_0boosterHolder");
			_boosterStates_0MachineIconHolder = _boosterStates_0.BfSearch<Node>("MachineIconHolder");
			if (_boosterStates_0MachineIconHolder == null)
				throw new ViewVerificationException("Can not find field _boosterStates_0MachineIconHolder");
			_okBtn = _modes.BfSearch<ButtonNode>("okBtn");
			if (_okBtn == null)
				throw new ViewVerificationException("Can not find field _okBtn");
			_shareChb.Clicked += OnShareChbClicked;
			_closeBtn.Clicked += OncloseBtnClicked;
			_okBtn.Clicked += OnokBtnClicked;
		}

		/// <summary>
		/// Sends "show_free" to the Modes state machine through ContextMarshaller.MarshalAsync. The
		/// lambda captures this instance and reads _modes when it runs, not when this method is
		/// called.
		/// </summary>
		public void Modes_show_free()
		{
			Log.Info("Sending event Modes show_free");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_free")));
		}

		/// <summary>
		/// With the default marshal true, this logs and routes the same send through
		/// ContextMarshaller.Marshal. With marshal false, it calls SendEvent on the caller's thread
		/// and writes no log entry.
		/// </summary>
		public void Modes_show_free_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes show_free");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_free")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show_free"));
			}
		}

		/// <summary>
		/// Same pattern as Modes_show_free, but sends "show_gold" to the same Modes state machine.
		/// </summary>
		public void Modes_show_gold()
		{
			Log.Info("Sending event Modes show_gold");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_gold")));
		}

		public void Modes_show_gold_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes show_gold");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_gold")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show_gold"));
			}
		}

		/// <summary>
		/// Sends "default" to Modes. show_free, show_gold and default are the three Modes events
		/// this class can send.
		/// </summary>
		public void Modes_default()
		{
			Log.Info("Sending event Modes default");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}

		/// <summary>
		/// The marshal flag works as in Modes_show_free_Sync: true goes through Marshal with a log
		/// entry, false sends directly without logging.
		/// </summary>
		public void Modes_default_Sync(bool marshal = true)
		{
			if (marshal)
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
		/// Sends "up" to the share checkbox's own state machine; it is separate from the Clicked
		/// subscription set up in InitializeComponent.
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
		/// Sends "hide" to the share checkbox state machine.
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
		/// Sends "play_sound" to the close button's state machine; the ok button has a matching
		/// pair of sound events further down.
		/// </summary>
		public void closeBtn_play_sound()
		{
			Log.Info("Sending event closeBtn play_sound");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
		}

		public void closeBtn_play_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn play_sound");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}

		/// <summary>
		/// Sends "stop_sound" to the close button state machine.
		/// </summary>
		public void closeBtn_stop_sound()
		{
			Log.Info("Sending event closeBtn stop_sound");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
		}

		public void closeBtn_stop_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn stop_sound");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}

		/// <summary>
		/// Sends "prize_coins_booster" to grandPrizeController. That node accepts five events from
		/// this class: prize_coins_booster, prize_booster, their _2 forms, and prize_coins.
		/// </summary>
		public void grandPrizeController_prize_coins_booster()
		{
			Log.Info("Sending event grandPrizeController prize_coins_booster");
			ContextMarshaller.MarshalAsync(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("prize_coins_booster")));
		}

		public void grandPrizeController_prize_coins_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event grandPrizeController prize_coins_booster");
				ContextMarshaller.Marshal(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("prize_coins_booster")));
			}
			else
			{
				_grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("prize_coins_booster"));
			}
		}

		public void grandPrizeController_prize_booster()
		{
			Log.Info("Sending event grandPrizeController prize_booster");
			ContextMarshaller.MarshalAsync(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("prize_booster")));
		}

		public void grandPrizeController_prize_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event grandPrizeController prize_booster");
				ContextMarshaller.Marshal(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("prize_booster")));
			}
			else
			{
				_grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("prize_booster"));
			}
		}

		/// <summary>
		/// The _2 suffix belongs to the event string itself, so "prize_coins_booster_2" is sent as
		/// written.
		/// </summary>
		public void grandPrizeController_prize_coins_booster_2()
		{
			Log.Info("Sending event grandPrizeController prize_coins_booster_2");
			ContextMarshaller.MarshalAsync(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("prize_coins_booster_2")));
		}

		public void grandPrizeController_prize_coins_booster_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event grandPrizeController prize_coins_booster_2");
				ContextMarshaller.Marshal(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("prize_coins_booster_2")));
			}
			else
			{
				_grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("prize_coins_booster_2"));
			}
		}

		public void grandPrizeController_prize_booster_2()
		{
			Log.Info("Sending event grandPrizeController prize_booster_2");
			ContextMarshaller.MarshalAsync(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("prize_booster_2")));
		}

		public void grandPrizeController_prize_booster_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event grandPrizeController prize_booster_2");
				ContextMarshaller.Marshal(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("prize_booster_2")));
			}
			else
			{
				_grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("prize_booster_2"));
			}
		}

		/// <summary>
		/// Sends "prize_coins", the only grandPrizeController event here whose name has no booster
		/// part.
		/// </summary>
		public void grandPrizeController_prize_coins()
		{
			Log.Info("Sending event grandPrizeController prize_coins");
			ContextMarshaller.MarshalAsync(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("prize_coins")));
		}

		public void grandPrizeController_prize_coins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event grandPrizeController prize_coins");
				ContextMarshaller.Marshal(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("prize_coins")));
			}
			else
			{
				_grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("prize_coins"));
			}
		}

		/// <summary>
		/// Sends "freeSpins_item" to boosterStates_1. The booster state nodes accept three events:
		/// freeSpins_item, freeRespin_item and regular_item.
		/// </summary>
		public void boosterStates_1_freeSpins_item()
		{
			Log.Info("Sending event boosterStates_1 freeSpins_item");
			ContextMarshaller.MarshalAsync(Game, () => _boosterStates_1.StateMachine.SendEvent(new ParamEvent<string>("freeSpins_item")));
		}

		public void boosterStates_1_freeSpins_item_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boosterStates_1 freeSpins_item");
				ContextMarshaller.Marshal(Game, () => _boosterStates_1.StateMachine.SendEvent(new ParamEvent<string>("freeSpins_item")));
			}
			else
			{
				_boosterStates_1.StateMachine.SendEvent(new ParamEvent<string>("freeSpins_item"));
			}
		}

		/// <summary>
		/// Sends "freeRespin_item" to boosterStates_1.
		/// </summary>
		public void boosterStates_1_freeRespin_item()
		{
			Log.Info("Sending event boosterStates_1 freeRespin_item");
			ContextMarshaller.MarshalAsync(Game, () => _boosterStates_1.StateMachine.SendEvent(new ParamEvent<string>("freeRespin_item")));
		}

		public void boosterStates_1_freeRespin_item_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boosterStates_1 freeRespin_item");
				ContextMarshaller.Marshal(Game, () => _boosterStates_1.StateMachine.SendEvent(new ParamEvent<string>("freeRespin_item")));
			}
			else
			{
				_boosterStates_1.StateMachine.SendEvent(new ParamEvent<string>("freeRespin_item"));
			}
		}

		/// <summary>
		/// Sends "regular_item" to boosterStates_1.
		/// </summary>
		public void boosterStates_1_regular_item()
		{
			Log.Info("Sending event boosterStates_1 regular_item");
			ContextMarshaller.MarshalAsync(Game, () => _boosterStates_1.StateMachine.SendEvent(new ParamEvent<string>("regular_item")));
		}

		public void boosterStates_1_regular_item_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boosterStates_1 regular_item");
				ContextMarshaller.Marshal(Game, () => _boosterStates_1.StateMachine.SendEvent(new ParamEvent<string>("regular_item")));
			}
			else
			{
				_boosterStates_1.StateMachine.SendEvent(new ParamEvent<string>("regular_item"));
			}
		}

		/// <summary>
		/// Sends the same event names as the boosterStates_1 methods, but to the boosterStates_0
		/// node, so each set changes state independently.
		/// </summary>
		public void boosterStates_0_freeSpins_item()
		{
			Log.Info("Sending event boosterStates_0 freeSpins_item");
			ContextMarshaller.MarshalAsync(Game, () => _boosterStates_0.StateMachine.SendEvent(new ParamEvent<string>("freeSpins_item")));
		}

		public void boosterStates_0_freeSpins_item_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boosterStates_0 freeSpins_item");
				ContextMarshaller.Marshal(Game, () => _boosterStates_0.StateMachine.SendEvent(new ParamEvent<string>("freeSpins_item")));
			}
			else
			{
				_boosterStates_0.StateMachine.SendEvent(new ParamEvent<string>("freeSpins_item"));
			}
		}

		/// <summary>
		/// Sends "freeRespin_item" to boosterStates_0.
		/// </summary>
		public void boosterStates_0_freeRespin_item()
		{
			Log.Info("Sending event boosterStates_0 freeRespin_item");
			ContextMarshaller.MarshalAsync(Game, () => _boosterStates_0.StateMachine.SendEvent(new ParamEvent<string>("freeRespin_item")));
		}

		public void boosterStates_0_freeRespin_item_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boosterStates_0 freeRespin_item");
				ContextMarshaller.Marshal(Game, () => _boosterStates_0.StateMachine.SendEvent(new ParamEvent<string>("freeRespin_item")));
			}
			else
			{
				_boosterStates_0.StateMachine.SendEvent(new ParamEvent<string>("freeRespin_item"));
			}
		}

		/// <summary>
		/// Sends "regular_item" to boosterStates_0.
		/// </summary>
		public void boosterStates_0_regular_item()
		{
			Log.Info("Sending event boosterStates_0 regular_item");
			ContextMarshaller.MarshalAsync(Game, () => _boosterStates_0.StateMachine.SendEvent(new ParamEvent<string>("regular_item")));
		}

		public void boosterStates_0_regular_item_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boosterStates_0 regular_item");
				ContextMarshaller.Marshal(Game, () => _boosterStates_0.StateMachine.SendEvent(new ParamEvent<string>("regular_item")));
			}
			else
			{
				_boosterStates_0.StateMachine.SendEvent(new ParamEvent<string>("regular_item"));
			}
		}

		/// <summary>
		/// Sends "play_sound" to the ok button state machine, mirroring closeBtn_play_sound.
		/// </summary>
		public void okBtn_play_sound()
		{
			Log.Info("Sending event okBtn play_sound");
			ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
		}

		public void okBtn_play_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event okBtn play_sound");
				ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}

		/// <summary>
		/// Sends "stop_sound" to the ok button state machine.
		/// </summary>
		public void okBtn_stop_sound()
		{
			Log.Info("Sending event okBtn stop_sound");
			ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
		}

		public void okBtn_stop_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event okBtn stop_sound");
				ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}

		/// <summary>
		/// This method is attached to the checkbox's Clicked event. It is virtual, so an override
		/// that does not call the base version stops ShareChbClicked from being raised. The null
		/// check skips raising the event when no subscriber is attached.
		/// </summary>
		protected virtual void OnShareChbClicked()
		{
			Log.Info("ShareChbClicked");
			if (ShareChbClicked != null) ShareChbClicked();
		}
		/// <summary>
		/// Forwards close button clicks to closeBtnClicked; the same override rule applies.
		/// </summary>
		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");
			if (closeBtnClicked != null) closeBtnClicked();
		}
		/// <summary>
		/// Forwards ok button clicks to okBtnClicked; the same override rule applies.
		/// </summary>
		protected virtual void OnokBtnClicked()
		{
			Log.Info("okBtnClicked");
			if (okBtnClicked != null) okBtnClicked();
		}

		/// <summary>
		/// The null checks allow disposal when a lookup never assigned a control. The handlers are
		/// removed before base.Dispose runs, so the controls no longer hold references back to this
		/// instance.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_shareChb != null)
				_shareChb.Clicked -= OnShareChbClicked;
			if (_closeBtn != null)
				_closeBtn.Clicked -= OncloseBtnClicked;
			if ((_okBtn != null))
				_okBtn.Clicked -= OnokBtnClicked;
			base.Dispose(disposing);
		}
	}
}

/*
 * Wraps a ready-made scene node tree as a lobby banner view and gives typed access to its named
 * parts. The constructor adopts the passed root as a child, copies its bounds, and then resolves
 * every part by name with breadth-first searches, throwing ViewVerificationException at the first
 * one that is missing. After construction, the banner button's clicks are relayed to the public
 * bannerBtnClicked event until Dispose detaches the handler. The sender methods push fixed string
 * events into the state machines of the Modes, indicator, timerStates and three item taskStates
 * nodes, each in an async-marshalled, a sync-marshalled and a direct form.
 */
using System;
using Pulse.Scene;
using Pulse.Events;
using Pulse;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{
	/// <summary>
	/// The view is itself a Node, and the scene tree handed to the constructor becomes its child,
	/// so callers place and dispose this object rather than the raw tree.
	/// </summary>
	public class RubyRushInLobbyLobbyBannerViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// A static logger shared by every instance of the view. The category is a fixed string, so
		/// log lines from subclasses also appear under this base name.
		/// </summary>
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RubyRushInLobbyLobbyBannerViewBase");

		#region Parts
		
		/// <summary>
		/// The root passed to the constructor is stored here at the start of InitializeComponent
		/// and is the starting point of the first lookup.
		/// </summary>
		protected Pulse.Scene.Node _root;
		public Pulse.Scene.Node SceneRoot => _root;
		
		/// <summary>
		/// Found by searching from the root. Every other part is searched for beneath this node, so
		/// a missing Modes node stops construction before any other lookup runs.
		/// </summary>
		protected Pulse.Scene.Node _modes;
		public Pulse.Scene.Node Modes => _modes;
		
		/// <summary>
		/// Its Clicked event is subscribed at the end of InitializeComponent and unsubscribed in
		/// Dispose.
		/// </summary>
		protected Pulse.Scene.ButtonNode _bannerBtn;
		public Pulse.Scene.ButtonNode BannerBtn => _bannerBtn;
		
		/// <summary>
		/// The two text nodes below are searched for only inside this progress bar, so they must be
		/// its descendants in the scene.
		/// </summary>
		protected Pulse.Scene.ProgressBarNode _rubyProgress;
		public Pulse.Scene.ProgressBarNode RubyProgress => _rubyProgress;
		
		protected Pulse.Scene.BitmapTextNode _valueProgress;
		public Pulse.Scene.BitmapTextNode ValueProgress => _valueProgress;
		
		protected Pulse.Scene.BitmapTextNode _valueLevel;
		public Pulse.Scene.BitmapTextNode ValueLevel => _valueLevel;
		
		/// <summary>
		/// The value text below is looked up under this node, and this node's state machine
		/// receives the show, show_static and hide events.
		/// </summary>
		protected Pulse.Scene.Node _indicator;
		public Pulse.Scene.Node Indicator => _indicator;
		
		protected Pulse.Scene.BitmapTextNode _value;
		public Pulse.Scene.BitmapTextNode Value => _value;
		
		/// <summary>
		/// Holds the timer text and receives timer_blink and timer_regular events from the matching
		/// senders.
		/// </summary>
		protected Pulse.Scene.Node _timerStates;
		public Pulse.Scene.Node TimerStates => _timerStates;
		
		protected Pulse.Scene.BitmapTextNode _timerTxt;
		public Pulse.Scene.BitmapTextNode TimerTxt => _timerTxt;
		
		/// <summary>
		/// The three item nodes have children with the same names, itemText and taskStates. For
		/// that reason each child is searched for from its own item node, because a single lookup
		/// by name from a shared ancestor could not tell the three apart.
		/// </summary>
		protected Pulse.Scene.Node _item_2;
		public Pulse.Scene.Node Item_2 => _item_2;
		
		protected Pulse.Scene.BitmapTextNode _item_2itemText;
		public Pulse.Scene.BitmapTextNode Item_2itemText => _item_2itemText;
		
		/// <summary>
		/// Receives the seven task_* events sent by the item_2taskStates senders further down.
		/// </summary>
		protected Pulse.Scene.Node _item_2taskStates;
		public Pulse.Scene.Node Item_2taskStates => _item_2taskStates;
		
		protected Pulse.Scene.Node _item_1;
		public Pulse.Scene.Node Item_1 => _item_1;
		
		protected Pulse.Scene.BitmapTextNode _item_1itemText;
		public Pulse.Scene.BitmapTextNode Item_1itemText => _item_1itemText;
		
		protected Pulse.Scene.Node _item_1taskStates;
		public Pulse.Scene.Node Item_1taskStates => _item_1taskStates;
		
		protected Pulse.Scene.Node _item_0;
		public Pulse.Scene.Node Item_0 => _item_0;
		
		protected Pulse.Scene.BitmapTextNode _item_0itemText;
		public Pulse.Scene.BitmapTextNode Item_0itemText => _item_0itemText;
		
		protected Pulse.Scene.Node _item_0taskStates;
		public Pulse.Scene.Node Item_0taskStates => _item_0taskStates;
		
		#endregion

		#region Events

		/// <summary>
		/// Raised from OnbannerBtnClicked with no arguments. It can be null when nobody has
		/// subscribed, and the handler checks for that.
		/// </summary>
		public event Action bannerBtnClicked;
		
		#endregion

		/// <summary>
		/// The game and content manager are taken from root. A null root therefore throws
		/// NullReferenceException before the constructor body runs.
		/// </summary>
		public RubyRushInLobbyLobbyBannerViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			// The view's bounds are set equal to those of the adopted tree, so the wrapper takes
			// up the same area as the content it holds.
			BoundingRect = root.BoundingRect;
			
			// The root is added before any lookup. If InitializeComponent later throws, the tree
			// has already been attached to this partly built node.
			AddChild(root);
			// Must run last in the constructor, because the senders and the Dispose handler detach
			// depend on the fields it fills.
			InitializeComponent(root);
		}

		/// <summary>
		/// Adds only a trace line before the base lifecycle step.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		/// <summary>
		/// Adds only a trace line before the base teardown step.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}

		/// <summary>
		/// Fills the fields in dependency order: Modes comes from the root, and each nested part
		/// comes from the parent found just before it, such as the two progress texts from
		/// rubyProgress and the timer text from timerStates. After each lookup a null result throws
		/// ViewVerificationException, whose message names the missing field, so the first absent
		/// node stops the rest. The click handler is attached only after every lookup has
		/// succeeded, which means a failed verification leaves no subscription behind.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_bannerBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("bannerBtn");
			if (_bannerBtn == null) throw new ViewVerificationException("Can not find field _bannerBtn");
			_rubyProgress = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("rubyProgress");
			if (_rubyProgress == null) throw new ViewVerificationException("Can not find field _rubyProgress");
			_valueProgress = _rubyProgress.BfSearch<Pulse.Scene.BitmapTextNode>("valueProgress");
			if (_valueProgress == null) throw new ViewVerificationException("Can not find field _valueProgress");
			_valueLevel = _rubyProgress.BfSearch<Pulse.Scene.BitmapTextNode>("valueLevel");
			if (_valueLevel == null) throw new ViewVerificationException("Can not find field _valueLevel");
			_indicator = _modes.BfSearch<Pulse.Scene.Node>("indicator");
			if (_indicator == null) throw new ViewVerificationException("Can not find field _indicator");
			_value = _indicator.BfSearch<Pulse.Scene.BitmapTextNode>("value");
			if (_value == null) throw new ViewVerificationException("Can not find field _value");
			_timerStates = _modes.BfSearch<Pulse.Scene.Node>("timerStates");
			if (_timerStates == null) throw new ViewVerificationException("Can not find field _timerStates");
			_timerTxt = _timerStates.BfSearch<Pulse.Scene.BitmapTextNode>("timerTxt");
			if (_timerTxt == null) throw new ViewVerificationException("Can not find field _timerTxt");
			_item_2 = _modes.BfSearch<Pulse.Scene.Node>("item_2");
			if (_item_2 == null) throw new ViewVerificationException("Can not find field _item_2");
			_item_2itemText = _item_2.BfSearch<Pulse.Scene.BitmapTextNode>("itemText");
			if (_item_2itemText == null) throw new ViewVerificationException("Can not find field _item_2itemText");
			_item_2taskStates = _item_2.BfSearch<Pulse.Scene.Node>("taskStates");
			if (_item_2taskStates == null) throw new ViewVerificationException("Can not find field _item_2taskStates");
			_item_1 = _modes.BfSearch<Pulse.Scene.Node>("item_1");
			if (_item_1 == null) throw new ViewVerificationException("Can not find field _item_1");
			_item_1itemText = _item_1.BfSearch<Pulse.Scene.BitmapTextNode>("itemText");
			if (_item_1itemText == null) throw new ViewVerificationException("Can not find field _item_1itemText");
			_item_1taskStates = _item_1.BfSearch<Pulse.Scene.Node>("taskStates");
			if (_item_1taskStates == null) throw new ViewVerificationException("Can not find field _item_1taskStates");
			_item_0 = _modes.BfSearch<Pulse.Scene.Node>("item_0");
			if (_item_0 == null) throw new ViewVerificationException("Can not find field _item_0");
			_item_0itemText = _item_0.BfSearch<Pulse.Scene.BitmapTextNode>("itemText");
			if (_item_0itemText == null) throw new ViewVerificationException("Can not find field _item_0itemText");
			_item_0taskStates = _item_0.BfSearch<Pulse.Scene.Node>("taskStates");
			if (_item_0taskStates == null) throw new ViewVerificationException("Can not find field _item_0taskStates");

			_bannerBtn.Clicked += OnbannerBtnClicked;
		}
		
		#region Senders

		/// <summary>
		/// Sends "completed" to the Modes state machine through ContextMarshaller.MarshalAsync with
		/// this view's Game. The method returns void and awaits nothing, so it gives the caller no
		/// signal when the event has been handled.
		/// </summary>
		public void Modes_completed()
		{
			Log.Info("Sending event Modes completed");
		
			// The event name is a string literal, so it must match the event name that the node's
			// state machine expects.
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("completed")));
		}
		
		/// <summary>
		/// The synchronous counterpart. By default it goes through ContextMarshaller.Marshal, and
		/// with marshal set to false it calls the state machine directly on the caller's thread.
		/// </summary>
		public void Modes_completed_Sync(bool marshal = true)
		{
			// Only the marshalled branch writes the log line. Sends made with marshal set to false
			// leave no trace in the log.
			if (marshal)
			{
				Log.Info("Sending event Modes completed");
				
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("completed")));
			}
			else
			{
				// Skips the marshaller entirely, so the caller must already be running in the
				// context where the Modes state machine may be used.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("completed"));
			}
		}
		
		/// <summary>
		/// Like the "completed" senders but with the "hide" event. The async form is paired with a
		/// _Sync form below.
		/// </summary>
		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");
		
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		
		/// <summary>
		/// With marshal true it routes "hide" through ContextMarshaller.Marshal, and with false it
		/// sends straight to the Modes state machine.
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
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		
		/// <summary>
		/// Sends "default" to Modes, following the same pattern as the other Modes senders.
		/// </summary>
		public void Modes_default()
		{
			Log.Info("Sending event Modes default");
		
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}
		
		/// <summary>
		/// The marshal flag chooses between Marshal and a direct send, as in the other _Sync
		/// methods.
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
		/// The indicator senders target the indicator node's own state machine, not the Modes one,
		/// even though indicator sits inside Modes.
		/// </summary>
		public void indicator_show_static()
		{
			Log.Info("Sending event indicator show_static");
		
			ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("show_static")));
		}
		
		/// <summary>
		/// show_static, show and hide each have this pair of async and synchronous forms.
		/// </summary>
		public void indicator_show_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event indicator show_static");
				
				ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("show_static")));
			}
			else
			{
				_indicator.StateMachine.SendEvent(new ParamEvent<string>("show_static"));
			}
		}
		
		/// <summary>
		/// Sends "show" to the indicator through MarshalAsync.
		/// </summary>
		public void indicator_show()
		{
			Log.Info("Sending event indicator show");
		
			ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		
		public void indicator_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event indicator show");
				
				ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_indicator.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		
		/// <summary>
		/// Sends "hide" to the indicator. Modes_hide uses the same event name, but this one goes to
		/// a different state machine.
		/// </summary>
		public void indicator_hide()
		{
			Log.Info("Sending event indicator hide");
		
			ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		
		public void indicator_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event indicator hide");
				
				ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_indicator.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		
		/// <summary>
		/// Sends "timer_blink" to the timerStates node, the parent that the timer text was looked
		/// up under.
		/// </summary>
		public void timerStates_timer_blink()
		{
			Log.Info("Sending event timerStates timer_blink");
		
			ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_blink")));
		}
		
		public void timerStates_timer_blink_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerStates timer_blink");
				
				ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_blink")));
			}
			else
			{
				_timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_blink"));
			}
		}
		
		/// <summary>
		/// Sends "timer_regular" to timerStates through MarshalAsync.
		/// </summary>
		public void timerStates_timer_regular()
		{
			Log.Info("Sending event timerStates timer_regular");
		
			ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_regular")));
		}
		
		/// <summary>
		/// The synchronous form of timer_regular. The default marshal value of true goes through
		/// ContextMarshaller.Marshal.
		/// </summary>
		public void timerStates_timer_regular_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerStates timer_regular");
				
				ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_regular")));
			}
			else
			{
				_timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_regular"));
			}
		}
		
		/// <summary>
		/// The item_2 group begins here. Seven events (task_ew, task_bw, task_spins, task_mw,
		/// task_respin, task_fs, task_coins) each have an async and a _Sync sender aimed at
		/// _item_2taskStates.
		/// </summary>
		public void item_2taskStates_task_ew()
		{
			Log.Info("Sending event item_2taskStates task_ew");
		
			ContextMarshaller.MarshalAsync(Game, () => _item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_ew")));
		}
		
		/// <summary>
		/// Passing false sends task_ew directly and writes no log line.
		/// </summary>
		public void item_2taskStates_task_ew_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_2taskStates task_ew");
				
				ContextMarshaller.Marshal(Game, () => _item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_ew")));
			}
			else
			{
				_item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_ew"));
			}
		}
		
		public void item_2taskStates_task_bw()
		{
			Log.Info("Sending event item_2taskStates task_bw");
		
			ContextMarshaller.MarshalAsync(Game, () => _item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_bw")));
		}
		
		public void item_2taskStates_task_bw_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_2taskStates task_bw");
				
				ContextMarshaller.Marshal(Game, () => _item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_bw")));
			}
			else
			{
				_item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_bw"));
			}
		}
		
		/// <summary>
		/// Sends task_spins to the item_2 task states only. The item_1 and item_0 nodes are left
		/// unchanged.
		/// </summary>
		public void item_2taskStates_task_spins()
		{
			Log.Info("Sending event item_2taskStates task_spins");
		
			ContextMarshaller.MarshalAsync(Game, () => _item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_spins")));
		}
		
		public void item_2taskStates_task_spins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_2taskStates task_spins");
				
				ContextMarshaller.Marshal(Game, () => _item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_spins")));
			}
			else
			{
				_item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_spins"));
			}
		}
		
		public void item_2taskStates_task_mw()
		{
			Log.Info("Sending event item_2taskStates task_mw");
		
			ContextMarshaller.MarshalAsync(Game, () => _item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_mw")));
		}
		
		public void item_2taskStates_task_mw_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_2taskStates task_mw");
				
				ContextMarshaller.Marshal(Game, () => _item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_mw")));
			}
			else
			{
				_item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_mw"));
			}
		}
		
		public void item_2taskStates_task_respin()
		{
			Log.Info("Sending event item_2taskStates task_respin");
		
			ContextMarshaller.MarshalAsync(Game, () => _item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_respin")));
		}
		
		public void item_2taskStates_task_respin_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_2taskStates task_respin");
				
				ContextMarshaller.Marshal(Game, () => _item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_respin")));
			}
			else
			{
				_item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_respin"));
			}
		}
		
		/// <summary>
		/// Sends task_fs to the item_2 task states through MarshalAsync.
		/// </summary>
		public void item_2taskStates_task_fs()
		{
			Log.Info("Sending event item_2taskStates task_fs");
		
			ContextMarshaller.MarshalAsync(Game, () => _item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_fs")));
		}
		
		public void item_2taskStates_task_fs_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_2taskStates task_fs");
				
				ContextMarshaller.Marshal(Game, () => _item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_fs")));
			}
			else
			{
				_item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_fs"));
			}
		}
		
		/// <summary>
		/// This is the last of the seven item_2 events. The item_1 group that follows uses the same
		/// event names.
		/// </summary>
		public void item_2taskStates_task_coins()
		{
			Log.Info("Sending event item_2taskStates task_coins");
		
			ContextMarshaller.MarshalAsync(Game, () => _item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_coins")));
		}
		
		public void item_2taskStates_task_coins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_2taskStates task_coins");
				
				ContextMarshaller.Marshal(Game, () => _item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_coins")));
			}
			else
			{
				_item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_coins"));
			}
		}
		
		/// <summary>
		/// The item_1 group differs from item_2 only in its target node, _item_1taskStates, which
		/// was looked up under item_1.
		/// </summary>
		public void item_1taskStates_task_ew()
		{
			Log.Info("Sending event item_1taskStates task_ew");
		
			ContextMarshaller.MarshalAsync(Game, () => _item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_ew")));
		}
		
		public void item_1taskStates_task_ew_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_1taskStates task_ew");
				
				ContextMarshaller.Marshal(Game, () => _item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_ew")));
			}
			else
			{
				_item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_ew"));
			}
		}
		
		public void item_1taskStates_task_bw()
		{
			Log.Info("Sending event item_1taskStates task_bw");
		
			ContextMarshaller.MarshalAsync(Game, () => _item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_bw")));
		}
		
		public void item_1taskStates_task_bw_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_1taskStates task_bw");
				
				ContextMarshaller.Marshal(Game, () => _item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_bw")));
			}
			else
			{
				_item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_bw"));
			}
		}
		
		/// <summary>
		/// Sends task_spins to the item_1 task states only.
		/// </summary>
		public void item_1taskStates_task_spins()
		{
			Log.Info("Sending event item_1taskStates task_spins");
		
			ContextMarshaller.MarshalAsync(Game, () => _item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_spins")));
		}
		
		public void item_1taskStates_task_spins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_1taskStates task_spins");
				
				ContextMarshaller.Marshal(Game, () => _item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_spins")));
			}
			else
			{
				_item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_spins"));
			}
		}
		
		public void item_1taskStates_task_mw()
		{
			Log.Info("Sending event item_1taskStates task_mw");
		
			ContextMarshaller.MarshalAsync(Game, () => _item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_mw")));
		}
		
		public void item_1taskStates_task_mw_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_1taskStates task_mw");
				
				ContextMarshaller.Marshal(Game, () => _item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_mw")));
			}
			else
			{
				_item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_mw"));
			}
		}
		
		/// <summary>
		/// Sends task_respin to the item_1 task states through MarshalAsync.
		/// </summary>
		public void item_1taskStates_task_respin()
		{
			Log.Info("Sending event item_1taskStates task_respin");
		
			ContextMarshaller.MarshalAsync(Game, () => _item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_respin")));
		}
		
		public void item_1taskStates_task_respin_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_1taskStates task_respin");
				
				ContextMarshaller.Marshal(Game, () => _item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_respin")));
			}
			else
			{
				_item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_respin"));
			}
		}
		
		public void item_1taskStates_task_fs()
		{
			Log.Info("Sending event item_1taskStates task_fs");
		
			ContextMarshaller.MarshalAsync(Game, () => _item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_fs")));
		}
		
		public void item_1taskStates_task_fs_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_1taskStates task_fs");
				
				ContextMarshaller.Marshal(Game, () => _item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_fs")));
			}
			else
			{
				_item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_fs"));
			}
		}
		
		/// <summary>
		/// This is the last of the item_1 senders, for task_coins.
		/// </summary>
		public void item_1taskStates_task_coins()
		{
			Log.Info("Sending event item_1taskStates task_coins");
		
			ContextMarshaller.MarshalAsync(Game, () => _item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_coins")));
		}
		
		public void item_1taskStates_task_coins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_1taskStates task_coins");
				
				ContextMarshaller.Marshal(Game, () => _item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_coins")));
			}
			else
			{
				_item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_coins"));
			}
		}
		
		/// <summary>
		/// The item_0 group uses the same seven event names again, aimed at _item_0taskStates.
		/// </summary>
		public void item_0taskStates_task_ew()
		{
			Log.Info("Sending event item_0taskStates task_ew");
		
			ContextMarshaller.MarshalAsync(Game, () => _item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_ew")));
		}
		
		public void item_0taskStates_task_ew_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_0taskStates task_ew");
				
				ContextMarshaller.Marshal(Game, () => _item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_ew")));
			}
			else
			{
				_item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_ew"));
			}
		}
		
		public void item_0taskStates_task_bw()
		{
			Log.Info("Sending event item_0taskStates task_bw");
		
			ContextMarshaller.MarshalAsync(Game, () => _item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_bw")));
		}
		
		public void item_0taskStates_task_bw_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_0taskStates task_bw");
				
				ContextMarshaller.Marshal(Game, () => _item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_bw")));
			}
			else
			{
				_item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_bw"));
			}
		}
		
		/// <summary>
		/// Sends task_spins to the item_0 task states only.
		/// </summary>
		public void item_0taskStates_task_spins()
		{
			Log.Info("Sending event item_0taskStates task_spins");
		
			ContextMarshaller.MarshalAsync(Game, () => _item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_spins")));
		}
		
		public void item_0taskStates_task_spins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_0taskStates task_spins");
				
				ContextMarshaller.Marshal(Game, () => _item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_spins")));
			}
			else
			{
				_item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_spins"));
			}
		}
		
		public void item_0taskStates_task_mw()
		{
			Log.Info("Sending event item_0taskStates task_mw");
		
			ContextMarshaller.MarshalAsync(Game, () => _item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_mw")));
		}
		
		public void item_0taskStates_task_mw_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_0taskStates task_mw");
				
				ContextMarshaller.Marshal(Game, () => _item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_mw")));
			}
			else
			{
				_item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_mw"));
			}
		}
		
		/// <summary>
		/// Sends task_respin to the item_0 task states through MarshalAsync.
		/// </summary>
		public void item_0taskStates_task_respin()
		{
			Log.Info("Sending event item_0taskStates task_respin");
		
			ContextMarshaller.MarshalAsync(Game, () => _item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_respin")));
		}
		
		public void item_0taskStates_task_respin_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_0taskStates task_respin");
				
				ContextMarshaller.Marshal(Game, () => _item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_respin")));
			}
			else
			{
				_item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_respin"));
			}
		}
		
		public void item_0taskStates_task_fs()
		{
			Log.Info("Sending event item_0taskStates task_fs");
		
			ContextMarshaller.MarshalAsync(Game, () => _item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_fs")));
		}
		
		public void item_0taskStates_task_fs_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_0taskStates task_fs");
				
				ContextMarshaller.Marshal(Game, () => _item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_fs")));
			}
			else
			{
				_item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_fs"));
			}
		}
		
		public void item_0taskStates_task_coins()
		{
			Log.Info("Sending event item_0taskStates task_coins");
		
			ContextMarshaller.MarshalAsync(Game, () => _item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_coins")));
		}
		
		/// <summary>
		/// This is the final _Sync sender. With marshal false it sends task_coins straight to the
		/// item_0 task states.
		/// </summary>
		public void item_0taskStates_task_coins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_0taskStates task_coins");
				
				ContextMarshaller.Marshal(Game, () => _item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_coins")));
			}
			else
			{
				_item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_coins"));
			}
		}
	
	#endregion

		#region Handlers
		
		/// <summary>
		/// Subscribed to the banner button's Clicked event in InitializeComponent. Because it is
		/// virtual, a subclass can override it, and an override that does not call this method will
		/// not raise bannerBtnClicked.
		/// </summary>
		protected virtual void OnbannerBtnClicked()
		{
			Log.Info("bannerBtnClicked");
		
			// Without this check, a click with no subscribers would throw NullReferenceException
			// when the null delegate was invoked.
			if (bannerBtnClicked != null)
			{
				bannerBtnClicked();
			}
		}
		
		#endregion

	/// <summary>
	/// Unhooks the click handler before base disposal, so the button stops calling into a view that
	/// is being torn down.
	/// </summary>
	protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			// The null check covers disposal of an instance whose button lookup never ran or
			// failed.
			if (_bannerBtn != null) _bannerBtn.Clicked -= OnbannerBtnClicked;

			base.Dispose(disposing);
		}
	}
}

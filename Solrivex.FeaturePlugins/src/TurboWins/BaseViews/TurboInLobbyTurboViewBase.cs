/*
 * Wraps a scene subtree for the lobby turbo widget. The constructor adopts the given root node,
 * finds named child nodes inside it and exposes them as read-only properties. Each pair of public
 * methods forwards one fixed string event to the state machine of one of those nodes, either
 * through ContextMarshaller.MarshalAsync or through ContextMarshaller.Marshal, or directly. Clicks
 * on the two buttons are relayed to the InfoBtnClicked and BoostBtnClicked events, and Dispose
 * removes those button subscriptions. Every lookup must succeed during construction, so every
 * property is non-null once an instance exists.
 */
using Solrivex.Common.View;
using MetroLog;
using System;
using Pulse;

namespace Solrivex.FeaturePlugins.TurboWins.BaseViews
{
	/// <summary>
	/// Subclasses can override OnInfoBtnClicked and OnBoostBtnClicked to change how clicks are
	/// relayed; the state-machine senders are not virtual.
	/// </summary>
	public class TurboInLobbyTurboViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// _root is the node passed to the constructor. The other fields point to nodes inside its
		/// subtree and are assigned once, in InitializeComponent.
		/// </summary>
		protected Pulse.Scene.Node _root;
		/// <summary>
		/// Parent for the lookups of _timerStates, _indicator, _infoBtn, _boostTxt and _boostBtn.
		/// It receives the turbo_purchase and turbo_default events.
		/// </summary>
		protected Pulse.Scene.Node _turboStates;
		/// <summary>
		/// Found under _turboStates, not directly under _root. It holds _turboTimer and receives
		/// the timer_flicker, timer_hide and timer_default events.
		/// </summary>
		protected Pulse.Scene.Node _timerStates;
		protected Pulse.Scene.BitmapTextNode _turboTimer;
		/// <summary>
		/// Found under _turboStates; _value is searched for only inside this node.
		/// </summary>
		protected Pulse.Scene.Node _indicator;
		protected Pulse.Scene.BitmapTextNode _value;
		/// <summary>
		/// Its Clicked event is subscribed at the end of InitializeComponent and unsubscribed in
		/// Dispose, as is _boostBtn's.
		/// </summary>
		protected Pulse.Scene.ButtonNode _infoBtn;
		protected Pulse.Scene.BitmapTextNode _boostTxt;
		protected Pulse.Scene.ButtonNode _boostBtn;


		/// <summary>
		/// Each property returns the field set in InitializeComponent and does no lookup of its
		/// own.
		/// </summary>
		public Pulse.Scene.Node SceneRoot { get { return this._root; } }
		public Pulse.Scene.Node TurboStates { get { return this._turboStates; } }
		public Pulse.Scene.Node TimerStates { get { return this._timerStates; } }
		public Pulse.Scene.BitmapTextNode TurboTimer { get { return this._turboTimer; } }
		public Pulse.Scene.Node Indicator { get { return this._indicator; } }
		public Pulse.Scene.BitmapTextNode Value { get { return this._value; } }
		public Pulse.Scene.ButtonNode InfoBtn { get { return this._infoBtn; } }
		public Pulse.Scene.BitmapTextNode BoostTxt { get { return this._boostTxt; } }
		public Pulse.Scene.ButtonNode BoostBtn { get { return this._boostBtn; } }

		/// <summary>
		/// Both events carry no arguments. They fire only through OnInfoBtnClicked and
		/// OnBoostBtnClicked, which are attached to the buttons' Clicked events.
		/// </summary>
		public event System.Action InfoBtnClicked;
		public event System.Action BoostBtnClicked;

		/// <summary>
		/// root must be non-null, because its Game and ContentManager are read before the body
		/// runs. BoundingRect is copied so the wrapper takes the root's bounds. The root is added
		/// as a child, and InitializeComponent runs last. A missing child node makes the
		/// constructor throw ViewVerificationException.
		/// </summary>
		public TurboInLobbyTurboViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			this.BoundingRect = root.BoundingRect;
			this.AddChild(root);
			this.InitializeComponent(root);
		}

		/// <summary>
		/// Adds only a trace line before the base lifecycle call; OnDeinitialize below does the
		/// same.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}

		/// <summary>
		/// Lookups run in dependency order, because each search starts at a parent that is already
		/// found: _timerStates must exist before _turboTimer, and _indicator before _value.
		/// Renaming or moving a node in the scene means updating its string here. The first missing
		/// node throws. The Clicked handlers are attached only after every lookup passes, so a
		/// failed construction leaves no button subscriptions behind.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			_turboStates = _root.BfSearch<Pulse.Scene.Node>("TurboStates");
			if (_turboStates == null)
				throw new ViewVerificationException("Can not find field _turboStates");
			_timerStates = _turboStates.BfSearch<Pulse.Scene.Node>("timerStates");
			if (_timerStates == null)
				throw new ViewVerificationException("Can not find field _timerStates");
			_turboTimer = _timerStates.BfSearch<Pulse.Scene.BitmapTextNode>("TurboTimer");
			if (_turboTimer == null)
				throw new ViewVerificationException("Can not find field _turboTimer");
			_indicator = _turboStates.BfSearch<Pulse.Scene.Node>("indicator");
			if (_indicator == null)
				throw new ViewVerificationException("Can not find field _indicator");
			_value = _indicator.BfSearch<Pulse.Scene.BitmapTextNode>("value");
			if (_value == null)
				throw new ViewVerificationException("Can not find field _value");
			_infoBtn = _turboStates.BfSearch<Pulse.Scene.ButtonNode>("InfoBtn");
			if (_infoBtn == null)
				throw new ViewVerificationException("Can not find field _infoBtn");
			_boostTxt = _turboStates.BfSearch<Pulse.Scene.BitmapTextNode>("BoostTxt");
			if (_boostTxt == null)
				throw new ViewVerificationException("Can not find field _boostTxt");
			_boostBtn = _turboStates.BfSearch<Pulse.Scene.ButtonNode>("BoostBtn");
			if (_boostBtn == null)
				throw new ViewVerificationException("Can not find field _boostBtn");

			_infoBtn.Clicked += this.OnInfoBtnClicked;
			_boostBtn.Clicked += this.OnBoostBtnClicked;
			
		}

		/// <summary>
		/// Fire-and-forget variant: the send is handed to ContextMarshaller.MarshalAsync with Game
		/// rather than run in this method. Every non-Sync sender below has the same shape, with its
		/// own node and event string.
		/// </summary>
		public void TurboStates_turbo_purchase()
		{
			Log.Info("Sending event TurboStates turbo_purchase");
			ContextMarshaller.MarshalAsync(Game, () => _turboStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("turbo_purchase")));
		}

		/// <summary>
		/// With marshal true, the send goes through ContextMarshaller.Marshal. With marshal false,
		/// it runs immediately on the calling thread and skips the log line. Every _Sync method
		/// below shares this pattern.
		/// </summary>
		public void TurboStates_turbo_purchase_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event TurboStates turbo_purchase");
				ContextMarshaller.Marshal(Game, () => _turboStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("turbo_purchase")));
			}
			else
			{
				_turboStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("turbo_purchase"));
			}
		}

		public void TurboStates_turbo_default()
		{
			Log.Info("Sending event TurboStates turbo_default");
			ContextMarshaller.MarshalAsync(Game, () => _turboStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("turbo_default")));
		}

		public void TurboStates_turbo_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event TurboStates turbo_default");
				ContextMarshaller.Marshal(Game, () => _turboStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("turbo_default")));
			}
			else
			{
				_turboStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("turbo_default"));
			}
		}

		/// <summary>
		/// The timerStates events go to the nested _timerStates node's state machine, not to
		/// _turboStates.
		/// </summary>
		public void timerStates_timer_flicker()
		{
			Log.Info("Sending event timerStates timer_flicker");
			ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_flicker")));
		}

		public void timerStates_timer_flicker_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerStates timer_flicker");
				ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_flicker")));
			}
			else
			{
				_timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_flicker"));
			}
		}

		public void timerStates_timer_hide()
		{
			Log.Info("Sending event timerStates timer_hide");
			ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_hide")));
		}

		public void timerStates_timer_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerStates timer_hide");
				ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_hide")));
			}
			else
			{
				_timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_hide"));
			}
		}

		public void timerStates_timer_default()
		{
			Log.Info("Sending event timerStates timer_default");
			ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_default")));
		}

		public void timerStates_timer_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerStates timer_default");
				ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_default")));
			}
			else
			{
				_timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_default"));
			}
		}

		/// <summary>
		/// Sends the add, show_static, show and hide events to the _indicator machine. The view
		/// only sends these events and never writes the _value text itself.
		/// </summary>
		public void indicator_add()
		{
			Log.Info("Sending event indicator add");
			ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add")));
		}

		public void indicator_add_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event indicator add");
				ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add")));
			}
			else
			{
				_indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add"));
			}
		}

		public void indicator_show_static()
		{
			Log.Info("Sending event indicator show_static");
			ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_static")));
		}

		public void indicator_show_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event indicator show_static");
				ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_static")));
			}
			else
			{
				_indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_static"));
			}
		}

		public void indicator_show()
		{
			Log.Info("Sending event indicator show");
			ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
		}

		public void indicator_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event indicator show");
				ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
			}
			else
			{
				_indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
			}
		}

		public void indicator_hide()
		{
			Log.Info("Sending event indicator hide");
			ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
		}

		public void indicator_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event indicator hide");
				ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
			}
			else
			{
				_indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
			}
		}

		/// <summary>
		/// InfoBtn and BoostBtn both accept click_sound_play and click_sound_default. Each sender
		/// targets only its own button's state machine.
		/// </summary>
		public void InfoBtn_click_sound_play()
		{
			Log.Info("Sending event InfoBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
		}

		public void InfoBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event InfoBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
			}
			else
			{
				_infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
			}
		}

		public void InfoBtn_click_sound_default()
		{
			Log.Info("Sending event InfoBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
		}

		public void InfoBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event InfoBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
			}
			else
			{
				_infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
			}
		}

		/// <summary>
		/// BoostBtn also takes upPurchase, dis and up. Each string is passed unchanged as the
		/// ParamEvent payload.
		/// </summary>
		public void BoostBtn_upPurchase()
		{
			Log.Info("Sending event BoostBtn upPurchase");
			ContextMarshaller.MarshalAsync(Game, () => _boostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("upPurchase")));
		}

		public void BoostBtn_upPurchase_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BoostBtn upPurchase");
				ContextMarshaller.Marshal(Game, () => _boostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("upPurchase")));
			}
			else
			{
				_boostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("upPurchase"));
			}
		}

		public void BoostBtn_dis()
		{
			Log.Info("Sending event BoostBtn dis");
			ContextMarshaller.MarshalAsync(Game, () => _boostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
		}

		public void BoostBtn_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BoostBtn dis");
				ContextMarshaller.Marshal(Game, () => _boostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
			}
			else
			{
				_boostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			}
		}

		public void BoostBtn_up()
		{
			Log.Info("Sending event BoostBtn up");
			ContextMarshaller.MarshalAsync(Game, () => _boostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
		}

		public void BoostBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BoostBtn up");
				ContextMarshaller.Marshal(Game, () => _boostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
			}
			else
			{
				_boostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
			}
		}

		public void BoostBtn_click_sound_play()
		{
			Log.Info("Sending event BoostBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _boostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
		}

		public void BoostBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BoostBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _boostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
			}
			else
			{
				_boostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
			}
		}

		public void BoostBtn_click_sound_default()
		{
			Log.Info("Sending event BoostBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _boostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
		}

		public void BoostBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BoostBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _boostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
			}
			else
			{
				_boostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
			}
		}

		/// <summary>
		/// Logs, then invokes InfoBtnClicked only when it has subscribers, so a click with no
		/// listener produces only a log line. An override that does not call base stops the event
		/// from firing.
		/// </summary>
		protected virtual void OnInfoBtnClicked()
		{
			Log.Info("InfoBtnClicked");
			if (this.InfoBtnClicked != null)
			{
				this.InfoBtnClicked();
			}
		}

		/// <summary>
		/// Same pattern as OnInfoBtnClicked, for BoostBtnClicked.
		/// </summary>
		protected virtual void OnBoostBtnClicked()
		{
			Log.Info("BoostBtnClicked");
			if (this.BoostBtnClicked != null)
			{
				this.BoostBtnClicked();
			}
		}

		/// <summary>
		/// Unsubscribes both click handlers before base.Dispose. The null checks keep this from
		/// throwing if a lookup failed before the buttons were assigned.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_infoBtn != null) _infoBtn.Clicked -= this.OnInfoBtnClicked;
			if (_boostBtn != null) _boostBtn.Clicked -= this.OnBoostBtnClicked;
			base.Dispose(disposing);
		}

		/// <summary>
		/// Static logger named after the class. Static fields are initialized before any instance
		/// exists, so the constructor's first trace call can use it.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TurboInLobbyTurboViewBase");
	}
}

using System;
using MetroLog;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Events;
using Pulse;
using Solrivex.Common.View;
namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
	/// <summary>
	/// This is a view over a loaded scene. It holds references to named scene parts and turns
	/// method calls into string events on their state machines. Each event has two forms: a plain
	/// method that queues the send through MarshalAsync, and a _Sync form that goes through
	/// Marshal, or sends directly when the caller passes false.
	/// </summary>
	public class ChristmasMagic_panelViewBase : Node
	{
		/// <summary>
		/// The fields are assigned once in InitializeComponent. They are protected, so a derived
		/// class can replace them; the public getters then return whatever was stored.
		/// </summary>
		protected Node _root;
		protected Node _modes;
		protected Node _tooltipPlaceholder;
		protected Node _holder;
		protected Node _tooltip;
		protected BitmapTextNode _minsTExt;
		protected Node _partAnimStates;
		protected ButtonNode _panelBtn;
		protected Node _panelStates;
		protected Node _t1;
		protected BitmapTextNode _challengeAmount;
		protected Node _t2;
		protected BitmapTextNode _currencyAmount;
		protected Node _timerChallengeBGStates;
		protected Node _timerChallengeBGStatestimerStates;
		protected BitmapTextNode _timerChallengeTxt;
		protected Node _timerBGStates;
		protected Node _timerBGStatestimerStates;
		protected BitmapTextNode _timerTxt;
		protected ButtonNode _arrowBtn;
		/// <summary>
		/// SceneRoot returns the node passed to the constructor, not this wrapper node.
		/// </summary>
		public Node SceneRoot { get => _root; }
		public Node Modes { get => _modes; }
		public Node TooltipPlaceholder { get => _tooltipPlaceholder; }
		public Node Holder { get => _holder; }
		public Node Tooltip { get => _tooltip; }
		public BitmapTextNode MinsTExt { get => _minsTExt; }
		public Node PartAnimStates { get => _partAnimStates; }
		public ButtonNode PanelBtn { get => _panelBtn; }
		public Node PanelStates { get => _panelStates; }
		public Node T1 { get => _t1; }
		public BitmapTextNode ChallengeAmount { get => _challengeAmount; }
		public Node T2 { get => _t2; }
		public BitmapTextNode CurrencyAmount { get => _currencyAmount; }
		public Node TimerChallengeBGStates { get => _timerChallengeBGStates; }
		public Node TimerChallengeBGStatestimerStates { get => _timerChallengeBGStatestimerStates; }
		public BitmapTextNode TimerChallengeTxt { get => _timerChallengeTxt; }
		public Node TimerBGStates { get => _timerBGStates; }
		public Node TimerBGStatestimerStates { get => _timerBGStatestimerStates; }
		public BitmapTextNode TimerTxt { get => _timerTxt; }
		public ButtonNode ArrowBtn { get => _arrowBtn; }
		/// <summary>
		/// There is one static logger for the class. Every send logs at Info level and the
		/// lifecycle hooks log at Trace level.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ChristmasMagic_panelViewBase>();
		/// <summary>
		/// The root is adopted as a child and then verified. If a required part is missing, the
		/// constructor throws and no view object is returned to the caller, although root has
		/// already been added as a child.
		/// </summary>
		public ChristmasMagic_panelViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			ChristmasMagic_panelViewBase.Log.Trace("Constructor", null);
			// The bounds are copied from root before it is added, so this node reports the same
			// bounds as the scene it wraps. Only this one value is taken over here.
			BoundingRect = root.BoundingRect;
			AddChild(root);
			// This must run after AddChild and before any send method is used. Every send method
			// dereferences a field assigned here and has no null check of its own.
			InitializeComponent(root);
		}
		/// <summary>
		/// This only logs and defers to the base class. All part lookup happens once, in the
		/// constructor.
		/// </summary>
		protected override void OnInitialize()
		{
			ChristmasMagic_panelViewBase.Log.Trace(nameof(OnInitialize), null);
			base.OnInitialize();
		}
		/// <summary>
		/// This only logs. Button handlers stay attached until Dispose, not until deinitialization.
		/// </summary>
		protected override void OnDeinitialize()
		{
			ChristmasMagic_panelViewBase.Log.Trace(nameof(OnDeinitialize), null);
			base.OnDeinitialize();
		}
		/// <summary>
		/// Each lookup is scoped under a part found earlier, so the order of these lookups matters.
		/// The tooltip text is searched only under tooltip. The amounts are searched under t1 and
		/// t2. The two timer texts are searched under their own "timerStates" nodes. Both of those
		/// nodes share the name "timerStates", and they are told apart only because each is
		/// searched under a different background node; searching both from Modes would return the
		/// same node twice. A missing part throws ViewVerificationException at once, leaving later
		/// fields null. The Clicked handlers are attached last, so a failed lookup leaves no
		/// subscription behind.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_tooltipPlaceholder = _modes.BfSearch<Node>("tooltipPlaceholder");
			if (_tooltipPlaceholder == null) throw new ViewVerificationException("Can not find field _tooltipPlaceholder");
			_holder = _modes.BfSearch<Node>("holder");
			if (_holder == null) throw new ViewVerificationException("Can not find field _holder");
			_tooltip = _modes.BfSearch<Node>("tooltip");
			if (_tooltip == null) throw new ViewVerificationException("Can not find field _tooltip");
			_minsTExt = _tooltip.BfSearch<BitmapTextNode>("minsTExt");
			if (_minsTExt == null) throw new ViewVerificationException("Can not find field _minsTExt");
			_partAnimStates = _modes.BfSearch<Node>("partAnimStates");
			if (_partAnimStates == null) throw new ViewVerificationException("Can not find field _partAnimStates");
			_panelBtn = _modes.BfSearch<ButtonNode>("panelBtn");
			if (_panelBtn == null) throw new ViewVerificationException("Can not find field _panelBtn");
			_panelStates = _panelBtn.BfSearch<Node>("panelStates");
			if (_panelStates == null) throw new ViewVerificationException("Can not find field _panelStates");
			_t1 = _panelStates.BfSearch<Node>("t1");
			if (_t1 == null) throw new ViewVerificationException("Can not find field _t1");
			_challengeAmount = _t1.BfSearch<BitmapTextNode>("challengeAmount");
			if (_challengeAmount == null) throw new ViewVerificationException("Can not find field _challengeAmount");
			_t2 = _panelStates.BfSearch<Node>("t2");
			if (_t2 == null) throw new ViewVerificationException("Can not find field _t2");
			_currencyAmount = _t2.BfSearch<BitmapTextNode>("currencyAmount");
			if (_currencyAmount == null) throw new ViewVerificationException("Can not find field _currencyAmount");
			_timerChallengeBGStates = _panelStates.BfSearch<Node>("timerChallengeBGStates");
			if (_timerChallengeBGStates == null) throw new ViewVerificationException("Can not find field _timerChallengeBGStates");
			_timerChallengeBGStatestimerStates = _timerChallengeBGStates.BfSearch<Node>("timerStates");
			if (_timerChallengeBGStatestimerStates == null) throw new ViewVerificationException("Can not find field _timerChallengeBGStatestimerStates");
			_timerChallengeTxt = _timerChallengeBGStatestimerStates.BfSearch<BitmapTextNode>("timerChallengeTxt");
			if (_timerChallengeTxt == null) throw new ViewVerificationException("Can not find field _timerChallengeTxt");
			_timerBGStates = _panelStates.BfSearch<Node>("timerBGStates");
			if (_timerBGStates == null) throw new ViewVerificationException("Can not find field _timerBGStates");
			_timerBGStatestimerStates = _timerBGStates.BfSearch<Node>("timerStates");
			if (_timerBGStatestimerStates == null) throw new ViewVerificationException("Can not find field _timerBGStatestimerStates");
			_timerTxt = _timerBGStatestimerStates.BfSearch<BitmapTextNode>("timerTxt");
			if (_timerTxt == null) throw new ViewVerificationException("Can not find field _timerTxt");
			_arrowBtn = _modes.BfSearch<ButtonNode>("arrowBtn");
			if (_arrowBtn == null) throw new ViewVerificationException("Can not find field _arrowBtn");
			_panelBtn.Clicked += OnpanelBtnClicked;
			_arrowBtn.Clicked += OnarrowBtnClicked;
		}
		/// <summary>
		/// These events are raised from the buttons' Clicked handlers below. When nothing is
		/// subscribed, a click only writes the log line.
		/// </summary>
		public event Action panelBtnClicked;
		public event Action arrowBtnClicked;
		/// <summary>
		/// Send a 'hide' event to 'Modes'
		/// </summary>
		public void Modes_hide()
		{
			// The event name in the log text is written out by hand and must be kept in step with
			// the string sent on the next line.
			ChristmasMagic_panelViewBase.Log.Info("Sending event Modes hide", null);
			// The send is queued through MarshalAsync and this method returns without waiting for
			// it. A second call made before the queue runs is queued after the first, so their
			// order is kept. The lambda reads the field when it runs, not at the time of this
			// call.
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		/// <summary>
		/// Send a 'hide' event to 'Modes'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void Modes_hide_Sync(bool marshal = true)
		{
			// When marshal is true, the send runs through Game.Marshal instead of the async queue.
			// When it is false, the event is sent directly on the calling thread. In that case the
			// caller must already be inside a marshalled context, as the parameter note says.
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event Modes hide", null);
				// The Info log is written only in the marshalled branch, so sends made with
				// marshal set to false leave no log line.
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				// This direct path neither logs nor marshals. It is meant only for code that is
				// already running inside Marshal.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		/// <summary>
		/// Send a 'minimize_bonus' event to 'Modes'
		/// </summary>
		public void Modes_minimize_bonus()
		{
			// The event strings are matched against the state machine's own event names, so
			// spelling and case must agree exactly. For example, "minimize_bonus" and
			// "minimize_to_minimize_bonus" are distinct events.
			ChristmasMagic_panelViewBase.Log.Info("Sending event Modes minimize_bonus", null);
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
		}
		/// <summary>
		/// Send a 'minimize_bonus' event to 'Modes'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void Modes_minimize_bonus_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event Modes minimize_bonus", null);
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus"));
			}
		}
		/// <summary>
		/// Send a 'minimize' event to 'Modes'
		/// </summary>
		public void Modes_minimize()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event Modes minimize", null);
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
		}
		/// <summary>
		/// Send a 'minimize' event to 'Modes'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void Modes_minimize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event Modes minimize", null);
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize"));
			}
		}
		/// <summary>
		/// Send a 'minimize_to_minimize_bonus' event to 'Modes'
		/// </summary>
		public void Modes_minimize_to_minimize_bonus()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event Modes minimize_to_minimize_bonus", null);
			// This is a transition event with its own name, separate from "minimize" and
			// "minimize_bonus". It is sent to the same Modes state machine as the other mode
			// events.
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")));
		}
		/// <summary>
		/// Send a 'minimize_to_minimize_bonus' event to 'Modes'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void Modes_minimize_to_minimize_bonus_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event Modes minimize_to_minimize_bonus", null);
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus"));
			}
		}
		/// <summary>
		/// Send a 'maximize' event to 'Modes'
		/// </summary>
		public void Modes_maximize()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event Modes maximize", null);
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
		}
		/// <summary>
		/// Send a 'maximize' event to 'Modes'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void Modes_maximize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event Modes maximize", null);
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("maximize"));
			}
		}
		/// <summary>
		/// Send a 'maximize_bonus' event to 'Modes'
		/// </summary>
		public void Modes_maximize_bonus()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event Modes maximize_bonus", null);
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
		}
		/// <summary>
		/// Send a 'maximize_bonus' event to 'Modes'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void Modes_maximize_bonus_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event Modes maximize_bonus", null);
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus"));
			}
		}
		/// <summary>
		/// Send a 'minimize_bonus_to_minimize' event to 'Modes'
		/// </summary>
		public void Modes_minimize_bonus_to_minimize()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event Modes minimize_bonus_to_minimize", null);
			// This is the reverse transition of minimize_to_minimize_bonus, sent under its own
			// event name.
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")));
		}
		/// <summary>
		/// Send a 'minimize_bonus_to_minimize' event to 'Modes'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void Modes_minimize_bonus_to_minimize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event Modes minimize_bonus_to_minimize", null);
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize"));
			}
		}
		/// <summary>
		/// Send a 'default' event to 'Modes'
		/// </summary>
		public void Modes_default()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event Modes default", null);
			// "default" is sent to Modes as an ordinary event name, just like the other mode
			// events.
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}
		/// <summary>
		/// Send a 'default' event to 'Modes'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void Modes_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event Modes default", null);
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}
		/// <summary>
		/// Send a 'show_game_betHigherTooltip' event to 'tooltip'
		/// </summary>
		public void tooltip_show_game_betHigherTooltip()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event tooltip show_game_betHigherTooltip", null);
			// Tooltip events go to the tooltip node found under Modes, not to tooltipPlaceholder.
			Game.MarshalAsync(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_betHigherTooltip")));
		}
		/// <summary>
		/// Send a 'show_game_betHigherTooltip' event to 'tooltip'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void tooltip_show_game_betHigherTooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event tooltip show_game_betHigherTooltip", null);
				Game.Marshal(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_betHigherTooltip")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_betHigherTooltip"));
			}
		}
		/// <summary>
		/// Send a 'show_game_raiseBetTooltip' event to 'tooltip'
		/// </summary>
		public void tooltip_show_game_raiseBetTooltip()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event tooltip show_game_raiseBetTooltip", null);
			Game.MarshalAsync(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip")));
		}
		/// <summary>
		/// Send a 'show_game_raiseBetTooltip' event to 'tooltip'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void tooltip_show_game_raiseBetTooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event tooltip show_game_raiseBetTooltip", null);
				Game.Marshal(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip"));
			}
		}
		/// <summary>
		/// Send a 'show_game_lastMinTooltip' event to 'tooltip'
		/// </summary>
		public void tooltip_show_game_lastMinTooltip()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event tooltip show_game_lastMinTooltip", null);
			// "show_game_lastMinTooltip" and "show_game_lastMinsTooltip" differ only by one letter
			// and are separate events.
			Game.MarshalAsync(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_lastMinTooltip")));
		}
		/// <summary>
		/// Send a 'show_game_lastMinTooltip' event to 'tooltip'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void tooltip_show_game_lastMinTooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event tooltip show_game_lastMinTooltip", null);
				Game.Marshal(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_lastMinTooltip")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_lastMinTooltip"));
			}
		}
		/// <summary>
		/// Send a 'show_game_lastMinsTooltip' event to 'tooltip'
		/// </summary>
		public void tooltip_show_game_lastMinsTooltip()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event tooltip show_game_lastMinsTooltip", null);
			Game.MarshalAsync(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_lastMinsTooltip")));
		}
		/// <summary>
		/// Send a 'show_game_lastMinsTooltip' event to 'tooltip'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void tooltip_show_game_lastMinsTooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event tooltip show_game_lastMinsTooltip", null);
				Game.Marshal(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_lastMinsTooltip")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_lastMinsTooltip"));
			}
		}
		/// <summary>
		/// Send a 'show_game_spinUpTooltip' event to 'tooltip'
		/// </summary>
		public void tooltip_show_game_spinUpTooltip()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event tooltip show_game_spinUpTooltip", null);
			Game.MarshalAsync(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_spinUpTooltip")));
		}
		/// <summary>
		/// Send a 'show_game_spinUpTooltip' event to 'tooltip'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void tooltip_show_game_spinUpTooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event tooltip show_game_spinUpTooltip", null);
				Game.Marshal(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_spinUpTooltip")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_spinUpTooltip"));
			}
		}
		/// <summary>
		/// Send a 'show_game_availableTooltip' event to 'tooltip'
		/// </summary>
		public void tooltip_show_game_availableTooltip()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event tooltip show_game_availableTooltip", null);
			Game.MarshalAsync(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_availableTooltip")));
		}
		/// <summary>
		/// Send a 'show_game_availableTooltip' event to 'tooltip'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void tooltip_show_game_availableTooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event tooltip show_game_availableTooltip", null);
				Game.Marshal(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_availableTooltip")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_availableTooltip"));
			}
		}
		/// <summary>
		/// Send a 'show_game_keepTrackTooltip' event to 'tooltip'
		/// </summary>
		public void tooltip_show_game_keepTrackTooltip()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event tooltip show_game_keepTrackTooltip", null);
			Game.MarshalAsync(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_keepTrackTooltip")));
		}
		/// <summary>
		/// Send a 'show_game_keepTrackTooltip' event to 'tooltip'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void tooltip_show_game_keepTrackTooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event tooltip show_game_keepTrackTooltip", null);
				Game.Marshal(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_keepTrackTooltip")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_keepTrackTooltip"));
			}
		}
		/// <summary>
		/// Send a 'hide_Tooltip' event to 'tooltip'
		/// </summary>
		public void tooltip_hide_Tooltip()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event tooltip hide_Tooltip", null);
			// The capital T in "hide_Tooltip" is part of the event name.
			Game.MarshalAsync(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_Tooltip")));
		}
		/// <summary>
		/// Send a 'hide_Tooltip' event to 'tooltip'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void tooltip_hide_Tooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event tooltip hide_Tooltip", null);
				Game.Marshal(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_Tooltip")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_Tooltip"));
			}
		}
		/// <summary>
		/// Send a 'part_anim' event to 'partAnimStates'
		/// </summary>
		public void partAnimStates_part_anim()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event partAnimStates part_anim", null);
			// This state machine is separate from Modes. Sending part_anim does not change the
			// Modes state.
			Game.MarshalAsync(() => _partAnimStates.StateMachine.SendEvent(new ParamEvent<string>("part_anim")));
		}
		/// <summary>
		/// Send a 'part_anim' event to 'partAnimStates'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void partAnimStates_part_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event partAnimStates part_anim", null);
				Game.Marshal(() => _partAnimStates.StateMachine.SendEvent(new ParamEvent<string>("part_anim")));
			}
			else
			{
				_partAnimStates.StateMachine.SendEvent(new ParamEvent<string>("part_anim"));
			}
		}
		/// <summary>
		/// Send a 'part_empty' event to 'partAnimStates'
		/// </summary>
		public void partAnimStates_part_empty()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event partAnimStates part_empty", null);
			Game.MarshalAsync(() => _partAnimStates.StateMachine.SendEvent(new ParamEvent<string>("part_empty")));
		}
		/// <summary>
		/// Send a 'part_empty' event to 'partAnimStates'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void partAnimStates_part_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event partAnimStates part_empty", null);
				Game.Marshal(() => _partAnimStates.StateMachine.SendEvent(new ParamEvent<string>("part_empty")));
			}
			else
			{
				_partAnimStates.StateMachine.SendEvent(new ParamEvent<string>("part_empty"));
			}
		}
		/// <summary>
		/// Send a 'dis' event to 'panelBtn'
		/// </summary>
		public void panelBtn_dis()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event panelBtn dis", null);
			// The "dis" and "up" event names are also used by arrowBtn. Each button has its own
			// state machine, so a send reaches only the button named in the method.
			Game.MarshalAsync(() => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		/// <summary>
		/// Send a 'dis' event to 'panelBtn'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void panelBtn_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event panelBtn dis", null);
				Game.Marshal(() => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		/// <summary>
		/// Send a 'up' event to 'panelBtn'
		/// </summary>
		public void panelBtn_up()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event panelBtn up", null);
			Game.MarshalAsync(() => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		/// <summary>
		/// Send a 'up' event to 'panelBtn'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void panelBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event panelBtn up", null);
				Game.Marshal(() => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		/// <summary>
		/// Send a 'challenge_static' event to 'panelStates'
		/// </summary>
		public void panelStates_challenge_static()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event panelStates challenge_static", null);
			// These six events go to panelStates, which lies under panelBtn. Its children t1, t2
			// and the two timer backgrounds have their own state machines that these sends do not
			// touch.
			Game.MarshalAsync(() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static")));
		}
		/// <summary>
		/// Send a 'challenge_static' event to 'panelStates'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void panelStates_challenge_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event panelStates challenge_static", null);
				Game.Marshal(() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static")));
			}
			else
			{
				_panelStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static"));
			}
		}
		/// <summary>
		/// Send a 'regular_anim' event to 'panelStates'
		/// </summary>
		public void panelStates_regular_anim()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event panelStates regular_anim", null);
			Game.MarshalAsync(() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_anim")));
		}
		/// <summary>
		/// Send a 'regular_anim' event to 'panelStates'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void panelStates_regular_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event panelStates regular_anim", null);
				Game.Marshal(() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_anim")));
			}
			else
			{
				_panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_anim"));
			}
		}
		/// <summary>
		/// Send a 'challenge_regular' event to 'panelStates'
		/// </summary>
		public void panelStates_challenge_regular()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event panelStates challenge_regular", null);
			Game.MarshalAsync(() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_regular")));
		}
		/// <summary>
		/// Send a 'challenge_regular' event to 'panelStates'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void panelStates_challenge_regular_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event panelStates challenge_regular", null);
				Game.Marshal(() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_regular")));
			}
			else
			{
				_panelStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_regular"));
			}
		}
		/// <summary>
		/// Send a 'challenge_anim' event to 'panelStates'
		/// </summary>
		public void panelStates_challenge_anim()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event panelStates challenge_anim", null);
			Game.MarshalAsync(() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_anim")));
		}
		/// <summary>
		/// Send a 'challenge_anim' event to 'panelStates'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void panelStates_challenge_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event panelStates challenge_anim", null);
				Game.Marshal(() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_anim")));
			}
			else
			{
				_panelStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_anim"));
			}
		}
		/// <summary>
		/// Send a 'regular_challenge' event to 'panelStates'
		/// </summary>
		public void panelStates_regular_challenge()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event panelStates regular_challenge", null);
			Game.MarshalAsync(() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_challenge")));
		}
		/// <summary>
		/// Send a 'regular_challenge' event to 'panelStates'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void panelStates_regular_challenge_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event panelStates regular_challenge", null);
				Game.Marshal(() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_challenge")));
			}
			else
			{
				_panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_challenge"));
			}
		}
		/// <summary>
		/// Send a 'regular_static' event to 'panelStates'
		/// </summary>
		public void panelStates_regular_static()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event panelStates regular_static", null);
			Game.MarshalAsync(() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_static")));
		}
		/// <summary>
		/// Send a 'regular_static' event to 'panelStates'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void panelStates_regular_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event panelStates regular_static", null);
				Game.Marshal(() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_static")));
			}
			else
			{
				_panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_static"));
			}
		}
		/// <summary>
		/// Send a 'timer_hide' event to 'timerChallengeBGStates'
		/// </summary>
		public void timerChallengeBGStates_timer_hide()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event timerChallengeBGStates timer_hide", null);
			// The same four timer events exist for timerBGStates further below. This method
			// reaches only the challenge timer background.
			Game.MarshalAsync(() => _timerChallengeBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
		}
		/// <summary>
		/// Send a 'timer_hide' event to 'timerChallengeBGStates'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void timerChallengeBGStates_timer_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event timerChallengeBGStates timer_hide", null);
				Game.Marshal(() => _timerChallengeBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
			}
			else
			{
				_timerChallengeBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"));
			}
		}
		/// <summary>
		/// Send a 'timer_static_hide' event to 'timerChallengeBGStates'
		/// </summary>
		public void timerChallengeBGStates_timer_static_hide()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event timerChallengeBGStates timer_static_hide", null);
			Game.MarshalAsync(() => _timerChallengeBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide")));
		}
		/// <summary>
		/// Send a 'timer_static_hide' event to 'timerChallengeBGStates'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void timerChallengeBGStates_timer_static_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event timerChallengeBGStates timer_static_hide", null);
				Game.Marshal(() => _timerChallengeBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide")));
			}
			else
			{
				_timerChallengeBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide"));
			}
		}
		/// <summary>
		/// Send a 'timer_show' event to 'timerChallengeBGStates'
		/// </summary>
		public void timerChallengeBGStates_timer_show()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event timerChallengeBGStates timer_show", null);
			Game.MarshalAsync(() => _timerChallengeBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show")));
		}
		/// <summary>
		/// Send a 'timer_show' event to 'timerChallengeBGStates'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void timerChallengeBGStates_timer_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event timerChallengeBGStates timer_show", null);
				Game.Marshal(() => _timerChallengeBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show")));
			}
			else
			{
				_timerChallengeBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show"));
			}
		}
		/// <summary>
		/// Send a 'timer_static' event to 'timerChallengeBGStates'
		/// </summary>
		public void timerChallengeBGStates_timer_static()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event timerChallengeBGStates timer_static", null);
			Game.MarshalAsync(() => _timerChallengeBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
		}
		/// <summary>
		/// Send a 'timer_static' event to 'timerChallengeBGStates'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void timerChallengeBGStates_timer_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event timerChallengeBGStates timer_static", null);
				Game.Marshal(() => _timerChallengeBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
			}
			else
			{
				_timerChallengeBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static"));
			}
		}
		/// <summary>
		/// Send a 'last_day_timer' event to 'timerChallengeBGStatestimerStates'
		/// </summary>
		public void timerChallengeBGStatestimerStates_last_day_timer()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event timerChallengeBGStatestimerStates last_day_timer", null);
			// This goes to the "timerStates" node under timerChallengeBGStates, not to the one
			// under timerBGStates.
			Game.MarshalAsync(() => _timerChallengeBGStatestimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
		}
		/// <summary>
		/// Send a 'last_day_timer' event to 'timerChallengeBGStatestimerStates'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void timerChallengeBGStatestimerStates_last_day_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event timerChallengeBGStatestimerStates last_day_timer", null);
				Game.Marshal(() => _timerChallengeBGStatestimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
			}
			else
			{
				_timerChallengeBGStatestimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
			}
		}
		/// <summary>
		/// Send a 'default_timer' event to 'timerChallengeBGStatestimerStates'
		/// </summary>
		public void timerChallengeBGStatestimerStates_default_timer()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event timerChallengeBGStatestimerStates default_timer", null);
			Game.MarshalAsync(() => _timerChallengeBGStatestimerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
		}
		/// <summary>
		/// Send a 'default_timer' event to 'timerChallengeBGStatestimerStates'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void timerChallengeBGStatestimerStates_default_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event timerChallengeBGStatestimerStates default_timer", null);
				Game.Marshal(() => _timerChallengeBGStatestimerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
			}
			else
			{
				_timerChallengeBGStatestimerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
			}
		}
		/// <summary>
		/// Send a 'timer_hide' event to 'timerBGStates'
		/// </summary>
		public void timerBGStates_timer_hide()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event timerBGStates timer_hide", null);
			// This is the non-challenge timer background. Its events mirror those of
			// timerChallengeBGStates.
			Game.MarshalAsync(() => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
		}
		/// <summary>
		/// Send a 'timer_hide' event to 'timerBGStates'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void timerBGStates_timer_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event timerBGStates timer_hide", null);
				Game.Marshal(() => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
			}
			else
			{
				_timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"));
			}
		}
		/// <summary>
		/// Send a 'timer_static_hide' event to 'timerBGStates'
		/// </summary>
		public void timerBGStates_timer_static_hide()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event timerBGStates timer_static_hide", null);
			Game.MarshalAsync(() => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide")));
		}
		/// <summary>
		/// Send a 'timer_static_hide' event to 'timerBGStates'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void timerBGStates_timer_static_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event timerBGStates timer_static_hide", null);
				Game.Marshal(() => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide")));
			}
			else
			{
				_timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide"));
			}
		}
		/// <summary>
		/// Send a 'timer_show' event to 'timerBGStates'
		/// </summary>
		public void timerBGStates_timer_show()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event timerBGStates timer_show", null);
			Game.MarshalAsync(() => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show")));
		}
		/// <summary>
		/// Send a 'timer_show' event to 'timerBGStates'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void timerBGStates_timer_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event timerBGStates timer_show", null);
				Game.Marshal(() => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show")));
			}
			else
			{
				_timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show"));
			}
		}
		/// <summary>
		/// Send a 'timer_static' event to 'timerBGStates'
		/// </summary>
		public void timerBGStates_timer_static()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event timerBGStates timer_static", null);
			Game.MarshalAsync(() => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
		}
		/// <summary>
		/// Send a 'timer_static' event to 'timerBGStates'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void timerBGStates_timer_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event timerBGStates timer_static", null);
				Game.Marshal(() => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
			}
			else
			{
				_timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static"));
			}
		}
		/// <summary>
		/// Send a 'last_day_timer' event to 'timerBGStatestimerStates'
		/// </summary>
		public void timerBGStatestimerStates_last_day_timer()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event timerBGStatestimerStates last_day_timer", null);
			// This goes to the "timerStates" node under timerBGStates, which is where timerTxt was
			// found.
			Game.MarshalAsync(() => _timerBGStatestimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
		}
		/// <summary>
		/// Send a 'last_day_timer' event to 'timerBGStatestimerStates'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void timerBGStatestimerStates_last_day_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event timerBGStatestimerStates last_day_timer", null);
				Game.Marshal(() => _timerBGStatestimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
			}
			else
			{
				_timerBGStatestimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
			}
		}
		/// <summary>
		/// Send a 'default_timer' event to 'timerBGStatestimerStates'
		/// </summary>
		public void timerBGStatestimerStates_default_timer()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event timerBGStatestimerStates default_timer", null);
			Game.MarshalAsync(() => _timerBGStatestimerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
		}
		/// <summary>
		/// Send a 'default_timer' event to 'timerBGStatestimerStates'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void timerBGStatestimerStates_default_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event timerBGStatestimerStates default_timer", null);
				Game.Marshal(() => _timerBGStatestimerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
			}
			else
			{
				_timerBGStatestimerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
			}
		}
		/// <summary>
		/// Send a 'up2' event to 'arrowBtn'
		/// </summary>
		public void arrowBtn_up2()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event arrowBtn up2", null);
			// "up2" exists only for arrowBtn. panelBtn has no such event in this class.
			Game.MarshalAsync(() => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
		}
		/// <summary>
		/// Send a 'up2' event to 'arrowBtn'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void arrowBtn_up2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event arrowBtn up2", null);
				Game.Marshal(() => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
			}
			else
			{
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
			}
		}
		/// <summary>
		/// Send a 'dis' event to 'arrowBtn'
		/// </summary>
		public void arrowBtn_dis()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event arrowBtn dis", null);
			Game.MarshalAsync(() => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		/// <summary>
		/// Send a 'dis' event to 'arrowBtn'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void arrowBtn_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event arrowBtn dis", null);
				Game.Marshal(() => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		/// <summary>
		/// Send a 'up' event to 'arrowBtn'
		/// </summary>
		public void arrowBtn_up()
		{
			ChristmasMagic_panelViewBase.Log.Info("Sending event arrowBtn up", null);
			Game.MarshalAsync(() => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		/// <summary>
		/// Send a 'up' event to 'arrowBtn'
		/// </summary>
		/// <param name="marshal">Set to false when we already called Marshal in the calling context.</param>
		public void arrowBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				ChristmasMagic_panelViewBase.Log.Info("Sending event arrowBtn up", null);
				Game.Marshal(() => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		/// <summary>
		/// This is attached to panelBtn.Clicked at the end of InitializeComponent and removed in
		/// Dispose. A derived class may override it; if it does not call the base method,
		/// panelBtnClicked is never raised.
		/// </summary>
		protected virtual void OnpanelBtnClicked()
		{
			ChristmasMagic_panelViewBase.Log.Info("panelBtnClicked", null);
			// When there are no subscribers, the event is skipped instead of being invoked as
			// null.
			if (panelBtnClicked != null)
			{
					panelBtnClicked();
			}
		}
		/// <summary>
		/// This is attached to arrowBtn.Clicked and removed in Dispose. An override that skips the
		/// base method also stops arrowBtnClicked from being raised.
		/// </summary>
		protected virtual void OnarrowBtnClicked()
		{
			ChristmasMagic_panelViewBase.Log.Info("arrowBtnClicked", null);
			if (arrowBtnClicked != null)
			{
					arrowBtnClicked();
			}
		}
		/// <summary>
		/// The handlers are detached before the base dispose runs, so the buttons no longer call
		/// into this view while it is being torn down.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			ChristmasMagic_panelViewBase.Log.Trace(nameof(Dispose), null);
			// The null checks matter because a lookup that threw in InitializeComponent can leave
			// the button fields unassigned.
			if (_panelBtn != null) _panelBtn.Clicked -= OnpanelBtnClicked;
			if (_arrowBtn != null) _arrowBtn.Clicked -= OnarrowBtnClicked;
			// The base class is disposed last, after both subscriptions are removed.
			base.Dispose(disposing);
		}
	}
}

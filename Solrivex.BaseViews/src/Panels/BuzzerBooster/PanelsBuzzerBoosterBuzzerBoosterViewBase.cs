/*
 * Wraps a loaded scene subtree, finds its named child nodes once at construction, and gives
 * callers typed access to them, string events for their state machines and C# events for six
 * buttons. The constructor adopts the passed root as a child, copies its bounds and walks the tree
 * by name, throwing ViewVerificationException at the first name it cannot find. Each state-machine
 * trigger comes in two forms. One hands the SendEvent call to ContextMarshaller.MarshalAsync and
 * does not wait for it. The other, ending in _Sync, uses ContextMarshaller.Marshal or, when asked,
 * calls SendEvent directly. Button clicks pass from ButtonNode.Clicked through protected virtual
 * handlers to the public events, and Dispose detaches those handlers.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System;
namespace Solrivex.BaseViews.Panels.BuzzerBooster
{
	/// <summary>
	/// Subclasses can override the On...Clicked handlers to react to a click before or instead of
	/// raising the public event. They also get direct access to the protected node fields.
	/// </summary>
	public class PanelsBuzzerBoosterBuzzerBoosterViewBase : Node
	{
		/// <summary>
		/// One logger is shared by every instance, keyed by the class name. Lifecycle steps log at
		/// Trace level, and sent events and clicks log at Info level.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PanelsBuzzerBoosterBuzzerBoosterViewBase");
		/// <summary>
		/// These fields are assigned only in InitializeComponent, in tree order. If a lookup
		/// throws, that field and every field after it stay null.
		/// </summary>
		protected Node _root;
		protected Node _modes;
		protected Node _panelModes;
		protected Node _indicator;
		/// <summary>
		/// The typed fields (BitmapTextNode, ButtonNode) come from BfSearch with that type
		/// argument. A node that has the right name but the wrong type is treated as missing.
		/// </summary>
		protected BitmapTextNode _indicatorTxt;
		protected Node _winHolder;
		protected Node _tooltip;
		protected Node _tooltipContent;
		protected ButtonNode _infoBtn;
		protected ButtonNode _tooltipHideBtn;
		protected ButtonNode _back;
		protected ButtonNode _next;
		/// <summary>
		/// multTimerTxt is kept as a plain Node because it only serves as the parent for the four
		/// text nodes found under it and as the target of its own state machine.
		/// </summary>
		protected Node _multTimerTxt;
		protected BitmapTextNode _format_hours;
		protected BitmapTextNode _format_minutes;
		protected BitmapTextNode _newMultTimerTxt;
		protected BitmapTextNode _oldMultTimerTxt;
		protected BitmapTextNode _multTxt;
		protected Node _timerStates;
		protected Node _timerColors;
		protected BitmapTextNode _turboTimer;
		protected ButtonNode _boostBtn;
		protected BitmapTextNode _multiplierTxt;
		protected ButtonNode _arrowBtn;
		/// <summary>
		/// The properties are read-only views of the fields. Callers can reach each node and its
		/// state machine, but cannot swap in a different node.
		/// </summary>
		public Node SceneRoot => _root;
		public Node Modes => _modes;
		public Node PanelModes => _panelModes;
		public Node Indicator => _indicator;
		public BitmapTextNode IndicatorTxt => _indicatorTxt;
		public Node WinHolder => _winHolder;
		public Node Tooltip => _tooltip;
		public Node TooltipContent => _tooltipContent;
		public ButtonNode InfoBtn => _infoBtn;
		public ButtonNode TooltipHideBtn => _tooltipHideBtn;
		public ButtonNode Back => _back;
		public ButtonNode Next => _next;
		public Node MultTimerTxt => _multTimerTxt;
		public BitmapTextNode Format_hours => _format_hours;
		public BitmapTextNode Format_minutes => _format_minutes;
		public BitmapTextNode NewMultTimerTxt => _newMultTimerTxt;
		public BitmapTextNode OldMultTimerTxt => _oldMultTimerTxt;
		public BitmapTextNode MultTxt => _multTxt;
		public Node TimerStates => _timerStates;
		public Node TimerColors => _timerColors;
		public BitmapTextNode TurboTimer => _turboTimer;
		public ButtonNode BoostBtn => _boostBtn;
		public BitmapTextNode MultiplierTxt => _multiplierTxt;
		public ButtonNode ArrowBtn => _arrowBtn;
		/// <summary>
		/// These events are raised only by the matching On...Clicked handler. They are null until
		/// someone subscribes, so a click with no subscriber only writes a log line.
		/// </summary>
		public event Action InfoBtnClicked;
		public event Action tooltipHideBtnClicked;
		public event Action backClicked;
		public event Action nextClicked;
		public event Action BoostBtnClicked;
		public event Action arrowBtnClicked;
		/// <summary>
		/// The base Node is built on the root's Game and ContentManager, so this wrapper shares
		/// them with the subtree it adopts.
		/// </summary>
		public PanelsBuzzerBoosterBuzzerBoosterViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// The bounds are copied from the root before it is attached, so the wrapper covers the
			// same rectangle as the content it holds.
			BoundingRect = root.BoundingRect;
			// The root is attached before the lookups run. If InitializeComponent throws, the root
			// is already a child of this node.
			AddChild(root);
			// This must run last in the constructor: every property, trigger method and click
			// event depends on the fields it fills.
			InitializeComponent(root);
		}
		/// <summary>
		/// Only adds a Trace line around the base initialization. Nothing from the node lookup is
		/// repeated here.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}
		/// <summary>
		/// Leaves the button subscriptions in place; they are removed only in Dispose.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}
		/// <summary>
		/// Each lookup searches under a node found by an earlier lookup, not from the root, so the
		/// order of the statements is fixed by the tree: root, Modes, panelModes, then indicator,
		/// tooltip, timerStates and BoostBtn under panelModes, with arrowBtn directly under Modes.
		/// A name only has to be unique inside the subtree it is searched in. The Clicked
		/// subscriptions come after all lookups, so if any name is missing, for example "tooltip",
		/// no button handler is attached and _tooltipContent and everything after it stay null.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null)
				throw new ViewVerificationException("Can not find field _modes");
			_panelModes = _modes.BfSearch<Node>("panelModes");
			if (_panelModes == null)
				throw new ViewVerificationException("Can not find field _panelModes");
			_indicator = _panelModes.BfSearch<Node>("indicator");
			if (_indicator == null)
				throw new ViewVerificationException("Can not find field _indicator");
			_indicatorTxt = _indicator.BfSearch<BitmapTextNode>("indicatorTxt");
			if (_indicatorTxt == null)
				throw new ViewVerificationException("Can not find field _indicatorTxt");
			_winHolder = _panelModes.BfSearch<Node>("WinHolder");
			if (_winHolder == null)
				throw new ViewVerificationException("Can not find field _winHolder");
			_tooltip = _panelModes.BfSearch<Node>("tooltip");
			if (_tooltip == null)
				throw new ViewVerificationException("Can not find field _tooltip");
			_tooltipContent = _tooltip.BfSearch<Node>("tooltipContent");
			if (_tooltipContent == null)
				throw new ViewVerificationException("Can not find field _tooltipContent");
			_infoBtn = _tooltipContent.BfSearch<ButtonNode>("InfoBtn");
			if (_infoBtn == null)
				throw new ViewVerificationException("Can not find field _infoBtn");
			_tooltipHideBtn = _tooltipContent.BfSearch<ButtonNode>("tooltipHideBtn");
			if (_tooltipHideBtn == null)
				throw new ViewVerificationException("Can not find field _tooltipHideBtn");
			_back = _tooltipContent.BfSearch<ButtonNode>("back");
			if (_back == null)
				throw new ViewVerificationException("Can not find field _back");
			_next = _tooltipContent.BfSearch<ButtonNode>("next");
			if (_next == null)
				throw new ViewVerificationException("Can not find field _next");
			_multTimerTxt = _tooltipContent.BfSearch<Node>("multTimerTxt");
			if (_multTimerTxt == null)
				throw new ViewVerificationException("Can not find field _multTimerTxt");
			_format_hours = _multTimerTxt.BfSearch<BitmapTextNode>("format_hours");
			if (_format_hours == null)
				throw new ViewVerificationException("Can not find field _format_hours");
			_format_minutes = _multTimerTxt.BfSearch<BitmapTextNode>("format_minutes");
			if (_format_minutes == null)
				throw new ViewVerificationException("Can not find field _format_minutes");
			_newMultTimerTxt = _multTimerTxt.BfSearch<BitmapTextNode>("newMultTimerTxt");
			if (_newMultTimerTxt == null)
				throw new ViewVerificationException("Can not find field _newMultTimerTxt");
			_oldMultTimerTxt = _multTimerTxt.BfSearch<BitmapTextNode>("oldMultTimerTxt");
			if (_oldMultTimerTxt == null)
				throw new ViewVerificationException("Can not find field _oldMultTimerTxt");
			_multTxt = _tooltipContent.BfSearch<BitmapTextNode>("multTxt");
			if (_multTxt == null)
				throw new ViewVerificationException("Can not find field _multTxt");
			_timerStates = _panelModes.BfSearch<Node>("timerStates");
			if (_timerStates == null)
				throw new ViewVerificationException("Can not find field _timerStates");
			_timerColors = _timerStates.BfSearch<Node>("TimerColors");
			if (_timerColors == null)
				throw new ViewVerificationException("Can not find field _timerColors");
			_turboTimer = _timerColors.BfSearch<BitmapTextNode>("TurboTimer");
			if (_turboTimer == null)
				throw new ViewVerificationException("Can not find field _turboTimer");
			_boostBtn = _panelModes.BfSearch<ButtonNode>("BoostBtn");
			if (_boostBtn == null)
				throw new ViewVerificationException("Can not find field _boostBtn");
			_multiplierTxt = _boostBtn.BfSearch<BitmapTextNode>("multiplierTxt");
			if (_multiplierTxt == null)
				throw new ViewVerificationException("Can not find field _multiplierTxt");
			_arrowBtn = _modes.BfSearch<ButtonNode>("arrowBtn");
			if (_arrowBtn == null)
				throw new ViewVerificationException("Can not find field _arrowBtn");
			_infoBtn.Clicked += OnInfoBtnClicked;
			_tooltipHideBtn.Clicked += OntooltipHideBtnClicked;
			_back.Clicked += OnbackClicked;
			_next.Clicked += OnnextClicked;
			_boostBtn.Clicked += OnBoostBtnClicked;
			_arrowBtn.Clicked += OnarrowBtnClicked;
		}
		/// <summary>
		/// This is the fire-and-forget form. The lambda captures _modes, and the "hide" event is
		/// sent whenever ContextMarshaller runs it. This method returns without waiting, so the
		/// caller cannot tell when or whether the event was delivered.
		/// </summary>
		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
#pragma warning restore 4014
		}
		/// <summary>
		/// This is the waiting form: with marshal true the call goes through
		/// ContextMarshaller.Marshal instead of MarshalAsync. With marshal false, SendEvent runs on
		/// the caller's own thread right away, so the caller must already be where the state
		/// machine may be touched.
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
				// The direct branch writes no log line, so events sent with marshal false do not
				// show up in the Info log.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		/// <summary>
		/// Sends "minimize_bonus" to the Modes state machine. The name string must match an event
		/// defined in that node's state machine, and nothing here checks that it does.
		/// </summary>
		public void Modes_minimize_bonus()
		{
			Log.Info("Sending event Modes minimize_bonus");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
#pragma warning restore 4014
		}
		/// <summary>
		/// Same pattern as Modes_hide_Sync, with the "minimize_bonus" event.
		/// </summary>
		public void Modes_minimize_bonus_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes minimize_bonus");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus"));
			}
		}
		/// <summary>
		/// Sends "minimize" to Modes. Like every trigger, it builds a new ParamEvent&lt;string&gt;
		/// each time, carrying only the event name.
		/// </summary>
		public void Modes_minimize()
		{
			Log.Info("Sending event Modes minimize");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
#pragma warning restore 4014
		}
		/// <summary>
		/// Choose marshal false only when the caller already runs in the context that
		/// ContextMarshaller would otherwise switch to for Game.
		/// </summary>
		public void Modes_minimize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes minimize");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize"));
			}
		}
		/// <summary>
		/// This and Modes_minimize_bonus_to_minimize form a pair of named transitions between the
		/// two minimized event names. Which one is valid depends on the current state of the Modes
		/// state machine, which this class does not track.
		/// </summary>
		public void Modes_minimize_to_minimize_bonus()
		{
			Log.Info("Sending event Modes minimize_to_minimize_bonus");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")));
#pragma warning restore 4014
		}
		/// <summary>
		/// The waiting form of the "minimize_to_minimize_bonus" transition.
		/// </summary>
		public void Modes_minimize_to_minimize_bonus_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes minimize_to_minimize_bonus");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus"));
			}
		}
		/// <summary>
		/// Sends "maximize" to Modes. Because the call is queued, several fire-and-forget triggers
		/// sent in a row have no ordering guarantee that this code enforces beyond what
		/// ContextMarshaller provides.
		/// </summary>
		public void Modes_maximize()
		{
			Log.Info("Sending event Modes maximize");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
#pragma warning restore 4014
		}
		/// <summary>
		/// Use this waiting form when a following step must see the "maximize" transition already
		/// sent.
		/// </summary>
		public void Modes_maximize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes maximize");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("maximize"));
			}
		}
		/// <summary>
		/// Sends "maximize_bonus" to Modes, the counterpart of "minimize_bonus".
		/// </summary>
		public void Modes_maximize_bonus()
		{
			Log.Info("Sending event Modes maximize_bonus");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
#pragma warning restore 4014
		}
		public void Modes_maximize_bonus_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes maximize_bonus");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus"));
			}
		}
		/// <summary>
		/// The reverse of Modes_minimize_to_minimize_bonus, sent to the same Modes state machine.
		/// </summary>
		public void Modes_minimize_bonus_to_minimize()
		{
			Log.Info("Sending event Modes minimize_bonus_to_minimize");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")));
#pragma warning restore 4014
		}
		public void Modes_minimize_bonus_to_minimize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes minimize_bonus_to_minimize");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize"));
			}
		}
		/// <summary>
		/// Sends "default" to Modes. This is a different event from "panelModes_default", which
		/// goes to the panelModes node one level down.
		/// </summary>
		public void Modes_default()
		{
			Log.Info("Sending event Modes default");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
#pragma warning restore 4014
		}
		/// <summary>
		/// The waiting form of the Modes "default" event.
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
		/// The target is now _panelModes. Its state machine is separate from the Modes one, so
		/// these events do not change the Modes state.
		/// </summary>
		public void panelModes_panelModes_dis()
		{
			Log.Info("Sending event panelModes panelModes_dis");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _panelModes.StateMachine.SendEvent(new ParamEvent<string>("panelModes_dis")));
#pragma warning restore 4014
		}
		public void panelModes_panelModes_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event panelModes panelModes_dis");
				ContextMarshaller.Marshal(Game, () => _panelModes.StateMachine.SendEvent(new ParamEvent<string>("panelModes_dis")));
			}
			else
			{
				_panelModes.StateMachine.SendEvent(new ParamEvent<string>("panelModes_dis"));
			}
		}
		/// <summary>
		/// Sends "panelModes_default" to panelModes. The event name repeats the node name, so the
		/// method name repeats it too.
		/// </summary>
		public void panelModes_panelModes_default()
		{
			Log.Info("Sending event panelModes panelModes_default");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _panelModes.StateMachine.SendEvent(new ParamEvent<string>("panelModes_default")));
#pragma warning restore 4014
		}
		public void panelModes_panelModes_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event panelModes panelModes_default");
				ContextMarshaller.Marshal(Game, () => _panelModes.StateMachine.SendEvent(new ParamEvent<string>("panelModes_default")));
			}
			else
			{
				_panelModes.StateMachine.SendEvent(new ParamEvent<string>("panelModes_default"));
			}
		}
		/// <summary>
		/// The indicator triggers target _indicator, which sits under panelModes. Its text child,
		/// IndicatorTxt, is exposed only as a property, with no event methods.
		/// </summary>
		public void indicator_static_indicator()
		{
			Log.Info("Sending event indicator static_indicator");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("static_indicator")));
#pragma warning restore 4014
		}
		public void indicator_static_indicator_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event indicator static_indicator");
				ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("static_indicator")));
			}
			else
			{
				_indicator.StateMachine.SendEvent(new ParamEvent<string>("static_indicator"));
			}
		}
		/// <summary>
		/// Sends "use_indicator" to the indicator state machine.
		/// </summary>
		public void indicator_use_indicator()
		{
			Log.Info("Sending event indicator use_indicator");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("use_indicator")));
#pragma warning restore 4014
		}
		public void indicator_use_indicator_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event indicator use_indicator");
				ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("use_indicator")));
			}
			else
			{
				_indicator.StateMachine.SendEvent(new ParamEvent<string>("use_indicator"));
			}
		}
		/// <summary>
		/// Sends "show_indicator". Together with "hide_indicator", these are plain named events;
		/// this class records no visibility flag.
		/// </summary>
		public void indicator_show_indicator()
		{
			Log.Info("Sending event indicator show_indicator");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("show_indicator")));
#pragma warning restore 4014
		}
		public void indicator_show_indicator_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event indicator show_indicator");
				ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("show_indicator")));
			}
			else
			{
				_indicator.StateMachine.SendEvent(new ParamEvent<string>("show_indicator"));
			}
		}
		/// <summary>
		/// Sends "buy_indicator" to the same indicator state machine.
		/// </summary>
		public void indicator_buy_indicator()
		{
			Log.Info("Sending event indicator buy_indicator");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("buy_indicator")));
#pragma warning restore 4014
		}
		public void indicator_buy_indicator_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event indicator buy_indicator");
				ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("buy_indicator")));
			}
			else
			{
				_indicator.StateMachine.SendEvent(new ParamEvent<string>("buy_indicator"));
			}
		}
		/// <summary>
		/// Sends "hide_indicator". This does not touch the tooltip, which has its own hide event.
		/// </summary>
		public void indicator_hide_indicator()
		{
			Log.Info("Sending event indicator hide_indicator");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator")));
#pragma warning restore 4014
		}
		public void indicator_hide_indicator_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event indicator hide_indicator");
				ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator")));
			}
			else
			{
				_indicator.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator"));
			}
		}
		/// <summary>
		/// The tooltip triggers target _tooltip, the parent of tooltipContent. Its state machine is
		/// separate from the content's "booster" and "boosters" events.
		/// </summary>
		public void tooltip_hide_tooltip()
		{
			Log.Info("Sending event tooltip hide_tooltip");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")));
#pragma warning restore 4014
		}
		public void tooltip_hide_tooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip hide_tooltip");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip"));
			}
		}
		/// <summary>
		/// Sends "show_tooltip" to the tooltip node.
		/// </summary>
		public void tooltip_show_tooltip()
		{
			Log.Info("Sending event tooltip show_tooltip");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip")));
#pragma warning restore 4014
		}
		public void tooltip_show_tooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip show_tooltip");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip"));
			}
		}
		/// <summary>
		/// Sends "empty_tooltip", a third tooltip event besides show and hide.
		/// </summary>
		public void tooltip_empty_tooltip()
		{
			Log.Info("Sending event tooltip empty_tooltip");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("empty_tooltip")));
#pragma warning restore 4014
		}
		public void tooltip_empty_tooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip empty_tooltip");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("empty_tooltip")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("empty_tooltip"));
			}
		}
		/// <summary>
		/// Sends "booster" to tooltipContent, the node that holds the info, hide, back and next
		/// buttons and the multiplier texts.
		/// </summary>
		public void tooltipContent_booster()
		{
			Log.Info("Sending event tooltipContent booster");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _tooltipContent.StateMachine.SendEvent(new ParamEvent<string>("booster")));
#pragma warning restore 4014
		}
		public void tooltipContent_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltipContent booster");
				ContextMarshaller.Marshal(Game, () => _tooltipContent.StateMachine.SendEvent(new ParamEvent<string>("booster")));
			}
			else
			{
				_tooltipContent.StateMachine.SendEvent(new ParamEvent<string>("booster"));
			}
		}
		/// <summary>
		/// Sends "boosters". Only the final "s" separates this event name from the previous one, so
		/// a typo here reaches a different event.
		/// </summary>
		public void tooltipContent_boosters()
		{
			Log.Info("Sending event tooltipContent boosters");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _tooltipContent.StateMachine.SendEvent(new ParamEvent<string>("boosters")));
#pragma warning restore 4014
		}
		public void tooltipContent_boosters_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltipContent boosters");
				ContextMarshaller.Marshal(Game, () => _tooltipContent.StateMachine.SendEvent(new ParamEvent<string>("boosters")));
			}
			else
			{
				_tooltipContent.StateMachine.SendEvent(new ParamEvent<string>("boosters"));
			}
		}
		/// <summary>
		/// Button nodes have their own state machines too. This sends "play_sound" to InfoBtn and
		/// has no effect on its Clicked event or on InfoBtnClicked.
		/// </summary>
		public void InfoBtn_play_sound()
		{
			Log.Info("Sending event InfoBtn play_sound");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
#pragma warning restore 4014
		}
		public void InfoBtn_play_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event InfoBtn play_sound");
				ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
			}
			else
			{
				_infoBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}
		/// <summary>
		/// Sends "stop_sound" to InfoBtn, the counterpart of InfoBtn_play_sound.
		/// </summary>
		public void InfoBtn_stop_sound()
		{
			Log.Info("Sending event InfoBtn stop_sound");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
#pragma warning restore 4014
		}
		public void InfoBtn_stop_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event InfoBtn stop_sound");
				ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
			}
			else
			{
				_infoBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}
		/// <summary>
		/// Sends "dis" to the back button. The next and arrowBtn buttons accept an event with the
		/// same name, each in its own state machine.
		/// </summary>
		public void back_dis()
		{
			Log.Info("Sending event back dis");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
#pragma warning restore 4014
		}
		public void back_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event back dis");
				ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_back.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		/// <summary>
		/// Sends "up" to the back button.
		/// </summary>
		public void back_up()
		{
			Log.Info("Sending event back up");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
#pragma warning restore 4014
		}
		public void back_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event back up");
				ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_back.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		/// <summary>
		/// Sends "dis" to the next button. This does not unsubscribe OnnextClicked; any change in
		/// clickability comes from the button's state machine.
		/// </summary>
		public void next_dis()
		{
			Log.Info("Sending event next dis");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
#pragma warning restore 4014
		}
		public void next_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event next dis");
				ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_next.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		/// <summary>
		/// Sends "up" to the next button.
		/// </summary>
		public void next_up()
		{
			Log.Info("Sending event next up");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
#pragma warning restore 4014
		}
		public void next_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event next up");
				ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_next.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		/// <summary>
		/// These target multTimerTxt, the parent of the hours, minutes, new and old timer texts.
		/// The "back" and "next" events here are separate from the back and next buttons' own state
		/// machines.
		/// </summary>
		public void multTimerTxt_back()
		{
			Log.Info("Sending event multTimerTxt back");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _multTimerTxt.StateMachine.SendEvent(new ParamEvent<string>("back")));
#pragma warning restore 4014
		}
		public void multTimerTxt_back_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event multTimerTxt back");
				ContextMarshaller.Marshal(Game, () => _multTimerTxt.StateMachine.SendEvent(new ParamEvent<string>("back")));
			}
			else
			{
				_multTimerTxt.StateMachine.SendEvent(new ParamEvent<string>("back"));
			}
		}
		/// <summary>
		/// Sends "next" to multTimerTxt.
		/// </summary>
		public void multTimerTxt_next()
		{
			Log.Info("Sending event multTimerTxt next");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _multTimerTxt.StateMachine.SendEvent(new ParamEvent<string>("next")));
#pragma warning restore 4014
		}
		public void multTimerTxt_next_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event multTimerTxt next");
				ContextMarshaller.Marshal(Game, () => _multTimerTxt.StateMachine.SendEvent(new ParamEvent<string>("next")));
			}
			else
			{
				_multTimerTxt.StateMachine.SendEvent(new ParamEvent<string>("next"));
			}
		}
		/// <summary>
		/// Sends "old" to multTimerTxt, the third event of that node.
		/// </summary>
		public void multTimerTxt_old()
		{
			Log.Info("Sending event multTimerTxt old");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _multTimerTxt.StateMachine.SendEvent(new ParamEvent<string>("old")));
#pragma warning restore 4014
		}
		public void multTimerTxt_old_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event multTimerTxt old");
				ContextMarshaller.Marshal(Game, () => _multTimerTxt.StateMachine.SendEvent(new ParamEvent<string>("old")));
			}
			else
			{
				_multTimerTxt.StateMachine.SendEvent(new ParamEvent<string>("old"));
			}
		}
		/// <summary>
		/// Sends "timer_blink" to timerStates, the parent of TimerColors and, through it, of
		/// TurboTimer.
		/// </summary>
		public void timerStates_timer_blink()
		{
			Log.Info("Sending event timerStates timer_blink");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_blink")));
#pragma warning restore 4014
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
		/// Sends "timer_regular" to timerStates.
		/// </summary>
		public void timerStates_timer_regular()
		{
			Log.Info("Sending event timerStates timer_regular");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_regular")));
#pragma warning restore 4014
		}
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
		/// The color triggers go to TimerColors, one level below timerStates, so a color can be set
		/// apart from the blink or regular events.
		/// </summary>
		public void TimerColors_green()
		{
			Log.Info("Sending event TimerColors green");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("green")));
#pragma warning restore 4014
		}
		public void TimerColors_green_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event TimerColors green");
				ContextMarshaller.Marshal(Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("green")));
			}
			else
			{
				_timerColors.StateMachine.SendEvent(new ParamEvent<string>("green"));
			}
		}
		/// <summary>
		/// Sends "red" to TimerColors.
		/// </summary>
		public void TimerColors_red()
		{
			Log.Info("Sending event TimerColors red");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("red")));
#pragma warning restore 4014
		}
		public void TimerColors_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event TimerColors red");
				ContextMarshaller.Marshal(Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("red")));
			}
			else
			{
				_timerColors.StateMachine.SendEvent(new ParamEvent<string>("red"));
			}
		}
		/// <summary>
		/// Sends "yellow" to TimerColors.
		/// </summary>
		public void TimerColors_yellow()
		{
			Log.Info("Sending event TimerColors yellow");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow")));
#pragma warning restore 4014
		}
		public void TimerColors_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event TimerColors yellow");
				ContextMarshaller.Marshal(Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow")));
			}
			else
			{
				_timerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow"));
			}
		}
		/// <summary>
		/// Sends "white" to TimerColors, the fourth color event with green, red and yellow.
		/// </summary>
		public void TimerColors_white()
		{
			Log.Info("Sending event TimerColors white");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("white")));
#pragma warning restore 4014
		}
		public void TimerColors_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event TimerColors white");
				ContextMarshaller.Marshal(Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("white")));
			}
			else
			{
				_timerColors.StateMachine.SendEvent(new ParamEvent<string>("white"));
			}
		}
		/// <summary>
		/// Sends "play_sound" to BoostBtn. This uses the same event name as InfoBtn_play_sound but
		/// goes to a different state machine.
		/// </summary>
		public void BoostBtn_play_sound()
		{
			Log.Info("Sending event BoostBtn play_sound");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
#pragma warning restore 4014
		}
		public void BoostBtn_play_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BoostBtn play_sound");
				ContextMarshaller.Marshal(Game, () => _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
			}
			else
			{
				_boostBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}
		/// <summary>
		/// Sends "stop_sound" to BoostBtn.
		/// </summary>
		public void BoostBtn_stop_sound()
		{
			Log.Info("Sending event BoostBtn stop_sound");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
#pragma warning restore 4014
		}
		public void BoostBtn_stop_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BoostBtn stop_sound");
				ContextMarshaller.Marshal(Game, () => _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
			}
			else
			{
				_boostBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}
		/// <summary>
		/// arrowBtn is found directly under Modes, not under panelModes, and its events include
		/// "up2" as well as "up" and "dis".
		/// </summary>
		public void arrowBtn_up2()
		{
			Log.Info("Sending event arrowBtn up2");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
#pragma warning restore 4014
		}
		public void arrowBtn_up2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event arrowBtn up2");
				ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
			}
			else
			{
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
			}
		}
		/// <summary>
		/// Sends "dis" to arrowBtn.
		/// </summary>
		public void arrowBtn_dis()
		{
			Log.Info("Sending event arrowBtn dis");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
#pragma warning restore 4014
		}
		public void arrowBtn_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event arrowBtn dis");
				ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		/// <summary>
		/// Sends "up" to arrowBtn, which is different from its "up2" event.
		/// </summary>
		public void arrowBtn_up()
		{
			Log.Info("Sending event arrowBtn up");
			#pragma warning disable 4014
			ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
#pragma warning restore 4014
		}
		public void arrowBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event arrowBtn up");
				ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		/// <summary>
		/// Attached to InfoBtn.Clicked in InitializeComponent. It logs and then raises
		/// InfoBtnClicked. An override that does not call base stops the public event.
		/// </summary>
		protected virtual void OnInfoBtnClicked()
		{
			Log.Info("InfoBtnClicked");
			InfoBtnClicked?.Invoke();
		}
		/// <summary>
		/// Raised by tooltipHideBtn.Clicked. It does not send hide_tooltip by itself; a subscriber
		/// or override has to call tooltip_hide_tooltip.
		/// </summary>
		protected virtual void OntooltipHideBtnClicked()
		{
			Log.Info("tooltipHideBtnClicked");
			tooltipHideBtnClicked?.Invoke();
		}
		/// <summary>
		/// Raised by the back button's Clicked event. It does not send any multTimerTxt event by
		/// itself.
		/// </summary>
		protected virtual void OnbackClicked()
		{
			Log.Info("backClicked");
			backClicked?.Invoke();
		}
		/// <summary>
		/// Raised by the next button's Clicked event.
		/// </summary>
		protected virtual void OnnextClicked()
		{
			Log.Info("nextClicked");
			nextClicked?.Invoke();
		}
		/// <summary>
		/// Raised by BoostBtn.Clicked. Any boost behaviour belongs to subscribers of
		/// BoostBtnClicked.
		/// </summary>
		protected virtual void OnBoostBtnClicked()
		{
			Log.Info("BoostBtnClicked");
			BoostBtnClicked?.Invoke();
		}
		/// <summary>
		/// Raised by arrowBtn.Clicked, then forwarded to arrowBtnClicked.
		/// </summary>
		protected virtual void OnarrowBtnClicked()
		{
			Log.Info("arrowBtnClicked");
			arrowBtnClicked?.Invoke();
		}
		/// <summary>
		/// The handlers are removed before the base dispose runs, while the button fields still
		/// point to their nodes.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			// The null checks cover fields that were never assigned because a lookup threw. In
			// that case none of the handlers were attached, and removing a handler that was never
			// added does nothing.
			if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;
			if (_tooltipHideBtn != null) _tooltipHideBtn.Clicked -= OntooltipHideBtnClicked;
			if (_back != null) _back.Clicked -= OnbackClicked;
			if (_next != null) _next.Clicked -= OnnextClicked;
			if (_boostBtn != null) _boostBtn.Clicked -= OnBoostBtnClicked;
			if (_arrowBtn != null) _arrowBtn.Clicked -= OnarrowBtnClicked;
			// The base dispose is called whatever the value of disposing, after every handler
			// removal above.
			base.Dispose(disposing);
		}
	}
}

/*
 * Wraps an already built scene subtree for the vertical panel. The constructor copies the root's
 * bounds, adopts the root as a child and resolves required descendant nodes by name, throwing
 * ViewVerificationException when one is missing. The resolved nodes are exposed through read-only
 * properties. Paired methods send fixed string events to those nodes' state machines: one variant
 * goes through ContextMarshaller.MarshalAsync, and a _Sync variant goes through Marshal or calls
 * the state machine directly. Clicks on the two buttons are re-raised as panelBtnClicked and
 * arrowBtnClicked, and Dispose detaches those handlers. Every trigger method depends on
 * InitializeComponent having filled the fields, which the constructor does before it returns.
 */
using System;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Components;
using Pulse;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
	/// <summary>
	/// Apart from the static logger, the class holds only the node references and the two click
	/// events. Subclasses add behaviour by overriding the click hooks or by calling the trigger
	/// methods.
	/// </summary>
	public class GalacticAdventure_panel_verticalViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// One logger is shared by every instance. Constructor, lifecycle and Dispose steps log at
		/// Trace level, while event sends and clicks log at Info level.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventure_panel_verticalViewBase");
		
		/// <summary>
		/// The view is created with the same Game and ContentManager as the node it wraps. The Game
		/// passed to ContextMarshaller in every trigger method is therefore the root's Game.
		/// </summary>
		public GalacticAdventure_panel_verticalViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// The bounds are copied before the root is added, so the wrapper reports the same
			// rectangle as the content it holds.
			BoundingRect = root.BoundingRect;
			// The root becomes a child before any lookup runs. If InitializeComponent then throws,
			// the root has already been attached here.
			AddChild(root);
			// This runs last so that every node field is assigned before the constructor returns.
			// A missing node raises ViewVerificationException, and no view instance reaches the
			// caller.
			InitializeComponent(root);
		}
		
		/// <summary>
		/// Adds only a trace entry; the base class does the actual initialisation, and an override
		/// that skips the base call loses that work.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}
		
		/// <summary>
		/// Mirrors OnInitialize: it logs, then defers entirely to the base class.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}
		
		/// <summary>
		/// Assigned from the constructor argument at the start of InitializeComponent. SceneRoot
		/// returns this same node, which is also the view's child.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Gets _root node (required)
		/// </summary>
		public Node SceneRoot => _root;
		
		/// <summary>
		/// This is the outermost search scope below the root. panelBtn and arrowBtn are both looked
		/// up inside it, and every Modes_* method sends its event to this node's state machine.
		/// </summary>
		protected Node _modes;
		/// <summary>
		/// Gets _modes node (required)
		/// </summary>
		public Node Modes => _modes;
		
		/// <summary>
		/// Its Clicked event is forwarded to panelBtnClicked. tooltipPlaceholder, holder, tooltip,
		/// btnAnim and indicatorSwitcher are all searched for beneath this button.
		/// </summary>
		protected ButtonNode _panelBtn;
		/// <summary>
		/// Gets _panelBtn node (required)
		/// </summary>
		public ButtonNode PanelBtn => _panelBtn;
		
		protected Node _tooltipPlaceholder;
		/// <summary>
		/// Gets _tooltipPlaceholder node (required)
		/// </summary>
		public Node TooltipPlaceholder => _tooltipPlaceholder;
		
		protected Node _holder;
		/// <summary>
		/// Gets _holder node (required)
		/// </summary>
		public Node Holder => _holder;
		
		/// <summary>
		/// This node receives the tooltip_* events and is the only search scope for tooltipTimer.
		/// </summary>
		protected Node _tooltip;
		/// <summary>
		/// Gets _tooltip node (required)
		/// </summary>
		public Node Tooltip => _tooltip;
		
		/// <summary>
		/// Looked up inside _tooltip, not directly under _panelBtn, so the layout must nest it
		/// there.
		/// </summary>
		protected BitmapTextNode _tooltipTimer;
		/// <summary>
		/// Gets _tooltipTimer node (required)
		/// </summary>
		public BitmapTextNode TooltipTimer => _tooltipTimer;
		
		protected Node _btnAnim;
		/// <summary>
		/// Gets _btnAnim node (required)
		/// </summary>
		public Node BtnAnim => _btnAnim;
		
		/// <summary>
		/// Parent of the indicator and of both timer chains. The indicatorSwitcher_* methods send
		/// its regular_* and BH_* events.
		/// </summary>
		protected Node _indicatorSwitcher;
		/// <summary>
		/// Gets _indicatorSwitcher node (required)
		/// </summary>
		public Node IndicatorSwitcher => _indicatorSwitcher;
		
		protected Node _indicator;
		/// <summary>
		/// Gets _indicator node (required)
		/// </summary>
		public Node Indicator => _indicator;
		
		/// <summary>
		/// A text node found only under _indicator, which is itself found under _indicatorSwitcher.
		/// </summary>
		protected BitmapTextNode _value;
		/// <summary>
		/// Gets _value node (required)
		/// </summary>
		public BitmapTextNode Value => _value;
		
		/// <summary>
		/// The BH and BG timers form two parallel chains, AnimStates then States then Txt, each
		/// searched inside the previous link. Each link accepts the same event names as its
		/// counterpart in the other chain.
		/// </summary>
		protected Node _timerBHAnimStates;
		/// <summary>
		/// Gets _timerBHAnimStates node (required)
		/// </summary>
		public Node TimerBHAnimStates => _timerBHAnimStates;
		
		protected Node _timerBHStates;
		/// <summary>
		/// Gets _timerBHStates node (required)
		/// </summary>
		public Node TimerBHStates => _timerBHStates;
		
		protected BitmapTextNode _timerBHTxt;
		/// <summary>
		/// Gets _timerBHTxt node (required)
		/// </summary>
		public BitmapTextNode TimerBHTxt => _timerBHTxt;
		
		/// <summary>
		/// This is the first link of the BG chain, searched under _indicatorSwitcher like
		/// _timerBHAnimStates.
		/// </summary>
		protected Node _timerBGAnimStates;
		/// <summary>
		/// Gets _timerBGAnimStates node (required)
		/// </summary>
		public Node TimerBGAnimStates => _timerBGAnimStates;
		
		protected Node _timerBGStates;
		/// <summary>
		/// Gets _timerBGStates node (required)
		/// </summary>
		public Node TimerBGStates => _timerBGStates;
		
		protected BitmapTextNode _timerBGTxt;
		/// <summary>
		/// Gets _timerBGTxt node (required)
		/// </summary>
		public BitmapTextNode TimerBGTxt => _timerBGTxt;
		
		/// <summary>
		/// Found under _modes rather than _panelBtn. Its Clicked event is forwarded to
		/// arrowBtnClicked.
		/// </summary>
		protected ButtonNode _arrowBtn;
		/// <summary>
		/// Gets _arrowBtn node (required)
		/// </summary>
		public ButtonNode ArrowBtn => _arrowBtn;
		
		/// <summary>
		/// Each lookup searches inside a node found earlier, not the whole tree, so the layout must
		/// keep this nesting. For example, value is searched only under indicator, which is
		/// searched under indicatorSwitcher, then panelBtn, then Modes. The statements cannot be
		/// reordered so that a node serves as a scope before it is assigned. Every result is
		/// checked at once, and the first missing name throws ViewVerificationException naming the
		/// field, leaving later fields null. Both Clicked subscriptions come after all the checks,
		/// so a failed lookup attaches no handler.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_panelBtn = _modes.BfSearch<ButtonNode>("panelBtn");
			if (_panelBtn == null) throw new ViewVerificationException("Can not find field _panelBtn");
			_tooltipPlaceholder = _panelBtn.BfSearch<Node>("tooltipPlaceholder");
			if (_tooltipPlaceholder == null) throw new ViewVerificationException("Can not find field _tooltipPlaceholder");
			_holder = _panelBtn.BfSearch<Node>("holder");
			if (_holder == null) throw new ViewVerificationException("Can not find field _holder");
			_tooltip = _panelBtn.BfSearch<Node>("tooltip");
			if (_tooltip == null) throw new ViewVerificationException("Can not find field _tooltip");
			_tooltipTimer = _tooltip.BfSearch<BitmapTextNode>("tooltipTimer");
			if (_tooltipTimer == null) throw new ViewVerificationException("Can not find field _tooltipTimer");
			_btnAnim = _panelBtn.BfSearch<Node>("btnAnim");
			if (_btnAnim == null) throw new ViewVerificationException("Can not find field _btnAnim");
			_indicatorSwitcher = _panelBtn.BfSearch<Node>("indicatorSwitcher");
			if (_indicatorSwitcher == null) throw new ViewVerificationException("Can not find field _indicatorSwitcher");
			_indicator = _indicatorSwitcher.BfSearch<Node>("indicator");
			if (_indicator == null) throw new ViewVerificationException("Can not find field _indicator");
			_value = _indicator.BfSearch<BitmapTextNode>("value");
			if (_value == null) throw new ViewVerificationException("Can not find field _value");
			_timerBHAnimStates = _indicatorSwitcher.BfSearch<Node>("timerBHAnimStates");
			if (_timerBHAnimStates == null) throw new ViewVerificationException("Can not find field _timerBHAnimStates");
			_timerBHStates = _timerBHAnimStates.BfSearch<Node>("timerBHStates");
			if (_timerBHStates == null) throw new ViewVerificationException("Can not find field _timerBHStates");
			_timerBHTxt = _timerBHStates.BfSearch<BitmapTextNode>("timerBHTxt");
			if (_timerBHTxt == null) throw new ViewVerificationException("Can not find field _timerBHTxt");
			_timerBGAnimStates = _indicatorSwitcher.BfSearch<Node>("timerBGAnimStates");
			if (_timerBGAnimStates == null) throw new ViewVerificationException("Can not find field _timerBGAnimStates");
			_timerBGStates = _timerBGAnimStates.BfSearch<Node>("timerBGStates");
			if (_timerBGStates == null) throw new ViewVerificationException("Can not find field _timerBGStates");
			_timerBGTxt = _timerBGStates.BfSearch<BitmapTextNode>("timerBGTxt");
			if (_timerBGTxt == null) throw new ViewVerificationException("Can not find field _timerBGTxt");
			_arrowBtn = _modes.BfSearch<ButtonNode>("arrowBtn");
			if (_arrowBtn == null) throw new ViewVerificationException("Can not find field _arrowBtn");
			_panelBtn.Clicked += OnpanelBtnClicked;
			_arrowBtn.Clicked += OnarrowBtnClicked;
		}
		
		/// <summary>
		/// Each node event comes as a pair of methods. This form logs, then hands a lambda to
		/// ContextMarshaller.MarshalAsync with the view's Game. The lambda reads _modes and builds
		/// a fresh ParamEvent&lt;string&gt; only when it runs, not when it is handed over.
		/// </summary>
		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		
		/// <summary>
		/// With marshal true, the default, it logs and goes through ContextMarshaller.Marshal
		/// instead of MarshalAsync. With marshal false it calls SendEvent directly on the caller's
		/// thread and bypasses ContextMarshaller entirely.
		/// </summary>
		public void Modes_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				// This direct path writes no log entry, unlike both marshalled paths. The same
				// holds for every _Sync method below.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		/// <summary>
		/// The same pattern, with the event name minimize_bonus. Every event string is sent
		/// verbatim, and nothing in this class checks that the target state machine knows the name.
		/// </summary>
		public void Modes_minimize_bonus()
		{
			Log.Info("Sending event Modes minimize_bonus");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
		}
		
		public void Modes_minimize_bonus_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes minimize_bonus");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus"));
			}
		}
		/// <summary>
		/// Sends minimize, which is a different string from minimize_bonus and from the two
		/// minimize transition names below.
		/// </summary>
		public void Modes_minimize()
		{
			Log.Info("Sending event Modes minimize");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
		}
		
		public void Modes_minimize_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes minimize");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize"));
			}
		}
		/// <summary>
		/// minimize_to_minimize_bonus and minimize_bonus_to_minimize are separate strings with
		/// separate method pairs, so each must be called by its own name.
		/// </summary>
		public void Modes_minimize_to_minimize_bonus()
		{
			Log.Info("Sending event Modes minimize_to_minimize_bonus");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")));
		}
		
		public void Modes_minimize_to_minimize_bonus_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes minimize_to_minimize_bonus");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus"));
			}
		}
		/// <summary>
		/// maximize and maximize_bonus follow the same async/_Sync pairing as the minimize events.
		/// </summary>
		public void Modes_maximize()
		{
			Log.Info("Sending event Modes maximize");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
		}
		
		public void Modes_maximize_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes maximize");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("maximize"));
			}
		}
		public void Modes_maximize_bonus()
		{
			Log.Info("Sending event Modes maximize_bonus");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
		}
		
		public void Modes_maximize_bonus_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes maximize_bonus");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus"));
			}
		}
		/// <summary>
		/// The reverse of minimize_to_minimize_bonus as a string; the caller chooses which one to
		/// send.
		/// </summary>
		public void Modes_minimize_bonus_to_minimize()
		{
			Log.Info("Sending event Modes minimize_bonus_to_minimize");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")));
		}
		
		public void Modes_minimize_bonus_to_minimize_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes minimize_bonus_to_minimize");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize"));
			}
		}
		/// <summary>
		/// default is the last of the eight Modes events, and all of them target _modes only.
		/// </summary>
		public void Modes_default()
		{
			Log.Info("Sending event Modes default");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}
		
		public void Modes_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes default");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}
		/// <summary>
		/// Both panelBtn and arrowBtn accept dis and up. Each method targets only its own button's
		/// state machine.
		/// </summary>
		public void panelBtn_dis()
		{
			Log.Info("Sending event panelBtn dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		
		public void panelBtn_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event panelBtn dis");
				Pulse.ContextMarshaller.Marshal(Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		/// <summary>
		/// Sends up to _panelBtn only; arrowBtn_up sends the same string to the other button.
		/// </summary>
		public void panelBtn_up()
		{
			Log.Info("Sending event panelBtn up");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		
		public void panelBtn_up_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event panelBtn up");
				Pulse.ContextMarshaller.Marshal(Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		/// <summary>
		/// Each tooltip_* pair sends one show_game_* name to _tooltip. Six such show events exist,
		/// and hide_Tooltip is the one tooltip event here that is not a show.
		/// </summary>
		public void tooltip_show_game_moreAwardTooltip()
		{
			Log.Info("Sending event tooltip show_game_moreAwardTooltip");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_moreAwardTooltip")));
		}
		
		public void tooltip_show_game_moreAwardTooltip_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event tooltip show_game_moreAwardTooltip");
				Pulse.ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_moreAwardTooltip")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_moreAwardTooltip"));
			}
		}
		public void tooltip_show_game_startCollectingTooltip()
		{
			Log.Info("Sending event tooltip show_game_startCollectingTooltip");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_startCollectingTooltip")));
		}
		
		public void tooltip_show_game_startCollectingTooltip_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event tooltip show_game_startCollectingTooltip");
				Pulse.ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_startCollectingTooltip")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_startCollectingTooltip"));
			}
		}
		public void tooltip_show_game_hurryTooltip()
		{
			Log.Info("Sending event tooltip show_game_hurryTooltip");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_hurryTooltip")));
		}
		
		public void tooltip_show_game_hurryTooltip_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event tooltip show_game_hurryTooltip");
				Pulse.ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_hurryTooltip")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_hurryTooltip"));
			}
		}
		public void tooltip_show_game_availableTooltip()
		{
			Log.Info("Sending event tooltip show_game_availableTooltip");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_availableTooltip")));
		}
		
		public void tooltip_show_game_availableTooltip_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event tooltip show_game_availableTooltip");
				Pulse.ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_availableTooltip")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_availableTooltip"));
			}
		}
		public void tooltip_show_game_keepSpinningTooltip()
		{
			Log.Info("Sending event tooltip show_game_keepSpinningTooltip");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_keepSpinningTooltip")));
		}
		
		public void tooltip_show_game_keepSpinningTooltip_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event tooltip show_game_keepSpinningTooltip");
				Pulse.ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_keepSpinningTooltip")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_keepSpinningTooltip"));
			}
		}
		public void tooltip_show_game_goodLuckTooltip()
		{
			Log.Info("Sending event tooltip show_game_goodLuckTooltip");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_goodLuckTooltip")));
		}
		
		public void tooltip_show_game_goodLuckTooltip_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event tooltip show_game_goodLuckTooltip");
				Pulse.ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_goodLuckTooltip")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_goodLuckTooltip"));
			}
		}
		/// <summary>
		/// This is the only tooltip method whose event name does not start with show_game_.
		/// </summary>
		public void tooltip_hide_Tooltip()
		{
			Log.Info("Sending event tooltip hide_Tooltip");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_Tooltip")));
		}
		
		public void tooltip_hide_Tooltip_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event tooltip hide_Tooltip");
				Pulse.ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_Tooltip")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_Tooltip"));
			}
		}
		/// <summary>
		/// btnAnim takes two events, anim and empty, both sent to _btnAnim's state machine.
		/// </summary>
		public void btnAnim_anim()
		{
			Log.Info("Sending event btnAnim anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}
		
		public void btnAnim_anim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event btnAnim anim");
				Pulse.ContextMarshaller.Marshal(Game, () => _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			}
			else
			{
				_btnAnim.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}
		public void btnAnim_empty()
		{
			Log.Info("Sending event btnAnim empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}
		
		public void btnAnim_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event btnAnim empty");
				Pulse.ContextMarshaller.Marshal(Game, () => _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			}
			else
			{
				_btnAnim.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}
		/// <summary>
		/// indicatorSwitcher takes six events, three prefixed regular_ and three prefixed BH_, all
		/// sent to _indicatorSwitcher.
		/// </summary>
		public void indicatorSwitcher_regular_anim()
		{
			Log.Info("Sending event indicatorSwitcher regular_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("regular_anim")));
		}
		
		public void indicatorSwitcher_regular_anim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event indicatorSwitcher regular_anim");
				Pulse.ContextMarshaller.Marshal(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("regular_anim")));
			}
			else
			{
				_indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("regular_anim"));
			}
		}
		public void indicatorSwitcher_regular_BH()
		{
			Log.Info("Sending event indicatorSwitcher regular_BH");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("regular_BH")));
		}
		
		public void indicatorSwitcher_regular_BH_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event indicatorSwitcher regular_BH");
				Pulse.ContextMarshaller.Marshal(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("regular_BH")));
			}
			else
			{
				_indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("regular_BH"));
			}
		}
		/// <summary>
		/// Like the other indicatorSwitcher events, BH_default goes to the switcher itself, not to
		/// the timer nodes beneath it.
		/// </summary>
		public void indicatorSwitcher_BH_default()
		{
			Log.Info("Sending event indicatorSwitcher BH_default");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("BH_default")));
		}
		
		public void indicatorSwitcher_BH_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event indicatorSwitcher BH_default");
				Pulse.ContextMarshaller.Marshal(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("BH_default")));
			}
			else
			{
				_indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("BH_default"));
			}
		}
		public void indicatorSwitcher_BH_anim()
		{
			Log.Info("Sending event indicatorSwitcher BH_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("BH_anim")));
		}
		
		public void indicatorSwitcher_BH_anim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event indicatorSwitcher BH_anim");
				Pulse.ContextMarshaller.Marshal(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("BH_anim")));
			}
			else
			{
				_indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("BH_anim"));
			}
		}
		public void indicatorSwitcher_BH_regular()
		{
			Log.Info("Sending event indicatorSwitcher BH_regular");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("BH_regular")));
		}
		
		public void indicatorSwitcher_BH_regular_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event indicatorSwitcher BH_regular");
				Pulse.ContextMarshaller.Marshal(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("BH_regular")));
			}
			else
			{
				_indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("BH_regular"));
			}
		}
		public void indicatorSwitcher_regular_default()
		{
			Log.Info("Sending event indicatorSwitcher regular_default");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("regular_default")));
		}
		
		public void indicatorSwitcher_regular_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event indicatorSwitcher regular_default");
				Pulse.ContextMarshaller.Marshal(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("regular_default")));
			}
			else
			{
				_indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("regular_default"));
			}
		}
		/// <summary>
		/// _indicator also takes the name hide, as _modes does. indicator_hide sends it to
		/// _indicator only.
		/// </summary>
		public void indicator_hide()
		{
			Log.Info("Sending event indicator hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		
		public void indicator_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event indicator hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_indicator.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		public void indicator_show()
		{
			Log.Info("Sending event indicator show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		
		public void indicator_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event indicator show");
				Pulse.ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_indicator.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		/// <summary>
		/// timerBHAnimStates takes four events: timer_hide, timer_static_hide, timer_show and
		/// timer_static. timerBGAnimStates below takes the same four names.
		/// </summary>
		public void timerBHAnimStates_timer_hide()
		{
			Log.Info("Sending event timerBHAnimStates timer_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerBHAnimStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
		}
		
		public void timerBHAnimStates_timer_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event timerBHAnimStates timer_hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _timerBHAnimStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
			}
			else
			{
				_timerBHAnimStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"));
			}
		}
		public void timerBHAnimStates_timer_static_hide()
		{
			Log.Info("Sending event timerBHAnimStates timer_static_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerBHAnimStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide")));
		}
		
		public void timerBHAnimStates_timer_static_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event timerBHAnimStates timer_static_hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _timerBHAnimStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide")));
			}
			else
			{
				_timerBHAnimStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide"));
			}
		}
		public void timerBHAnimStates_timer_show()
		{
			Log.Info("Sending event timerBHAnimStates timer_show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerBHAnimStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show")));
		}
		
		public void timerBHAnimStates_timer_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event timerBHAnimStates timer_show");
				Pulse.ContextMarshaller.Marshal(Game, () => _timerBHAnimStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show")));
			}
			else
			{
				_timerBHAnimStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show"));
			}
		}
		public void timerBHAnimStates_timer_static()
		{
			Log.Info("Sending event timerBHAnimStates timer_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerBHAnimStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
		}
		
		public void timerBHAnimStates_timer_static_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event timerBHAnimStates timer_static");
				Pulse.ContextMarshaller.Marshal(Game, () => _timerBHAnimStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
			}
			else
			{
				_timerBHAnimStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static"));
			}
		}
		/// <summary>
		/// The States nodes take two events, last_day_timer and default_timer, sent here to the BH
		/// chain.
		/// </summary>
		public void timerBHStates_last_day_timer()
		{
			Log.Info("Sending event timerBHStates last_day_timer");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerBHStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
		}
		
		public void timerBHStates_last_day_timer_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event timerBHStates last_day_timer");
				Pulse.ContextMarshaller.Marshal(Game, () => _timerBHStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
			}
			else
			{
				_timerBHStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
			}
		}
		public void timerBHStates_default_timer()
		{
			Log.Info("Sending event timerBHStates default_timer");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerBHStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
		}
		
		public void timerBHStates_default_timer_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event timerBHStates default_timer");
				Pulse.ContextMarshaller.Marshal(Game, () => _timerBHStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
			}
			else
			{
				_timerBHStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
			}
		}
		/// <summary>
		/// The BG chain repeats the BH methods with _timerBGAnimStates as the target, so calling
		/// one chain's method leaves the other chain's node untouched by this call.
		/// </summary>
		public void timerBGAnimStates_timer_hide()
		{
			Log.Info("Sending event timerBGAnimStates timer_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerBGAnimStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
		}
		
		public void timerBGAnimStates_timer_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event timerBGAnimStates timer_hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _timerBGAnimStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
			}
			else
			{
				_timerBGAnimStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"));
			}
		}
		public void timerBGAnimStates_timer_static_hide()
		{
			Log.Info("Sending event timerBGAnimStates timer_static_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerBGAnimStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide")));
		}
		
		public void timerBGAnimStates_timer_static_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event timerBGAnimStates timer_static_hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _timerBGAnimStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide")));
			}
			else
			{
				_timerBGAnimStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide"));
			}
		}
		public void timerBGAnimStates_timer_show()
		{
			Log.Info("Sending event timerBGAnimStates timer_show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerBGAnimStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show")));
		}
		
		public void timerBGAnimStates_timer_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event timerBGAnimStates timer_show");
				Pulse.ContextMarshaller.Marshal(Game, () => _timerBGAnimStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show")));
			}
			else
			{
				_timerBGAnimStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show"));
			}
		}
		public void timerBGAnimStates_timer_static()
		{
			Log.Info("Sending event timerBGAnimStates timer_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerBGAnimStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
		}
		
		public void timerBGAnimStates_timer_static_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event timerBGAnimStates timer_static");
				Pulse.ContextMarshaller.Marshal(Game, () => _timerBGAnimStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
			}
			else
			{
				_timerBGAnimStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static"));
			}
		}
		/// <summary>
		/// This mirrors timerBHStates_last_day_timer, sent to _timerBGStates.
		/// </summary>
		public void timerBGStates_last_day_timer()
		{
			Log.Info("Sending event timerBGStates last_day_timer");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
		}
		
		public void timerBGStates_last_day_timer_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event timerBGStates last_day_timer");
				Pulse.ContextMarshaller.Marshal(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
			}
			else
			{
				_timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
			}
		}
		public void timerBGStates_default_timer()
		{
			Log.Info("Sending event timerBGStates default_timer");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
		}
		
		public void timerBGStates_default_timer_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event timerBGStates default_timer");
				Pulse.ContextMarshaller.Marshal(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
			}
			else
			{
				_timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
			}
		}
		/// <summary>
		/// Besides the dis and up it shares with panelBtn, arrowBtn accepts up2.
		/// </summary>
		public void arrowBtn_up2()
		{
			Log.Info("Sending event arrowBtn up2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
		}
		
		public void arrowBtn_up2_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event arrowBtn up2");
				Pulse.ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
			}
			else
			{
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
			}
		}
		public void arrowBtn_dis()
		{
			Log.Info("Sending event arrowBtn dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		
		public void arrowBtn_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event arrowBtn dis");
				Pulse.ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		/// <summary>
		/// Sends up to _arrowBtn; the panelBtn_up method sends the same string to the other button.
		/// </summary>
		public void arrowBtn_up()
		{
			Log.Info("Sending event arrowBtn up");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		
		public void arrowBtn_up_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event arrowBtn up");
				Pulse.ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		/// <summary>
		/// Both events are raised from the button handlers below, and subscribers receive no
		/// arguments.
		/// </summary>
		public event Action panelBtnClicked;
		public event Action arrowBtnClicked;
		
		/// <summary>
		/// Wired to _panelBtn.Clicked in InitializeComponent. It is virtual so a subclass can
		/// react, and an override that skips the base call stops panelBtnClicked from firing.
		/// </summary>
		protected virtual void OnpanelBtnClicked()
		{
			Log.Info("panelBtnClicked");
			// With no subscribers the event field is null, and this check skips the invocation
			// instead of throwing NullReferenceException.
			if (panelBtnClicked != null)
			{
				panelBtnClicked();
			}
		}
		/// <summary>
		/// This forwards arrowBtn clicks in the same way, logging first and raising arrowBtnClicked
		/// only when it has subscribers.
		/// </summary>
		protected virtual void OnarrowBtnClicked()
		{
			Log.Info("arrowBtnClicked");
			if (arrowBtnClicked != null)
			{
				arrowBtnClicked();
			}
		}
		/// <summary>
		/// Detaches the forwarding handlers before the base class disposes. Removal uses the same
		/// method groups that were added, so the delegates match.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			// The null checks let Dispose run even when construction stopped before both buttons
			// were found.
			if (_panelBtn != null) _panelBtn.Clicked -= OnpanelBtnClicked;
			if (_arrowBtn != null) _arrowBtn.Clicked -= OnarrowBtnClicked;
			// Base disposal runs last, after this view's own handlers are gone.
			base.Dispose(disposing);
		}
		
	}
}

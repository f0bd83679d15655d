/*
 * Wraps an already loaded node tree as a view with named parts, state-event senders and a relayed
 * click event. The constructor adopts the given root as a child, copies its bounds, and resolves a
 * fixed chain of named descendants with BfSearch, throwing ViewVerificationException if any is
 * missing. Most resolved nodes receive string events through a pair of methods: one queues the
 * send with ContextMarshaller.MarshalAsync on the Game, and the _Sync one uses
 * ContextMarshaller.Marshal or, with marshal false, sends directly. Clicks on the panel button
 * pass through the virtual OnpanelBtnClicked to the public panelBtnClicked event, and Dispose
 * removes that subscription.
 */
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Content;
using Pulse.Components;
using Pulse.Events;
using Solrivex.Machines;
using Solrivex.Common.View;
using Solrivex.Common.FileSystem;
using MetroLog;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
	/// <summary>
	/// Subclasses get the resolved nodes through protected fields, and other callers through the
	/// read-only properties. Each field is assigned once, inside the constructor, and the class
	/// never reassigns it afterwards.
	/// </summary>
	public class PuzzleHl_panelViewBase : Node
	{
		/// <summary>
		/// One static logger is shared by all instances. Trace covers lifecycle calls, and Info
		/// covers each event send or click.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(PuzzleHl_panelViewBase));

		/// <summary>
		/// Holds the same node that was passed to the constructor, which is now also a child of
		/// this view.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Searched for from the root, so it may sit at any depth under it; every later lookup
		/// starts from this node or one of its descendants.
		/// </summary>
		protected Node _leftIndicatorPosition;
		/// <summary>
		/// Looked up only inside leftIndicatorPosition's subtree, so a "Modes" node elsewhere in
		/// the tree is not picked up.
		/// </summary>
		protected Node _modes;
		protected Node _flyHolder;
		/// <summary>
		/// Typed as ButtonNode because its Clicked event is subscribed at the end of initialization
		/// and unsubscribed in Dispose.
		/// </summary>
		protected ButtonNode _panelBtn;
		/// <summary>
		/// Searched for under the button, and is itself the starting point for the indicator,
		/// timerPanelStates and indicatorTypeStates lookups.
		/// </summary>
		protected Node _panelStates;
		protected Node _indicator;
		/// <summary>
		/// Found under indicator; no event method targets this text node, so callers change it
		/// through the Value property.
		/// </summary>
		protected BitmapTextNode _value;
		/// <summary>
		/// Found under panelStates, and is the parent search scope for timerStates and, through it,
		/// timerText.
		/// </summary>
		protected Node _timerPanelStates;
		protected Node _timerStates;
		/// <summary>
		/// Found under timerStates; like Value, it has no event methods and is reached only through
		/// its property.
		/// </summary>
		protected BitmapTextNode _timerText;
		protected Node _indicatorTypeStates;

		/// <summary>
		/// Exposes the root passed to the constructor rather than this wrapper node itself.
		/// </summary>
		public Node SceneRoot { get => _root; }

		public Node LeftIndicatorPosition { get => _leftIndicatorPosition; }

		public Node Modes { get => _modes; }

		public Node FlyHolder { get => _flyHolder; }

		public ButtonNode PanelBtn { get => _panelBtn; }

		public Node PanelStates { get => _panelStates; }

		public Node Indicator { get => _indicator; }

		public BitmapTextNode Value { get => _value; }

		public Node TimerPanelStates { get => _timerPanelStates; }

		public Node TimerStates { get => _timerStates; }

		public BitmapTextNode TimerText { get => _timerText; }

		public Node IndicatorTypeStates { get => _indicatorTypeStates; }

		/// <summary>
		/// Raised from OnpanelBtnClicked with no arguments whenever the button's Clicked event
		/// fires.
		/// </summary>
		public event Action panelBtnClicked;

		/// <summary>
		/// Order matters here: the base takes the root's Game and ContentManager, the bounds are
		/// copied before the root is attached, and the lookups run last. Because AddChild runs
		/// before InitializeComponent, a missing node throws only after the root has already been
		/// added to this instance.
		/// </summary>
		public PuzzleHl_panelViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// Adds only a trace line and defers to the base Node.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		/// <summary>
		/// Adds only a trace line; the click handler is not removed here but in Dispose.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}

		/// <summary>
		/// Each BfSearch starts from the node found just before it, so every name only has to be
		/// unique within its parent's subtree. For example, "value" is searched for only under
		/// indicator, which is under panelStates, under panelBtn, under Modes, under
		/// leftIndicatorPosition. The first missing name stops the chain with a
		/// ViewVerificationException naming the field. The Clicked subscription is the final step,
		/// so it is made only if every lookup succeeded.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_leftIndicatorPosition = _root.BfSearch<Node>("leftIndicatorPosition");
			if (_leftIndicatorPosition == null)
				throw new ViewVerificationException("Can not find field _leftIndicatorPosition");

			_modes = _leftIndicatorPosition.BfSearch<Node>("Modes");
			if (_modes == null)
				throw new ViewVerificationException("Can not find field _modes");

			_flyHolder = _modes.BfSearch<Node>("flyHolder");
			if (_flyHolder == null)
				throw new ViewVerificationException("Can not find field _flyHolder");

			_panelBtn = _modes.BfSearch<ButtonNode>("panelBtn");
			if (_panelBtn == null)
				throw new ViewVerificationException("Can not find field _panelBtn");

			_panelStates = _panelBtn.BfSearch<Node>("panelStates");
			if (_panelStates == null)
				throw new ViewVerificationException("Can not find field _panelStates");

			_indicator = _panelStates.BfSearch<Node>("indicator");
			if (_indicator == null)
				throw new ViewVerificationException("Can not find field _indicator");

			_value = _indicator.BfSearch<BitmapTextNode>("value");
			if (_value == null)
				throw new ViewVerificationException("Can not find field _value");

			_timerPanelStates = _panelStates.BfSearch<Node>("timerPanelStates");
			if (_timerPanelStates == null)
				throw new ViewVerificationException("Can not find field _timerPanelStates");

			_timerStates = _timerPanelStates.BfSearch<Node>("timerStates");
			if (_timerStates == null)
				throw new ViewVerificationException("Can not find field _timerStates");

			_timerText = _timerStates.BfSearch<BitmapTextNode>("timerText");
			if (_timerText == null)
				throw new ViewVerificationException("Can not find field _timerText");

			_indicatorTypeStates = _panelStates.BfSearch<Node>("indicatorTypeStates");
			if (_indicatorTypeStates == null)
				throw new ViewVerificationException("Can not find field _indicatorTypeStates");

			_panelBtn.Clicked += OnpanelBtnClicked;
		}

		/// <summary>
		/// Queues the send through ContextMarshaller.MarshalAsync. The lambda reads
		/// _leftIndicatorPosition when the queued delegate runs, not when this method is called,
		/// and each run sends a new ParamEvent carrying the event name.
		/// </summary>
		public void leftIndicatorPosition_leftIndicator_collapse()
		{
			Log.Info("Sending event leftIndicatorPosition leftIndicator_collapse");
			ContextMarshaller.MarshalAsync(Game, () => _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_collapse")));
		}

		/// <summary>
		/// With marshal true, this sends the same event as the method above but through
		/// ContextMarshaller.Marshal. With marshal false, SendEvent runs directly on the calling
		/// thread and the Info log line is skipped.
		/// </summary>
		public void leftIndicatorPosition_leftIndicator_collapse_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event leftIndicatorPosition leftIndicator_collapse");
				ContextMarshaller.Marshal(Game, () => _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_collapse")));
			}
			else
				_leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_collapse"));
		}

		/// <summary>
		/// Like every async sender in this class, it returns once the work is handed to
		/// MarshalAsync. Its event string must match a transition name in leftIndicatorPosition's
		/// state machine.
		/// </summary>
		public void leftIndicatorPosition_leftIndicator_collapse_to_default()
		{
			Log.Info("Sending event leftIndicatorPosition leftIndicator_collapse_to_default");
			ContextMarshaller.MarshalAsync(Game, () => _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_collapse_to_default")));
		}

		/// <summary>
		/// The default marshal = true keeps the send on the marshalled path; pass false only where
		/// the direct call is wanted.
		/// </summary>
		public void leftIndicatorPosition_leftIndicator_collapse_to_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event leftIndicatorPosition leftIndicator_collapse_to_default");
				ContextMarshaller.Marshal(Game, () => _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_collapse_to_default")));
			}
			else
				_leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_collapse_to_default"));
		}

		/// <summary>
		/// Differs from leftIndicator_collapse_to_default only in the event string; what each name
		/// does is defined by the node's state machine.
		/// </summary>
		public void leftIndicatorPosition_leftIndicator_default_to_collapse()
		{
			Log.Info("Sending event leftIndicatorPosition leftIndicator_default_to_collapse");
			ContextMarshaller.MarshalAsync(Game, () => _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_default_to_collapse")));
		}

		public void leftIndicatorPosition_leftIndicator_default_to_collapse_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event leftIndicatorPosition leftIndicator_default_to_collapse");
				ContextMarshaller.Marshal(Game, () => _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_default_to_collapse")));
			}
			else
				_leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_default_to_collapse"));
		}

		/// <summary>
		/// Sends leftIndicator_default to the same leftIndicatorPosition state machine as the three
		/// senders above.
		/// </summary>
		public void leftIndicatorPosition_leftIndicator_default()
		{
			Log.Info("Sending event leftIndicatorPosition leftIndicator_default");
			ContextMarshaller.MarshalAsync(Game, () => _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_default")));
		}

		public void leftIndicatorPosition_leftIndicator_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event leftIndicatorPosition leftIndicator_default");
				ContextMarshaller.Marshal(Game, () => _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_default")));
			}
			else
				_leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_default"));
		}

		/// <summary>
		/// The Modes senders drive the state machine of the node found under leftIndicatorPosition.
		/// Its own children, flyHolder and panelBtn, have separate state machines and do not
		/// receive these events from this code.
		/// </summary>
		public void Modes_modes_empty()
		{
			Log.Info("Sending event Modes modes_empty");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty")));
		}

		public void Modes_modes_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes modes_empty");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty")));
			}
			else
				_modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty"));
		}

		/// <summary>
		/// Sends modes_hide. Nothing here checks the node's current state first, so whether the
		/// event applies depends on its state machine.
		/// </summary>
		public void Modes_modes_hide()
		{
			Log.Info("Sending event Modes modes_hide");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide")));
		}

		public void Modes_modes_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes modes_hide");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide")));
			}
			else
				_modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide"));
		}

		/// <summary>
		/// Sends modes_show, with the same async and _Sync pattern as the other Modes senders.
		/// </summary>
		public void Modes_modes_show()
		{
			Log.Info("Sending event Modes modes_show");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show")));
		}

		public void Modes_modes_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes modes_show");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show")));
			}
			else
				_modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show"));
		}

		/// <summary>
		/// Sends modes_default to the Modes state machine.
		/// </summary>
		public void Modes_modes_default()
		{
			Log.Info("Sending event Modes modes_default");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_default")));
		}

		public void Modes_modes_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes modes_default");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_default")));
			}
			else
				_modes.StateMachine.SendEvent(new ParamEvent<string>("modes_default"));
		}

		/// <summary>
		/// Sends "dis" to the button's own state machine. This class does not stop Clicked from
		/// firing or panelBtnClicked from being raised.
		/// </summary>
		public void panelBtn_dis()
		{
			Log.Info("Sending event panelBtn dis");
			ContextMarshaller.MarshalAsync(Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void panelBtn_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event panelBtn dis");
				ContextMarshaller.Marshal(Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
				_panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
		}

		/// <summary>
		/// Sends "up" to the same button state machine as panelBtn_dis.
		/// </summary>
		public void panelBtn_up()
		{
			Log.Info("Sending event panelBtn up");
			ContextMarshaller.MarshalAsync(Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void panelBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event panelBtn up");
				ContextMarshaller.Marshal(Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
				_panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
		}

		/// <summary>
		/// panelStates is a child of the button, so these events drive its state machine separately
		/// from the button's own "dis"/"up" machine.
		/// </summary>
		public void panelStates_panel_regular_anim()
		{
			Log.Info("Sending event panelStates panel_regular_anim");
			ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular_anim")));
		}

		public void panelStates_panel_regular_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event panelStates panel_regular_anim");
				ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular_anim")));
			}
			else
				_panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular_anim"));
		}

		/// <summary>
		/// Sends panel_regular, the counterpart of panel_regular_anim, to the panelStates state
		/// machine.
		/// </summary>
		public void panelStates_panel_regular()
		{
			Log.Info("Sending event panelStates panel_regular");
			ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular")));
		}

		public void panelStates_panel_regular_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event panelStates panel_regular");
				ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular")));
			}
			else
				_panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular"));
		}

		/// <summary>
		/// The six indicator senders all target the node that contains the Value text. The circle,
		/// elipse, transition and hide names are passed through exactly as spelled, so each must
		/// match the state machine's event names.
		/// </summary>
		public void indicator_indicator_circle_show()
		{
			Log.Info("Sending event indicator indicator_circle_show");
			ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_show")));
		}

		public void indicator_indicator_circle_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event indicator indicator_circle_show");
				ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_show")));
			}
			else
				_indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_show"));
		}

		/// <summary>
		/// Sends indicator_elipse_static, using the event name's spelling exactly as the state
		/// machine expects it.
		/// </summary>
		public void indicator_indicator_elipse_static()
		{
			Log.Info("Sending event indicator indicator_elipse_static");
			ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_elipse_static")));
		}

		public void indicator_indicator_elipse_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event indicator indicator_elipse_static");
				ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_elipse_static")));
			}
			else
				_indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_elipse_static"));
		}

		/// <summary>
		/// Sends indicator_elipse_show to the indicator state machine.
		/// </summary>
		public void indicator_indicator_elipse_show()
		{
			Log.Info("Sending event indicator indicator_elipse_show");
			ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_elipse_show")));
		}

		public void indicator_indicator_elipse_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event indicator indicator_elipse_show");
				ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_elipse_show")));
			}
			else
				_indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_elipse_show"));
		}

		/// <summary>
		/// Sends indicator_circle_static to the indicator state machine.
		/// </summary>
		public void indicator_indicator_circle_static()
		{
			Log.Info("Sending event indicator indicator_circle_static");
			ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_static")));
		}

		public void indicator_indicator_circle_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event indicator indicator_circle_static");
				ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_static")));
			}
			else
				_indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_static"));
		}

		/// <summary>
		/// Sends the circle-to-elipse event as a single event, leaving any transition to the
		/// indicator's state machine.
		/// </summary>
		public void indicator_indicator_circle_to_elipse()
		{
			Log.Info("Sending event indicator indicator_circle_to_elipse");
			ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_to_elipse")));
		}

		public void indicator_indicator_circle_to_elipse_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event indicator indicator_circle_to_elipse");
				ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_to_elipse")));
			}
			else
				_indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_to_elipse"));
		}

		/// <summary>
		/// Sends indicator_hide; the Value text node is not touched directly by this call.
		/// </summary>
		public void indicator_indicator_hide()
		{
			Log.Info("Sending event indicator indicator_hide");
			ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
		}

		public void indicator_indicator_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event indicator indicator_hide");
				ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
			}
			else
				_indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide"));
		}

		/// <summary>
		/// The timerPanelStates senders drive the node that contains timerStates. Switching between
		/// button and timer panels here does not change TimerText, which callers set through its
		/// property.
		/// </summary>
		public void timerPanelStates_panel_btn_to_timer()
		{
			Log.Info("Sending event timerPanelStates panel_btn_to_timer");
			ContextMarshaller.MarshalAsync(Game, () => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn_to_timer")));
		}

		public void timerPanelStates_panel_btn_to_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerPanelStates panel_btn_to_timer");
				ContextMarshaller.Marshal(Game, () => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn_to_timer")));
			}
			else
				_timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn_to_timer"));
		}

		/// <summary>
		/// Sends panel_btn to the timerPanelStates state machine.
		/// </summary>
		public void timerPanelStates_panel_btn()
		{
			Log.Info("Sending event timerPanelStates panel_btn");
			ContextMarshaller.MarshalAsync(Game, () => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn")));
		}

		public void timerPanelStates_panel_btn_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerPanelStates panel_btn");
				ContextMarshaller.Marshal(Game, () => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn")));
			}
			else
				_timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn"));
		}

		/// <summary>
		/// Sends panel_timer_to_btn to the timerPanelStates state machine.
		/// </summary>
		public void timerPanelStates_panel_timer_to_btn()
		{
			Log.Info("Sending event timerPanelStates panel_timer_to_btn");
			ContextMarshaller.MarshalAsync(Game, () => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer_to_btn")));
		}

		public void timerPanelStates_panel_timer_to_btn_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerPanelStates panel_timer_to_btn");
				ContextMarshaller.Marshal(Game, () => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer_to_btn")));
			}
			else
				_timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer_to_btn"));
		}

		/// <summary>
		/// Sends panel_timer to the timerPanelStates state machine.
		/// </summary>
		public void timerPanelStates_panel_timer()
		{
			Log.Info("Sending event timerPanelStates panel_timer");
			ContextMarshaller.MarshalAsync(Game, () => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer")));
		}

		public void timerPanelStates_panel_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerPanelStates panel_timer");
				ContextMarshaller.Marshal(Game, () => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer")));
			}
			else
				_timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer"));
		}

		/// <summary>
		/// timerStates is nested inside timerPanelStates, so these events affect only that inner
		/// node's state machine and not the panel switch above.
		/// </summary>
		public void timerStates_last_day_timer()
		{
			Log.Info("Sending event timerStates last_day_timer");
			ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
		}

		public void timerStates_last_day_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerStates last_day_timer");
				ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
			}
			else
				_timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
		}

		/// <summary>
		/// Sends default_timer, the counterpart of last_day_timer, to the timerStates state
		/// machine.
		/// </summary>
		public void timerStates_default_timer()
		{
			Log.Info("Sending event timerStates default_timer");
			ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
		}

		public void timerStates_default_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerStates default_timer");
				ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
			}
			else
				_timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
		}

		/// <summary>
		/// indicatorTypeStates is found under panelStates, separately from indicator, so type_lobby
		/// and type_game change only this node's state machine.
		/// </summary>
		public void indicatorTypeStates_type_lobby()
		{
			Log.Info("Sending event indicatorTypeStates type_lobby");
			ContextMarshaller.MarshalAsync(Game, () => _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_lobby")));
		}

		public void indicatorTypeStates_type_lobby_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event indicatorTypeStates type_lobby");
				ContextMarshaller.Marshal(Game, () => _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_lobby")));
			}
			else
				_indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_lobby"));
		}

		/// <summary>
		/// Sends type_game to the same state machine as type_lobby.
		/// </summary>
		public void indicatorTypeStates_type_game()
		{
			Log.Info("Sending event indicatorTypeStates type_game");
			ContextMarshaller.MarshalAsync(Game, () => _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_game")));
		}

		public void indicatorTypeStates_type_game_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event indicatorTypeStates type_game");
				ContextMarshaller.Marshal(Game, () => _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_game")));
			}
			else
				_indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_game"));
		}

		/// <summary>
		/// Runs as the button's Clicked handler. An override that skips the base call also stops
		/// panelBtnClicked from being raised, and the null-conditional Invoke makes a click with no
		/// subscribers only log.
		/// </summary>
		protected virtual void OnpanelBtnClicked()
		{
			Log.Info("panelBtnClicked");
			panelBtnClicked?.Invoke();
		}

		/// <summary>
		/// Removes the handler before base disposal so the button no longer calls into this view.
		/// The null check covers the case where _panelBtn was never assigned.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_panelBtn != null)
				_panelBtn.Clicked -= OnpanelBtnClicked;
			base.Dispose(disposing);
		}
	}
}

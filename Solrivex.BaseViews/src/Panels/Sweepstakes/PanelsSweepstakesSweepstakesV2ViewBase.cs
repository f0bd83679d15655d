/*
 * Wraps a prefab node tree as a view. The constructor attaches the given root and looks up
 * thirty-three named descendants, starting from Modes and Panel, and it throws
 * ViewVerificationException at the first one it cannot find, so the members of a fully built view
 * can use their fields without null checks. Each public sender pushes one string-named ParamEvent
 * into the state machine of one of those nodes. It does so at once on the caller's thread, or, in
 * the _Sync variants with marshal left true, queued through ContextMarshaller onto the Game. The
 * info and arrow buttons are wired to virtual handlers that log each click and raise it again as
 * infoBtnClicked or arrowBtnClicked. Dispose unhooks those two handlers before the base class
 * disposes the node. Construction must finish before any sender is called.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using System;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;


namespace Solrivex.BaseViews.Panels.Sweepstakes
{
// Class PanelsSweepstakesSweepstakesV2ViewBase

    /// <summary>
    /// Normal view
    /// </summary>
    public class PanelsSweepstakesSweepstakesV2ViewBase : Pulse.Scene.Node
	{
        /// <summary>
        /// The `new` modifier hides a `Log` member inherited from `Node`, so every call in this
        /// class goes to this logger. The logger name is fixed to the class name rather than taken
        /// from the runtime type, so subclasses log under this name too.
        /// </summary>
        private static new readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PanelsSweepstakesSweepstakesV2ViewBase");

		// Root of the prefab
		protected Pulse.Scene.Node _root;
		// State machine modes
		protected Pulse.Scene.Node _modes;
		// State machine panel
		protected Pulse.Scene.Node _panel;
		// State machine tooltip
		protected Pulse.Scene.Node _tooltip;
		// State machine taskDis_2
		protected Pulse.Scene.Node _taskDis_2;
		// State machine taskDis_1
		protected Pulse.Scene.Node _taskDis_1;
		// State machine taskDis_0
		protected Pulse.Scene.Node _taskDis_0;
		// State machine prize
		protected Pulse.Scene.Node _prize;
		// Button infoBtn
		protected Pulse.Scene.ButtonNode _infoBtn;
		// State machine holderController_2
		protected Pulse.Scene.Node _holderController_2;
		// State machine holderController_2numberHolderNew_1
		protected Pulse.Scene.Node _holderController_2numberHolderNew_1;
		// State machine holderController_2numberHolder_1
		protected Pulse.Scene.Node _holderController_2numberHolder_1;
		// State machine holderController_2numberHolderNew_0
		protected Pulse.Scene.Node _holderController_2numberHolderNew_0;
		// State machine holderController_2numberHolder_0
		protected Pulse.Scene.Node _holderController_2numberHolder_0;
		// State machine holderController_1
		protected Pulse.Scene.Node _holderController_1;
		// State machine holderController_1numberHolderNew_1
		protected Pulse.Scene.Node _holderController_1numberHolderNew_1;
		// State machine holderController_1numberHolder_1
		protected Pulse.Scene.Node _holderController_1numberHolder_1;
		// State machine holderController_1numberHolderNew_0
		protected Pulse.Scene.Node _holderController_1numberHolderNew_0;
		// State machine holderController_1numberHolder_0
		protected Pulse.Scene.Node _holderController_1numberHolder_0;
		// State machine holderController_0
		protected Pulse.Scene.Node _holderController_0;
		// State machine holderController_0numberHolderNew_1
		protected Pulse.Scene.Node _holderController_0numberHolderNew_1;
		// State machine holderController_0numberHolder_1
		protected Pulse.Scene.Node _holderController_0numberHolder_1;
		// State machine holderController_0numberHolderNew_0
		protected Pulse.Scene.Node _holderController_0numberHolderNew_0;
		// State machine holderController_0numberHolder_0
		protected Pulse.Scene.Node _holderController_0numberHolder_0;
		// State machine timerStates
		protected Pulse.Scene.Node _timerStates;
		// State machine timerColors
		protected Pulse.Scene.Node _timerColors;
		// BitmapText timerTxt
		protected Pulse.Scene.BitmapTextNode _timerTxt;
		// State machine headTitleController_2
		protected Pulse.Scene.Node _headTitleController_2;
		// State machine headTitleController_2headTitle
		protected Pulse.Scene.Node _headTitleController_2headTitle;
		// State machine headTitleController_1
		protected Pulse.Scene.Node _headTitleController_1;
		// State machine headTitleController_1headTitle
		protected Pulse.Scene.Node _headTitleController_1headTitle;
		// State machine headTitleController_0
		protected Pulse.Scene.Node _headTitleController_0;
		// State machine headTitleController_0headTitle
		protected Pulse.Scene.Node _headTitleController_0headTitle;
		// Button arrowBtn
		protected Pulse.Scene.ButtonNode _arrowBtn;

		// Get child: Root of the prefab
		public Pulse.Scene.Node SceneRoot { get { return _root; } }
		// Get child: State machine modes
		public Pulse.Scene.Node Modes { get { return _modes; } }
		// Get child: State machine panel
		public Pulse.Scene.Node Panel { get { return _panel; } }
		// Get child: State machine tooltip
		public Pulse.Scene.Node Tooltip { get { return _tooltip; } }
		// Get child: State machine taskDis_2
		public Pulse.Scene.Node TaskDis_2 { get { return _taskDis_2; } }
		// Get child: State machine taskDis_1
		public Pulse.Scene.Node TaskDis_1 { get { return _taskDis_1; } }
		// Get child: State machine taskDis_0
		public Pulse.Scene.Node TaskDis_0 { get { return _taskDis_0; } }
		// Get child: State machine prize
		public Pulse.Scene.Node Prize { get { return _prize; } }
		// Get child: Button infoBtn
		public Pulse.Scene.ButtonNode InfoBtn { get { return _infoBtn; } }
		// Get child: State machine holderController_2
		public Pulse.Scene.Node HolderController_2 { get { return _holderController_2; } }
		// Get child: State machine holderController_2numberHolderNew_1
		public Pulse.Scene.Node HolderController_2numberHolderNew_1 { get { return _holderController_2numberHolderNew_1; } }
		// Get child: State machine holderController_2numberHolder_1
		public Pulse.Scene.Node HolderController_2numberHolder_1 { get { return _holderController_2numberHolder_1; } }
		// Get child: State machine holderController_2numberHolderNew_0
		public Pulse.Scene.Node HolderController_2numberHolderNew_0 { get { return _holderController_2numberHolderNew_0; } }
		// Get child: State machine holderController_2numberHolder_0
		public Pulse.Scene.Node HolderController_2numberHolder_0 { get { return _holderController_2numberHolder_0; } }
		// Get child: State machine holderController_1
		public Pulse.Scene.Node HolderController_1 { get { return _holderController_1; } }
		// Get child: State machine holderController_1numberHolderNew_1
		public Pulse.Scene.Node HolderController_1numberHolderNew_1 { get { return _holderController_1numberHolderNew_1; } }
		// Get child: State machine holderController_1numberHolder_1
		public Pulse.Scene.Node HolderController_1numberHolder_1 { get { return _holderController_1numberHolder_1; } }
		// Get child: State machine holderController_1numberHolderNew_0
		public Pulse.Scene.Node HolderController_1numberHolderNew_0 { get { return _holderController_1numberHolderNew_0; } }
		// Get child: State machine holderController_1numberHolder_0
		public Pulse.Scene.Node HolderController_1numberHolder_0 { get { return _holderController_1numberHolder_0; } }
		// Get child: State machine holderController_0
		public Pulse.Scene.Node HolderController_0 { get { return _holderController_0; } }
		// Get child: State machine holderController_0numberHolderNew_1
		public Pulse.Scene.Node HolderController_0numberHolderNew_1 { get { return _holderController_0numberHolderNew_1; } }
		// Get child: State machine holderController_0numberHolder_1
		public Pulse.Scene.Node HolderController_0numberHolder_1 { get { return _holderController_0numberHolder_1; } }
		// Get child: State machine holderController_0numberHolderNew_0
		public Pulse.Scene.Node HolderController_0numberHolderNew_0 { get { return _holderController_0numberHolderNew_0; } }
		// Get child: State machine holderController_0numberHolder_0
		public Pulse.Scene.Node HolderController_0numberHolder_0 { get { return _holderController_0numberHolder_0; } }
		// Get child: State machine timerStates
		public Pulse.Scene.Node TimerStates { get { return _timerStates; } }
		// Get child: State machine timerColors
		public Pulse.Scene.Node TimerColors { get { return _timerColors; } }
		// Get child: BitmapText timerTxt
		public Pulse.Scene.BitmapTextNode TimerTxt { get { return _timerTxt; } }
		// Get child: State machine headTitleController_2
		public Pulse.Scene.Node HeadTitleController_2 { get { return _headTitleController_2; } }
		// Get child: State machine headTitleController_2headTitle
		public Pulse.Scene.Node HeadTitleController_2headTitle { get { return _headTitleController_2headTitle; } }
		// Get child: State machine headTitleController_1
		public Pulse.Scene.Node HeadTitleController_1 { get { return _headTitleController_1; } }
		// Get child: State machine headTitleController_1headTitle
		public Pulse.Scene.Node HeadTitleController_1headTitle { get { return _headTitleController_1headTitle; } }
		// Get child: State machine headTitleController_0
		public Pulse.Scene.Node HeadTitleController_0 { get { return _headTitleController_0; } }
		// Get child: State machine headTitleController_0headTitle
		public Pulse.Scene.Node HeadTitleController_0headTitle { get { return _headTitleController_0headTitle; } }
		// Get child: Button arrowBtn
		public Pulse.Scene.ButtonNode ArrowBtn { get { return _arrowBtn; } }

		// Called when the button is clicked
		public event Action infoBtnClicked;
		// Called when the button is clicked
		public event Action arrowBtnClicked;

		/// <summary>
		/// `root` must not be null, because `root.Game` and `root.ContentManager` are read in the
		/// base call before the body runs. The view shares the root's game and content manager
		/// rather than creating its own.
		/// </summary>
		public PanelsSweepstakesSweepstakesV2ViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
			// Trace-level entry marks construction. `InitializeComponent` below may throw, so this
			// can be the last line logged for a view that never finished building.
			Log.Trace("Constructor");
			// The bounds are copied from the root before it is attached, so the view reports the
			// same bounds as the prefab it wraps.
			BoundingRect = root.BoundingRect;
            // The root is attached before the lookups run. If any lookup below throws, the root
            // has already been added as a child of this partly built view.
            AddChild(root);
			// Every named part is resolved here, and the constructor throws
			// `ViewVerificationException` on the first one missing. No public member can therefore
			// meet a null field on a view that was constructed.
			InitializeComponent(root);
        }
		
		/// <summary>
		/// Only adds a trace line around the base lifecycle step. The base call must stay so `Node`
		/// still runs its own initialization.
		/// </summary>
		protected override void OnInitialize()
        {
			// Logged before the base call, so this line appears even if base initialization fails.
			Log.Trace("OnInitialize");
            // Removing this call would skip the `Node` initialization for the whole subtree.
            base.OnInitialize();
        }
		
		/// <summary>
		/// Mirrors `OnInitialize`. The base call must stay so `Node` runs its own teardown.
		/// </summary>
		protected override void OnDeinitialize()
        {
			// Logged before the base call, so this line appears even if base teardown fails.
			Log.Trace("OnDeinitialize");
            // Removing this call would skip the `Node` deinitialization for the whole subtree.
            base.OnDeinitialize();
        }

		// Set found state machines and assign events
        private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
			if (_modes == null) 
				throw new ViewVerificationException("Can not find field _modes");
			_panel = _modes.BfSearch<Pulse.Scene.Node>("Panel");
			if (_panel == null) 
				throw new ViewVerificationException("Can not find field _panel");
			_tooltip = _panel.BfSearch<Pulse.Scene.Node>("tooltip");
			if (_tooltip == null) 
				throw new ViewVerificationException("Can not find field _tooltip");
			_taskDis_2 = _panel.BfSearch<Pulse.Scene.Node>("taskDis_2");
			if (_taskDis_2 == null) 
				throw new ViewVerificationException("Can not find field _taskDis_2");
			_taskDis_1 = _panel.BfSearch<Pulse.Scene.Node>("taskDis_1");
			if (_taskDis_1 == null) 
				throw new ViewVerificationException("Can not find field _taskDis_1");
			_taskDis_0 = _panel.BfSearch<Pulse.Scene.Node>("taskDis_0");
			if (_taskDis_0 == null) 
				throw new ViewVerificationException("Can not find field _taskDis_0");
			_prize = _panel.BfSearch<Pulse.Scene.Node>("prize");
			if (_prize == null) 
				throw new ViewVerificationException("Can not find field _prize");
			_infoBtn = _panel.BfSearch<Pulse.Scene.ButtonNode>("infoBtn");
			if (_infoBtn == null) 
				throw new ViewVerificationException("Can not find field _infoBtn");
			_holderController_2 = _panel.BfSearch<Pulse.Scene.Node>("holderController_2");
			if (_holderController_2 == null) 
				throw new ViewVerificationException("Can not find field _holderController_2");
			_holderController_2numberHolderNew_1 = _holderController_2.BfSearch<Pulse.Scene.Node>("numberHolderNew_1");
			if (_holderController_2numberHolderNew_1 == null) 
				throw new ViewVerificationException("Can not find field _holderController_2numberHolderNew_1");
			_holderController_2numberHolder_1 = _holderController_2.BfSearch<Pulse.Scene.Node>("numberHolder_1");
			if (_holderController_2numberHolder_1 == null) 
				throw new ViewVerificationException("Can not find field _holderController_2numberHolder_1");
			_holderController_2numberHolderNew_0 = _holderController_2.BfSearch<Pulse.Scene.Node>("numberHolderNew_0");
			if (_holderController_2numberHolderNew_0 == null) 
				throw new ViewVerificationException("Can not find field _holderController_2numberHolderNew_0");
			_holderController_2numberHolder_0 = _holderController_2.BfSearch<Pulse.Scene.Node>("numberHolder_0");
			if (_holderController_2numberHolder_0 == null) 
				throw new ViewVerificationException("Can not find field _holderController_2numberHolder_0");
			_holderController_1 = _panel.BfSearch<Pulse.Scene.Node>("holderController_1");
			if (_holderController_1 == null) 
				throw new ViewVerificationException("Can not find field _holderController_1");
			_holderController_1numberHolderNew_1 = _holderController_1.BfSearch<Pulse.Scene.Node>("numberHolderNew_1");
			if (_holderController_1numberHolderNew_1 == null) 
				throw new ViewVerificationException("Can not find field _holderController_1numberHolderNew_1");
			_holderController_1numberHolder_1 = _holderController_1.BfSearch<Pulse.Scene.Node>("numberHolder_1");
			if (_holderController_1numberHolder_1 == null) 
				throw new ViewVerificationException("Can not find field _holderController_1numberHolder_1");
			_holderController_1numberHolderNew_0 = _holderController_1.BfSearch<Pulse.Scene.Node>("numberHolderNew_0");
			if (_holderController_1numberHolderNew_0 == null) 
				throw new ViewVerificationException("Can not find field _holderController_1numberHolderNew_0");
			_holderController_1numberHolder_0 = _holderController_1.BfSearch<Pulse.Scene.Node>("numberHolder_0");
			if (_holderController_1numberHolder_0 == null) 
				throw new ViewVerificationException("Can not find field _holderController_1numberHolder_0");
			_holderController_0 = _panel.BfSearch<Pulse.Scene.Node>("holderController_0");
			if (_holderController_0 == null) 
				throw new ViewVerificationException("Can not find field _holderController_0");
			_holderController_0numberHolderNew_1 = _holderController_0.BfSearch<Pulse.Scene.Node>("numberHolderNew_1");
			if (_holderController_0numberHolderNew_1 == null) 
				throw new ViewVerificationException("Can not find field _holderController_0numberHolderNew_1");
			_holderController_0numberHolder_1 = _holderController_0.BfSearch<Pulse.Scene.Node>("numberHolder_1");
			if (_holderController_0numberHolder_1 == null) 
				throw new ViewVerificationException("Can not find field _holderController_0numberHolder_1");
			_holderController_0numberHolderNew_0 = _holderController_0.BfSearch<Pulse.Scene.Node>("numberHolderNew_0");
			if (_holderController_0numberHolderNew_0 == null) 
				throw new ViewVerificationException("Can not find field _holderController_0numberHolderNew_0");
			_holderController_0numberHolder_0 = _holderController_0.BfSearch<Pulse.Scene.Node>("numberHolder_0");
			if (_holderController_0numberHolder_0 == null) 
				throw new ViewVerificationException("Can not find field _holderController_0numberHolder_0");
			_timerStates = _panel.BfSearch<Pulse.Scene.Node>("timerStates");
			if (_timerStates == null) 
				throw new ViewVerificationException("Can not find field _timerStates");
			_timerColors = _timerStates.BfSearch<Pulse.Scene.Node>("TimerColors");
			if (_timerColors == null) 
				throw new ViewVerificationException("Can not find field _timerColors");
			_timerTxt = _timerColors.BfSearch<Pulse.Scene.BitmapTextNode>("timerTxt");
			if (_timerTxt == null) 
				throw new ViewVerificationException("Can not find field _timerTxt");
			_headTitleController_2 = _panel.BfSearch<Pulse.Scene.Node>("headTitleController_2");
			if (_headTitleController_2 == null) 
				throw new ViewVerificationException("Can not find field _headTitleController_2");
			_headTitleController_2headTitle = _headTitleController_2.BfSearch<Pulse.Scene.Node>("headTitle");
			if (_headTitleController_2headTitle == null) 
				throw new ViewVerificationException("Can not find field _headTitleController_2headTitle");
			_headTitleController_1 = _panel.BfSearch<Pulse.Scene.Node>("headTitleController_1");
			if (_headTitleController_1 == null) 
				throw new ViewVerificationException("Can not find field _headTitleController_1");
			_headTitleController_1headTitle = _headTitleController_1.BfSearch<Pulse.Scene.Node>("headTitle");
			if (_headTitleController_1headTitle == null) 
				throw new ViewVerificationException("Can not find field _headTitleController_1headTitle");
			_headTitleController_0 = _panel.BfSearch<Pulse.Scene.Node>("headTitleController_0");
			if (_headTitleController_0 == null) 
				throw new ViewVerificationException("Can not find field _headTitleController_0");
			_headTitleController_0headTitle = _headTitleController_0.BfSearch<Pulse.Scene.Node>("headTitle");
			if (_headTitleController_0headTitle == null) 
				throw new ViewVerificationException("Can not find field _headTitleController_0headTitle");
			_arrowBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("arrowBtn");
			if (_arrowBtn == null) 
				throw new ViewVerificationException("Can not find field _arrowBtn");
			_infoBtn.Clicked += OninfoBtnClicked;
			_arrowBtn.Clicked += OnarrowBtnClicked;

		}

		#region State Machine Senders or Action methods

		// Method Modes_hide
		public void Modes_hide()
		{
			// Sends on the calling thread without marshalling, unlike `Modes_hide_Sync` with its
			// default argument. Call this only where touching the state machine directly is
			// already allowed. The event name must match a transition name in the Modes state
			// machine exactly, or the event has no effect there.
			Log.Info("Sending event Modes hide");
			// A new `ParamEvent` is built on every call, so repeated calls send repeated events.
			// Whether a duplicate is ignored is up to the state machine.
			_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
		}

		// Method Modes_minimize_bonus
		public void Modes_minimize_bonus()
		{
			// The event name must match the state machine text exactly, including the underscore.
			Log.Info("Sending event Modes minimize_bonus");
			// Goes to the same `_modes` machine as `Modes_hide`. Each sender's name is the node
			// label, an underscore and the event text, so `Modes_minimize_bonus` sends
			// "minimize_bonus" to the node found by the name "Modes" directly under the prefab
			// root.
			_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus"));
		}

		// Method Modes_minimize
		public void Modes_minimize()
		{
			// Logged at Info on every call. A caller that drives Modes every frame adds one line
			// per call. The text is the same one `Modes_minimize_Sync` writes on its marshalled
			// path, so the log alone does not show which form was used.
			Log.Info("Sending event Modes minimize");
			// No check of the current Modes state is made first. Sending "minimize" while the
			// machine is already in the matching state is passed on just the same, and only the
			// state machine decides what to do with it.
			_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize"));
		}

		// Method Modes_maximize
		public void Modes_maximize()
		{
			// `_modes` is the node under which both `_panel` and `_arrowBtn` were searched for, so
			// this event goes to the parent of the whole panel and the arrow button, not to either
			// of them.
			Log.Info("Sending event Modes maximize");
			// "maximize" and "maximize_bonus" are separate strings. This method sends only the
			// plain one, and nothing here also sends the bonus form.
			_modes.StateMachine.SendEvent(new ParamEvent<string>("maximize"));
		}

		// Method Modes_maximize_bonus
		public void Modes_maximize_bonus()
		{
			// Like every direct sender, this writes its Info line even if the machine ignores the
			// event. A log entry therefore proves only that the call was made, not that a
			// transition happened.
			Log.Info("Sending event Modes maximize_bonus");
			// This form does not marshal. From outside the Game's context, call
			// `Modes_maximize_bonus_Sync` with its default argument instead.
			_modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus"));
		}

		// Method Modes_default
		public void Modes_default()
		{
			// "default" is a plain string literal here, not the C# keyword, so it needs no
			// escaping inside the ParamEvent.
			Log.Info("Sending event Modes default");
			// The only value handed over is the string "default". No other data travels with the
			// event, so the Modes machine cannot tell which caller sent it.
			_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
		}

		// Method Panel_dis
		public void Panel_dis()
		{
			// `_panel` was searched for under `_modes`, not from the root, so the node addressed
			// is the "Panel" below Modes.
			Log.Info("Sending event Panel dis");
			// The name "dis" is also sent to the `arrowBtn` machine. Each node has its own state
			// machine, so the two names do not interfere.
			_panel.StateMachine.SendEvent(new ParamEvent<string>("dis"));
		}

		// Method Panel_panel_default
		public void Panel_panel_default()
		{
			// The event text "panel_default" repeats the node label in lower case, while the
			// method name has `Panel` followed by that text. When adding a sibling sender, copy
			// the literal from the state machine, not from the method name.
			Log.Info("Sending event Panel panel_default");
			// Only the Panel machine receives this event. The tooltip, prize, timer and other
			// nodes found under `_panel` each keep their own machines, and this call sends nothing
			// to them.
			_panel.StateMachine.SendEvent(new ParamEvent<string>("panel_default"));
		}

		// Method tooltip_two_left
		public void tooltip_two_left()
		{
			// The tooltip node is looked up under `_panel` by the lower-case name "tooltip". Only
			// the `Tooltip` property capitalises it, so the prefab must keep the lower-case
			// spelling or construction throws.
			Log.Info("Sending event tooltip two_left");
			// The tooltip machine receives many mutually distinct events from the methods below.
			// The last one sent decides the tooltip state.
			_tooltip.StateMachine.SendEvent(new ParamEvent<string>("two_left"));
		}

		// Method tooltip_one_left
		public void tooltip_one_left()
		{
			// The log line is written before `SendEvent`. If the send throws, the Info line is
			// still in the log with no matching state change.
			Log.Info("Sending event tooltip one_left");
			// To this code "one_left" and "two_left" are unrelated strings. Nothing here counts
			// down from two to one, so the caller alone picks which to send.
			_tooltip.StateMachine.SendEvent(new ParamEvent<string>("one_left"));
		}

		// Method tooltip_raise_bet
		public void tooltip_raise_bet()
		{
			// Each method writes its log text and its event text separately. Changing one literal
			// without the other makes the log report an event that was not sent.
			Log.Info("Sending event tooltip raise_bet");
			// Sends "raise_bet" only to the tooltip. It is not forwarded to Panel or Modes, so
			// those machines get nothing from this call.
			_tooltip.StateMachine.SendEvent(new ParamEvent<string>("raise_bet"));
		}

		// Method tooltip_time_out
		public void tooltip_time_out()
		{
			// Grepping the log for "tooltip time_out" finds both this direct call and the
			// marshalled path of `tooltip_time_out_Sync`, which writes the same text.
			Log.Info("Sending event tooltip time_out");
			// This method does not touch `_timerStates` or `_timerColors`, so any timer display
			// that should change alongside the tooltip has to be driven by its own senders.
			_tooltip.StateMachine.SendEvent(new ParamEvent<string>("time_out"));
		}

		// Method tooltip_bet_higher
		public void tooltip_bet_higher()
		{
			// "bet_higher" and "raise_bet" are distinct event names for the same tooltip machine.
			// Nothing in this class relates one to the other.
			Log.Info("Sending event tooltip bet_higher");
			// The send happens on the calling thread, without going through the Game's context.
			_tooltip.StateMachine.SendEvent(new ParamEvent<string>("bet_higher"));
		}

		// Method tooltip_good_luck
		public void tooltip_good_luck()
		{
			// Runs on whatever thread calls it. When the caller is not already on the Game's
			// context, `tooltip_good_luck_Sync` with its default argument queues the same event
			// there.
			Log.Info("Sending event tooltip good_luck");
			// The string must match a transition name in the tooltip machine character for
			// character, including case and underscore.
			_tooltip.StateMachine.SendEvent(new ParamEvent<string>("good_luck"));
		}

		// Method tooltip_hide
		public void tooltip_hide()
		{
			// The log reads "tooltip hide", while `Modes_hide` writes "Modes hide". The node label
			// in the line is the only thing that tells the two sends apart in the log.
			Log.Info("Sending event tooltip hide");
			// "hide" is also sent to the Modes machine. This one targets only the tooltip node.
			_tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide"));
		}

		// Method taskDis_2_taskDis_show
		public void taskDis_2_taskDis_show()
		{
			// `_taskDis_2` was found under `_panel` by the name "taskDis_2". The digit in the
			// method name is the one in that prefab name.
			Log.Info("Sending event taskDis_2 taskDis_show");
			// The three `taskDis` slots are separate nodes, numbered 0 to 2, that take the same
			// event names. The method name picks the slot.
			_taskDis_2.StateMachine.SendEvent(new ParamEvent<string>("taskDis_show"));
		}

		// Method taskDis_2_taskDis_empty
		public void taskDis_2_taskDis_empty()
		{
			// Each taskDis sender logs the slot label first, so in the log "taskDis_2
			// taskDis_empty" names both the node and the event.
			Log.Info("Sending event taskDis_2 taskDis_empty");
			// "taskDis_show" and "taskDis_empty" are the only two events this class sends to any
			// taskDis slot.
			_taskDis_2.StateMachine.SendEvent(new ParamEvent<string>("taskDis_empty"));
		}

		// Method taskDis_1_taskDis_show
		public void taskDis_1_taskDis_show()
		{
			// Slot 1 is addressed through its own field. This call sends nothing to slots 0 and 2,
			// which keep whatever they were last sent.
			Log.Info("Sending event taskDis_1 taskDis_show");
			// The event string is the same as for slots 0 and 2. Only the target field
			// `_taskDis_1` differs.
			_taskDis_1.StateMachine.SendEvent(new ParamEvent<string>("taskDis_show"));
		}

		// Method taskDis_1_taskDis_empty
		public void taskDis_1_taskDis_empty()
		{
			// There is no combined method for the slots. Clearing all three takes one empty sender
			// call for each of slots 0, 1 and 2.
			Log.Info("Sending event taskDis_1 taskDis_empty");
			// Sent directly. In a loop over the three slots, each send happens in call order on
			// the caller's thread.
			_taskDis_1.StateMachine.SendEvent(new ParamEvent<string>("taskDis_empty"));
		}

		// Method taskDis_0_taskDis_show
		public void taskDis_0_taskDis_show()
		{
			// Slot 0 is looked up last of the three in `InitializeComponent`, after 2 and 1. That
			// order only decides which missing slot the exception names first.
			Log.Info("Sending event taskDis_0 taskDis_show");
			// Targets `_taskDis_0`, which the constructor has already verified as non-null, so no
			// null check is needed here.
			_taskDis_0.StateMachine.SendEvent(new ParamEvent<string>("taskDis_show"));
		}

		// Method taskDis_0_taskDis_empty
		public void taskDis_0_taskDis_empty()
		{
			// Same log format as the other slots: "Sending event", then the node label, then the
			// event text.
			Log.Info("Sending event taskDis_0 taskDis_empty");
			// A fresh ParamEvent is created for this send. Two calls in a row produce two separate
			// event objects.
			_taskDis_0.StateMachine.SendEvent(new ParamEvent<string>("taskDis_empty"));
		}

		// Method prize_prize_show
		public void prize_prize_show()
		{
			// `_prize` sits directly under `_panel`. Like every sender, this assumes construction
			// finished, because only then is the field guaranteed non-null.
			Log.Info("Sending event prize prize_show");
			// "prize_show" and "prize_hide" are the two events this class sends to this node. The
			// event text repeats "prize" even though the method name already names the node.
			_prize.StateMachine.SendEvent(new ParamEvent<string>("prize_show"));
		}

		// Method prize_prize_hide
		public void prize_prize_hide()
		{
			// Dispose does not clear `_prize`, so calling this after Dispose still reaches the
			// node. What that node does then depends on `Node`.
			Log.Info("Sending event prize prize_hide");
			// Pair with `prize_prize_show`. Nothing here keeps track of whether the prize is
			// currently shown.
			_prize.StateMachine.SendEvent(new ParamEvent<string>("prize_hide"));
		}

		// Method holderController_2_holderControllerAnim_two_one
		public void holderController_2_holderControllerAnim_two_one()
		{
			// `_holderController_2` is a child of `_panel`. Its four number-holder children were
			// searched for under it rather than under Panel.
			Log.Info("Sending event holderController_2 holderControllerAnim_two_one");
			// The holder controllers 0 to 2 share the same five event names. Only the node
			// receiving the event differs.
			_holderController_2.StateMachine.SendEvent(new ParamEvent<string>("holderControllerAnim_two_one"));
		}

		// Method holderController_2_holderControllerAnim_one
		public void holderController_2_holderControllerAnim_one()
		{
			// Controller 2 has five senders. Their log lines all start with "holderController_2",
			// which identifies the controller in the log.
			Log.Info("Sending event holderController_2 holderControllerAnim_one");
			// "holderControllerAnim_one" and "holderController_one" differ only by the Anim part.
			// Both are separate events, so the sender has to be chosen by exact name.
			_holderController_2.StateMachine.SendEvent(new ParamEvent<string>("holderControllerAnim_one"));
		}

		// Method holderController_2_holderController_two
		public void holderController_2_holderController_two()
		{
			// This class sends no event to the number-holder children. They are reachable only
			// through their properties.
			Log.Info("Sending event holderController_2 holderController_two");
			// "holderController_two" goes to controller 2 only. Sending it to all three
			// controllers takes three calls, one per controller.
			_holderController_2.StateMachine.SendEvent(new ParamEvent<string>("holderController_two"));
		}

		// Method holderController_2_holderControllerAnim_two
		public void holderController_2_holderControllerAnim_two()
		{
			// "holderControllerAnim_two" is a different string from
			// "holderControllerAnim_two_one". The Anim events are matched as whole names, not as
			// prefixes.
			Log.Info("Sending event holderController_2 holderControllerAnim_two");
			// Sent straight to the controller's machine on the caller's thread.
			_holderController_2.StateMachine.SendEvent(new ParamEvent<string>("holderControllerAnim_two"));
		}

		// Method holderController_2_holderController_one
		public void holderController_2_holderController_one()
		{
			// The last of controller 2's five senders. The same five exist for controllers 1 and
			// 0, in the same order.
			Log.Info("Sending event holderController_2 holderController_one");
			// Targets the controller node, not `numberHolder_0`, `numberHolder_1` or their New
			// variants.
			_holderController_2.StateMachine.SendEvent(new ParamEvent<string>("holderController_one"));
		}

		// Method holderController_1_holderControllerAnim_two_one
		public void holderController_1_holderControllerAnim_two_one()
		{
			// Controller 1 was looked up under `_panel` by "holderController_1" after all of
			// controller 2's children, so a missing controller 2 is reported before controller 1
			// is ever searched for.
			Log.Info("Sending event holderController_1 holderControllerAnim_two_one");
			// Same event name as the controller 2 method. Only the field `_holderController_1`
			// decides which node receives it.
			_holderController_1.StateMachine.SendEvent(new ParamEvent<string>("holderControllerAnim_two_one"));
		}

		// Method holderController_1_holderControllerAnim_one
		public void holderController_1_holderControllerAnim_one()
		{
			// Log text matches `holderController_1_holderControllerAnim_one_Sync` on its
			// marshalled path.
			Log.Info("Sending event holderController_1 holderControllerAnim_one");
			// A new event object is built per call. Sending the same name twice reaches the
			// machine twice.
			_holderController_1.StateMachine.SendEvent(new ParamEvent<string>("holderControllerAnim_one"));
		}

		// Method holderController_1_holderController_two
		public void holderController_1_holderController_two()
		{
			// Controller 1's "holderController_two" goes only to this node. Controllers 0 and 2
			// keep their own states.
			Log.Info("Sending event holderController_1 holderController_two");
			// The string must match the controller machine exactly. A mismatch raises no error in
			// this code.
			_holderController_1.StateMachine.SendEvent(new ParamEvent<string>("holderController_two"));
		}

		// Method holderController_1_holderControllerAnim_two
		public void holderController_1_holderControllerAnim_two()
		{
			// Logged before the send, on the calling thread.
			Log.Info("Sending event holderController_1 holderControllerAnim_two");
			// Goes to `_holderController_1`, found under `_panel`, not to its number-holder
			// children.
			_holderController_1.StateMachine.SendEvent(new ParamEvent<string>("holderControllerAnim_two"));
		}

		// Method holderController_1_holderController_one
		public void holderController_1_holderController_one()
		{
			// The last controller 1 sender. Its `_Sync` twin appears later in the class under the
			// same name with `_Sync` added.
			Log.Info("Sending event holderController_1 holderController_one");
			// Sent without marshalling. From another thread, use
			// `holderController_1_holderController_one_Sync` instead.
			_holderController_1.StateMachine.SendEvent(new ParamEvent<string>("holderController_one"));
		}

		// Method holderController_0_holderControllerAnim_two_one
		public void holderController_0_holderControllerAnim_two_one()
		{
			// Controller 0 is searched for last of the three, and its four number-holder lookups
			// follow it in `InitializeComponent`.
			Log.Info("Sending event holderController_0 holderControllerAnim_two_one");
			// Same event text as for controllers 1 and 2. The receiving node is
			// `_holderController_0`.
			_holderController_0.StateMachine.SendEvent(new ParamEvent<string>("holderControllerAnim_two_one"));
		}

		// Method holderController_0_holderControllerAnim_one
		public void holderController_0_holderControllerAnim_one()
		{
			// The log label "holderController_0" is what separates this call from the matching
			// ones on controllers 1 and 2.
			Log.Info("Sending event holderController_0 holderControllerAnim_one");
			// Calling this leaves controllers 1 and 2 untouched, because each has its own state
			// machine.
			_holderController_0.StateMachine.SendEvent(new ParamEvent<string>("holderControllerAnim_one"));
		}

		// Method holderController_0_holderController_two
		public void holderController_0_holderController_two()
		{
			// Another Info line on every call. There is no separate debug level for these senders.
			Log.Info("Sending event holderController_0 holderController_two");
			// "holderController_two" for controller 0 only.
			_holderController_0.StateMachine.SendEvent(new ParamEvent<string>("holderController_two"));
		}

		// Method holderController_0_holderControllerAnim_two
		public void holderController_0_holderControllerAnim_two()
		{
			// Log line first, then the send, on the caller's thread.
			Log.Info("Sending event holderController_0 holderControllerAnim_two");
			// A whole-string match on "holderControllerAnim_two". It does not also trigger
			// "holderControllerAnim_two_one".
			_holderController_0.StateMachine.SendEvent(new ParamEvent<string>("holderControllerAnim_two"));
		}

		// Method holderController_0_holderController_one
		public void holderController_0_holderController_one()
		{
			// The last of the fifteen holder senders: five event names for each of three
			// controllers.
			Log.Info("Sending event holderController_0 holderController_one");
			// Targets the controller node found under `_panel` by "holderController_0".
			_holderController_0.StateMachine.SendEvent(new ParamEvent<string>("holderController_one"));
		}

		// Method timerStates_timer_blink
		public void timerStates_timer_blink()
		{
			// `_timerStates` is looked up under `_panel`. `_timerColors` and `_timerTxt` are then
			// searched for beneath it, so renaming "timerStates" in the prefab makes construction
			// throw at that first lookup.
			Log.Info("Sending event timerStates timer_blink");
			// `timerStates` is the parent of `TimerColors`, which is the parent of `timerTxt`.
			// Hiding through this machine may affect the children, but that depends on the state
			// machine content.
			_timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_blink"));
		}

		// Method timerStates_timer_hide
		public void timerStates_timer_hide()
		{
			// The timer has three state events: "timer_blink", "timer_hide" and "timer_regular".
			Log.Info("Sending event timerStates timer_hide");
			// Sent only to `_timerStates`. The colour machine on `_timerColors` gets nothing from
			// this call.
			_timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"));
		}

		// Method timerStates_timer_regular
		public void timerStates_timer_regular()
		{
			// Logged as "timerStates timer_regular", with the node label in its camel-case
			// spelling.
			Log.Info("Sending event timerStates timer_regular");
			// No method in this class sets the text of `_timerTxt`. Code outside this class has to
			// write the digits through the `TimerTxt` property.
			_timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_regular"));
		}

		// Method TimerColors_green
		public void TimerColors_green()
		{
			// `_timerColors` was searched for under `_timerStates` by the capitalised name
			// "TimerColors", which is why these method names start with a capital letter.
			Log.Info("Sending event TimerColors green");
			// The colour machine is separate from `timerStates`, so changing colour does not
			// change the blink, hide or regular state.
			_timerColors.StateMachine.SendEvent(new ParamEvent<string>("green"));
		}

		// Method TimerColors_red
		public void TimerColors_red()
		{
			// Changing colour takes one call here and needs no state event first.
			Log.Info("Sending event TimerColors red");
			// "red" is one of four colour events: "green", "red", "yellow" and "white".
			_timerColors.StateMachine.SendEvent(new ParamEvent<string>("red"));
		}

		// Method TimerColors_yellow
		public void TimerColors_yellow()
		{
			// Logs the node label "TimerColors" as written in the prefab lookup.
			Log.Info("Sending event TimerColors yellow");
			// Sent directly to the colour machine on the caller's thread.
			_timerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow"));
		}

		// Method TimerColors_white
		public void TimerColors_white()
		{
			// A colour event does not reset the blink or hide state kept by `_timerStates`.
			Log.Info("Sending event TimerColors white");
			// The colour name is the whole event string. There is no prefix such as "timer_".
			_timerColors.StateMachine.SendEvent(new ParamEvent<string>("white"));
		}

		// Method headTitleController_2_headTitleController_dis
		public void headTitleController_2_headTitleController_dis()
		{
			// `_headTitleController_2` is found under `_panel`, and its `headTitle` child is found
			// under it. The two receive different event sets.
			Log.Info("Sending event headTitleController_2 headTitleController_dis");
			// The controller events go to the controller node, while the title-text events below
			// go to its `headTitle` child.
			_headTitleController_2.StateMachine.SendEvent(new ParamEvent<string>("headTitleController_dis"));
		}

		// Method headTitleController_2_headTitleController_default
		public void headTitleController_2_headTitleController_default()
		{
			// The controller has only two events from this class: "headTitleController_dis" and
			// "headTitleController_default".
			Log.Info("Sending event headTitleController_2 headTitleController_default");
			// Sent to the controller node. The title child keeps the title event it was last sent.
			_headTitleController_2.StateMachine.SendEvent(new ParamEvent<string>("headTitleController_default"));
		}

		// Method headTitleController_2headTitle_BIGWIN_X_TIMES_ON_MACHINE
		public void headTitleController_2headTitle_BIGWIN_X_TIMES_ON_MACHINE()
		{
			// The log label joins the controller and child names,
			// "headTitleController_2headTitle", matching the field name rather than a prefab path.
			Log.Info("Sending event headTitleController_2headTitle BIGWIN_X_TIMES_ON_MACHINE");
			// The event is sent to the `headTitle` child found under controller 2 only.
			// Controllers 0 and 1 each have their own `headTitle` with the same event set.
			_headTitleController_2headTitle.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES_ON_MACHINE"));
		}

		// Method headTitleController_2headTitle_BIGWIN_X_TIMES
		public void headTitleController_2headTitle_BIGWIN_X_TIMES()
		{
			// Eleven title events exist for each `headTitle`. Each method sends one of them,
			// spelled in capitals as in the state machine.
			Log.Info("Sending event headTitleController_2headTitle BIGWIN_X_TIMES");
			// "BIGWIN_X_TIMES" and "BIGWIN_X_TIMES_ON_MACHINE" are separate whole strings. Sending
			// one does not imply the other.
			_headTitleController_2headTitle.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES"));
		}

		// Method headTitleController_2headTitle_HIT_X_FS_ROUNDS
		public void headTitleController_2headTitle_HIT_X_FS_ROUNDS()
		{
			// Targets controller 2's title only. Controllers 1 and 0 have their own copies of this
			// method.
			Log.Info("Sending event headTitleController_2headTitle HIT_X_FS_ROUNDS");
			// The event name is passed through as written. This code substitutes no value for the
			// X in the string.
			_headTitleController_2headTitle.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS"));
		}

		// Method headTitleController_2headTitle_HIT_X_FS_ROUNDS_ON_MACHINE
		public void headTitleController_2headTitle_HIT_X_FS_ROUNDS_ON_MACHINE()
		{
			// The `_ON_MACHINE` variant is its own method and its own event, not a flag on
			// `HIT_X_FS_ROUNDS`.
			Log.Info("Sending event headTitleController_2headTitle HIT_X_FS_ROUNDS_ON_MACHINE");
			// Sent directly to `_headTitleController_2headTitle` on the caller's thread.
			_headTitleController_2headTitle.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS_ON_MACHINE"));
		}

		// Method headTitleController_2headTitle_PLAY_X_SPINS_IN_MAX_BET
		public void headTitleController_2headTitle_PLAY_X_SPINS_IN_MAX_BET()
		{
			// Same log format as the other title senders, so a search on the event text finds
			// every controller's use of it.
			Log.Info("Sending event headTitleController_2headTitle PLAY_X_SPINS_IN_MAX_BET");
			// "PLAY_X_SPINS_IN_MAX_BET" has no `_ON_MACHINE` counterpart among the events this
			// class sends.
			_headTitleController_2headTitle.StateMachine.SendEvent(new ParamEvent<string>("PLAY_X_SPINS_IN_MAX_BET"));
		}

		// Method headTitleController_2headTitle_MEGAWIN_X_TIMES
		public void headTitleController_2headTitle_MEGAWIN_X_TIMES()
		{
			// Logged first, then sent. If the send throws, the Info line remains.
			Log.Info("Sending event headTitleController_2headTitle MEGAWIN_X_TIMES");
			// "MEGAWIN_X_TIMES" goes only to this title node. The controller above it is not told.
			_headTitleController_2headTitle.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES"));
		}

		// Method headTitleController_2headTitle_WIN_X_RESPINS_ON_MACHINE
		public void headTitleController_2headTitle_WIN_X_RESPINS_ON_MACHINE()
		{
			// "WIN_X_RESPINS_ON_MACHINE" and "WIN_X_RESPINS" are both sent by this class as
			// separate events.
			Log.Info("Sending event headTitleController_2headTitle WIN_X_RESPINS_ON_MACHINE");
			// The upper-case text must match the state machine exactly. Case differences count as
			// a different event.
			_headTitleController_2headTitle.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS_ON_MACHINE"));
		}

		// Method headTitleController_2headTitle_MEGAWIN_X_TIMES_ON_MACHINE
		public void headTitleController_2headTitle_MEGAWIN_X_TIMES_ON_MACHINE()
		{
			// Another title event for controller 2. Only the string differs from its neighbours.
			Log.Info("Sending event headTitleController_2headTitle MEGAWIN_X_TIMES_ON_MACHINE");
			// Builds a new ParamEvent for this call alone.
			_headTitleController_2headTitle.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES_ON_MACHINE"));
		}

		// Method headTitleController_2headTitle_EPICWIN_X_TIMES
		public void headTitleController_2headTitle_EPICWIN_X_TIMES()
		{
			// "EPICWIN_X_TIMES" is one of the eleven title strings. The code gives no order or
			// ranking among them.
			Log.Info("Sending event headTitleController_2headTitle EPICWIN_X_TIMES");
			// Sent without marshalling.
			_headTitleController_2headTitle.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES"));
		}

		// Method headTitleController_2headTitle_EPICWIN_X_TIMES_ON_MACHINE
		public void headTitleController_2headTitle_EPICWIN_X_TIMES_ON_MACHINE()
		{
			// The last but one title sender for controller 2. The matching `_Sync` method lies in
			// the second region.
			Log.Info("Sending event headTitleController_2headTitle EPICWIN_X_TIMES_ON_MACHINE");
			// Goes to controller 2's `headTitle`, the node found under `_headTitleController_2` by
			// "headTitle".
			_headTitleController_2headTitle.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES_ON_MACHINE"));
		}

		// Method headTitleController_2headTitle_WIN_X_RESPINS
		public void headTitleController_2headTitle_WIN_X_RESPINS()
		{
			// The final title event for controller 2. The same eleven follow for controllers 1 and
			// 0.
			Log.Info("Sending event headTitleController_2headTitle WIN_X_RESPINS");
			// Sent to the title node on the caller's thread.
			_headTitleController_2headTitle.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS"));
		}

		// Method headTitleController_1_headTitleController_dis
		public void headTitleController_1_headTitleController_dis()
		{
			// Controller 1's title controller is found under `_panel` by "headTitleController_1".
			Log.Info("Sending event headTitleController_1 headTitleController_dis");
			// Its `headTitle` child is searched for under this node, so the name "headTitle" can
			// repeat under each controller without clashing.
			_headTitleController_1.StateMachine.SendEvent(new ParamEvent<string>("headTitleController_dis"));
		}

		// Method headTitleController_1_headTitleController_default
		public void headTitleController_1_headTitleController_default()
		{
			// The log label separates this call from the same event on controllers 0 and 2.
			Log.Info("Sending event headTitleController_1 headTitleController_default");
			// Only the controller node receives "headTitleController_default". Its title child
			// gets nothing from this call.
			_headTitleController_1.StateMachine.SendEvent(new ParamEvent<string>("headTitleController_default"));
		}

		// Method headTitleController_1headTitle_BIGWIN_X_TIMES_ON_MACHINE
		public void headTitleController_1headTitle_BIGWIN_X_TIMES_ON_MACHINE()
		{
			// Controller 1's title events mirror controller 2's, one method per string.
			Log.Info("Sending event headTitleController_1headTitle BIGWIN_X_TIMES_ON_MACHINE");
			// Targets `_headTitleController_1headTitle`.
			_headTitleController_1headTitle.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES_ON_MACHINE"));
		}

		// Method headTitleController_1headTitle_BIGWIN_X_TIMES
		public void headTitleController_1headTitle_BIGWIN_X_TIMES()
		{
			// Logged at Info, the same level as every sender in this class.
			Log.Info("Sending event headTitleController_1headTitle BIGWIN_X_TIMES");
			// "BIGWIN_X_TIMES" to controller 1's title only.
			_headTitleController_1headTitle.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES"));
		}

		// Method headTitleController_1headTitle_HIT_X_FS_ROUNDS
		public void headTitleController_1headTitle_HIT_X_FS_ROUNDS()
		{
			// Each title node keeps its own machine, so different controllers can be sent
			// different title events.
			Log.Info("Sending event headTitleController_1headTitle HIT_X_FS_ROUNDS");
			// The string is passed as written. This class fills no number into it.
			_headTitleController_1headTitle.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS"));
		}

		// Method headTitleController_1headTitle_HIT_X_FS_ROUNDS_ON_MACHINE
		public void headTitleController_1headTitle_HIT_X_FS_ROUNDS_ON_MACHINE()
		{
			// Separate method for the `_ON_MACHINE` variant of "HIT_X_FS_ROUNDS".
			Log.Info("Sending event headTitleController_1headTitle HIT_X_FS_ROUNDS_ON_MACHINE");
			// Sent directly on the calling thread.
			_headTitleController_1headTitle.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS_ON_MACHINE"));
		}

		// Method headTitleController_1headTitle_PLAY_X_SPINS_IN_MAX_BET
		public void headTitleController_1headTitle_PLAY_X_SPINS_IN_MAX_BET()
		{
			// Same event text as the controller 2 and controller 0 methods.
			Log.Info("Sending event headTitleController_1headTitle PLAY_X_SPINS_IN_MAX_BET");
			// Goes to controller 1's title node, found under `_headTitleController_1`.
			_headTitleController_1headTitle.StateMachine.SendEvent(new ParamEvent<string>("PLAY_X_SPINS_IN_MAX_BET"));
		}

		// Method headTitleController_1headTitle_MEGAWIN_X_TIMES
		public void headTitleController_1headTitle_MEGAWIN_X_TIMES()
		{
			// Log first, then send.
			Log.Info("Sending event headTitleController_1headTitle MEGAWIN_X_TIMES");
			// "MEGAWIN_X_TIMES" to controller 1's title.
			_headTitleController_1headTitle.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES"));
		}

		// Method headTitleController_1headTitle_WIN_X_RESPINS_ON_MACHINE
		public void headTitleController_1headTitle_WIN_X_RESPINS_ON_MACHINE()
		{
			// A distinct string from "WIN_X_RESPINS". The two are not related in this code.
			Log.Info("Sending event headTitleController_1headTitle WIN_X_RESPINS_ON_MACHINE");
			// Sent without marshalling.
			_headTitleController_1headTitle.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS_ON_MACHINE"));
		}

		// Method headTitleController_1headTitle_MEGAWIN_X_TIMES_ON_MACHINE
		public void headTitleController_1headTitle_MEGAWIN_X_TIMES_ON_MACHINE()
		{
			// Mirrors the controller 2 method of the same event, with field
			// `_headTitleController_1headTitle`.
			Log.Info("Sending event headTitleController_1headTitle MEGAWIN_X_TIMES_ON_MACHINE");
			// The string must match the title machine exactly.
			_headTitleController_1headTitle.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES_ON_MACHINE"));
		}

		// Method headTitleController_1headTitle_EPICWIN_X_TIMES
		public void headTitleController_1headTitle_EPICWIN_X_TIMES()
		{
			// "EPICWIN_X_TIMES" for controller 1.
			Log.Info("Sending event headTitleController_1headTitle EPICWIN_X_TIMES");
			// A fresh event object per call.
			_headTitleController_1headTitle.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES"));
		}

		// Method headTitleController_1headTitle_EPICWIN_X_TIMES_ON_MACHINE
		public void headTitleController_1headTitle_EPICWIN_X_TIMES_ON_MACHINE()
		{
			// The `_ON_MACHINE` form is sent only through this dedicated method.
			Log.Info("Sending event headTitleController_1headTitle EPICWIN_X_TIMES_ON_MACHINE");
			// Targets controller 1's title node.
			_headTitleController_1headTitle.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES_ON_MACHINE"));
		}

		// Method headTitleController_1headTitle_WIN_X_RESPINS
		public void headTitleController_1headTitle_WIN_X_RESPINS()
		{
			// The last title event for controller 1.
			Log.Info("Sending event headTitleController_1headTitle WIN_X_RESPINS");
			// Sent on the caller's thread.
			_headTitleController_1headTitle.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS"));
		}

		// Method headTitleController_0_headTitleController_dis
		public void headTitleController_0_headTitleController_dis()
		{
			// Controller 0 is looked up under `_panel` by "headTitleController_0", the last of the
			// three title controllers.
			Log.Info("Sending event headTitleController_0 headTitleController_dis");
			// Goes to the controller, not to its `headTitle` child.
			_headTitleController_0.StateMachine.SendEvent(new ParamEvent<string>("headTitleController_dis"));
		}

		// Method headTitleController_0_headTitleController_default
		public void headTitleController_0_headTitleController_default()
		{
			// The same two controller events exist for each of the three title controllers.
			Log.Info("Sending event headTitleController_0 headTitleController_default");
			// Only `_headTitleController_0` receives this.
			_headTitleController_0.StateMachine.SendEvent(new ParamEvent<string>("headTitleController_default"));
		}

		// Method headTitleController_0headTitle_BIGWIN_X_TIMES_ON_MACHINE
		public void headTitleController_0headTitle_BIGWIN_X_TIMES_ON_MACHINE()
		{
			// Controller 0's eleven title events follow, in the same order as for controllers 1
			// and 2.
			Log.Info("Sending event headTitleController_0headTitle BIGWIN_X_TIMES_ON_MACHINE");
			// Sent to the title node found under `_headTitleController_0`.
			_headTitleController_0headTitle.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES_ON_MACHINE"));
		}

		// Method headTitleController_0headTitle_BIGWIN_X_TIMES
		public void headTitleController_0headTitle_BIGWIN_X_TIMES()
		{
			// Logged at Info before sending.
			Log.Info("Sending event headTitleController_0headTitle BIGWIN_X_TIMES");
			// "BIGWIN_X_TIMES" to controller 0's title only.
			_headTitleController_0headTitle.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES"));
		}

		// Method headTitleController_0headTitle_HIT_X_FS_ROUNDS
		public void headTitleController_0headTitle_HIT_X_FS_ROUNDS()
		{
			// The log label "headTitleController_0headTitle" identifies this node in the log.
			Log.Info("Sending event headTitleController_0headTitle HIT_X_FS_ROUNDS");
			// Passed through unchanged. No value is put into the string.
			_headTitleController_0headTitle.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS"));
		}

		// Method headTitleController_0headTitle_HIT_X_FS_ROUNDS_ON_MACHINE
		public void headTitleController_0headTitle_HIT_X_FS_ROUNDS_ON_MACHINE()
		{
			// The `_ON_MACHINE` variant has a method of its own here too.
			Log.Info("Sending event headTitleController_0headTitle HIT_X_FS_ROUNDS_ON_MACHINE");
			// Sent directly.
			_headTitleController_0headTitle.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS_ON_MACHINE"));
		}

		// Method headTitleController_0headTitle_PLAY_X_SPINS_IN_MAX_BET
		public void headTitleController_0headTitle_PLAY_X_SPINS_IN_MAX_BET()
		{
			// Same text as on controllers 1 and 2. The field decides the receiver.
			Log.Info("Sending event headTitleController_0headTitle PLAY_X_SPINS_IN_MAX_BET");
			// Targets `_headTitleController_0headTitle`.
			_headTitleController_0headTitle.StateMachine.SendEvent(new ParamEvent<string>("PLAY_X_SPINS_IN_MAX_BET"));
		}

		// Method headTitleController_0headTitle_MEGAWIN_X_TIMES
		public void headTitleController_0headTitle_MEGAWIN_X_TIMES()
		{
			// Logged before the send.
			Log.Info("Sending event headTitleController_0headTitle MEGAWIN_X_TIMES");
			// "MEGAWIN_X_TIMES" for controller 0.
			_headTitleController_0headTitle.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES"));
		}

		// Method headTitleController_0headTitle_WIN_X_RESPINS_ON_MACHINE
		public void headTitleController_0headTitle_WIN_X_RESPINS_ON_MACHINE()
		{
			// Separate event from "WIN_X_RESPINS".
			Log.Info("Sending event headTitleController_0headTitle WIN_X_RESPINS_ON_MACHINE");
			// Sent without marshalling.
			_headTitleController_0headTitle.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS_ON_MACHINE"));
		}

		// Method headTitleController_0headTitle_MEGAWIN_X_TIMES_ON_MACHINE
		public void headTitleController_0headTitle_MEGAWIN_X_TIMES_ON_MACHINE()
		{
			// Mirrors the matching methods for controllers 1 and 2.
			Log.Info("Sending event headTitleController_0headTitle MEGAWIN_X_TIMES_ON_MACHINE");
			// The string must match the title machine exactly.
			_headTitleController_0headTitle.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES_ON_MACHINE"));
		}

		// Method headTitleController_0headTitle_EPICWIN_X_TIMES
		public void headTitleController_0headTitle_EPICWIN_X_TIMES()
		{
			// "EPICWIN_X_TIMES" for controller 0.
			Log.Info("Sending event headTitleController_0headTitle EPICWIN_X_TIMES");
			// One new ParamEvent per call.
			_headTitleController_0headTitle.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES"));
		}

		// Method headTitleController_0headTitle_EPICWIN_X_TIMES_ON_MACHINE
		public void headTitleController_0headTitle_EPICWIN_X_TIMES_ON_MACHINE()
		{
			// The `_ON_MACHINE` variant for controller 0.
			Log.Info("Sending event headTitleController_0headTitle EPICWIN_X_TIMES_ON_MACHINE");
			// Targets controller 0's title node.
			_headTitleController_0headTitle.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES_ON_MACHINE"));
		}

		// Method headTitleController_0headTitle_WIN_X_RESPINS
		public void headTitleController_0headTitle_WIN_X_RESPINS()
		{
			// The last title sender in the class.
			Log.Info("Sending event headTitleController_0headTitle WIN_X_RESPINS");
			// Sent on the calling thread.
			_headTitleController_0headTitle.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS"));
		}

		// Method arrowBtn_up2
		public void arrowBtn_up2()
		{
			// `_arrowBtn` was searched for under `_modes`, not under `_panel`, so the arrow button
			// is outside the panel subtree.
			Log.Info("Sending event arrowBtn up2");
			// "up2" and "up" are distinct names. A typo here would send an event the button
			// machine does not handle.
			_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
		}

		// Method arrowBtn_dis
		public void arrowBtn_dis()
		{
			// The arrow button's machine is separate from its `Clicked` handling. Sending "dis"
			// here does not unhook `OnarrowBtnClicked`.
			Log.Info("Sending event arrowBtn dis");
			// Only the button's machine receives "dis". Panel's "dis" is sent by `Panel_dis`.
			_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
		}

		// Method arrowBtn_up
		public void arrowBtn_up()
		{
			// The arrow button has three events here: "up", "up2" and "dis".
			Log.Info("Sending event arrowBtn up");
			// Sent directly on the caller's thread.
			_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
		}

		#endregion

		#region Action methods

		// Method Modes_hide
		public void Modes_hide_Sync(bool marshal = true)
		{
			// With `marshal` true, the send is queued through `ContextMarshaller` onto the Game's
			// context, and the log line is written on the caller's thread before that. With
			// `marshal` false, the send runs immediately on the caller's thread and nothing is
			// logged. So pass false only when already on that context.
			if (marshal) {
				// The log line is written before queueing, so its timestamp marks the request, not
				// the moment the event reaches the Modes machine.
				Log.Info("Sending event Modes hide");
				// The lambda captures `this` and reads `_modes` when it runs, not when it is
				// queued.
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			} else {
				// No log entry is written on this path, so direct sends do not appear in the info
				// log.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		// Method Modes_minimize_bonus
		public void Modes_minimize_bonus_Sync(bool marshal = true)
		{
			// With the default `true`, a call from any thread ends up running the send on the
			// Game's context.
			if (marshal) {
				// Written on the caller's thread. The Modes machine sees "minimize_bonus" only
				// when ContextMarshaller runs the lambda.
				Log.Info("Sending event Modes minimize_bonus");
				// Marshal is given `Game`, which came from `root.Game` through the base
				// constructor, so the queued send runs in that game's context.
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
			} else {
				// This branch writes no log line, unlike `Modes_minimize_bonus`, which logs before
				// sending the same event.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus"));
			}
		}

		// Method Modes_minimize
		public void Modes_minimize_Sync(bool marshal = true)
		{
			// For example, `Modes_minimize_Sync()` from a worker thread logs "Sending event Modes
			// minimize" at once and queues the send; `Modes_minimize_Sync(false)` sends at once
			// and logs nothing.
			if (marshal) {
				Log.Info("Sending event Modes minimize");
				// The lambda builds its ParamEvent when it runs, so each queued call creates its
				// own event.
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
			} else {
				// Direct send, with the same effect as `Modes_minimize` minus the log line.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize"));
			}
		}

		// Method Modes_maximize
		public void Modes_maximize_Sync(bool marshal = true)
		{
			// Choose false only when the caller is already on the Game's context.
			if (marshal) {
				Log.Info("Sending event Modes maximize");
				// Queued through ContextMarshaller on `Game`.
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
			} else {
				// Sent immediately, without a log entry.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("maximize"));
			}
		}

		// Method Modes_maximize_bonus
		public void Modes_maximize_bonus_Sync(bool marshal = true)
		{
			// Same two-branch shape as the other Modes `_Sync` senders.
			if (marshal) {
				Log.Info("Sending event Modes maximize_bonus");
				// "maximize_bonus" reaches `_modes` when the queued lambda runs.
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
			} else {
				// The unlogged direct path.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus"));
			}
		}

		// Method Modes_default
		public void Modes_default_Sync(bool marshal = true)
		{
			// With marshal true, this returns right after queueing. With false, it returns after
			// `SendEvent` has been called.
			if (marshal) {
				Log.Info("Sending event Modes default");
				// The queued lambda reads `_modes` when it runs. Dispose does not clear that
				// field, so a send queued before Dispose still reaches the node.
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
			} else {
				// Direct "default" to Modes, unlogged.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}

		// Method Panel_dis
		public void Panel_dis_Sync(bool marshal = true)
		{
			// Panel's `_Sync` form. The log text is the same as `Panel_dis`.
			if (marshal) {
				Log.Info("Sending event Panel dis");
				// "dis" is queued for `_panel` only. `arrowBtn_dis_Sync` queues its own "dis" for
				// the button.
				ContextMarshaller.Marshal(Game, () => _panel.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			} else {
				// Sent now, on the caller's thread.
				_panel.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		// Method Panel_panel_default
		public void Panel_panel_default_Sync(bool marshal = true)
		{
			// Default true means marshalled.
			if (marshal) {
				Log.Info("Sending event Panel panel_default");
				// Queued "panel_default" for the Panel machine.
				ContextMarshaller.Marshal(Game, () => _panel.StateMachine.SendEvent(new ParamEvent<string>("panel_default")));
			} else {
				// Direct send, no log.
				_panel.StateMachine.SendEvent(new ParamEvent<string>("panel_default"));
			}
		}

		// Method tooltip_two_left
		public void tooltip_two_left_Sync(bool marshal = true)
		{
			// Tooltip `_Sync` senders start here. Each one targets `_tooltip`.
			if (marshal) {
				Log.Info("Sending event tooltip two_left");
				// The same marshal rule applies as in `Modes_hide_Sync`. Every `_Sync` method
				// below follows this pattern and differs only in the target node and the event
				// name.
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("two_left")));
			} else {
				// Immediate send, with no log line.
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("two_left"));
			}
		}

		// Method tooltip_one_left
		public void tooltip_one_left_Sync(bool marshal = true)
		{
			// Marshalled when the argument is left out.
			if (marshal) {
				Log.Info("Sending event tooltip one_left");
				// Queued "one_left" for the tooltip.
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("one_left")));
			} else {
				// Direct and unlogged.
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("one_left"));
			}
		}

		// Method tooltip_raise_bet
		public void tooltip_raise_bet_Sync(bool marshal = true)
		{
			// Same shape as the other tooltip `_Sync` methods.
			if (marshal) {
				Log.Info("Sending event tooltip raise_bet");
				// "raise_bet" is queued onto the Game's context.
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("raise_bet")));
			} else {
				// Sent immediately.
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("raise_bet"));
			}
		}

		// Method tooltip_time_out
		public void tooltip_time_out_Sync(bool marshal = true)
		{
			// For callers off the Game's context, leave the default.
			if (marshal) {
				Log.Info("Sending event tooltip time_out");
				// Queued "time_out".
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("time_out")));
			} else {
				// Direct send, no log.
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("time_out"));
			}
		}

		// Method tooltip_bet_higher
		public void tooltip_bet_higher_Sync(bool marshal = true)
		{
			// Marshalled by default.
			if (marshal) {
				Log.Info("Sending event tooltip bet_higher");
				// Queued "bet_higher".
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("bet_higher")));
			} else {
				// Immediate, unlogged.
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("bet_higher"));
			}
		}

		// Method tooltip_good_luck
		public void tooltip_good_luck_Sync(bool marshal = true)
		{
			// The log is written only on the marshalled path.
			if (marshal) {
				Log.Info("Sending event tooltip good_luck");
				// Queued "good_luck".
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("good_luck")));
			} else {
				// Direct send.
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("good_luck"));
			}
		}

		// Method tooltip_hide
		public void tooltip_hide_Sync(bool marshal = true)
		{
			// Tooltip "hide", not Modes "hide". The field `_tooltip` decides the receiver.
			if (marshal) {
				Log.Info("Sending event tooltip hide");
				// Queued for the tooltip machine only.
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			} else {
				// Sent now, on the caller's thread.
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		// Method taskDis_2_taskDis_show
		public void taskDis_2_taskDis_show_Sync(bool marshal = true)
		{
			// The taskDis slot `_Sync` senders start here, two per slot.
			if (marshal) {
				Log.Info("Sending event taskDis_2 taskDis_show");
				// Queued "taskDis_show" for slot 2.
				ContextMarshaller.Marshal(Game, () => _taskDis_2.StateMachine.SendEvent(new ParamEvent<string>("taskDis_show")));
			} else {
				// Direct send to slot 2.
				_taskDis_2.StateMachine.SendEvent(new ParamEvent<string>("taskDis_show"));
			}
		}

		// Method taskDis_2_taskDis_empty
		public void taskDis_2_taskDis_empty_Sync(bool marshal = true)
		{
			// Marshalled unless false is passed.
			if (marshal) {
				Log.Info("Sending event taskDis_2 taskDis_empty");
				// Queued "taskDis_empty" for slot 2.
				ContextMarshaller.Marshal(Game, () => _taskDis_2.StateMachine.SendEvent(new ParamEvent<string>("taskDis_empty")));
			} else {
				// Immediate and unlogged.
				_taskDis_2.StateMachine.SendEvent(new ParamEvent<string>("taskDis_empty"));
			}
		}

		// Method taskDis_1_taskDis_show
		public void taskDis_1_taskDis_show_Sync(bool marshal = true)
		{
			// Slot 1's marshalled show.
			if (marshal) {
				Log.Info("Sending event taskDis_1 taskDis_show");
				// Queued for `_taskDis_1`.
				ContextMarshaller.Marshal(Game, () => _taskDis_1.StateMachine.SendEvent(new ParamEvent<string>("taskDis_show")));
			} else {
				// Direct send.
				_taskDis_1.StateMachine.SendEvent(new ParamEvent<string>("taskDis_show"));
			}
		}

		// Method taskDis_1_taskDis_empty
		public void taskDis_1_taskDis_empty_Sync(bool marshal = true)
		{
			// Same pattern for slot 1's empty event.
			if (marshal) {
				Log.Info("Sending event taskDis_1 taskDis_empty");
				// Queued "taskDis_empty".
				ContextMarshaller.Marshal(Game, () => _taskDis_1.StateMachine.SendEvent(new ParamEvent<string>("taskDis_empty")));
			} else {
				// Sent immediately.
				_taskDis_1.StateMachine.SendEvent(new ParamEvent<string>("taskDis_empty"));
			}
		}

		// Method taskDis_0_taskDis_show
		public void taskDis_0_taskDis_show_Sync(bool marshal = true)
		{
			// Slot 0's show.
			if (marshal) {
				Log.Info("Sending event taskDis_0 taskDis_show");
				// Queued for `_taskDis_0`.
				ContextMarshaller.Marshal(Game, () => _taskDis_0.StateMachine.SendEvent(new ParamEvent<string>("taskDis_show")));
			} else {
				// Direct, no log.
				_taskDis_0.StateMachine.SendEvent(new ParamEvent<string>("taskDis_show"));
			}
		}

		// Method taskDis_0_taskDis_empty
		public void taskDis_0_taskDis_empty_Sync(bool marshal = true)
		{
			// Slot 0's empty event.
			if (marshal) {
				Log.Info("Sending event taskDis_0 taskDis_empty");
				// Queued for slot 0.
				ContextMarshaller.Marshal(Game, () => _taskDis_0.StateMachine.SendEvent(new ParamEvent<string>("taskDis_empty")));
			} else {
				// Immediate send.
				_taskDis_0.StateMachine.SendEvent(new ParamEvent<string>("taskDis_empty"));
			}
		}

		// Method prize_prize_show
		public void prize_prize_show_Sync(bool marshal = true)
		{
			// The prize `_Sync` pair starts here.
			if (marshal) {
				Log.Info("Sending event prize prize_show");
				// Queued "prize_show" for `_prize`.
				ContextMarshaller.Marshal(Game, () => _prize.StateMachine.SendEvent(new ParamEvent<string>("prize_show")));
			} else {
				// Direct send, unlogged.
				_prize.StateMachine.SendEvent(new ParamEvent<string>("prize_show"));
			}
		}

		// Method prize_prize_hide
		public void prize_prize_hide_Sync(bool marshal = true)
		{
			// Marshalled by default.
			if (marshal) {
				Log.Info("Sending event prize prize_hide");
				// Queued "prize_hide".
				ContextMarshaller.Marshal(Game, () => _prize.StateMachine.SendEvent(new ParamEvent<string>("prize_hide")));
			} else {
				// Sent immediately.
				_prize.StateMachine.SendEvent(new ParamEvent<string>("prize_hide"));
			}
		}

		// Method holderController_2_holderControllerAnim_two_one
		public void holderController_2_holderControllerAnim_two_one_Sync(bool marshal = true)
		{
			// The holder controller `_Sync` senders start here, five per controller.
			if (marshal) {
				Log.Info("Sending event holderController_2 holderControllerAnim_two_one");
				// The send is queued, so the order among several marshalled calls depends on
				// `ContextMarshaller`. A direct (`marshal` false) send made afterwards may run
				// before them.
				ContextMarshaller.Marshal(Game, () => _holderController_2.StateMachine.SendEvent(new ParamEvent<string>("holderControllerAnim_two_one")));
			} else {
				// This direct send runs at once and does not wait for sends queued earlier.
				_holderController_2.StateMachine.SendEvent(new ParamEvent<string>("holderControllerAnim_two_one"));
			}
		}

		// Method holderController_2_holderControllerAnim_one
		public void holderController_2_holderControllerAnim_one_Sync(bool marshal = true)
		{
			// Controller 2's "holderControllerAnim_one".
			if (marshal) {
				Log.Info("Sending event holderController_2 holderControllerAnim_one");
				// Queued for `_holderController_2`.
				ContextMarshaller.Marshal(Game, () => _holderController_2.StateMachine.SendEvent(new ParamEvent<string>("holderControllerAnim_one")));
			} else {
				// Immediate send.
				_holderController_2.StateMachine.SendEvent(new ParamEvent<string>("holderControllerAnim_one"));
			}
		}

		// Method holderController_2_holderController_two
		public void holderController_2_holderController_two_Sync(bool marshal = true)
		{
			// Marshalled unless false is passed.
			if (marshal) {
				Log.Info("Sending event holderController_2 holderController_two");
				// Queued "holderController_two".
				ContextMarshaller.Marshal(Game, () => _holderController_2.StateMachine.SendEvent(new ParamEvent<string>("holderController_two")));
			} else {
				// Direct, unlogged.
				_holderController_2.StateMachine.SendEvent(new ParamEvent<string>("holderController_two"));
			}
		}

		// Method holderController_2_holderControllerAnim_two
		public void holderController_2_holderControllerAnim_two_Sync(bool marshal = true)
		{
			// Same shape as its neighbours.
			if (marshal) {
				Log.Info("Sending event holderController_2 holderControllerAnim_two");
				// Queued "holderControllerAnim_two".
				ContextMarshaller.Marshal(Game, () => _holderController_2.StateMachine.SendEvent(new ParamEvent<string>("holderControllerAnim_two")));
			} else {
				// Sent now.
				_holderController_2.StateMachine.SendEvent(new ParamEvent<string>("holderControllerAnim_two"));
			}
		}

		// Method holderController_2_holderController_one
		public void holderController_2_holderController_one_Sync(bool marshal = true)
		{
			// Controller 2's last `_Sync` sender.
			if (marshal) {
				Log.Info("Sending event holderController_2 holderController_one");
				// Queued "holderController_one".
				ContextMarshaller.Marshal(Game, () => _holderController_2.StateMachine.SendEvent(new ParamEvent<string>("holderController_one")));
			} else {
				// Direct send.
				_holderController_2.StateMachine.SendEvent(new ParamEvent<string>("holderController_one"));
			}
		}

		// Method holderController_1_holderControllerAnim_two_one
		public void holderController_1_holderControllerAnim_two_one_Sync(bool marshal = true)
		{
			// Controller 1's `_Sync` senders start here.
			if (marshal) {
				Log.Info("Sending event holderController_1 holderControllerAnim_two_one");
				// Queued for `_holderController_1`.
				ContextMarshaller.Marshal(Game, () => _holderController_1.StateMachine.SendEvent(new ParamEvent<string>("holderControllerAnim_two_one")));
			} else {
				// Immediate send.
				_holderController_1.StateMachine.SendEvent(new ParamEvent<string>("holderControllerAnim_two_one"));
			}
		}

		// Method holderController_1_holderControllerAnim_one
		public void holderController_1_holderControllerAnim_one_Sync(bool marshal = true)
		{
			// Marshalled by default.
			if (marshal) {
				Log.Info("Sending event holderController_1 holderControllerAnim_one");
				// Queued "holderControllerAnim_one".
				ContextMarshaller.Marshal(Game, () => _holderController_1.StateMachine.SendEvent(new ParamEvent<string>("holderControllerAnim_one")));
			} else {
				// Direct, no log.
				_holderController_1.StateMachine.SendEvent(new ParamEvent<string>("holderControllerAnim_one"));
			}
		}

		// Method holderController_1_holderController_two
		public void holderController_1_holderController_two_Sync(bool marshal = true)
		{
			// Same two branches.
			if (marshal) {
				Log.Info("Sending event holderController_1 holderController_two");
				// Queued "holderController_two".
				ContextMarshaller.Marshal(Game, () => _holderController_1.StateMachine.SendEvent(new ParamEvent<string>("holderController_two")));
			} else {
				// Sent immediately.
				_holderController_1.StateMachine.SendEvent(new ParamEvent<string>("holderController_two"));
			}
		}

		// Method holderController_1_holderControllerAnim_two
		public void holderController_1_holderControllerAnim_two_Sync(bool marshal = true)
		{
			// Controller 1's Anim two event.
			if (marshal) {
				Log.Info("Sending event holderController_1 holderControllerAnim_two");
				// Queued for controller 1.
				ContextMarshaller.Marshal(Game, () => _holderController_1.StateMachine.SendEvent(new ParamEvent<string>("holderControllerAnim_two")));
			} else {
				// Direct send.
				_holderController_1.StateMachine.SendEvent(new ParamEvent<string>("holderControllerAnim_two"));
			}
		}

		// Method holderController_1_holderController_one
		public void holderController_1_holderController_one_Sync(bool marshal = true)
		{
			// Controller 1's last `_Sync` sender.
			if (marshal) {
				Log.Info("Sending event holderController_1 holderController_one");
				// Queued "holderController_one".
				ContextMarshaller.Marshal(Game, () => _holderController_1.StateMachine.SendEvent(new ParamEvent<string>("holderController_one")));
			} else {
				// Immediate, unlogged.
				_holderController_1.StateMachine.SendEvent(new ParamEvent<string>("holderController_one"));
			}
		}

		// Method holderController_0_holderControllerAnim_two_one
		public void holderController_0_holderControllerAnim_two_one_Sync(bool marshal = true)
		{
			// Controller 0's `_Sync` senders start here.
			if (marshal) {
				Log.Info("Sending event holderController_0 holderControllerAnim_two_one");
				// Queued for `_holderController_0`.
				ContextMarshaller.Marshal(Game, () => _holderController_0.StateMachine.SendEvent(new ParamEvent<string>("holderControllerAnim_two_one")));
			} else {
				// Direct send.
				_holderController_0.StateMachine.SendEvent(new ParamEvent<string>("holderControllerAnim_two_one"));
			}
		}

		// Method holderController_0_holderControllerAnim_one
		public void holderController_0_holderControllerAnim_one_Sync(bool marshal = true)
		{
			// Marshalled unless false is passed.
			if (marshal) {
				Log.Info("Sending event holderController_0 holderControllerAnim_one");
				// Queued "holderControllerAnim_one".
				ContextMarshaller.Marshal(Game, () => _holderController_0.StateMachine.SendEvent(new ParamEvent<string>("holderControllerAnim_one")));
			} else {
				// Sent now.
				_holderController_0.StateMachine.SendEvent(new ParamEvent<string>("holderControllerAnim_one"));
			}
		}

		// Method holderController_0_holderController_two
		public void holderController_0_holderController_two_Sync(bool marshal = true)
		{
			// Same pattern.
			if (marshal) {
				Log.Info("Sending event holderController_0 holderController_two");
				// Queued "holderController_two".
				ContextMarshaller.Marshal(Game, () => _holderController_0.StateMachine.SendEvent(new ParamEvent<string>("holderController_two")));
			} else {
				// Direct, no log.
				_holderController_0.StateMachine.SendEvent(new ParamEvent<string>("holderController_two"));
			}
		}

		// Method holderController_0_holderControllerAnim_two
		public void holderController_0_holderControllerAnim_two_Sync(bool marshal = true)
		{
			// Controller 0's Anim two event.
			if (marshal) {
				Log.Info("Sending event holderController_0 holderControllerAnim_two");
				// Queued for controller 0.
				ContextMarshaller.Marshal(Game, () => _holderController_0.StateMachine.SendEvent(new ParamEvent<string>("holderControllerAnim_two")));
			} else {
				// Immediate send.
				_holderController_0.StateMachine.SendEvent(new ParamEvent<string>("holderControllerAnim_two"));
			}
		}

		// Method holderController_0_holderController_one
		public void holderController_0_holderController_one_Sync(bool marshal = true)
		{
			// The last holder `_Sync` sender.
			if (marshal) {
				Log.Info("Sending event holderController_0 holderController_one");
				// Queued "holderController_one".
				ContextMarshaller.Marshal(Game, () => _holderController_0.StateMachine.SendEvent(new ParamEvent<string>("holderController_one")));
			} else {
				// Direct send.
				_holderController_0.StateMachine.SendEvent(new ParamEvent<string>("holderController_one"));
			}
		}

		// Method timerStates_timer_blink
		public void timerStates_timer_blink_Sync(bool marshal = true)
		{
			// The timer state `_Sync` senders start here.
			if (marshal) {
				Log.Info("Sending event timerStates timer_blink");
				// Queued "timer_blink" for `_timerStates`.
				ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_blink")));
			} else {
				// Sent immediately.
				_timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_blink"));
			}
		}

		// Method timerStates_timer_hide
		public void timerStates_timer_hide_Sync(bool marshal = true)
		{
			// Marshalled by default.
			if (marshal) {
				Log.Info("Sending event timerStates timer_hide");
				// Queued "timer_hide".
				ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
			} else {
				// Direct, unlogged.
				_timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"));
			}
		}

		// Method timerStates_timer_regular
		public void timerStates_timer_regular_Sync(bool marshal = true)
		{
			// Same shape.
			if (marshal) {
				Log.Info("Sending event timerStates timer_regular");
				// Queued "timer_regular".
				ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_regular")));
			} else {
				// Immediate send.
				_timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_regular"));
			}
		}

		// Method TimerColors_green
		public void TimerColors_green_Sync(bool marshal = true)
		{
			// The colour `_Sync` senders start here and target `_timerColors`.
			if (marshal) {
				Log.Info("Sending event TimerColors green");
				// Queued "green".
				ContextMarshaller.Marshal(Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("green")));
			} else {
				// Direct send.
				_timerColors.StateMachine.SendEvent(new ParamEvent<string>("green"));
			}
		}

		// Method TimerColors_red
		public void TimerColors_red_Sync(bool marshal = true)
		{
			// Marshalled unless false is passed.
			if (marshal) {
				Log.Info("Sending event TimerColors red");
				// Queued "red".
				ContextMarshaller.Marshal(Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("red")));
			} else {
				// Sent now.
				_timerColors.StateMachine.SendEvent(new ParamEvent<string>("red"));
			}
		}

		// Method TimerColors_yellow
		public void TimerColors_yellow_Sync(bool marshal = true)
		{
			// Same two branches.
			if (marshal) {
				Log.Info("Sending event TimerColors yellow");
				// Queued "yellow".
				ContextMarshaller.Marshal(Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow")));
			} else {
				// Direct, no log.
				_timerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow"));
			}
		}

		// Method TimerColors_white
		public void TimerColors_white_Sync(bool marshal = true)
		{
			// The last colour sender.
			if (marshal) {
				Log.Info("Sending event TimerColors white");
				// Queued "white".
				ContextMarshaller.Marshal(Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("white")));
			} else {
				// Immediate send.
				_timerColors.StateMachine.SendEvent(new ParamEvent<string>("white"));
			}
		}

		// Method headTitleController_2_headTitleController_dis
		public void headTitleController_2_headTitleController_dis_Sync(bool marshal = true)
		{
			// The title controller `_Sync` senders for controller 2 start here.
			if (marshal) {
				Log.Info("Sending event headTitleController_2 headTitleController_dis");
				// Queued for `_headTitleController_2`.
				ContextMarshaller.Marshal(Game, () => _headTitleController_2.StateMachine.SendEvent(new ParamEvent<string>("headTitleController_dis")));
			} else {
				// Direct send.
				_headTitleController_2.StateMachine.SendEvent(new ParamEvent<string>("headTitleController_dis"));
			}
		}

		// Method headTitleController_2_headTitleController_default
		public void headTitleController_2_headTitleController_default_Sync(bool marshal = true)
		{
			// Marshalled by default.
			if (marshal) {
				Log.Info("Sending event headTitleController_2 headTitleController_default");
				// Queued "headTitleController_default".
				ContextMarshaller.Marshal(Game, () => _headTitleController_2.StateMachine.SendEvent(new ParamEvent<string>("headTitleController_default")));
			} else {
				// Sent immediately.
				_headTitleController_2.StateMachine.SendEvent(new ParamEvent<string>("headTitleController_default"));
			}
		}

		// Method headTitleController_2headTitle_BIGWIN_X_TIMES_ON_MACHINE
		public void headTitleController_2headTitle_BIGWIN_X_TIMES_ON_MACHINE_Sync(bool marshal = true)
		{
			// Controller 2's title `_Sync` senders, eleven in all.
			if (marshal) {
				Log.Info("Sending event headTitleController_2headTitle BIGWIN_X_TIMES_ON_MACHINE");
				// Queued for `_headTitleController_2headTitle`.
				ContextMarshaller.Marshal(Game, () => _headTitleController_2headTitle.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES_ON_MACHINE")));
			} else {
				// Direct, unlogged.
				_headTitleController_2headTitle.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES_ON_MACHINE"));
			}
		}

		// Method headTitleController_2headTitle_BIGWIN_X_TIMES
		public void headTitleController_2headTitle_BIGWIN_X_TIMES_Sync(bool marshal = true)
		{
			// Same shape.
			if (marshal) {
				Log.Info("Sending event headTitleController_2headTitle BIGWIN_X_TIMES");
				// Queued "BIGWIN_X_TIMES".
				ContextMarshaller.Marshal(Game, () => _headTitleController_2headTitle.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES")));
			} else {
				// Immediate send.
				_headTitleController_2headTitle.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES"));
			}
		}

		// Method headTitleController_2headTitle_HIT_X_FS_ROUNDS
		public void headTitleController_2headTitle_HIT_X_FS_ROUNDS_Sync(bool marshal = true)
		{
			// Marshalled unless false is passed.
			if (marshal) {
				Log.Info("Sending event headTitleController_2headTitle HIT_X_FS_ROUNDS");
				// Queued "HIT_X_FS_ROUNDS".
				ContextMarshaller.Marshal(Game, () => _headTitleController_2headTitle.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS")));
			} else {
				// Direct send.
				_headTitleController_2headTitle.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS"));
			}
		}

		// Method headTitleController_2headTitle_HIT_X_FS_ROUNDS_ON_MACHINE
		public void headTitleController_2headTitle_HIT_X_FS_ROUNDS_ON_MACHINE_Sync(bool marshal = true)
		{
			// The `_ON_MACHINE` variant.
			if (marshal) {
				Log.Info("Sending event headTitleController_2headTitle HIT_X_FS_ROUNDS_ON_MACHINE");
				// Queued for the title node.
				ContextMarshaller.Marshal(Game, () => _headTitleController_2headTitle.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS_ON_MACHINE")));
			} else {
				// Sent now.
				_headTitleController_2headTitle.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS_ON_MACHINE"));
			}
		}

		// Method headTitleController_2headTitle_PLAY_X_SPINS_IN_MAX_BET
		public void headTitleController_2headTitle_PLAY_X_SPINS_IN_MAX_BET_Sync(bool marshal = true)
		{
			// Same two branches.
			if (marshal) {
				Log.Info("Sending event headTitleController_2headTitle PLAY_X_SPINS_IN_MAX_BET");
				// Queued "PLAY_X_SPINS_IN_MAX_BET".
				ContextMarshaller.Marshal(Game, () => _headTitleController_2headTitle.StateMachine.SendEvent(new ParamEvent<string>("PLAY_X_SPINS_IN_MAX_BET")));
			} else {
				// Direct, no log.
				_headTitleController_2headTitle.StateMachine.SendEvent(new ParamEvent<string>("PLAY_X_SPINS_IN_MAX_BET"));
			}
		}

		// Method headTitleController_2headTitle_MEGAWIN_X_TIMES
		public void headTitleController_2headTitle_MEGAWIN_X_TIMES_Sync(bool marshal = true)
		{
			// Marshalled by default.
			if (marshal) {
				Log.Info("Sending event headTitleController_2headTitle MEGAWIN_X_TIMES");
				// Queued "MEGAWIN_X_TIMES".
				ContextMarshaller.Marshal(Game, () => _headTitleController_2headTitle.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES")));
			} else {
				// Immediate send.
				_headTitleController_2headTitle.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES"));
			}
		}

		// Method headTitleController_2headTitle_WIN_X_RESPINS_ON_MACHINE
		public void headTitleController_2headTitle_WIN_X_RESPINS_ON_MACHINE_Sync(bool marshal = true)
		{
			// Separate from `WIN_X_RESPINS_Sync`.
			if (marshal) {
				Log.Info("Sending event headTitleController_2headTitle WIN_X_RESPINS_ON_MACHINE");
				// Queued for controller 2's title.
				ContextMarshaller.Marshal(Game, () => _headTitleController_2headTitle.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS_ON_MACHINE")));
			} else {
				// Direct send.
				_headTitleController_2headTitle.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS_ON_MACHINE"));
			}
		}

		// Method headTitleController_2headTitle_MEGAWIN_X_TIMES_ON_MACHINE
		public void headTitleController_2headTitle_MEGAWIN_X_TIMES_ON_MACHINE_Sync(bool marshal = true)
		{
			// Same pattern.
			if (marshal) {
				Log.Info("Sending event headTitleController_2headTitle MEGAWIN_X_TIMES_ON_MACHINE");
				// Queued "MEGAWIN_X_TIMES_ON_MACHINE".
				ContextMarshaller.Marshal(Game, () => _headTitleController_2headTitle.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES_ON_MACHINE")));
			} else {
				// Sent immediately.
				_headTitleController_2headTitle.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES_ON_MACHINE"));
			}
		}

		// Method headTitleController_2headTitle_EPICWIN_X_TIMES
		public void headTitleController_2headTitle_EPICWIN_X_TIMES_Sync(bool marshal = true)
		{
			// Marshalled unless false is passed.
			if (marshal) {
				Log.Info("Sending event headTitleController_2headTitle EPICWIN_X_TIMES");
				// Queued "EPICWIN_X_TIMES".
				ContextMarshaller.Marshal(Game, () => _headTitleController_2headTitle.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES")));
			} else {
				// Direct, unlogged.
				_headTitleController_2headTitle.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES"));
			}
		}

		// Method headTitleController_2headTitle_EPICWIN_X_TIMES_ON_MACHINE
		public void headTitleController_2headTitle_EPICWIN_X_TIMES_ON_MACHINE_Sync(bool marshal = true)
		{
			// The `_ON_MACHINE` form.
			if (marshal) {
				Log.Info("Sending event headTitleController_2headTitle EPICWIN_X_TIMES_ON_MACHINE");
				// Queued for the title node.
				ContextMarshaller.Marshal(Game, () => _headTitleController_2headTitle.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES_ON_MACHINE")));
			} else {
				// Immediate send.
				_headTitleController_2headTitle.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES_ON_MACHINE"));
			}
		}

		// Method headTitleController_2headTitle_WIN_X_RESPINS
		public void headTitleController_2headTitle_WIN_X_RESPINS_Sync(bool marshal = true)
		{
			// Controller 2's last title `_Sync` sender.
			if (marshal) {
				Log.Info("Sending event headTitleController_2headTitle WIN_X_RESPINS");
				// Queued "WIN_X_RESPINS".
				ContextMarshaller.Marshal(Game, () => _headTitleController_2headTitle.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS")));
			} else {
				// Direct send.
				_headTitleController_2headTitle.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS"));
			}
		}

		// Method headTitleController_1_headTitleController_dis
		public void headTitleController_1_headTitleController_dis_Sync(bool marshal = true)
		{
			// Controller 1's title controller `_Sync` senders start here.
			if (marshal) {
				Log.Info("Sending event headTitleController_1 headTitleController_dis");
				// Queued for `_headTitleController_1`.
				ContextMarshaller.Marshal(Game, () => _headTitleController_1.StateMachine.SendEvent(new ParamEvent<string>("headTitleController_dis")));
			} else {
				// Sent now.
				_headTitleController_1.StateMachine.SendEvent(new ParamEvent<string>("headTitleController_dis"));
			}
		}

		// Method headTitleController_1_headTitleController_default
		public void headTitleController_1_headTitleController_default_Sync(bool marshal = true)
		{
			// Marshalled by default.
			if (marshal) {
				Log.Info("Sending event headTitleController_1 headTitleController_default");
				// Queued "headTitleController_default".
				ContextMarshaller.Marshal(Game, () => _headTitleController_1.StateMachine.SendEvent(new ParamEvent<string>("headTitleController_default")));
			} else {
				// Direct, no log.
				_headTitleController_1.StateMachine.SendEvent(new ParamEvent<string>("headTitleController_default"));
			}
		}

		// Method headTitleController_1headTitle_BIGWIN_X_TIMES_ON_MACHINE
		public void headTitleController_1headTitle_BIGWIN_X_TIMES_ON_MACHINE_Sync(bool marshal = true)
		{
			// Controller 1's title `_Sync` senders start here.
			if (marshal) {
				Log.Info("Sending event headTitleController_1headTitle BIGWIN_X_TIMES_ON_MACHINE");
				// Queued for `_headTitleController_1headTitle`.
				ContextMarshaller.Marshal(Game, () => _headTitleController_1headTitle.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES_ON_MACHINE")));
			} else {
				// Immediate send.
				_headTitleController_1headTitle.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES_ON_MACHINE"));
			}
		}

		// Method headTitleController_1headTitle_BIGWIN_X_TIMES
		public void headTitleController_1headTitle_BIGWIN_X_TIMES_Sync(bool marshal = true)
		{
			// Same shape.
			if (marshal) {
				Log.Info("Sending event headTitleController_1headTitle BIGWIN_X_TIMES");
				// Queued "BIGWIN_X_TIMES".
				ContextMarshaller.Marshal(Game, () => _headTitleController_1headTitle.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES")));
			} else {
				// Direct send.
				_headTitleController_1headTitle.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES"));
			}
		}

		// Method headTitleController_1headTitle_HIT_X_FS_ROUNDS
		public void headTitleController_1headTitle_HIT_X_FS_ROUNDS_Sync(bool marshal = true)
		{
			// Marshalled unless false is passed.
			if (marshal) {
				Log.Info("Sending event headTitleController_1headTitle HIT_X_FS_ROUNDS");
				// Queued "HIT_X_FS_ROUNDS".
				ContextMarshaller.Marshal(Game, () => _headTitleController_1headTitle.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS")));
			} else {
				// Sent immediately.
				_headTitleController_1headTitle.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS"));
			}
		}

		// Method headTitleController_1headTitle_HIT_X_FS_ROUNDS_ON_MACHINE
		public void headTitleController_1headTitle_HIT_X_FS_ROUNDS_ON_MACHINE_Sync(bool marshal = true)
		{
			// The `_ON_MACHINE` variant.
			if (marshal) {
				Log.Info("Sending event headTitleController_1headTitle HIT_X_FS_ROUNDS_ON_MACHINE");
				// Queued for controller 1's title.
				ContextMarshaller.Marshal(Game, () => _headTitleController_1headTitle.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS_ON_MACHINE")));
			} else {
				// Direct, unlogged.
				_headTitleController_1headTitle.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS_ON_MACHINE"));
			}
		}

		// Method headTitleController_1headTitle_PLAY_X_SPINS_IN_MAX_BET
		public void headTitleController_1headTitle_PLAY_X_SPINS_IN_MAX_BET_Sync(bool marshal = true)
		{
			// Same two branches.
			if (marshal) {
				Log.Info("Sending event headTitleController_1headTitle PLAY_X_SPINS_IN_MAX_BET");
				// Queued "PLAY_X_SPINS_IN_MAX_BET".
				ContextMarshaller.Marshal(Game, () => _headTitleController_1headTitle.StateMachine.SendEvent(new ParamEvent<string>("PLAY_X_SPINS_IN_MAX_BET")));
			} else {
				// Immediate send.
				_headTitleController_1headTitle.StateMachine.SendEvent(new ParamEvent<string>("PLAY_X_SPINS_IN_MAX_BET"));
			}
		}

		// Method headTitleController_1headTitle_MEGAWIN_X_TIMES
		public void headTitleController_1headTitle_MEGAWIN_X_TIMES_Sync(bool marshal = true)
		{
			// Marshalled by default.
			if (marshal) {
				Log.Info("Sending event headTitleController_1headTitle MEGAWIN_X_TIMES");
				// Queued "MEGAWIN_X_TIMES".
				ContextMarshaller.Marshal(Game, () => _headTitleController_1headTitle.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES")));
			} else {
				// Direct send.
				_headTitleController_1headTitle.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES"));
			}
		}

		// Method headTitleController_1headTitle_WIN_X_RESPINS_ON_MACHINE
		public void headTitleController_1headTitle_WIN_X_RESPINS_ON_MACHINE_Sync(bool marshal = true)
		{
			// Its own event, not a variant flag.
			if (marshal) {
				Log.Info("Sending event headTitleController_1headTitle WIN_X_RESPINS_ON_MACHINE");
				// Queued "WIN_X_RESPINS_ON_MACHINE".
				ContextMarshaller.Marshal(Game, () => _headTitleController_1headTitle.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS_ON_MACHINE")));
			} else {
				// Sent now.
				_headTitleController_1headTitle.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS_ON_MACHINE"));
			}
		}

		// Method headTitleController_1headTitle_MEGAWIN_X_TIMES_ON_MACHINE
		public void headTitleController_1headTitle_MEGAWIN_X_TIMES_ON_MACHINE_Sync(bool marshal = true)
		{
			// Same pattern.
			if (marshal) {
				Log.Info("Sending event headTitleController_1headTitle MEGAWIN_X_TIMES_ON_MACHINE");
				// Queued "MEGAWIN_X_TIMES_ON_MACHINE".
				ContextMarshaller.Marshal(Game, () => _headTitleController_1headTitle.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES_ON_MACHINE")));
			} else {
				// Direct, no log.
				_headTitleController_1headTitle.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES_ON_MACHINE"));
			}
		}

		// Method headTitleController_1headTitle_EPICWIN_X_TIMES
		public void headTitleController_1headTitle_EPICWIN_X_TIMES_Sync(bool marshal = true)
		{
			// Marshalled unless false is passed.
			if (marshal) {
				Log.Info("Sending event headTitleController_1headTitle EPICWIN_X_TIMES");
				// Queued "EPICWIN_X_TIMES".
				ContextMarshaller.Marshal(Game, () => _headTitleController_1headTitle.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES")));
			} else {
				// Immediate send.
				_headTitleController_1headTitle.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES"));
			}
		}

		// Method headTitleController_1headTitle_EPICWIN_X_TIMES_ON_MACHINE
		public void headTitleController_1headTitle_EPICWIN_X_TIMES_ON_MACHINE_Sync(bool marshal = true)
		{
			// The `_ON_MACHINE` form.
			if (marshal) {
				Log.Info("Sending event headTitleController_1headTitle EPICWIN_X_TIMES_ON_MACHINE");
				// Queued for the title node.
				ContextMarshaller.Marshal(Game, () => _headTitleController_1headTitle.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES_ON_MACHINE")));
			} else {
				// Direct send.
				_headTitleController_1headTitle.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES_ON_MACHINE"));
			}
		}

		// Method headTitleController_1headTitle_WIN_X_RESPINS
		public void headTitleController_1headTitle_WIN_X_RESPINS_Sync(bool marshal = true)
		{
			// Controller 1's last title `_Sync` sender.
			if (marshal) {
				Log.Info("Sending event headTitleController_1headTitle WIN_X_RESPINS");
				// Queued "WIN_X_RESPINS".
				ContextMarshaller.Marshal(Game, () => _headTitleController_1headTitle.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS")));
			} else {
				// Sent immediately.
				_headTitleController_1headTitle.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS"));
			}
		}

		// Method headTitleController_0_headTitleController_dis
		public void headTitleController_0_headTitleController_dis_Sync(bool marshal = true)
		{
			// Controller 0's title controller `_Sync` senders start here.
			if (marshal) {
				Log.Info("Sending event headTitleController_0 headTitleController_dis");
				// Queued for `_headTitleController_0`.
				ContextMarshaller.Marshal(Game, () => _headTitleController_0.StateMachine.SendEvent(new ParamEvent<string>("headTitleController_dis")));
			} else {
				// Direct, unlogged.
				_headTitleController_0.StateMachine.SendEvent(new ParamEvent<string>("headTitleController_dis"));
			}
		}

		// Method headTitleController_0_headTitleController_default
		public void headTitleController_0_headTitleController_default_Sync(bool marshal = true)
		{
			// Marshalled by default.
			if (marshal) {
				Log.Info("Sending event headTitleController_0 headTitleController_default");
				// Queued "headTitleController_default".
				ContextMarshaller.Marshal(Game, () => _headTitleController_0.StateMachine.SendEvent(new ParamEvent<string>("headTitleController_default")));
			} else {
				// Immediate send.
				_headTitleController_0.StateMachine.SendEvent(new ParamEvent<string>("headTitleController_default"));
			}
		}

		// Method headTitleController_0headTitle_BIGWIN_X_TIMES_ON_MACHINE
		public void headTitleController_0headTitle_BIGWIN_X_TIMES_ON_MACHINE_Sync(bool marshal = true)
		{
			// Controller 0's title `_Sync` senders start here.
			if (marshal) {
				Log.Info("Sending event headTitleController_0headTitle BIGWIN_X_TIMES_ON_MACHINE");
				// Queued for `_headTitleController_0headTitle`.
				ContextMarshaller.Marshal(Game, () => _headTitleController_0headTitle.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES_ON_MACHINE")));
			} else {
				// Direct send.
				_headTitleController_0headTitle.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES_ON_MACHINE"));
			}
		}

		// Method headTitleController_0headTitle_BIGWIN_X_TIMES
		public void headTitleController_0headTitle_BIGWIN_X_TIMES_Sync(bool marshal = true)
		{
			// Same shape.
			if (marshal) {
				Log.Info("Sending event headTitleController_0headTitle BIGWIN_X_TIMES");
				// Queued "BIGWIN_X_TIMES".
				ContextMarshaller.Marshal(Game, () => _headTitleController_0headTitle.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES")));
			} else {
				// Sent now.
				_headTitleController_0headTitle.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES"));
			}
		}

		// Method headTitleController_0headTitle_HIT_X_FS_ROUNDS
		public void headTitleController_0headTitle_HIT_X_FS_ROUNDS_Sync(bool marshal = true)
		{
			// Marshalled unless false is passed.
			if (marshal) {
				Log.Info("Sending event headTitleController_0headTitle HIT_X_FS_ROUNDS");
				// Queued "HIT_X_FS_ROUNDS".
				ContextMarshaller.Marshal(Game, () => _headTitleController_0headTitle.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS")));
			} else {
				// Direct, no log.
				_headTitleController_0headTitle.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS"));
			}
		}

		// Method headTitleController_0headTitle_HIT_X_FS_ROUNDS_ON_MACHINE
		public void headTitleController_0headTitle_HIT_X_FS_ROUNDS_ON_MACHINE_Sync(bool marshal = true)
		{
			// The `_ON_MACHINE` variant.
			if (marshal) {
				Log.Info("Sending event headTitleController_0headTitle HIT_X_FS_ROUNDS_ON_MACHINE");
				// Queued for controller 0's title.
				ContextMarshaller.Marshal(Game, () => _headTitleController_0headTitle.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS_ON_MACHINE")));
			} else {
				// Immediate send.
				_headTitleController_0headTitle.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS_ON_MACHINE"));
			}
		}

		// Method headTitleController_0headTitle_PLAY_X_SPINS_IN_MAX_BET
		public void headTitleController_0headTitle_PLAY_X_SPINS_IN_MAX_BET_Sync(bool marshal = true)
		{
			// Same two branches.
			if (marshal) {
				Log.Info("Sending event headTitleController_0headTitle PLAY_X_SPINS_IN_MAX_BET");
				// Queued "PLAY_X_SPINS_IN_MAX_BET".
				ContextMarshaller.Marshal(Game, () => _headTitleController_0headTitle.StateMachine.SendEvent(new ParamEvent<string>("PLAY_X_SPINS_IN_MAX_BET")));
			} else {
				// Direct send.
				_headTitleController_0headTitle.StateMachine.SendEvent(new ParamEvent<string>("PLAY_X_SPINS_IN_MAX_BET"));
			}
		}

		// Method headTitleController_0headTitle_MEGAWIN_X_TIMES
		public void headTitleController_0headTitle_MEGAWIN_X_TIMES_Sync(bool marshal = true)
		{
			// Marshalled by default.
			if (marshal) {
				Log.Info("Sending event headTitleController_0headTitle MEGAWIN_X_TIMES");
				// Queued "MEGAWIN_X_TIMES".
				ContextMarshaller.Marshal(Game, () => _headTitleController_0headTitle.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES")));
			} else {
				// Sent immediately.
				_headTitleController_0headTitle.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES"));
			}
		}

		// Method headTitleController_0headTitle_WIN_X_RESPINS_ON_MACHINE
		public void headTitleController_0headTitle_WIN_X_RESPINS_ON_MACHINE_Sync(bool marshal = true)
		{
			// A separate event from `WIN_X_RESPINS`.
			if (marshal) {
				Log.Info("Sending event headTitleController_0headTitle WIN_X_RESPINS_ON_MACHINE");
				// Queued "WIN_X_RESPINS_ON_MACHINE".
				ContextMarshaller.Marshal(Game, () => _headTitleController_0headTitle.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS_ON_MACHINE")));
			} else {
				// Direct, unlogged.
				_headTitleController_0headTitle.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS_ON_MACHINE"));
			}
		}

		// Method headTitleController_0headTitle_MEGAWIN_X_TIMES_ON_MACHINE
		public void headTitleController_0headTitle_MEGAWIN_X_TIMES_ON_MACHINE_Sync(bool marshal = true)
		{
			// Same pattern.
			if (marshal) {
				Log.Info("Sending event headTitleController_0headTitle MEGAWIN_X_TIMES_ON_MACHINE");
				// Queued "MEGAWIN_X_TIMES_ON_MACHINE".
				ContextMarshaller.Marshal(Game, () => _headTitleController_0headTitle.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES_ON_MACHINE")));
			} else {
				// Immediate send.
				_headTitleController_0headTitle.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES_ON_MACHINE"));
			}
		}

		// Method headTitleController_0headTitle_EPICWIN_X_TIMES
		public void headTitleController_0headTitle_EPICWIN_X_TIMES_Sync(bool marshal = true)
		{
			// Marshalled unless false is passed.
			if (marshal) {
				Log.Info("Sending event headTitleController_0headTitle EPICWIN_X_TIMES");
				// Queued "EPICWIN_X_TIMES".
				ContextMarshaller.Marshal(Game, () => _headTitleController_0headTitle.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES")));
			} else {
				// Direct send.
				_headTitleController_0headTitle.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES"));
			}
		}

		// Method headTitleController_0headTitle_EPICWIN_X_TIMES_ON_MACHINE
		public void headTitleController_0headTitle_EPICWIN_X_TIMES_ON_MACHINE_Sync(bool marshal = true)
		{
			// The `_ON_MACHINE` form.
			if (marshal) {
				Log.Info("Sending event headTitleController_0headTitle EPICWIN_X_TIMES_ON_MACHINE");
				// Queued for the title node.
				ContextMarshaller.Marshal(Game, () => _headTitleController_0headTitle.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES_ON_MACHINE")));
			} else {
				// Sent now.
				_headTitleController_0headTitle.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES_ON_MACHINE"));
			}
		}

		// Method headTitleController_0headTitle_WIN_X_RESPINS
		public void headTitleController_0headTitle_WIN_X_RESPINS_Sync(bool marshal = true)
		{
			// The last title `_Sync` sender in the class.
			if (marshal) {
				Log.Info("Sending event headTitleController_0headTitle WIN_X_RESPINS");
				// Queued "WIN_X_RESPINS".
				ContextMarshaller.Marshal(Game, () => _headTitleController_0headTitle.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS")));
			} else {
				// Direct, no log.
				_headTitleController_0headTitle.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS"));
			}
		}

		// Method arrowBtn_up2
		public void arrowBtn_up2_Sync(bool marshal = true)
		{
			// The arrow button `_Sync` senders start here and target `_arrowBtn`.
			if (marshal) {
				Log.Info("Sending event arrowBtn up2");
				// Queued "up2".
				ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
			} else {
				// Immediate send.
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
			}
		}

		// Method arrowBtn_dis
		public void arrowBtn_dis_Sync(bool marshal = true)
		{
			// Marshalled by default.
			if (marshal) {
				Log.Info("Sending event arrowBtn dis");
				// Queued "dis" for the button only.
				ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			} else {
				// Direct send.
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		// Method arrowBtn_up
		public void arrowBtn_up_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event arrowBtn up");
				// Queued "up".
				ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			} else {
				// Sent immediately, without a log line.
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		#endregion

		#region Events for buttons
		
		/// <summary>
		/// Runs whenever `infoBtn` raises `Clicked`, because `InitializeComponent` subscribes it.
		/// It is virtual, so a subclass that overrides it must call base, or the `infoBtnClicked`
		/// subscribers are no longer raised.
		/// </summary>
		protected virtual void OninfoBtnClicked()
		{
			// Logged on every click, even when nobody is subscribed.
			Log.Info("infoBtnClicked");
			// A C# event is null when it has no subscribers. Invoking it without this check would
			// throw.
			if (infoBtnClicked != null)
			{
				// Handlers run in subscription order on the thread that raised `Clicked`. An
				// exception from one skips the rest and propagates back to the caller.
				infoBtnClicked();
			}
		}
		
		/// <summary>
		/// Same pattern as the info button, driven by `arrowBtn.Clicked`.
		/// </summary>
		protected virtual void OnarrowBtnClicked()
		{
			// Logged on every click, even when nobody is subscribed.
			Log.Info("arrowBtnClicked");
			// The event is null when nothing is subscribed.
			if (arrowBtnClicked != null)
			{
				// The event is a plain Action and passes no arguments. A subscriber that needs to
				// know which view fired must capture it when subscribing.
				arrowBtnClicked();
			}
		}
		
		#endregion
				
		/// <summary>
		/// If Dispose is called we need to remove our events
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The button handlers are removed before the base dispose, so a click cannot reach
			// this view while or after the base tears it down.
			Log.Trace("Dispose");
			// The button fields stay null until `InitializeComponent` assigns them, so the check
			// keeps `Dispose` from throwing on a view whose lookups did not complete.
			if (_infoBtn != null)
				_infoBtn.Clicked -= OninfoBtnClicked;
			// Removing a handler that was never added has no effect, so this is harmless when
			// subscription did not happen.
			if (_arrowBtn != null)
				_arrowBtn.Clicked -= OnarrowBtnClicked;
			// The base dispose must run last and in every case, whether or not the buttons were
			// found.
			base.Dispose(disposing);
		}
    }
}

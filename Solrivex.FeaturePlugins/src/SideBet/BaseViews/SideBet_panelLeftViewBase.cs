/*
 * Wraps a scene subtree as a side-bet panel view. The constructor adopts the given root as a
 * child, then looks up a fixed set of named descendants, each search starting from a node found
 * just before it, and throws ViewVerificationException as soon as one is missing. After every
 * lookup succeeds, the two buttons' Clicked events are forwarded to this class's public events.
 * The rest of the class is pairs of methods that send a named string event to one node's state
 * machine. The plain method hands the send to Pulse.ContextMarshaller.MarshalAsync. The _Sync
 * method either goes through Marshal or sends directly on the caller's thread. Dispose removes the
 * two click handlers before calling the base disposal.
 */
using Pulse.Scene;
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.SideBet.BaseViews
{
	/// <summary>
	/// Every named-node field is set in the constructor through InitializeComponent. Once
	/// construction completes, none of them is null. Subclasses reach the nodes through the
	/// protected fields or the public accessors.
	/// </summary>
	public class SideBet_panelLeftViewBase : Node
	{
		/// <summary>
		/// One logger is shared by every instance. Lifecycle steps log at Trace level, and sent
		/// events and clicks log at Info.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SideBet_panelLeftViewBase");
		
		//Named Nodes
		#region NamedNodes
		protected Node _root;
		/// <summary>
		/// Found by searching from _root. It is also the node whose state machine receives the
		/// indicator contest events below.
		/// </summary>
		protected Node _contestController;
		/// <summary>
		/// Searched from _contestController, not from _root. It is the search start for both
		/// _panelBtn and _arrowBtn, so those two buttons must sit under it.
		/// </summary>
		protected Node _modes;
		protected ButtonNode _panelBtn;
		/// <summary>
		/// Searched from inside _panelBtn, so the indicator's nodes must be children of the button
		/// in the scene. _taskName, _taskCount and _spinLeftStates are all looked up from here.
		/// </summary>
		protected Node _indicatorSwitcher;
		protected BitmapTextNode _taskName;
		protected BitmapTextNode _taskCount;
		/// <summary>
		/// Parent scope for _spinsLeftText. It also has its own state machine, which the
		/// spinLeftStates_ methods drive.
		/// </summary>
		protected Node _spinLeftStates;
		protected BitmapTextNode _spinsLeftText;
		protected ButtonNode _arrowBtn;
		#endregion
		
		//Node accessors
		#region NodeAccessors
		public Node SceneRoot
		{
			// Returns the node passed to the constructor. That node is a child of this view, not
			// the view itself, so the two can differ in transform and state.
			get { return _root; }
		}
	
		public Node ContestController
		{
			get { return _contestController; }
		}
	
		public Node Modes
		{
			get { return _modes; }
		}
	
		public ButtonNode PanelBtn
		{
			get { return _panelBtn; }
		}
	
		public Node IndicatorSwitcher
		{
			get { return _indicatorSwitcher; }
		}
	
		/// <summary>
		/// The text nodes are exposed so callers can write task and spin values. This class never
		/// sets their text itself.
		/// </summary>
		public BitmapTextNode TaskName
		{
			get { return _taskName; }
		}
	
		public BitmapTextNode TaskCount
		{
			get { return _taskCount; }
		}
	
		public Node SpinLeftStates
		{
			get { return _spinLeftStates; }
		}
	
		public BitmapTextNode SpinsLeftText
		{
			get { return _spinsLeftText; }
		}
	
		public ButtonNode ArrowBtn
		{
			get { return _arrowBtn; }
		}
		#endregion
	
		/// <summary>
		/// Game and ContentManager are taken from the supplied root, so the view shares them with
		/// the subtree it wraps. A null root fails here before any lookup runs.
		/// </summary>
		public SideBet_panelLeftViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			
			// The bounds are copied before the root is attached, so the wrapper reports the same
			// rectangle as the content it holds.
			BoundingRect = root.BoundingRect;
			// The root is attached before verification. If InitializeComponent then throws, the
			// exception leaves the constructor with the root already added as a child.
			AddChild(root);
			
			// This call must come last, because the lookups and handler registration need the root
			// stored and attached first.
			InitializeComponent(root);
		}
	
		/// <summary>
		/// Adds only a trace line around the base behaviour. Subclasses overriding it should still
		/// call base so the node's own initialisation runs.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			
			base.OnInitialize();
		}
	
		/// <summary>
		/// Mirrors OnInitialize. It logs and then defers entirely to the base teardown.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			
			base.OnDeinitialize();
		}
	
		/// <summary>
		/// The order of lookups cannot be freely rearranged, because each search starts from a node
		/// assigned earlier in the same sequence. For example, _spinsLeftText is sought from
		/// _spinLeftStates, which is sought from _indicatorSwitcher, which is sought from
		/// _panelBtn. The first missing name throws, and later fields stay null. The click handlers
		/// are attached only after every lookup has passed, so a failed verification leaves no
		/// subscriptions on the buttons.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			//Find named Nodes
			#region FindNamed
			_root = root;
			_contestController = _root.BfSearch<Node>("contestController");
			if (_contestController == null)
				throw new ViewVerificationException("Can not find field _contestController");
			_modes = _contestController.BfSearch<Node>("Modes");
			if (_modes == null)
				throw new ViewVerificationException("Can not find field _modes");
			_panelBtn = _modes.BfSearch<ButtonNode>("panelBtn");
			if (_panelBtn == null)
				throw new ViewVerificationException("Can not find field _panelBtn");
			_indicatorSwitcher = _panelBtn.BfSearch<Node>("indicatorSwitcher");
			if (_indicatorSwitcher == null)
				throw new ViewVerificationException("Can not find field _indicatorSwitcher");
			_taskName = _indicatorSwitcher.BfSearch<BitmapTextNode>("taskName");
			if (_taskName == null)
				throw new ViewVerificationException("Can not find field _taskName");
			_taskCount = _indicatorSwitcher.BfSearch<BitmapTextNode>("taskCount");
			if (_taskCount == null)
				throw new ViewVerificationException("Can not find field _taskCount");
			_spinLeftStates = _indicatorSwitcher.BfSearch<Node>("spinLeftStates");
			if (_spinLeftStates == null)
				throw new ViewVerificationException("Can not find field _spinLeftStates");
			_spinsLeftText = _spinLeftStates.BfSearch<BitmapTextNode>("spinsLeftText");
			if (_spinsLeftText == null)
				throw new ViewVerificationException("Can not find field _spinsLeftText");
			_arrowBtn = _modes.BfSearch<ButtonNode>("arrowBtn");
			if (_arrowBtn == null)
				throw new ViewVerificationException("Can not find field _arrowBtn");
			#endregion
			
			//Register events
			#region RegisterEvents
			_panelBtn.Clicked += OnpanelBtnClicked;
			_arrowBtn.Clicked += OnarrowBtnClicked;
			#endregion
		}
	
		//Events triggers
		#region Events
		public void contestController_show_indicator_contests()
		{
			// The log line is written on the calling thread, before the send is queued. A log
			// entry therefore does not mean the state machine has already handled the event.
			Log.Info("Sending event contestController show_indicator_contests");
			
			// The lambda reads _contestController when it runs, not when it is queued. The method
			// returns without waiting for the state machine to process the event.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _contestController.StateMachine.SendEvent(new ParamEvent<string>("show_indicator_contests")));
		}
		
		/// <summary>
		/// With marshal left true, the send goes through ContextMarshaller.Marshal with the Game.
		/// Passing false skips marshalling and calls SendEvent on the current thread, which suits
		/// callers already running in the game's context.
		/// </summary>
		public void contestController_show_indicator_contests_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event contestController show_indicator_contests");
				
				Pulse.ContextMarshaller.Marshal(Game, () => _contestController.StateMachine.SendEvent(new ParamEvent<string>("show_indicator_contests")));
			}
			else
			{
				// This direct path writes no log line, so direct sends do not appear in the Info
				// log.
				_contestController.StateMachine.SendEvent(new ParamEvent<string>("show_indicator_contests"));
			}
		}
		
		/// <summary>
		/// Same pattern as the show methods, with a different event name for the contestController
		/// state machine. The name must match an event that state machine defines.
		/// </summary>
		public void contestController_hide_indicator_contests()
		{
			Log.Info("Sending event contestController hide_indicator_contests");
			
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _contestController.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator_contests")));
		}
		
		public void contestController_hide_indicator_contests_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event contestController hide_indicator_contests");
				
				Pulse.ContextMarshaller.Marshal(Game, () => _contestController.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator_contests")));
			}
			else
			{
				_contestController.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator_contests"));
			}
		}
		
		/// <summary>
		/// The string sent is exactly "stetic_hide_indicator". Renaming this method does not change
		/// the event the state machine receives.
		/// </summary>
		public void contestController_stetic_hide_indicator()
		{
			Log.Info("Sending event contestController stetic_hide_indicator");
			
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _contestController.StateMachine.SendEvent(new ParamEvent<string>("stetic_hide_indicator")));
		}
		
		public void contestController_stetic_hide_indicator_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event contestController stetic_hide_indicator");
				
				Pulse.ContextMarshaller.Marshal(Game, () => _contestController.StateMachine.SendEvent(new ParamEvent<string>("stetic_hide_indicator")));
			}
			else
			{
				_contestController.StateMachine.SendEvent(new ParamEvent<string>("stetic_hide_indicator"));
			}
		}
		
		/// <summary>
		/// The event name is sent exactly as "default_indocator_contests". Changing its spelling
		/// here would send an event under a different name.
		/// </summary>
		public void contestController_default_indocator_contests()
		{
			Log.Info("Sending event contestController default_indocator_contests");
			
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _contestController.StateMachine.SendEvent(new ParamEvent<string>("default_indocator_contests")));
		}
		
		public void contestController_default_indocator_contests_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event contestController default_indocator_contests");
				
				Pulse.ContextMarshaller.Marshal(Game, () => _contestController.StateMachine.SendEvent(new ParamEvent<string>("default_indocator_contests")));
			}
			else
			{
				_contestController.StateMachine.SendEvent(new ParamEvent<string>("default_indocator_contests"));
			}
		}
		
		/// <summary>
		/// From here to Modes_default, every pair targets the _modes node's state machine. The
		/// pairs differ only in the event string they send.
		/// </summary>
		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");
			
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		
		public void Modes_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes hide");
				
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		
		/// <summary>
		/// Sends "minimize_bonus". The separate minimize_to_minimize_bonus and
		/// minimize_bonus_to_minimize events below are distinct strings, each needing its own
		/// matching event in that state machine.
		/// </summary>
		public void Modes_minimize_bonus()
		{
			Log.Info("Sending event Modes minimize_bonus");
			
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
		}
		
		public void Modes_minimize_bonus_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes minimize_bonus");
				
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus"));
			}
		}
		
		public void Modes_minimize()
		{
			Log.Info("Sending event Modes minimize");
			
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
		}
		
		public void Modes_minimize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes minimize");
				
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize"));
			}
		}
		
		public void Modes_minimize_to_minimize_bonus()
		{
			Log.Info("Sending event Modes minimize_to_minimize_bonus");
			
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")));
		}
		
		public void Modes_minimize_to_minimize_bonus_Sync(bool marshal = true)
		{
			if (marshal)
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
		/// Sends "maximize" to _modes. Like the other Modes methods, it does not check the current
		/// state first; the state machine decides what the event does.
		/// </summary>
		public void Modes_maximize()
		{
			Log.Info("Sending event Modes maximize");
			
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
		}
		
		public void Modes_maximize_Sync(bool marshal = true)
		{
			if (marshal)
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
			if (marshal)
			{
				Log.Info("Sending event Modes maximize_bonus");
				
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus"));
			}
		}
		
		public void Modes_minimize_bonus_to_minimize()
		{
			Log.Info("Sending event Modes minimize_bonus_to_minimize");
			
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")));
		}
		
		public void Modes_minimize_bonus_to_minimize_Sync(bool marshal = true)
		{
			if (marshal)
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
		/// Sends the literal "default" to _modes. It is unrelated to the contestController
		/// "default_indocator_contests" event.
		/// </summary>
		public void Modes_default()
		{
			Log.Info("Sending event Modes default");
			
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}
		
		public void Modes_default_Sync(bool marshal = true)
		{
			if (marshal)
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
		/// These pairs drive the panel button's state machine. That is separate from its Clicked
		/// event, which InitializeComponent forwards to panelBtnClicked.
		/// </summary>
		public void panelBtn_dis()
		{
			Log.Info("Sending event panelBtn dis");
			
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		
		public void panelBtn_dis_Sync(bool marshal = true)
		{
			if (marshal)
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
		/// Sends "up" to _panelBtn. arrowBtn_up sends the same string to a different node's state
		/// machine.
		/// </summary>
		public void panelBtn_up()
		{
			Log.Info("Sending event panelBtn up");
			
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		
		public void panelBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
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
		/// The indicatorSwitcher methods send state-change strings to the node nested inside
		/// _panelBtn. The event names are distinct strings, for example "regular_challengeActive"
		/// versus "challengeActive_regular".
		/// </summary>
		public void indicatorSwitcher_regular_challengeActive()
		{
			Log.Info("Sending event indicatorSwitcher regular_challengeActive");
			
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("regular_challengeActive")));
		}
		
		public void indicatorSwitcher_regular_challengeActive_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event indicatorSwitcher regular_challengeActive");
				
				Pulse.ContextMarshaller.Marshal(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("regular_challengeActive")));
			}
			else
			{
				_indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("regular_challengeActive"));
			}
		}
		
		public void indicatorSwitcher_challengeActive_regular()
		{
			Log.Info("Sending event indicatorSwitcher challengeActive_regular");
			
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("challengeActive_regular")));
		}
		
		public void indicatorSwitcher_challengeActive_regular_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event indicatorSwitcher challengeActive_regular");
				
				Pulse.ContextMarshaller.Marshal(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("challengeActive_regular")));
			}
			else
			{
				_indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("challengeActive_regular"));
			}
		}
		
		/// <summary>
		/// Sends "challengeActive", which is a distinct string from "challengeActive_anim" and from
		/// the two regular/challengeActive events above.
		/// </summary>
		public void indicatorSwitcher_challengeActive()
		{
			Log.Info("Sending event indicatorSwitcher challengeActive");
			
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("challengeActive")));
		}
		
		public void indicatorSwitcher_challengeActive_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event indicatorSwitcher challengeActive");
				
				Pulse.ContextMarshaller.Marshal(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("challengeActive")));
			}
			else
			{
				_indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("challengeActive"));
			}
		}
		
		public void indicatorSwitcher_challengeActive_anim()
		{
			Log.Info("Sending event indicatorSwitcher challengeActive_anim");
			
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("challengeActive_anim")));
		}
		
		public void indicatorSwitcher_challengeActive_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event indicatorSwitcher challengeActive_anim");
				
				Pulse.ContextMarshaller.Marshal(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("challengeActive_anim")));
			}
			else
			{
				_indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("challengeActive_anim"));
			}
		}
		
		/// <summary>
		/// Sends "regular" to _indicatorSwitcher. Its Sync variant follows the same marshal switch
		/// as every other pair.
		/// </summary>
		public void indicatorSwitcher_regular()
		{
			Log.Info("Sending event indicatorSwitcher regular");
			
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("regular")));
		}
		
		public void indicatorSwitcher_regular_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event indicatorSwitcher regular");
				
				Pulse.ContextMarshaller.Marshal(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("regular")));
			}
			else
			{
				_indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("regular"));
			}
		}
		
		/// <summary>
		/// The spinLeftStates methods target the node that holds _spinsLeftText. Each string, such
		/// as "spinsLeft_dis" or "freeSpins_spinsLeft_dis", is sent verbatim with no validation.
		/// </summary>
		public void spinLeftStates_spinsLeft_dis()
		{
			Log.Info("Sending event spinLeftStates spinsLeft_dis");
			
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _spinLeftStates.StateMachine.SendEvent(new ParamEvent<string>("spinsLeft_dis")));
		}
		
		public void spinLeftStates_spinsLeft_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event spinLeftStates spinsLeft_dis");
				
				Pulse.ContextMarshaller.Marshal(Game, () => _spinLeftStates.StateMachine.SendEvent(new ParamEvent<string>("spinsLeft_dis")));
			}
			else
			{
				_spinLeftStates.StateMachine.SendEvent(new ParamEvent<string>("spinsLeft_dis"));
			}
		}
		
		public void spinLeftStates_freeSpins_static()
		{
			Log.Info("Sending event spinLeftStates freeSpins_static");
			
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _spinLeftStates.StateMachine.SendEvent(new ParamEvent<string>("freeSpins_static")));
		}
		
		public void spinLeftStates_freeSpins_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event spinLeftStates freeSpins_static");
				
				Pulse.ContextMarshaller.Marshal(Game, () => _spinLeftStates.StateMachine.SendEvent(new ParamEvent<string>("freeSpins_static")));
			}
			else
			{
				_spinLeftStates.StateMachine.SendEvent(new ParamEvent<string>("freeSpins_static"));
			}
		}
		
		public void spinLeftStates_spinsLeft_freeSpins()
		{
			Log.Info("Sending event spinLeftStates spinsLeft_freeSpins");
			
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _spinLeftStates.StateMachine.SendEvent(new ParamEvent<string>("spinsLeft_freeSpins")));
		}
		
		public void spinLeftStates_spinsLeft_freeSpins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event spinLeftStates spinsLeft_freeSpins");
				
				Pulse.ContextMarshaller.Marshal(Game, () => _spinLeftStates.StateMachine.SendEvent(new ParamEvent<string>("spinsLeft_freeSpins")));
			}
			else
			{
				_spinLeftStates.StateMachine.SendEvent(new ParamEvent<string>("spinsLeft_freeSpins"));
			}
		}
		
		/// <summary>
		/// Sends "freeSpins_spinsLeft". "spinsLeft_freeSpins" above is the reversed name and is a
		/// separate event string.
		/// </summary>
		public void spinLeftStates_freeSpins_spinsLeft()
		{
			Log.Info("Sending event spinLeftStates freeSpins_spinsLeft");
			
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _spinLeftStates.StateMachine.SendEvent(new ParamEvent<string>("freeSpins_spinsLeft")));
		}
		
		public void spinLeftStates_freeSpins_spinsLeft_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event spinLeftStates freeSpins_spinsLeft");
				
				Pulse.ContextMarshaller.Marshal(Game, () => _spinLeftStates.StateMachine.SendEvent(new ParamEvent<string>("freeSpins_spinsLeft")));
			}
			else
			{
				_spinLeftStates.StateMachine.SendEvent(new ParamEvent<string>("freeSpins_spinsLeft"));
			}
		}
		
		public void spinLeftStates_freeSpins_spinsLeft_dis()
		{
			Log.Info("Sending event spinLeftStates freeSpins_spinsLeft_dis");
			
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _spinLeftStates.StateMachine.SendEvent(new ParamEvent<string>("freeSpins_spinsLeft_dis")));
		}
		
		public void spinLeftStates_freeSpins_spinsLeft_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event spinLeftStates freeSpins_spinsLeft_dis");
				
				Pulse.ContextMarshaller.Marshal(Game, () => _spinLeftStates.StateMachine.SendEvent(new ParamEvent<string>("freeSpins_spinsLeft_dis")));
			}
			else
			{
				_spinLeftStates.StateMachine.SendEvent(new ParamEvent<string>("freeSpins_spinsLeft_dis"));
			}
		}
		
		public void spinLeftStates_freeSpins_dis()
		{
			Log.Info("Sending event spinLeftStates freeSpins_dis");
			
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _spinLeftStates.StateMachine.SendEvent(new ParamEvent<string>("freeSpins_dis")));
		}
		
		public void spinLeftStates_freeSpins_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event spinLeftStates freeSpins_dis");
				
				Pulse.ContextMarshaller.Marshal(Game, () => _spinLeftStates.StateMachine.SendEvent(new ParamEvent<string>("freeSpins_dis")));
			}
			else
			{
				_spinLeftStates.StateMachine.SendEvent(new ParamEvent<string>("freeSpins_dis"));
			}
		}
		
		public void spinLeftStates_spinsLeft_freeSpins_dis()
		{
			Log.Info("Sending event spinLeftStates spinsLeft_freeSpins_dis");
			
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _spinLeftStates.StateMachine.SendEvent(new ParamEvent<string>("spinsLeft_freeSpins_dis")));
		}
		
		public void spinLeftStates_spinsLeft_freeSpins_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event spinLeftStates spinsLeft_freeSpins_dis");
				
				Pulse.ContextMarshaller.Marshal(Game, () => _spinLeftStates.StateMachine.SendEvent(new ParamEvent<string>("spinsLeft_freeSpins_dis")));
			}
			else
			{
				_spinLeftStates.StateMachine.SendEvent(new ParamEvent<string>("spinsLeft_freeSpins_dis"));
			}
		}
		
		/// <summary>
		/// Sends "spinsLeft_static", the spinsLeft counterpart of "freeSpins_static" sent by
		/// spinLeftStates_freeSpins_static.
		/// </summary>
		public void spinLeftStates_spinsLeft_static()
		{
			Log.Info("Sending event spinLeftStates spinsLeft_static");
			
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _spinLeftStates.StateMachine.SendEvent(new ParamEvent<string>("spinsLeft_static")));
		}
		
		public void spinLeftStates_spinsLeft_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event spinLeftStates spinsLeft_static");
				
				Pulse.ContextMarshaller.Marshal(Game, () => _spinLeftStates.StateMachine.SendEvent(new ParamEvent<string>("spinsLeft_static")));
			}
			else
			{
				_spinLeftStates.StateMachine.SendEvent(new ParamEvent<string>("spinsLeft_static"));
			}
		}
		
		/// <summary>
		/// The arrowBtn methods target the arrow button's state machine. "up2" and "up" are sent as
		/// separate strings.
		/// </summary>
		public void arrowBtn_up2()
		{
			Log.Info("Sending event arrowBtn up2");
			
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
		}
		
		public void arrowBtn_up2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event arrowBtn up2");
				
				Pulse.ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
			}
			else
			{
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
			}
		}
		
		/// <summary>
		/// Sends "dis" to _arrowBtn. panelBtn_dis sends the same string to the panel button
		/// instead.
		/// </summary>
		public void arrowBtn_dis()
		{
			Log.Info("Sending event arrowBtn dis");
			
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		
		public void arrowBtn_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event arrowBtn dis");
				
				Pulse.ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		public void arrowBtn_up()
		{
			Log.Info("Sending event arrowBtn up");
			
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		
		public void arrowBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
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
		/// Subscribers receive no arguments, so they cannot tell from the call which instance
		/// raised it. Both events are null until something subscribes.
		/// </summary>
		public event Action panelBtnClicked;
		public event Action arrowBtnClicked;
		/// <summary>
		/// Attached to _panelBtn.Clicked in InitializeComponent. Being virtual, subclasses can
		/// override it. An override that skips base will neither log nor raise panelBtnClicked.
		/// </summary>
		protected virtual void OnpanelBtnClicked()
		{
			Log.Info("panelBtnClicked");
			// With no subscribers the event field is null. The check turns the click into a log
			// line only, instead of a NullReferenceException.
			if (panelBtnClicked != null) {
				panelBtnClicked();
			}
		}
	
		/// <summary>
		/// Handles _arrowBtn.Clicked and follows the same pattern as OnpanelBtnClicked: it logs,
		/// then raises arrowBtnClicked only when it has subscribers.
		/// </summary>
		protected virtual void OnarrowBtnClicked()
		{
			Log.Info("arrowBtnClicked");
			if (arrowBtnClicked != null) {
				arrowBtnClicked();
			}
		}
		#endregion
		
		//Cleanup
		#region Cleanup
		protected override void Dispose (bool disposing)
		{
			Log.Trace("Dispose");
			
			// The null checks let Dispose run even when InitializeComponent stopped before a
			// button field was assigned. Unsubscribing a handler that was never added has no
			// effect.
			if (_panelBtn != null) _panelBtn.Clicked -= OnpanelBtnClicked;
			if (_arrowBtn != null) _arrowBtn.Clicked -= OnarrowBtnClicked;
			
			// Handlers are removed before base disposal, so the buttons stop calling into this
			// view before its children are torn down.
			base.Dispose(disposing);
		}
		#endregion
	}
}

/*
 * Wraps a loaded popup scene tree and gives callers typed access to its named nodes: a "Modes"
 * node, eight ok buttons, a close button, eight machine icon holders and a level text node. The
 * constructor adopts the root as a child and resolves every node by name, throwing at the first
 * one missing. Button clicks are relayed from each ButtonNode's Clicked to a protected virtual
 * handler, which logs and raises a matching public event. In the other direction, paired methods
 * push named string events into the state machines of Modes or of single ok buttons, either queued
 * through ContextMarshaller.MarshalAsync or sent through Marshal or called directly. Dispose
 * unhooks the click handlers before handing off to the base node.
 */
using System;
using Pulse;
using Pulse.Events;
using Pulse.Input;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Utils;
using Solrivex.Machines;
using Solrivex.Common.View;
using Solrivex.Shared;

namespace Solrivex.FeaturePlugins.LevelMap.BaseViews
{
    /// <summary>
    /// Derives from Node so the popup can sit in the scene graph itself, with the loaded content
    /// tree as its child.
    /// </summary>
    public class LevelUpMapPopupsUnlockPopupViewBase: Node
    {
        
        /// <summary>
        /// Returns the exact node passed to the constructor, which is also the child added there.
        /// </summary>
        public Node SceneRoot
        {
            get
            {
                return _root;
            }
        }
        
        /// <summary>
        /// Resolved by name with BfSearch starting at the root. Every other lookup searches under
        /// this node, not under the root, so a node placed outside "Modes" in the content is not
        /// found.
        /// </summary>
        public Node Modes
        {
            get
            {
                return _modes;
            }
        }
        
        /// <summary>
        /// Non-null once construction has finished, because InitializeComponent throws instead of
        /// leaving a lookup null. Its clicks reach callers as okBtn_8Clicked, and its state machine
        /// is driven by the okBtn_8_* methods.
        /// </summary>
        public ButtonNode OkBtn_8
   		{
			get
			{
				return _okBtn_8;
			}
		}

        public ButtonNode OkBtn_7
   		{
			get
			{
				return _okBtn_7;
			}
		}

        public ButtonNode OkBtn_6
   		{
			get
			{
				return _okBtn_6;
			}
		}

        public ButtonNode OkBtn_5
   		{
			get
			{
				return _okBtn_5;
			}
		}

        public ButtonNode OkBtn_4
   		{
			get
			{
				return _okBtn_4;
			}
		}

        /// <summary>
        /// A plain Node. This class looks it up and exposes it, but never subscribes to it or sends
        /// it events.
        /// </summary>
        public Node MachineIconHolder_8
   		{
			get
			{
				return _machineIconHolder_8;
			}
		}

        public Node MachineIconHolder_7
   		{
			get
			{
				return _machineIconHolder_7;
			}
		}

        public ButtonNode OkBtn_3
   		{
			get
			{
				return _okBtn_3;
			}
		}

        public Node MachineIconHolder_6
   		{
			get
			{
				return _machineIconHolder_6;
			}
		}

        /// <summary>
        /// The only button with no state-machine methods here. Its clicks surface as
        /// closeBtnClicked.
        /// </summary>
        public ButtonNode CloseBtn
   		{
			get
			{
				return _closeBtn;
			}
		}

        public Node MachineIconHolder_5
   		{
			get
			{
				return _machineIconHolder_5;
			}
		}

        /// <summary>
        /// A BitmapTextNode that this class never writes to, so any level text must be set by
        /// callers through this property.
        /// </summary>
        public BitmapTextNode LevelText
   		{
			get
			{
				return _levelText;
			}
		}

        public ButtonNode OkBtn_2
   		{
			get
			{
				return _okBtn_2;
			}
		}

        public Node MachineIconHolder_4
   		{
			get
			{
				return _machineIconHolder_4;
			}
		}

        public ButtonNode OkBtn_1
   		{
			get
			{
				return _okBtn_1;
			}
		}

        public Node MachineIconHolder_3
   		{
			get
			{
				return _machineIconHolder_3;
			}
		}

        public Node MachineIconHolder_1
   		{
			get
			{
				return _machineIconHolder_1;
			}
		}

        public Node MachineIconHolder_2
   		{
			get
			{
				return _machineIconHolder_2;
			}
		}

		/// <summary>
		/// Parameterless Action events, so a handler learns which button fired only from the event
		/// it subscribed to. Each is raised from its protected On...Clicked handler.
		/// </summary>
		public event Action okBtn_8Clicked;
		
		public event Action okBtn_7Clicked;
		
		public event Action okBtn_6Clicked;
		
		public event Action okBtn_5Clicked;
		
		public event Action okBtn_4Clicked;
		
		public event Action okBtn_3Clicked;
		
		/// <summary>
		/// Raised when the button found as "closeBtn" under Modes is clicked.
		/// </summary>
		public event Action closeBtnClicked;
		
		public event Action okBtn_2Clicked;
		
		public event Action okBtn_1Clicked;
		
        /// <summary>
        /// Static, so every instance of this popup writes to the same logger.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapPopupsUnlockPopupViewBase");

        /// <summary>
        /// The base Node is built from the root's Game and ContentManager, so this wrapper shares
        /// the root's game and content context. A null root fails on these reads, before anything
        /// else runs.
        /// </summary>
        public LevelUpMapPopupsUnlockPopupViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
		
			// Takes the root's bounds so the wrapper reports the same area as the content it
			// holds.
			BoundingRect = root.BoundingRect;
			// The root becomes the child of this node before the named nodes are resolved.
			AddChild(root);

			// If a lookup fails, the ViewVerificationException propagates out of the constructor
			// after the root has already been added as a child.
			InitializeComponent(root);
		}

		/// <summary>
		/// Adds only a trace line. An override in a subclass should still reach base.OnInitialize.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			
			base.OnInitialize();
		}
		
		/// <summary>
		/// Mirrors OnInitialize: it traces and then defers to the base.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			
			base.OnDeinitialize();
		}
	
		/// <summary>
		/// Resolves "Modes" from the root, then each of the other eighteen names under Modes,
		/// assigning each field in turn and throwing ViewVerificationException at the first null.
		/// Example: if "okBtn_6" is missing, _okBtn_8 and _okBtn_7 are set, the rest stay null, and
		/// none of the nine Clicked subscriptions at the end is made, because they all come after
		/// the last check.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");

			if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
	
			_okBtn_8 = _modes.BfSearch<ButtonNode>("okBtn_8");

			if (_okBtn_8 == null)
                throw new ViewVerificationException("Can not find field _okBtn_8");
	
			_okBtn_7 = _modes.BfSearch<ButtonNode>("okBtn_7");

			if (_okBtn_7 == null)
                throw new ViewVerificationException("Can not find field _okBtn_7");
	
			_okBtn_6 = _modes.BfSearch<ButtonNode>("okBtn_6");

			if (_okBtn_6 == null)
                throw new ViewVerificationException("Can not find field _okBtn_6");
	
			_okBtn_5 = _modes.BfSearch<ButtonNode>("okBtn_5");

			if (_okBtn_5 == null)
                throw new ViewVerificationException("Can not find field _okBtn_5");
	
			_okBtn_4 = _modes.BfSearch<ButtonNode>("okBtn_4");

			if (_okBtn_4 == null)
                throw new ViewVerificationException("Can not find field _okBtn_4");
	
			_machineIconHolder_8 = _modes.BfSearch<Node>("MachineIconHolder_8");

			if (_machineIconHolder_8 == null)
                throw new ViewVerificationException("Can not find field _machineIconHolder_8");
	
			_machineIconHolder_7 = _modes.BfSearch<Node>("MachineIconHolder_7");

			if (_machineIconHolder_7 == null)
                throw new ViewVerificationException("Can not find field _machineIconHolder_7");
	
			_okBtn_3 = _modes.BfSearch<ButtonNode>("okBtn_3");

			if (_okBtn_3 == null)
                throw new ViewVerificationException("Can not find field _okBtn_3");
	
			_machineIconHolder_6 = _modes.BfSearch<Node>("MachineIconHolder_6");

			if (_machineIconHolder_6 == null)
                throw new ViewVerificationException("Can not find field _machineIconHolder_6");
	
			_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");

			if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
	
			_machineIconHolder_5 = _modes.BfSearch<Node>("MachineIconHolder_5");

			if (_machineIconHolder_5 == null)
                throw new ViewVerificationException("Can not find field _machineIconHolder_5");
	
			_levelText = _modes.BfSearch<BitmapTextNode>("levelText");

			if (_levelText == null)
                throw new ViewVerificationException("Can not find field _levelText");
	
			_okBtn_2 = _modes.BfSearch<ButtonNode>("okBtn_2");

			if (_okBtn_2 == null)
                throw new ViewVerificationException("Can not find field _okBtn_2");
	
			_machineIconHolder_4 = _modes.BfSearch<Node>("MachineIconHolder_4");

			if (_machineIconHolder_4 == null)
                throw new ViewVerificationException("Can not find field _machineIconHolder_4");
	
			_okBtn_1 = _modes.BfSearch<ButtonNode>("okBtn_1");

			if (_okBtn_1 == null)
                throw new ViewVerificationException("Can not find field _okBtn_1");
	
			_machineIconHolder_3 = _modes.BfSearch<Node>("MachineIconHolder_3");

			if (_machineIconHolder_3 == null)
                throw new ViewVerificationException("Can not find field _machineIconHolder_3");
	
			_machineIconHolder_1 = _modes.BfSearch<Node>("MachineIconHolder_1");

			if (_machineIconHolder_1 == null)
                throw new ViewVerificationException("Can not find field _machineIconHolder_1");
	
			_machineIconHolder_2 = _modes.BfSearch<Node>("MachineIconHolder_2");

			if (_machineIconHolder_2 == null)
                throw new ViewVerificationException("Can not find field _machineIconHolder_2");
	
            _okBtn_8.Clicked += OnokBtn_8Clicked;
            _okBtn_7.Clicked += OnokBtn_7Clicked;
            _okBtn_6.Clicked += OnokBtn_6Clicked;
            _okBtn_5.Clicked += OnokBtn_5Clicked;
            _okBtn_4.Clicked += OnokBtn_4Clicked;
            _okBtn_3.Clicked += OnokBtn_3Clicked;
            _closeBtn.Clicked += OncloseBtnClicked;
            _okBtn_2.Clicked += OnokBtn_2Clicked;
            _okBtn_1.Clicked += OnokBtn_1Clicked;
        }
	
		/// <summary>
		/// Queues the send through ContextMarshaller.MarshalAsync for Game. The log line is written
		/// when the call is made, not when the state machine receives the event.
		/// </summary>
		public void Modes_game_1()
		{
			Log.Info("Sending event Modes game_1");
			// The event is a ParamEvent<string> carrying only the name. What "game_1" does, and
			// whether Modes reacts in its current state, is decided by the state machine, not by
			// this class.
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _modes.StateMachine.SendEvent(new ParamEvent<string>("game_1") ));
		}
		
		/// <summary>
		/// With marshal left at its default of true, the send goes through
		/// ContextMarshaller.Marshal rather than MarshalAsync. With false, SendEvent is called
		/// directly within this call.
		/// </summary>
		public void Modes_game_1_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event Modes game_1");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _modes.StateMachine.SendEvent(new ParamEvent<string>("game_1") ));
			}
			else
			{
				// This direct branch writes no log line, unlike the marshalled branch above.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("game_1"));
			}
		}
		
		/// <summary>
		/// Same pattern as Modes_game_1 with the name "game_3". Only the string sent to the Modes
		/// state machine differs between these Modes methods.
		/// </summary>
		public void Modes_game_3()
		{
			Log.Info("Sending event Modes game_3");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _modes.StateMachine.SendEvent(new ParamEvent<string>("game_3") ));
		}
		
		/// <summary>
		/// The marshal flag chooses between ContextMarshaller.Marshal and a direct SendEvent, as in
		/// Modes_game_1_Sync.
		/// </summary>
		public void Modes_game_3_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event Modes game_3");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _modes.StateMachine.SendEvent(new ParamEvent<string>("game_3") ));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("game_3"));
			}
		}
		
		/// <summary>
		/// Sends "game_2" to Modes through MarshalAsync.
		/// </summary>
		public void Modes_game_2()
		{
			Log.Info("Sending event Modes game_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _modes.StateMachine.SendEvent(new ParamEvent<string>("game_2") ));
		}
		
		public void Modes_game_2_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event Modes game_2");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _modes.StateMachine.SendEvent(new ParamEvent<string>("game_2") ));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("game_2"));
			}
		}
		
		/// <summary>
		/// Sends "game_5" to Modes through MarshalAsync.
		/// </summary>
		public void Modes_game_5()
		{
			Log.Info("Sending event Modes game_5");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _modes.StateMachine.SendEvent(new ParamEvent<string>("game_5") ));
		}
		
		public void Modes_game_5_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event Modes game_5");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _modes.StateMachine.SendEvent(new ParamEvent<string>("game_5") ));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("game_5"));
			}
		}
		
		/// <summary>
		/// Sends "game_4" to Modes through MarshalAsync.
		/// </summary>
		public void Modes_game_4()
		{
			Log.Info("Sending event Modes game_4");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _modes.StateMachine.SendEvent(new ParamEvent<string>("game_4") ));
		}
		
		public void Modes_game_4_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event Modes game_4");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _modes.StateMachine.SendEvent(new ParamEvent<string>("game_4") ));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("game_4"));
			}
		}
		
		/// <summary>
		/// Sends "game_7" to Modes through MarshalAsync.
		/// </summary>
		public void Modes_game_7()
		{
			Log.Info("Sending event Modes game_7");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _modes.StateMachine.SendEvent(new ParamEvent<string>("game_7") ));
		}
		
		public void Modes_game_7_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event Modes game_7");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _modes.StateMachine.SendEvent(new ParamEvent<string>("game_7") ));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("game_7"));
			}
		}
		
		/// <summary>
		/// Sends "game_6" to Modes through MarshalAsync.
		/// </summary>
		public void Modes_game_6()
		{
			Log.Info("Sending event Modes game_6");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _modes.StateMachine.SendEvent(new ParamEvent<string>("game_6") ));
		}
		
		public void Modes_game_6_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event Modes game_6");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _modes.StateMachine.SendEvent(new ParamEvent<string>("game_6") ));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("game_6"));
			}
		}
		
		/// <summary>
		/// Sends "game_8", the last of the eight game names sent to Modes.
		/// </summary>
		public void Modes_game_8()
		{
			Log.Info("Sending event Modes game_8");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _modes.StateMachine.SendEvent(new ParamEvent<string>("game_8") ));
		}
		
		public void Modes_game_8_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event Modes game_8");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _modes.StateMachine.SendEvent(new ParamEvent<string>("game_8") ));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("game_8"));
			}
		}
		
		/// <summary>
		/// "hide" is sent only to the Modes state machine. No button receives it from this class,
		/// so any effect on the buttons comes from the Modes state machine itself.
		/// </summary>
		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _modes.StateMachine.SendEvent(new ParamEvent<string>("hide") ));
		}
		
		/// <summary>
		/// The direct branch of this method, like the others, skips logging.
		/// </summary>
		public void Modes_hide_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event Modes hide");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _modes.StateMachine.SendEvent(new ParamEvent<string>("hide") ));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		
		/// <summary>
		/// Targets the state machine of the okBtn_8 button itself, not Modes. The same four names,
		/// "dis", "up", "play_sound" and "stop_sound", are offered for each of the eight ok
		/// buttons.
		/// </summary>
		public void okBtn_8_dis()
		{
			Log.Info("Sending event okBtn_8 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _okBtn_8.StateMachine.SendEvent(new ParamEvent<string>("dis") ));
		}
		
		/// <summary>
		/// The marshal flag has the same meaning as in the Modes methods: Marshal when true, a
		/// direct SendEvent when false.
		/// </summary>
		public void okBtn_8_dis_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event okBtn_8 dis");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _okBtn_8.StateMachine.SendEvent(new ParamEvent<string>("dis") ));
			}
			else
			{
				_okBtn_8.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		/// <summary>
		/// Sends "up" to okBtn_8's state machine. This class keeps no record of which of "dis" or
		/// "up" was last sent, so repeated or alternating calls all reach the state machine.
		/// </summary>
		public void okBtn_8_up()
		{
			Log.Info("Sending event okBtn_8 up");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _okBtn_8.StateMachine.SendEvent(new ParamEvent<string>("up") ));
		}
		
		public void okBtn_8_up_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event okBtn_8 up");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _okBtn_8.StateMachine.SendEvent(new ParamEvent<string>("up") ));
			}
			else
			{
				_okBtn_8.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		/// <summary>
		/// Sound requests are state-machine events too, sent to the button rather than played here.
		/// </summary>
		public void okBtn_8_play_sound()
		{
			Log.Info("Sending event okBtn_8 play_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _okBtn_8.StateMachine.SendEvent(new ParamEvent<string>("play_sound") ));
		}
		
		public void okBtn_8_play_sound_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event okBtn_8 play_sound");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _okBtn_8.StateMachine.SendEvent(new ParamEvent<string>("play_sound") ));
			}
			else
			{
				_okBtn_8.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}
		
		/// <summary>
		/// Passed through even if "play_sound" was never sent, because no sound state is tracked in
		/// this class.
		/// </summary>
		public void okBtn_8_stop_sound()
		{
			Log.Info("Sending event okBtn_8 stop_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _okBtn_8.StateMachine.SendEvent(new ParamEvent<string>("stop_sound") ));
		}
		
		public void okBtn_8_stop_sound_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event okBtn_8 stop_sound");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _okBtn_8.StateMachine.SendEvent(new ParamEvent<string>("stop_sound") ));
			}
			else
			{
				_okBtn_8.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}
		
		/// <summary>
		/// Begins the okBtn_7 set. The event names match okBtn_8's, and only the receiving button's
		/// state machine differs.
		/// </summary>
		public void okBtn_7_dis()
		{
			Log.Info("Sending event okBtn_7 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _okBtn_7.StateMachine.SendEvent(new ParamEvent<string>("dis") ));
		}
		
		/// <summary>
		/// A direct send with marshal false bypasses both the marshaller and the log.
		/// </summary>
		public void okBtn_7_dis_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event okBtn_7 dis");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _okBtn_7.StateMachine.SendEvent(new ParamEvent<string>("dis") ));
			}
			else
			{
				_okBtn_7.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		/// <summary>
		/// Sends "up" to okBtn_7 through MarshalAsync.
		/// </summary>
		public void okBtn_7_up()
		{
			Log.Info("Sending event okBtn_7 up");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _okBtn_7.StateMachine.SendEvent(new ParamEvent<string>("up") ));
		}
		
		public void okBtn_7_up_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event okBtn_7 up");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _okBtn_7.StateMachine.SendEvent(new ParamEvent<string>("up") ));
			}
			else
			{
				_okBtn_7.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		/// <summary>
		/// Sends "play_sound" to okBtn_7 through MarshalAsync.
		/// </summary>
		public void okBtn_7_play_sound()
		{
			Log.Info("Sending event okBtn_7 play_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _okBtn_7.StateMachine.SendEvent(new ParamEvent<string>("play_sound") ));
		}
		
		public void okBtn_7_play_sound_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event okBtn_7 play_sound");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _okBtn_7.StateMachine.SendEvent(new ParamEvent<string>("play_sound") ));
			}
			else
			{
				_okBtn_7.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}
		
		/// <summary>
		/// Sends "stop_sound" to okBtn_7 through MarshalAsync.
		/// </summary>
		public void okBtn_7_stop_sound()
		{
			Log.Info("Sending event okBtn_7 stop_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _okBtn_7.StateMachine.SendEvent(new ParamEvent<string>("stop_sound") ));
		}
		
		public void okBtn_7_stop_sound_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event okBtn_7 stop_sound");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _okBtn_7.StateMachine.SendEvent(new ParamEvent<string>("stop_sound") ));
			}
			else
			{
				_okBtn_7.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}
		
		/// <summary>
		/// Begins the okBtn_6 set, with the same four names.
		/// </summary>
		public void okBtn_6_dis()
		{
			Log.Info("Sending event okBtn_6 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _okBtn_6.StateMachine.SendEvent(new ParamEvent<string>("dis") ));
		}
		
		public void okBtn_6_dis_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event okBtn_6 dis");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _okBtn_6.StateMachine.SendEvent(new ParamEvent<string>("dis") ));
			}
			else
			{
				_okBtn_6.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		public void okBtn_6_up()
		{
			Log.Info("Sending event okBtn_6 up");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _okBtn_6.StateMachine.SendEvent(new ParamEvent<string>("up") ));
		}
		
		public void okBtn_6_up_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event okBtn_6 up");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _okBtn_6.StateMachine.SendEvent(new ParamEvent<string>("up") ));
			}
			else
			{
				_okBtn_6.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		/// <summary>
		/// Sends "play_sound" to okBtn_6 through MarshalAsync.
		/// </summary>
		public void okBtn_6_play_sound()
		{
			Log.Info("Sending event okBtn_6 play_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _okBtn_6.StateMachine.SendEvent(new ParamEvent<string>("play_sound") ));
		}
		
		public void okBtn_6_play_sound_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event okBtn_6 play_sound");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _okBtn_6.StateMachine.SendEvent(new ParamEvent<string>("play_sound") ));
			}
			else
			{
				_okBtn_6.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}
		
		public void okBtn_6_stop_sound()
		{
			Log.Info("Sending event okBtn_6 stop_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _okBtn_6.StateMachine.SendEvent(new ParamEvent<string>("stop_sound") ));
		}
		
		public void okBtn_6_stop_sound_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event okBtn_6 stop_sound");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _okBtn_6.StateMachine.SendEvent(new ParamEvent<string>("stop_sound") ));
			}
			else
			{
				_okBtn_6.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}
		
		/// <summary>
		/// Begins the okBtn_5 set, with the same four names.
		/// </summary>
		public void okBtn_5_dis()
		{
			Log.Info("Sending event okBtn_5 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _okBtn_5.StateMachine.SendEvent(new ParamEvent<string>("dis") ));
		}
		
		public void okBtn_5_dis_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event okBtn_5 dis");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _okBtn_5.StateMachine.SendEvent(new ParamEvent<string>("dis") ));
			}
			else
			{
				_okBtn_5.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		public void okBtn_5_up()
		{
			Log.Info("Sending event okBtn_5 up");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _okBtn_5.StateMachine.SendEvent(new ParamEvent<string>("up") ));
		}
		
		public void okBtn_5_up_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event okBtn_5 up");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _okBtn_5.StateMachine.SendEvent(new ParamEvent<string>("up") ));
			}
			else
			{
				_okBtn_5.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		/// <summary>
		/// Sends "play_sound" to okBtn_5 through MarshalAsync.
		/// </summary>
		public void okBtn_5_play_sound()
		{
			Log.Info("Sending event okBtn_5 play_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _okBtn_5.StateMachine.SendEvent(new ParamEvent<string>("play_sound") ));
		}
		
		public void okBtn_5_play_sound_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event okBtn_5 play_sound");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _okBtn_5.StateMachine.SendEvent(new ParamEvent<string>("play_sound") ));
			}
			else
			{
				_okBtn_5.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}
		
		public void okBtn_5_stop_sound()
		{
			Log.Info("Sending event okBtn_5 stop_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _okBtn_5.StateMachine.SendEvent(new ParamEvent<string>("stop_sound") ));
		}
		
		public void okBtn_5_stop_sound_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event okBtn_5 stop_sound");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _okBtn_5.StateMachine.SendEvent(new ParamEvent<string>("stop_sound") ));
			}
			else
			{
				_okBtn_5.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}
		
		/// <summary>
		/// Begins the okBtn_4 set, with the same four names.
		/// </summary>
		public void okBtn_4_dis()
		{
			Log.Info("Sending event okBtn_4 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _okBtn_4.StateMachine.SendEvent(new ParamEvent<string>("dis") ));
		}
		
		public void okBtn_4_dis_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event okBtn_4 dis");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _okBtn_4.StateMachine.SendEvent(new ParamEvent<string>("dis") ));
			}
			else
			{
				_okBtn_4.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		public void okBtn_4_up()
		{
			Log.Info("Sending event okBtn_4 up");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _okBtn_4.StateMachine.SendEvent(new ParamEvent<string>("up") ));
		}
		
		public void okBtn_4_up_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event okBtn_4 up");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _okBtn_4.StateMachine.SendEvent(new ParamEvent<string>("up") ));
			}
			else
			{
				_okBtn_4.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		/// <summary>
		/// Sends "play_sound" to okBtn_4 through MarshalAsync.
		/// </summary>
		public void okBtn_4_play_sound()
		{
			Log.Info("Sending event okBtn_4 play_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _okBtn_4.StateMachine.SendEvent(new ParamEvent<string>("play_sound") ));
		}
		
		public void okBtn_4_play_sound_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event okBtn_4 play_sound");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _okBtn_4.StateMachine.SendEvent(new ParamEvent<string>("play_sound") ));
			}
			else
			{
				_okBtn_4.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}
		
		public void okBtn_4_stop_sound()
		{
			Log.Info("Sending event okBtn_4 stop_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _okBtn_4.StateMachine.SendEvent(new ParamEvent<string>("stop_sound") ));
		}
		
		public void okBtn_4_stop_sound_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event okBtn_4 stop_sound");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _okBtn_4.StateMachine.SendEvent(new ParamEvent<string>("stop_sound") ));
			}
			else
			{
				_okBtn_4.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}
		
		/// <summary>
		/// Begins the okBtn_3 set, with the same four names.
		/// </summary>
		public void okBtn_3_dis()
		{
			Log.Info("Sending event okBtn_3 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _okBtn_3.StateMachine.SendEvent(new ParamEvent<string>("dis") ));
		}
		
		public void okBtn_3_dis_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event okBtn_3 dis");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _okBtn_3.StateMachine.SendEvent(new ParamEvent<string>("dis") ));
			}
			else
			{
				_okBtn_3.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		public void okBtn_3_up()
		{
			Log.Info("Sending event okBtn_3 up");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _okBtn_3.StateMachine.SendEvent(new ParamEvent<string>("up") ));
		}
		
		public void okBtn_3_up_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event okBtn_3 up");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _okBtn_3.StateMachine.SendEvent(new ParamEvent<string>("up") ));
			}
			else
			{
				_okBtn_3.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		/// <summary>
		/// Sends "play_sound" to okBtn_3 through MarshalAsync.
		/// </summary>
		public void okBtn_3_play_sound()
		{
			Log.Info("Sending event okBtn_3 play_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _okBtn_3.StateMachine.SendEvent(new ParamEvent<string>("play_sound") ));
		}
		
		public void okBtn_3_play_sound_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event okBtn_3 play_sound");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _okBtn_3.StateMachine.SendEvent(new ParamEvent<string>("play_sound") ));
			}
			else
			{
				_okBtn_3.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}
		
		public void okBtn_3_stop_sound()
		{
			Log.Info("Sending event okBtn_3 stop_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _okBtn_3.StateMachine.SendEvent(new ParamEvent<string>("stop_sound") ));
		}
		
		public void okBtn_3_stop_sound_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event okBtn_3 stop_sound");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _okBtn_3.StateMachine.SendEvent(new ParamEvent<string>("stop_sound") ));
			}
			else
			{
				_okBtn_3.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}
		
		/// <summary>
		/// Begins the okBtn_2 set, with the same four names.
		/// </summary>
		public void okBtn_2_dis()
		{
			Log.Info("Sending event okBtn_2 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _okBtn_2.StateMachine.SendEvent(new ParamEvent<string>("dis") ));
		}
		
		public void okBtn_2_dis_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event okBtn_2 dis");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _okBtn_2.StateMachine.SendEvent(new ParamEvent<string>("dis") ));
			}
			else
			{
				_okBtn_2.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		public void okBtn_2_up()
		{
			Log.Info("Sending event okBtn_2 up");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _okBtn_2.StateMachine.SendEvent(new ParamEvent<string>("up") ));
		}
		
		public void okBtn_2_up_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event okBtn_2 up");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _okBtn_2.StateMachine.SendEvent(new ParamEvent<string>("up") ));
			}
			else
			{
				_okBtn_2.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		/// <summary>
		/// Sends "play_sound" to okBtn_2 through MarshalAsync.
		/// </summary>
		public void okBtn_2_play_sound()
		{
			Log.Info("Sending event okBtn_2 play_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _okBtn_2.StateMachine.SendEvent(new ParamEvent<string>("play_sound") ));
		}
		
		public void okBtn_2_play_sound_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event okBtn_2 play_sound");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _okBtn_2.StateMachine.SendEvent(new ParamEvent<string>("play_sound") ));
			}
			else
			{
				_okBtn_2.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}
		
		public void okBtn_2_stop_sound()
		{
			Log.Info("Sending event okBtn_2 stop_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _okBtn_2.StateMachine.SendEvent(new ParamEvent<string>("stop_sound") ));
		}
		
		public void okBtn_2_stop_sound_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event okBtn_2 stop_sound");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _okBtn_2.StateMachine.SendEvent(new ParamEvent<string>("stop_sound") ));
			}
			else
			{
				_okBtn_2.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}
		
		/// <summary>
		/// Begins the okBtn_1 set, the last of the button trigger methods.
		/// </summary>
		public void okBtn_1_dis()
		{
			Log.Info("Sending event okBtn_1 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _okBtn_1.StateMachine.SendEvent(new ParamEvent<string>("dis") ));
		}
		
		public void okBtn_1_dis_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event okBtn_1 dis");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _okBtn_1.StateMachine.SendEvent(new ParamEvent<string>("dis") ));
			}
			else
			{
				_okBtn_1.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		public void okBtn_1_up()
		{
			Log.Info("Sending event okBtn_1 up");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _okBtn_1.StateMachine.SendEvent(new ParamEvent<string>("up") ));
		}
		
		public void okBtn_1_up_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event okBtn_1 up");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _okBtn_1.StateMachine.SendEvent(new ParamEvent<string>("up") ));
			}
			else
			{
				_okBtn_1.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		/// <summary>
		/// Sends "play_sound" to okBtn_1 through MarshalAsync.
		/// </summary>
		public void okBtn_1_play_sound()
		{
			Log.Info("Sending event okBtn_1 play_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _okBtn_1.StateMachine.SendEvent(new ParamEvent<string>("play_sound") ));
		}
		
		public void okBtn_1_play_sound_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event okBtn_1 play_sound");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _okBtn_1.StateMachine.SendEvent(new ParamEvent<string>("play_sound") ));
			}
			else
			{
				_okBtn_1.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}
		
		/// <summary>
		/// Sends "stop_sound" to okBtn_1, the final trigger method. closeBtn has no counterpart to
		/// these.
		/// </summary>
		public void okBtn_1_stop_sound()
		{
			Log.Info("Sending event okBtn_1 stop_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _okBtn_1.StateMachine.SendEvent(new ParamEvent<string>("stop_sound") ));
		}
		
		public void okBtn_1_stop_sound_Sync(bool marshal = true)
		{
			if (marshal)
	        {
				 Log.Info("Sending event okBtn_1 stop_sound");
				 Pulse.ContextMarshaller.Marshal(Game, ()=> _okBtn_1.StateMachine.SendEvent(new ParamEvent<string>("stop_sound") ));
			}
			else
			{
				_okBtn_1.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}
		
		
    	/// <summary>
    	/// Hooked to _okBtn_8.Clicked at the end of InitializeComponent. Being virtual lets a
    	/// subclass react to the click directly; an override that skips base stops both the log
    	/// line and okBtn_8Clicked.
    	/// </summary>
    	protected virtual void OnokBtn_8Clicked()
    	{
			Log.Info("okBtn_8Clicked");
			
			// With no subscriber the click is still logged, then dropped.
			if (okBtn_8Clicked != null)
			{
				okBtn_8Clicked();
			}
    	}
    	
    	/// <summary>
    	/// Relays okBtn_7's Clicked to okBtn_7Clicked after logging.
    	/// </summary>
    	protected virtual void OnokBtn_7Clicked()
    	{
			Log.Info("okBtn_7Clicked");
			
			if (okBtn_7Clicked != null)
			{
				okBtn_7Clicked();
			}
    	}
    	
    	/// <summary>
    	/// Relays okBtn_6's Clicked to okBtn_6Clicked after logging.
    	/// </summary>
    	protected virtual void OnokBtn_6Clicked()
    	{
			Log.Info("okBtn_6Clicked");
			
			if (okBtn_6Clicked != null)
			{
				okBtn_6Clicked();
			}
    	}
    	
    	/// <summary>
    	/// Relays okBtn_5's Clicked to okBtn_5Clicked after logging.
    	/// </summary>
    	protected virtual void OnokBtn_5Clicked()
    	{
			Log.Info("okBtn_5Clicked");
			
			if (okBtn_5Clicked != null)
			{
				okBtn_5Clicked();
			}
    	}
    	
    	/// <summary>
    	/// Relays okBtn_4's Clicked to okBtn_4Clicked after logging.
    	/// </summary>
    	protected virtual void OnokBtn_4Clicked()
    	{
			Log.Info("okBtn_4Clicked");
			
			if (okBtn_4Clicked != null)
			{
				okBtn_4Clicked();
			}
    	}
    	
    	/// <summary>
    	/// Relays okBtn_3's Clicked to okBtn_3Clicked after logging.
    	/// </summary>
    	protected virtual void OnokBtn_3Clicked()
    	{
			Log.Info("okBtn_3Clicked");
			
			if (okBtn_3Clicked != null)
			{
				okBtn_3Clicked();
			}
    	}
    	
    	/// <summary>
    	/// Relays the close button's click to closeBtnClicked. It has the same virtual-override
    	/// rules as the ok handlers.
    	/// </summary>
    	protected virtual void OncloseBtnClicked()
    	{
			Log.Info("closeBtnClicked");
			
			if (closeBtnClicked != null)
			{
				closeBtnClicked();
			}
    	}
    	
    	/// <summary>
    	/// Relays okBtn_2's Clicked to okBtn_2Clicked after logging.
    	/// </summary>
    	protected virtual void OnokBtn_2Clicked()
    	{
			Log.Info("okBtn_2Clicked");
			
			if (okBtn_2Clicked != null)
			{
				okBtn_2Clicked();
			}
    	}
    	
    	/// <summary>
    	/// Relays okBtn_1's Clicked to okBtn_1Clicked after logging.
    	/// </summary>
    	protected virtual void OnokBtn_1Clicked()
    	{
			Log.Info("okBtn_1Clicked");
			
			if (okBtn_1Clicked != null)
			{
				okBtn_1Clicked();
			}
    	}
    	
		/// <summary>
		/// The disposing argument is not inspected here, so the handlers are unhooked on every call
		/// before base.Dispose runs.
		/// </summary>
		protected override void Dispose(bool disposing)
        {
			Log.Trace("Dispose");
			
            // The null checks cover fields left unassigned when a lookup in InitializeComponent
            // stopped partway.
            if (_okBtn_8 != null) _okBtn_8.Clicked -= OnokBtn_8Clicked;
            if (_okBtn_7 != null) _okBtn_7.Clicked -= OnokBtn_7Clicked;
            if (_okBtn_6 != null) _okBtn_6.Clicked -= OnokBtn_6Clicked;
            if (_okBtn_5 != null) _okBtn_5.Clicked -= OnokBtn_5Clicked;
            if (_okBtn_4 != null) _okBtn_4.Clicked -= OnokBtn_4Clicked;
            if (_okBtn_3 != null) _okBtn_3.Clicked -= OnokBtn_3Clicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            if (_okBtn_2 != null) _okBtn_2.Clicked -= OnokBtn_2Clicked;
            if (_okBtn_1 != null) _okBtn_1.Clicked -= OnokBtn_1Clicked;

            base.Dispose(disposing);
        }
    	
		/// <summary>
		/// Set once in InitializeComponent to the constructor's root and exposed through SceneRoot.
		/// </summary>
		protected Node _root;

		/// <summary>
		/// The search scope for all other named nodes. Protected, like every field below, so
		/// subclasses can use the nodes without going through the properties.
		/// </summary>
		protected Node _modes;

		/// <summary>
		/// Subscribed to and unsubscribed from in pairs: in InitializeComponent and in Dispose.
		/// </summary>
		protected ButtonNode _okBtn_8;

		protected ButtonNode _okBtn_7;

		protected ButtonNode _okBtn_6;

		protected ButtonNode _okBtn_5;

		protected ButtonNode _okBtn_4;

		/// <summary>
		/// Looked up only. No handler is attached, so Dispose has nothing to undo for it.
		/// </summary>
		protected Node _machineIconHolder_8;

		protected Node _machineIconHolder_7;

		protected ButtonNode _okBtn_3;

		protected Node _machineIconHolder_6;

		/// <summary>
		/// Holds the "closeBtn" node. Its Clicked handler is removed in Dispose like the ok
		/// buttons' handlers.
		/// </summary>
		protected ButtonNode _closeBtn;

		protected Node _machineIconHolder_5;

		/// <summary>
		/// Found by the name "levelText" under Modes and exposed as LevelText.
		/// </summary>
		protected BitmapTextNode _levelText;

		protected ButtonNode _okBtn_2;

		protected Node _machineIconHolder_4;

		protected ButtonNode _okBtn_1;

		protected Node _machineIconHolder_3;

		/// <summary>
		/// The icon holder fields are declared in the order of their lookups rather than by number,
		/// and the same holds for the ok buttons.
		/// </summary>
		protected Node _machineIconHolder_1;

		protected Node _machineIconHolder_2;
	}
}

/*
 * Wraps a loaded scene subtree so callers can drive its state machines by event name. The
 * constructor copies the root's bounds, attaches the root as a child, then resolves three nodes,
 * each searched from the one found before it, and throws ViewVerificationException if any is
 * missing. Each event has two senders: one hands the send to Game.MarshalAsync, the other goes
 * through Game.Marshal or, with marshal false, sends on the caller's thread.
 */
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Panels
{
    public class PanelsIndicatorPositionsPanelLeftViewBase : Node
    {
        /// <summary>
        /// A single static logger serves every instance; the string is only its category name.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PanelsIndicatorPositionsPanelLeftViewBase");

        /// <summary>
        /// Set only by InitializeComponent. Because a failed lookup throws out of the constructor,
        /// any constructed instance has all four node fields non-null.
        /// </summary>
        protected ScreenAlignmentNode _root = null;
        public ScreenAlignmentNode SceneRoot { get { return _root; } }

        protected Node _modes = null;
        public Node Modes { get { return _modes; } }

        protected Node _panelPosition = null;
        public Node PanelPosition { get { return _panelPosition; } }

        protected Node _panelHolder = null;
        public Node PanelHolder { get { return _panelHolder; } }

        /// <summary>
        /// Bounds are copied and the root attached before the lookups run, so a lookup failure
        /// surfaces as an exception from this constructor and no instance is returned.
        /// </summary>
        public PanelsIndicatorPositionsPanelLeftViewBase(Node root) : base(root.Game, root.ContentManager)
        {
		    Log.Trace("Constructor");
		    BoundingRect = root.BoundingRect;
			AddChild (root);
			InitializeComponent (root);
		}

		/// <summary>
		/// Adds only a trace entry; the node lookups already ran in the constructor.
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
		/// The cast throws InvalidCastException when root is not a ScreenAlignmentNode. Each search
		/// starts from the node found just before it, so "panelHolder", with a lowercase p as
		/// written, is sought from PanelPosition, not from the root.
		/// </summary>
		private void InitializeComponent(Node root) {
			_root = (ScreenAlignmentNode)root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_panelPosition = _modes.BfSearch<Node>("PanelPosition");
			if (_panelPosition == null) throw new ViewVerificationException("Can not find field _panelPosition");
			_panelHolder = _panelPosition.BfSearch<Node>("panelHolder");
			if (_panelHolder == null) throw new ViewVerificationException("Can not find field _panelHolder");
		}
		/// <summary>
		/// Logs first, then passes the send to Game.MarshalAsync. The method is void and keeps
		/// nothing from that call.
		/// </summary>
		public void Modes_show_anim() {
		    Log.Info("Sending event Modes show_anim");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_anim")));
		}
		/// <summary>
		/// With marshal true the send goes through Game.Marshal. With false the event is sent
		/// directly on the calling thread, and unlike the true branch nothing is logged.
		/// </summary>
		public void Modes_show_anim_Sync(bool marshal = true) {
			if (marshal) {
		        Log.Info("Sending event Modes show_anim");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_anim")));
            }
			else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show_anim"));
			}
		}
	
		public void Modes_hide_anim() {
		    Log.Info("Sending event Modes hide_anim");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
		}
		public void Modes_hide_anim_Sync(bool marshal = true) {
			if (marshal) {
		        Log.Info("Sending event Modes hide_anim");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
            }
			else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"));
			}
		}
	
		public void Modes_hide() {
		    Log.Info("Sending event Modes hide");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		public void Modes_hide_Sync(bool marshal = true) {
			if (marshal) {
		        Log.Info("Sending event Modes hide");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
			else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
	
		public void Modes_show() {
		    Log.Info("Sending event Modes show");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		public void Modes_show_Sync(bool marshal = true) {
			if (marshal) {
		        Log.Info("Sending event Modes show");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
			else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
	
		/// <summary>
		/// These events go to PanelPosition's state machine, not to Modes. The three position
		/// senders differ only in the trailing digit of the event string.
		/// </summary>
		public void PanelPosition_Modes_position_2() {
		    Log.Info("Sending event PanelPosition Modes_position_2");
            Game.MarshalAsync(() => _panelPosition.StateMachine.SendEvent(new ParamEvent<string>("Modes_position_2")));
		}
		public void PanelPosition_Modes_position_2_Sync(bool marshal = true) {
			if (marshal) {
		        Log.Info("Sending event PanelPosition Modes_position_2");
                Game.Marshal(() => _panelPosition.StateMachine.SendEvent(new ParamEvent<string>("Modes_position_2")));
            }
			else {
				_panelPosition.StateMachine.SendEvent(new ParamEvent<string>("Modes_position_2"));
			}
		}
	
		public void PanelPosition_Modes_position_1() {
		    Log.Info("Sending event PanelPosition Modes_position_1");
            Game.MarshalAsync(() => _panelPosition.StateMachine.SendEvent(new ParamEvent<string>("Modes_position_1")));
		}
		public void PanelPosition_Modes_position_1_Sync(bool marshal = true) {
			if (marshal) {
		        Log.Info("Sending event PanelPosition Modes_position_1");
                Game.Marshal(() => _panelPosition.StateMachine.SendEvent(new ParamEvent<string>("Modes_position_1")));
            }
			else {
				_panelPosition.StateMachine.SendEvent(new ParamEvent<string>("Modes_position_1"));
			}
		}
	
		public void PanelPosition_Modes_position_0() {
		    Log.Info("Sending event PanelPosition Modes_position_0");
            Game.MarshalAsync(() => _panelPosition.StateMachine.SendEvent(new ParamEvent<string>("Modes_position_0")));
		}
		public void PanelPosition_Modes_position_0_Sync(bool marshal = true) {
			if (marshal) {
		        Log.Info("Sending event PanelPosition Modes_position_0");
                Game.Marshal(() => _panelPosition.StateMachine.SendEvent(new ParamEvent<string>("Modes_position_0")));
            }
			else {
				_panelPosition.StateMachine.SendEvent(new ParamEvent<string>("Modes_position_0"));
			}
		}
	}
}

/*
 * Exposes a scene subtree's named nodes and sends string events to their state machines.
 * Construction attaches the given root, copies its bounds and looks up Modes, then PanelPosition
 * below it, then panelHolder below that, raising ViewVerificationException on the first name not
 * found. Every event has a fire-and-forget sender using Game.MarshalAsync and a _Sync sender that
 * uses Game.Marshal or, when marshal is false, sends directly.
 */
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Panels
{
    public class PanelsIndicatorPositionsPanelLeft_verticalViewBase : Node
    {
        /// <summary>
        /// Static, so all instances log under the same category string.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PanelsIndicatorPositionsPanelLeft_verticalViewBase");

        /// <summary>
        /// Assigned only in InitializeComponent. A lookup failure aborts construction, so on any
        /// live instance this and the other node fields are non-null.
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
        /// The root becomes a child before any lookup runs, and a failed lookup propagates out of
        /// this constructor without yielding an instance.
        /// </summary>
        public PanelsIndicatorPositionsPanelLeft_verticalViewBase(Node root) : base(root.Game, root.ContentManager)
        {
		    Log.Trace("Constructor");
		    BoundingRect = root.BoundingRect;
			AddChild (root);
			InitializeComponent (root);
		}

		protected override void OnInitialize()
        {
		    Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		/// <summary>
		/// Logs and defers to the base class; the cached node fields are left as they are.
		/// </summary>
		protected override void OnDeinitialize()
        {
		    Log.Trace("OnDeinitialize");
		    base.OnDeinitialize();
		}

		
		/// <summary>
		/// The cast throws InvalidCastException if root is not a ScreenAlignmentNode. The searches
		/// are chained: PanelPosition is sought from Modes and "panelHolder", lowercase as written,
		/// from PanelPosition. _panelHolder gets no event senders here and is only exposed through
		/// PanelHolder.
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
		/// Writes the log line, then gives the send to Game.MarshalAsync. Nothing is returned to
		/// the caller.
		/// </summary>
		public void Modes_show_anim() {
		    Log.Info("Sending event Modes show_anim");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_anim")));
		}
		/// <summary>
		/// marshal true routes the send through Game.Marshal. false sends at once on the current
		/// thread and skips the log line.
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
		/// Sent to PanelPosition's state machine rather than to Modes. The three position events
		/// differ only in their final digit.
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

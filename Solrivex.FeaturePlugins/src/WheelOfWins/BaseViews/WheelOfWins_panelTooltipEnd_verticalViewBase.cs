/*
 * Wraps a loaded scene node as a vertical tooltip view. It finds the Modes node, the tooltipType
 * node inside Modes and the timerTxt text node inside tooltipType, and exposes each through a
 * read-only property. The remaining methods send the string events "show" or "hide" to the Modes
 * state machine.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;
using System.Diagnostics.CodeAnalysis;
using Solrivex.Common.View;
using Event = Pulse.Events.Event;
using ParamEvent_t = Pulse.Events.ParamEvent<string>;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.WheelOfWins.BaseViews
{
    public class WheelOfWins_panelTooltipEnd_verticalViewBase : Node
    {
		/// <summary>
		/// Assigned only in InitializeComponent. The other three fields are found by searching down
		/// from this node one level at a time.
		/// </summary>
		protected Node _root;
		protected Node _modes;
		protected Node _tooltipType;
		protected BitmapTextNode _timerTxt;
		
        public Node SceneRoot
        {
			get { return _root; }
		}
		public Node Modes
        {
			get { return _modes; }
		}
		public Node TooltipType
        {
			get { return _tooltipType; }
		}
		public BitmapTextNode TimerTxt
        {
			get { return _timerTxt; }
		}

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WheelOfWins_panelTooltipEnd_verticalViewBase");

        /// <summary>
        /// BoundingRect is copied and root is added as this node's only child before any lookup
        /// runs. If a lookup fails, the exception leaves the constructor with root already
        /// attached.
        /// </summary>
        public WheelOfWins_panelTooltipEnd_verticalViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);

			InitializeComponent(root);
		}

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
		/// Each search starts at the node found in the step before, so the steps must follow the
		/// scene's nesting. If a search returns null, the method throws ViewVerificationException
		/// naming that field.
		/// </summary>
		private void InitializeComponent(Node root)
        {
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_tooltipType = _modes.BfSearch<Node>("tooltipType");
			if (_tooltipType == null) throw new ViewVerificationException("Can not find field _tooltipType");
			_timerTxt = _tooltipType.BfSearch<BitmapTextNode>("timerTxt");
			if (_timerTxt == null) throw new ViewVerificationException("Can not find field _timerTxt");
		}
		
				
		/// <summary>
		/// Passes the send to ContextMarshaller.MarshalAsync together with Game. The Info line is
		/// logged before the send is handed over.
		/// </summary>
		public void Modes_show()
        {
			Log.Info("Sending event Modes show");
			ContextMarshaller.MarshalAsync(Game, () =>
                _modes.StateMachine.SendEvent(new ParamEvent_t("show")));
		}
		
		/// <summary>
		/// marshal defaults to true, which routes the send through ContextMarshaller.Marshal
		/// instead of MarshalAsync. With false, "show" goes straight to the state machine on the
		/// calling thread and nothing is logged.
		/// </summary>
		public void Modes_show_Sync(bool marshal = true)
        {
			if (marshal)
            {
				Log.Info("Sending event Modes show");
				ContextMarshaller.Marshal(Game, () =>
                    _modes.StateMachine.SendEvent(new ParamEvent_t("show")));
			}
			else
            {
				_modes.StateMachine.SendEvent(new ParamEvent_t("show"));
			}
		}
		
				
		public void Modes_hide()
        {
			Log.Info("Sending event Modes hide");
			ContextMarshaller.MarshalAsync(Game, () =>
                _modes.StateMachine.SendEvent(new ParamEvent_t("hide")));
		}
		
		public void Modes_hide_Sync(bool marshal = true)
        {
			if (marshal)
            {
				Log.Info("Sending event Modes hide");
				ContextMarshaller.Marshal(Game, () =>
                    _modes.StateMachine.SendEvent(new ParamEvent_t("hide")));
			}
			else
            {
				_modes.StateMachine.SendEvent(new ParamEvent_t("hide"));
			}
		}
		
	}
}
